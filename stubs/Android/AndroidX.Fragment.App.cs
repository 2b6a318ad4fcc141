// A plain stand-in of the Android host for compiling here: AndroidX Fragment's androidx.fragment.app classes.
// A fragment keeps its activity, view and dialog; nothing is shown.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }

        public FragmentManager SupportFragmentManager { get; }
    }

    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public Android.Content.Res.Resources Resources => Context?.Resources;
        public Fragment ParentFragment { get; internal set; }
        public Bundle Arguments { get; set; }
        public View View { get; internal set; }
        public void StartActivity(Intent intent) => Context.StartActivity(intent);

        /// <summary>Runs the fragment's creation steps, as the fragment manager does when it is added.</summary>
        internal void Attach(FragmentActivity activity, string tag)
        {
            Activity = activity;
            OnCreate(null);
            View = OnCreateView(LayoutInflater.From(activity), null, null);
            if (View != null)
                OnViewCreated(View, null);
            OnStart();
            OnResume();
        }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnLowMemory() { }
    }

    public class DialogFragment : Fragment
    {
        public const int StyleNoTitle = 1;
        public DialogFragment() { }

        public bool Cancelable { get; set; } = true;
        public Android.App.Dialog Dialog { get; private set; }

        /// <summary>
        /// Style and theme are ignored here.
        /// </summary>
        public void SetStyle(int style, int theme) { }

        public virtual Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) => new Android.App.Dialog(Context);

        public virtual void Show(FragmentManager manager, string tag)
        {
            manager.Add(this, tag);
            // The dialog is made before Attach runs OnCreate, whereas AndroidX calls
            // OnCreateDialog after OnCreate, so fields that a fragment sets in OnCreate are still
            // unset when its dialog is built here.
            Dialog = OnCreateDialog(null);
            Attach(manager.Activity, tag);
            Dialog?.Show();
        }

        public virtual void Dismiss()
        {
            Dialog?.Dismiss();
            OnPause();
            OnDestroyView();
            OnDestroy();
            Activity?.SupportFragmentManager.Remove(this);
        }
    }

    /// <summary>Keeps the fragments added to an activity.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        readonly System.Collections.Generic.List<Fragment> _fragments = new System.Collections.Generic.List<Fragment>();
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }
        internal FragmentActivity Activity { get; }
        public System.Collections.Generic.IList<Fragment> Fragments => _fragments.AsReadOnly();
        internal void Add(Fragment fragment, string tag) => _fragments.Add(fragment);
        internal void Remove(Fragment fragment) => _fragments.Remove(fragment);
    }
}
