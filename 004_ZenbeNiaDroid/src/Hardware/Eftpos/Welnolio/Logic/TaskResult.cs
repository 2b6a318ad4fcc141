/*
 * Holds a callback outcome as a success flag plus the library's result object. Handle sends that
 * object to the success or failure action and skips a null action.
 */
using System;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Logic {
	public class TaskResult {
		public bool Success { get; set; }
		public Java.Lang.Object Result { get; set; }

		public void Handle(Action<Java.Lang.Object> success, Action<Java.Lang.Object> failure) {
			if(Success) {
				success?.Invoke(Result);
			} else {
				failure?.Invoke(Result);
			}
		}
	}
}
