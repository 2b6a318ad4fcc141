using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace ZenbeNia.Helpers
{
    public static class StoryboardExtensions
    {
        /// <summary>
        /// Restarts the named storyboard resource from the beginning. A missing or non-storyboard
        /// resource yields null and throws at Seek.
        /// </summary>
        public static void PlayStoryboard(this FrameworkElement controlWithStoryboardAsResource, String storyboardName)
        {
            Storyboard storyboard = controlWithStoryboardAsResource.Resources[storyboardName] as Storyboard;
            storyboard.Seek(TimeSpan.Zero);
            storyboard.Begin();
        }

        /// <summary>
        /// Each call adds a Completed handler to the same shared storyboard that removes itself
        /// once it has run, so a callback runs only on the next completion.
        /// </summary>
        public static void PlayStoryboard(this FrameworkElement controlWithStoryboardAsResource, String storyboardName, Action onCompleted)
        {
            Storyboard storyboard = controlWithStoryboardAsResource.Resources[storyboardName] as Storyboard;
            storyboard.Seek(TimeSpan.Zero);
            if (onCompleted != null)
            {
                EventHandler handler = null;
                handler = (s, e) =>
                {
                    storyboard.Completed -= handler;
                    onCompleted();
                };
                storyboard.Completed += handler;
            }
            storyboard.Begin();
        }

        /// <summary>
        /// Returns null when the resource is missing or is not a Storyboard.
        /// </summary>
        public static Storyboard GetStoryboard(this FrameworkElement controlWithStoryboardAsResource, String storyboardName)
        {
            return controlWithStoryboardAsResource.Resources[storyboardName] as Storyboard;
        }
    }
}
