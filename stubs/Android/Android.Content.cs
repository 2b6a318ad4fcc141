// A plain stand-in of the Android host for compiling here: the android.content classes of Mono.Android
// (contexts, intents, broadcast receivers, shared preferences).
// There is no Android system behind a context: system services are plain objects made on first ask,
// shared preferences are kept in memory per name for the process, and started activities are kept in a list.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string ClipboardService = "clipboard";
        public const string DisplayService = "display";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string UsbService = "usb";

        static readonly Dictionary<string, SharedPreferences> _preferences = new Dictionary<string, SharedPreferences>();
        readonly Dictionary<string, Java.Lang.Object> _services = new Dictionary<string, Java.Lang.Object>();

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Res.Resources Resources { get; } = new Res.Resources();
        public virtual PM.PackageManager PackageManager { get; } = new PM.PackageManager();
        public IList<Intent> StartedActivities { get; } = new List<Intent>();
        public virtual string PackageName { get; set; }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (_services)
            {
                if (!_services.TryGetValue(name, out var service))
                    _services[name] = service = CreateService(name);
                return service;
            }
        }

        Java.Lang.Object CreateService(string name)
        {
            switch (name)
            {
                case ActivityService: return new Android.App.ActivityManager();
                case ClipboardService: return new ClipboardManager();
                case DisplayService: return new Android.Hardware.Display.DisplayManager();
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case LayoutInflaterService: return Android.Views.LayoutInflater.From(this);
                case UsbService: return new Android.Hardware.Usb.UsbManager();
                default: return null;
            }
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (_preferences)
            {
                if (!_preferences.TryGetValue(name, out var prefs))
                    _preferences[name] = prefs = new SharedPreferences();
                return prefs;
            }
        }

        public Android.Graphics.Color GetColor(int id) => new Android.Graphics.Color(Resources.GetColor(id, null));
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Resources.GetDrawable(id, null);

        public virtual void StartActivity(Intent intent) => StartedActivities.Add(intent);

        /// <summary>
        /// The receiver is dropped and never gets a broadcast, unlike Android, which calls
        /// OnReceive for intents matching the filter.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            return null;
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Flags]
    public enum ActivityFlags { NewTask = 268435456, ClearTask = 32768 }

    public class Intent : Java.Lang.Object
    {
        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, Type type) { Component = type; }
        public string Action { get; set; }
        public Type Component { get; }
        public Android.Net.Uri Data { get; set; }
        public ClipData ClipData { get; set; }
        public string Package { get; private set; }
        /// <summary>
        /// The MIME type and any category are dropped here, unlike Android, which keeps them on the
        /// intent.
        /// </summary>
        public Intent SetType(string type) { return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent AddCategory(string category) { return this; }

        /// <summary>
        /// The flags are ignored here, unlike Android, which stores them on the intent.
        /// </summary>
        public Intent SetFlags(ActivityFlags flags)
        {
            return this;
        }
        /// <summary>
        /// No extras are stored here, so every extra reads as the default or null, unlike Android.
        /// </summary>
        public bool GetBooleanExtra(string name, bool defaultValue) => defaultValue;
        public Java.Lang.Object GetParcelableExtra(string name) => null;

        /// <summary>The activity that handles this intent: its component, when it names one.</summary>
        public ComponentName ResolveActivity(PM.PackageManager pm) => Component == null ? null : new ComponentName(Component);
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(Type type) { }
    }

    public class ClipData : Java.Lang.Object
    {
        /// <summary>
        /// The clip data is always empty here: GetItemAt throws for any index, unlike Android,
        /// which holds the added items.
        /// </summary>
        public int ItemCount => 0;
        public Item GetItemAt(int index) => throw new Java.Lang.IndexOutOfBoundsException();

        public class Item : Java.Lang.Object
        {
            public Android.Net.Uri Uri { get; }
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        /// <summary>
        /// The action is ignored here, unlike Android, where the filter matches intents by it.
        /// </summary>
        public IntentFilter(string action) { }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public interface IDialogInterface : IJavaObject
    {
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public interface IDialogInterfaceOnKeyListener : IJavaObject
    {
        bool OnKey(IDialogInterface dialog, Android.Views.Keycode keyCode, Android.Views.KeyEvent e);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class DialogMultiChoiceClickEventArgs : EventArgs
    {
        public int Which { get; }
        public bool IsChecked { get; }
    }

    public class DialogKeyEventArgs : EventArgs
    {
        public DialogKeyEventArgs(bool handled, Android.Views.Keycode keyCode, Android.Views.KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
        public bool Handled { get; set; }
        public Android.Views.Keycode KeyCode { get; }
        public Android.Views.KeyEvent Event { get; }
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public enum FileCreationMode { Private = 0 }

    public interface ISharedPreferences : IJavaObject
    {
        IDictionary<string, object> All { get; }
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
    }

    /// <summary>Preferences kept in memory; an editor's changes land on Commit.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public IDictionary<string, object> All { get { lock (_values) return new Dictionary<string, object>(_values); } }
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        T Get<T>(string key, T defValue)
        {
            lock (_values)
                return _values.TryGetValue(key, out var v) && v is T t ? t : defValue;
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _prefs;
            readonly List<Action<Dictionary<string, object>>> _changes = new List<Action<Dictionary<string, object>>>();
            public Editor(SharedPreferences prefs) { _prefs = prefs; }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Change(d => d[key] = value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Change(d => d[key] = value);
            public ISharedPreferencesEditor PutString(string key, string value) => Change(d => d[key] = value);
            public ISharedPreferencesEditor Remove(string key) => Change(d => d.Remove(key));
            public ISharedPreferencesEditor Clear() => Change(d => d.Clear());

            ISharedPreferencesEditor Change(Action<Dictionary<string, object>> change)
            {
                _changes.Add(change);
                return this;
            }

            public bool Commit()
            {
                lock (_prefs._values)
                    foreach (var change in _changes)
                        change(_prefs._values);
                _changes.Clear();
                return true;
            }
        }
    }

    /// <summary>The clipboard: keeps the text put on it and tells when it changes.</summary>
    public class ClipboardManager : Java.Lang.Object
    {
        string _text;
        public event EventHandler PrimaryClipChanged;

        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                PrimaryClipChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
