/*
 * Lets a caller stop waiting for a task when a token fires, without cancelling the task itself.
 * The wait races the task against a completion source that the token's callback completes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia.CustomerDisplay.BusinessLogic
{
    public static class AsyncExtensions
    {
        public static async Task<T> WithCancellation<T>(this Task<T> task, CancellationToken cancellationToken)
        {
            var completionSource = new TaskCompletionSource<bool>();
            using (cancellationToken.Register(
                s => ((TaskCompletionSource<bool>)s).TrySetResult(true), completionSource))
            {
                // If the token wins the race, the original task keeps running but is no longer
                // awaited, and the caller gets OperationCanceledException.
                if (task != await Task.WhenAny(task, completionSource.Task))
                {
                    throw new OperationCanceledException(cancellationToken);
                }
            }

            // The task has already completed here, so Result does not block. If the task faulted,
            // Result throws AggregateException wrapping the error, which is how
            // UdpClientBase.ReceiveThread sees socket faults.
            return task.Result;
        }
    }
}
