using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Tests.Jobs.Platform
{
    /// <summary>
    /// Plays any interface of the till's platform: a view, a control on it, a device. It keeps
    /// what it is set and told (Calls), answers a get with what was set (a control the view holds
    /// is itself a Rec), keeps the handlers hooked to its events so a test can raise them as a
    /// person would press, and runs UpdateUi at once. With CallsBack it also calls the Action
    /// arguments it is given (a printer's "completed").
    /// </summary>
    public class Rec : DispatchProxy
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly Dictionary<string, Delegate> _events = new Dictionary<string, Delegate>();
        public List<(string Name, object[] Args)> Calls { get; } = new List<(string, object[])>();
        /// <summary>What each Add…/other call made (a control on a dynamic view), with its arguments.</summary>
        public List<(object[] Args, object Made)> Made { get; } = new List<(object[], object)>();
        public Type Type { get; private set; }
        public object Controller { get; set; }
        /// <summary>Set once its controller has hooked it up and shown it.</summary>
        public bool Shown { get; set; }
        public bool CallsBack { get; set; }
        /// <summary>Told of each call as it comes.</summary>
        public Action<string, object[]> Spy { get; set; }
        /// <summary>Called for each Close, before it is kept.</summary>
        public Action Closing { get; set; }

        public static T New<T>(params (string, object)[] values) => (T)New(typeof(T), values);

        public static object New(Type type, params (string, object)[] values)
        {
            var proxy = DispatchProxy.Create(type, typeof(Rec));
            var rec = (Rec)proxy;
            rec.Type = type;
            foreach (var (key, value) in values)
                rec._values[key] = value;
            return proxy;
        }

        public static Rec Of(object proxy) => (Rec)proxy;

        public object Get(string name)
        {
            lock (this) return _values.TryGetValue(name, out var v) ? v : null;
        }

        /// <summary>What a get of that name (or a call of that method) answers from now on.</summary>
        public void Set(string name, object value)
        {
            lock (this) _values[name] = value;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            var name = method.Name;
            var key = name.Length > 4 && (name.StartsWith("get_") || name.StartsWith("set_") || name.StartsWith("add_")) ? name.Substring(4) : name;
            lock (this)
            {
                Calls.Add((name, args));
                if (name.StartsWith("add_"))
                    _events[key] = Delegate.Combine(_events.GetValueOrDefault(key), (Delegate)args[0]);
                else if (name.StartsWith("remove_"))
                    _events[name.Substring(7)] = Delegate.Remove(_events.GetValueOrDefault(name.Substring(7)), (Delegate)args[0]);
                else if (name.StartsWith("set_") && args.Length == 1)
                    _values[key] = args[0];
                else if (_values.TryGetValue(key, out var value))
                    return value;
            }
            Spy?.Invoke(name, args);
            if (name == "UpdateUi")
                ((Action)args[0])();
            else if (name == "Close")
                Closing?.Invoke();
            else if (CallsBack)
                foreach (var action in args.OfType<Action>())
                    action();
            // A control shows and takes presses until told otherwise, as on screen.
            var result = key == "Visible" || key == "Enabled" ? true : Default(method.ReturnType);
            // A control the view holds stays the same one.
            if (name.StartsWith("get_") && result != null && method.ReturnType.IsInterface)
                lock (this) _values[key] = result;
            else if (result != null && method.ReturnType.IsInterface)
                lock (this) Made.Add((args, result));
            return result;
        }

        private static object Default(Type type)
        {
            if (type == typeof(void) || type == typeof(string))
                return null;
            if (type == typeof(Task))
                return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                return typeof(Task).GetMethod("FromResult").MakeGenericMethod(type.GenericTypeArguments[0]).Invoke(null, new[] { Default(type.GenericTypeArguments[0]) });
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                return Array.CreateInstance(type.GenericTypeArguments[0], 0);
            if (type.IsInterface && !typeof(IEnumerable).IsAssignableFrom(type))
                return New(type);
            return null;
        }

        /// <summary>Raises an event as the view would; an EventHandler gets (sender, EventArgs.Empty).</summary>
        public void Raise(string name, params object[] args)
        {
            Delegate handler;
            lock (this) handler = _events.GetValueOrDefault(name) ?? throw new InvalidOperationException("Nothing listens to " + Type.Name + "." + name);
            var parameters = handler.Method.GetParameters().Length;
            foreach (var h in handler.GetInvocationList())
            {
                var result = h.DynamicInvoke(args.Length == 0 && parameters == 2 ? new object[] { this, EventArgs.Empty } : args);
                (result as Task)?.GetAwaiter().GetResult();
            }
        }

        /// <summary>The control this view made, or one made on a part it made, labelled so.</summary>
        public static T Find<T>(object view, string label) where T : class
        {
            foreach (var (args, made) in Of(view).Made.ToList())
            {
                if (made is T found && (args.FirstOrDefault() as string == label || Of(made).Get("Label") as string == label || Of(made).Get("Text") as string == label))
                    return found;
                if (Find<T>(made, label) is T inner)
                    return inner;
            }
            return null;
        }

        public bool Listens(string name)
        {
            lock (this) return _events.GetValueOrDefault(name) != null;
        }

        /// <summary>The arguments of each call to the named member, oldest first.</summary>
        public List<object[]> To(string name)
        {
            lock (this) return Calls.Where(c => c.Name == name).Select(c => c.Args).ToList();
        }
    }

    public static class Press
    {
        public static void Click(this IButton button) => Rec.Of(button).Raise("Clicked");

        public static void Type(this ITextBox box, string text)
        {
            box.Text = text;
            if (Rec.Of(box).Listens("Changed"))
                Rec.Of(box).Raise("Changed");
        }

        /// <summary>Picks the menu item whose label holds the text.</summary>
        public static void Pick(this IEnumerable<ContextMenuItem> items, string label)
        {
            var item = items?.FirstOrDefault(i => i.Label?.Contains(label, StringComparison.OrdinalIgnoreCase) == true)
                ?? throw new InvalidOperationException("No item " + label + " in " + string.Join(", ", items?.Select(i => i.Label) ?? new string[0]));
            item.Action();
        }

        public static void Raise(this object view, string name, params object[] args) => Rec.Of(view).Raise(name, args);
    }
}
