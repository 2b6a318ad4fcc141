/*
 * Turns the terminal library's callback-style calls into an awaitable Task. The runner exposes
 * three callback objects bound to its private methods. The action passed to Run hands these to a
 * library call, and whichever callback fires completes the pending TaskCompletionSource. Run then
 * passes the result to OnSuccess or OnFailure and returns it.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Model;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Logic
{
	internal class TaskRunner
	{
		TaskCompletionSource<TaskResult> _task;

		public FailureResult Failure { get; }
		public SuccessResult Success { get; }
		public SuccessWithoutResult SuccessWithoutResult { get; }

		public Action<Java.Lang.Object> OnSuccess { get; set; }
		public Action<Java.Lang.Object> OnFailure { get; set; }

		public TaskRunner() {
			Failure = new FailureResult(InvokeFailure);
			Success = new SuccessResult(InvokeSuccess);
			SuccessWithoutResult = new SuccessWithoutResult(InvokeSuccessWithoutResult);
		}

		public async Task<TaskResult> Run(Action action) {
			// Each Run replaces the source, so the callback objects complete the most recent run,
			// not an earlier one.
			_task = new TaskCompletionSource<TaskResult>();

			await Task.Run(action);

			// Completes only once one of the three callbacks sets the result, which can happen
			// after the action has already returned.
			var result = await _task.Task;

			result.Handle(OnSuccess, OnFailure);
			return result;
		}

		private void InvokeSuccessWithoutResult() {
			_task.SetResult(new TaskResult{
				Success = true,
			});
		}

		private void InvokeSuccess(Java.Lang.Object result) {
			_task.SetResult(new TaskResult {
				Success = true,
				Result = result
			});
		}

		private void InvokeFailure(Java.Lang.Object result) {
			_task.SetResult(new TaskResult {
				Success = false,
				Result = result
			});
		}
	}
}
