// A plain stand-in of the Android host for compiling here: AndroidX Lifecycle's androidx.lifecycle classes
// (the process lifecycle owner and its observers). Observers are kept; no lifecycle events come here.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AndroidX.Lifecycle
{
    public interface ILifecycleObserver : IJavaObject { }

    public abstract class Lifecycle : Java.Lang.Object
    {
        public abstract void AddObserver(ILifecycleObserver observer);
        public abstract void RemoveObserver(ILifecycleObserver observer);

        public sealed class Event : Java.Lang.Object
        {
            [AttributeUsage(AttributeTargets.Method)]
            public sealed class OnStartAttribute : Attribute { }

            [AttributeUsage(AttributeTargets.Method)]
            public sealed class OnStopAttribute : Attribute { }
        }
    }

    public class ProcessLifecycleOwner : Java.Lang.Object
    {
        static readonly ProcessLifecycleOwner _owner = new ProcessLifecycleOwner();
        public static ProcessLifecycleOwner Get() => _owner;
        public Lifecycle Lifecycle { get; } = new Registry();

        class Registry : Lifecycle
        {
            readonly List<ILifecycleObserver> _observers = new List<ILifecycleObserver>();
            public override void AddObserver(ILifecycleObserver observer) { lock (_observers) _observers.Add(observer); }
            public override void RemoveObserver(ILifecycleObserver observer) { lock (_observers) _observers.Remove(observer); }
        }
    }
}
