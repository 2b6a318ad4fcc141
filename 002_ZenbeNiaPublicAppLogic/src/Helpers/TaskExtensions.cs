/*
 * Races a task against a delay. If the task finishes first, its result or exception comes through.
 * Otherwise a TimeoutException is thrown, and the original task is not cancelled: it keeps
 * running.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public static class TaskExtensions
    {
        public static async Task<TResult> TimeoutAfter<TResult>(this Task<TResult> task, TimeSpan timeout)
        {
            using var timeoutCancellationTokenSource = new CancellationTokenSource();
            var completedTask = await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token));

            if (completedTask == task)
            {
                // Cancelling the token stops the pending Delay, so its timer is released once the
                // task has won.
                timeoutCancellationTokenSource.Cancel();
                // Awaiting the task, rather than reading its Result, rethrows the task's own
                // exception without an AggregateException wrapper.
                return await task;
            }

            throw new TimeoutException("The operation has timed out.");
        }

        public static async Task TimeoutAfter(this Task task, TimeSpan timeout)
        {
            using var timeoutCancellationTokenSource = new CancellationTokenSource();
            var completedTask = await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token));

            if (completedTask == task)
            {
                timeoutCancellationTokenSource.Cancel();
                await task;
                return;
            }

            throw new TimeoutException("The operation has timed out.");
        }
    }
}
