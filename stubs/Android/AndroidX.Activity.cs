// A plain stand-in of the Android host for compiling here: AndroidX Activity's androidx.activity.ComponentActivity.
using System;
using Android.Runtime;

namespace AndroidX.Activity
{
    public class ComponentActivity : AndroidX.Core.App.ComponentActivity
    {
        public ComponentActivity() { }
    }
}
