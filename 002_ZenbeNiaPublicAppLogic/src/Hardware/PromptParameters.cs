/*
 * Holds the settings for a status prompt: a title, an optional subtitle, up to three labelled
 * buttons with callbacks, a background colour, an icon and a Base64 image. The static factories
 * give preset looks. Accepted is green with a tick, Declined and Error are dark red with a cross
 * or error icon, and Spinner shows a spinner with no colour. Overloads that take hidePrompt and
 * okAction add an OK button whose callback runs both, in that order. Amounts reach the subtitle
 * through AmountToString, which leaves it blank for zero or null. SetButton1Action and
 * SetButton1Text return the same instance, so they can be chained after a factory.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.Hardware
{
    public class PromptParameters
    {
        public static PromptParameters Create(string title)
        {
            return new PromptParameters() { Title = title };
        }

        public static PromptParameters Accepted(decimal? amount)
        {
            return Accepted("ACCEPTED", amount);
        }

        /// <summary>
        /// The OK callback hides the prompt before running okAction. Either delegate may be null
        /// and is then skipped.
        /// </summary>
        public static PromptParameters Accepted(decimal? amount, Action hidePrompt, Action okAction)
        {
            var prompt = Accepted("ACCEPTED", amount);
            prompt.Button1CallBack = new Action(() =>
            {
                hidePrompt?.Invoke();
                okAction?.Invoke();
            });
            prompt.Button1 = "OK";
            return prompt;
        }

        /// <summary>
        /// This overload is the base for the other Accepted overloads, which set the title to
        /// "ACCEPTED" or add the OK button on top of it.
        /// </summary>
        public static PromptParameters Accepted(string title, decimal? amount)
        {
            return new PromptParameters()
            {
                Title = title,
                SubTitle = AmountToString(amount),
                BackgroundColor = Colors.Green,
                Icon = ButtonIcon.TickCircle
            };
        }

        public static PromptParameters Accepted(string title, decimal? amount, Action hidePrompt, Action okAction)
        {
            var prompt = Accepted(title, amount);
            prompt.Button1CallBack = new Action(() =>
            {
                hidePrompt?.Invoke();
                okAction?.Invoke();
            });
            prompt.Button1 = "OK";
            return prompt;
        }

        /// <summary>
        /// The default amount of 0 gives an empty subtitle, and so does null.
        /// </summary>
        public static PromptParameters Spinner(string title, decimal? amount = 0)
        {
            return Spinner(title, AmountToString(amount));
        }

        public static PromptParameters Spinner(string title, string subtitle)
        {
            return new PromptParameters()
            {
                Title = title,
                SubTitle = subtitle,
                Icon = ButtonIcon.Spinner
            };
        }

        /// <summary>
        /// The cast selects the int? overload, so this gives a DECLINED prompt with an empty
        /// subtitle.
        /// </summary>
        public static PromptParameters Declined()
        {
            return Declined((int?)null);
        }

        /// <summary>
        /// Here the amount is in cents: 1250 becomes 12.50 before formatting. The decimal?
        /// overloads instead take the amount as it is.
        /// </summary>
        public static PromptParameters Declined(int? amount)
        {
            var d = Declined("DECLINED");
            d.SubTitle = AmountToString(amount);
            return d;
        }

        /// <summary>
        /// Builds the declined prompt with its OK button first, then replaces the default DECLINED
        /// title with the one given.
        /// </summary>
        public static PromptParameters Declined(string title, decimal? amount, Action hidePrompt, Action okAction)
        {
            var prompt = Declined(amount, hidePrompt, okAction);
            prompt.Title = title;
            return prompt;
        }

        public static PromptParameters Declined(decimal? amount, Action hidePrompt, Action okAction)
        {
            var prompt = Declined(amount);
            prompt.Button1CallBack = new Action(() =>
            {
                hidePrompt?.Invoke();
                okAction?.Invoke();
            });
            prompt.Button1 = "OK";
            return prompt;
        }

        public static PromptParameters Declined(decimal? amount)
        {
            var d = Declined("DECLINED");
            d.SubTitle = AmountToString(amount);
            return d;
        }

        public static PromptParameters Declined(string title, decimal? amount)
        {
            var d = Declined(title);
            d.SubTitle = AmountToString(amount);
            return d;
        }

        /// <summary>
        /// This is the base for every other Declined overload. Those add a subtitle or an OK button
        /// to this colour and icon.
        /// </summary>
        public static PromptParameters Declined(string title)
        {
            return new PromptParameters()
            {
                Title = title,
                BackgroundColor = Colors.DarkRed,
                Icon = ButtonIcon.CrossCircle
            };
        }

        public static PromptParameters Error(string title)
        {
            return new PromptParameters()
            {
                Title = title,
                BackgroundColor = Colors.DarkRed,
                Icon = ButtonIcon.Error
            };
        }
        
        /// <summary>
        /// Unlike the Accepted and Declined overloads, the OK button here runs hidePrompt alone,
        /// with no follow-on action.
        /// </summary>
        public static PromptParameters Error(string title, Action hidePrompt)
        {
            return new PromptParameters()
            {
                Title = title,
                BackgroundColor = Colors.DarkRed,
                Icon = ButtonIcon.Error,
                Button1 = "OK",
                Button1CallBack = hidePrompt
            };
        }

        public string Title { get; set; }
        public string SubTitle { get; set; }

        // Button1 should be a confirmation button which will trigger Button1CallBack
        public string Button1 { get; set; }

        public string Button2 { get; set; }

        public string Button3 { get; set; }

        public Action Button1CallBack { get; set; }
        public Action Button2CallBack { get; set; }
        public Action Button3CallBack { get; set; }
        public Colors? BackgroundColor { get; set; }
        /// <summary>
        /// Spinner sets an icon but leaves BackgroundColor null.
        /// </summary>
        public ButtonIcon? Icon { get; set; }
        public string ImageBase64 { get; set; }

        /// <summary>
        /// Divides the cents by 100 before formatting, so 1250 gives 12.50. Null and 0 both give an
        /// empty string.
        /// </summary>
        private static string AmountToString(int? amount)
        {
            if (amount != null && amount != 0) return Finance.Format((decimal)(amount / new decimal(100)));
            return String.Empty;
        }

        /// <summary>
        /// Formats the amount as it is, with no scaling. Null and 0m both give an empty string.
        /// </summary>
        private static string AmountToString(decimal? amount)
        {
            if (amount != null && amount != 0m) return Finance.Format((decimal)amount);
            return string.Empty;
        }

        public PromptParameters SetButton1Action(Action action)
        {
            this.Button1CallBack = action;
            return this;
        }
        public PromptParameters SetButton1Text(string text)
        {
            this.Button1 = text;
            return this;
        }

        /// <summary>
        /// Only the callbacks are dropped. The button texts stay, so the buttons keep their labels
        /// with nothing attached.
        /// </summary>
        public void ClearCallbacks()
        {
            this.Button1CallBack = null;
            this.Button2CallBack = null;
            this.Button3CallBack = null;
        }
    }
}
