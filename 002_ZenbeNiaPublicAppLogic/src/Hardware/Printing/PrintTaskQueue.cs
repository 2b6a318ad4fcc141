/*
 * Serialises print jobs process-wide so that only one runs at a time, in FIFO order. Callers
 * enqueue either a synchronous Action or an async Func<Task>. ProcessTaskQueue dequeues the next
 * job only when no job is running, then runs it on the thread pool. Each job's completion
 * decrements the running count and pulls the next one. All shared state is guarded by SyncObj.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public static class PrintTaskQueue
    {
        private static readonly object SyncObj = new object();
        /// <summary>
        /// The queue holds both job kinds as object, and ProcessTaskQueue tells them apart by their
        /// runtime type.
        /// </summary>
        private static readonly Queue<object> Tasks = new Queue<object>();
        private static readonly ILogger Log = LogManager.Get(typeof(PrintTaskQueue));
        /// <summary>
        /// The count is incremented before the job starts and decremented when it finishes. Because
        /// ProcessTaskQueue requires it to be zero, its value here stays at 0 or 1.
        /// </summary>
        private static int _runningTaskCount = 0;

        public static void Queue(Action task)
        {
            lock (SyncObj)
                Tasks.Enqueue(task);

            ProcessTaskQueue();
        }
        public static void Queue(Func<Task> task)
        {
            lock (SyncObj)
                Tasks.Enqueue(task);

            ProcessTaskQueue();
        }

        public static int Count
        {
            get
            {
                lock (SyncObj)
                    return Tasks.Count;
            }
        }

        private static void ProcessTaskQueue()
        {
            lock (SyncObj)
            {

                // If a job is already running, the new item waits; OnTaskCompleted will start it
                // later.
                if (_runningTaskCount != 0 || Tasks.Count == 0)
                    return;

                var task = Tasks.Dequeue();

                if (task is Action action)
                {
                    QueueUserWorkItem(action);
                    return;
                }

                if (task is Func<Task> functionTask)
                {
                    QueueAsyncUserWorkItem(functionTask);
                    return;
                }

                // Only the two Queue overloads add items, so an item of any other type would reach
                // this throw.
                throw new Exception("Unknown task type");
            }
        }

        private static void QueueUserWorkItem(Action task)
        {

            lock (SyncObj)
                _runningTaskCount++;

            // The job runs off the caller's thread, so Queue returns immediately and does not wait
            // for printing.
            Task.Run(() =>
            {
                try
                {
                    task();
                }
                catch (Exception ex)
                {
                    Log.Exception("Print task error", ex);
                }

                // This sits outside the try block, so the count is decremented and the queue
                // advances even when a job throws. Otherwise, one failure would stall every later
                // job.
                OnTaskCompleted();
            });
        }

        private static void QueueAsyncUserWorkItem(Func<Task> task)
        {
            lock (SyncObj)
                _runningTaskCount++;

            Task.Run(async () =>
            {
                try
                {
                    // The job counts as running until its returned Task completes, not merely
                    // until it yields.
                    await task();
                }
                catch (Exception ex)
                {
                    Log.Exception("Print task error", ex);
                }

                OnTaskCompleted();
            });
        }

        private static void OnTaskCompleted()
        {
            lock (SyncObj)
            {
                // ProcessTaskQueue takes SyncObj again on the same thread. C# lock is reentrant,
                // so this does not deadlock.
                if (--_runningTaskCount == 0)
                    ProcessTaskQueue();
            }
         }
    }
}
