/*
 * Provides task helpers. They shorten ConfigureAwait(false), run task factories one after another
 * with cancellation checks between steps, repeat an action forever on a delay or at a daily time,
 * map a task's result, and yield tasks in the order they finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace FENLEVIA.Common.Extensions
{
    public static class TaskExtensions
    {
        public static ConfiguredTaskAwaitable Caf(this Task task)
        {
            return task.ConfigureAwait(false);
        }

        public static ConfiguredTaskAwaitable<T> Caf<T>(this Task<T> task)
        {
            return task.ConfigureAwait(false);
        }

        /// <summary>
        /// Ignores the task it extends and returns an already completed task.
        /// </summary>
        public static Task Completed(this Task task)
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Returns false at the first step that yields false, or when cancellation is seen before
        /// the next step starts. A null source counts as success.
        /// </summary>
        public static async Task<bool> Sequentially(this IEnumerable<Func<Task<bool>>> taskSource, CancellationToken cancellationToken = default)
        {
            if (taskSource == null)
            {
                return true;
            }
            foreach (var task in taskSource)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return false;
                }
                if (!await task().ConfigureAwait(false))
                {
                    return false;
                }
            }
            return true;
        }

        public static async Task<bool> Sequentially(this IEnumerable<Func<Task>> taskSource, CancellationToken cancellationToken = default)
        {
            // A null source throws here, and the result is true even after cancellation.
            if (!taskSource.Any())
            {
                return true;
            }
            await GetTask(taskSource.ToArray(), 0, cancellationToken).ConfigureAwait(false);
            return true;
        }

        /// <summary>
        /// Chains step depht after the previous one, and Unwrap flattens the nested task so that
        /// awaiting it waits for the whole remaining chain.
        /// </summary>
        private static Task GetTask(Func<Task>[] factoriesArray, int depht, CancellationToken cancellationToken)
        {
            if (depht >= factoriesArray.Length)
            {
                return Task.FromResult(true);
            }
            if(cancellationToken.IsCancellationRequested)
            {
                return Task.FromResult(false);
            }
            // ContinueWith runs whatever the outcome, so an exception inside a step's task does
            // not stop the next step.
            return factoriesArray[depht]().ContinueWith((t) => GetTask(factoriesArray, depht + 1, cancellationToken)).Unwrap();
        }

        /// <summary>
        /// Runs the action, awaits it, then waits delay milliseconds, forever, so the period is run
        /// time plus delay. An exception from the action ends the loop.
        /// </summary>
        public static async Task Repeat(this Action action, int delay)
        {
            while (true)
            {
                await Task.Factory.StartNew(action);
                await Task.Delay(delay);
            }
        }

        public static async Task RepeatAt(this Action action, TimeSpan timeOfDay, bool doNow = false)
        {
            if (doNow)
            {
                await Task.Factory.StartNew(action);
            }
            while (true)
            {
                var now = DateTime.Now;
                // If the time has already passed today, the next run is tomorrow; for example, at
                // 15:00 with 09:00 it waits 18 hours.
                var scheduled = (now.TimeOfDay > timeOfDay)
                        ? now.Date.AddDays(1).Add(timeOfDay)
                        : now.Date.Add(timeOfDay);
                await Task.Delay(scheduled - now);
                await Task.Factory.StartNew(action);
            }
        }

        public static Task<TNewResult> FMap<TResult, TNewResult>(this Task<TResult> task, Func<TResult, TNewResult> func)
        {
            // The continuation runs whatever the outcome, so for a faulted or canceled task,
            // reading Result throws an AggregateException inside the new task.
            return task.ContinueWith(x =>
            {
                return func(x.Result);
            });
        }

        /// <summary>
        /// Produces a sequence of tasks in the order that they complete.
        /// </summary>
        public static IEnumerable<Task<TResult>> OrderByCompletion<TResult>(this IEnumerable<Task<TResult>> source)
        {
            var inputTasks = source.ToArray();
            // There is one completion source per input. Each input that finishes claims the next
            // bucket through the atomic increment, so bucket k receives the k-th completion
            // whichever input it was.
            var buckets = inputTasks.Select(x => new TaskCompletionSource<TResult>()).ToArray();
            int nextTaskIndex = -1;
            foreach(var inputTask in inputTasks)
            {
                inputTask.ContinueWith(
                    completed =>
                    {
                        PropagateResult(completed, buckets[System.Threading.Interlocked.Increment(ref nextTaskIndex)]);
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            return buckets.Select(x => x.Task);
        }

        private static void PropagateResult<T>(Task<T> completedTask, TaskCompletionSource<T> completionSource)
        {
            switch (completedTask.Status)
            {
                case TaskStatus.Canceled:
                    completionSource.TrySetCanceled();
                    break;
                case TaskStatus.Faulted:
                    // Passes on the inner exceptions rather than the wrapping AggregateException.
                    completionSource.TrySetException(completedTask.Exception.InnerExceptions);
                    break;
                case TaskStatus.RanToCompletion:
                    completionSource.TrySetResult(completedTask.Result);
                    break;
            }
        }
    }
}
