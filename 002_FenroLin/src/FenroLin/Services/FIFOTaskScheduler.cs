using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;


/// <summary>
/// Provides a task scheduler that ensures a maximum concurrency level when
/// running on top of the ThreadPool.
/// </summary>
namespace FenroLin.Services {
	/// <summary>
	/// Runs queued tasks one at a time in the order they were added, on a single pool worker.
	/// </summary>
	public class FIFOTaskScheduler : TaskScheduler {
		/// <summary>Whether the current thread is processing work items.</summary>
		[ThreadStatic]
		private static bool _currentThreadIsProcessingItems;
		/// <summary>The list of tasks to be executed.</summary>
		private readonly LinkedList<Task> Tasks = new LinkedList<Task>(); // protected by lock(Tasks)
		/// <summary>The maximum concurrency level allowed by this scheduler.</summary>
		private readonly int MaxExecutedTasksAtAnyTime = 1;

		/// <summary>The number of delegates currently queued or running.</summary>
		public int CurrentQueuedOrRunning = 0; // protected by lock(Tasks)

		/// <summary>Initializes an instance of the FIFOTaskScheduler class.</summary>
		public FIFOTaskScheduler() {
			
		}

		/// <summary>Queues a task to the scheduler.</summary>
		/// <param name="task">The task to be queued.</param>
		protected sealed override void QueueTask(Task task) {
			// Add the task to the list of tasks to be processed.  If there aren't enough
			// delegates currently queued or running to process tasks, schedule another.
			lock (Tasks) {
				Tasks.AddLast(task);
				// Only starts a worker when none is active; an active worker picks up the new task
				// itself.
				if (CurrentQueuedOrRunning < MaxExecutedTasksAtAnyTime) {
					++CurrentQueuedOrRunning;
					NotifyThreadPoolOfPendingWork();
				}
			}
		}

		/// <summary>Informs the ThreadPool that there's work to be executed for this scheduler.</summary>
		private void NotifyThreadPoolOfPendingWork() {
			// One worker drains the queue and then exits.
			ThreadPool.UnsafeQueueUserWorkItem(_ => {
				// Note that the current thread is now processing work items.
				_currentThreadIsProcessingItems = true;
				try {
					// Process all available items in the queue.
					while (true) {
						Task item;
						lock (Tasks) {
							// When there are no more items to be processed,
							// note that we're done processing, and get out.
							if (Tasks.Count == 0) {
								// The count falls inside the same lock that sees the empty queue,
								// so QueueTask cannot add a task nobody will run.
								--CurrentQueuedOrRunning;
								break;
							}

							// Get the next item from the queue
							item = Tasks.First.Value;
							Tasks.RemoveFirst();
						}

						// Execute the task we pulled out of the queue
						TryExecuteTask(item);
					}
				}
				// We're done processing items on the current thread
				finally {
					_currentThreadIsProcessingItems = false;
				}
			}, null);
		}

		/// <summary>Attempts to execute the specified task on the current thread.</summary>
		/// <param name="task">The task to be executed.</param>
		/// <param name="taskWasPreviouslyQueued"></param>
		/// <returns>Whether the task could be executed on the current thread.</returns>
		protected sealed override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) {
			// Only the worker thread may run tasks inline, so tasks still run one at a time.
			if (!_currentThreadIsProcessingItems) return false;

			// Inline running happens only once the task has been removed from the queue, so it
			// never runs twice.
			if (taskWasPreviouslyQueued)
				// If the task was previously queued, remove it from the queue
				return TryDequeue(task) ? TryExecuteTask(task) : false;
			else
				// If the task wasn't previously queued, execute it directly
				return TryExecuteTask(task);
		}

		/// <summary>Attempt to remove a previously scheduled task from the scheduler.</summary>
		/// <param name="task">The task to be removed.</param>
		/// <returns>Whether the task could be found and removed.</returns>
		protected sealed override bool TryDequeue(Task task) {
			lock (Tasks) return Tasks.Remove(task);
		}

		/// <summary>Gets the maximum concurrency level supported by this scheduler.</summary>
		public sealed override int MaximumConcurrencyLevel { get { return MaxExecutedTasksAtAnyTime; } }

		/// <summary>Gets an enumerable of the tasks currently scheduled on this scheduler.</summary>
		/// <returns>An enumerable of the tasks currently scheduled.</returns>
		protected sealed override IEnumerable<Task> GetScheduledTasks() {
			lock (Tasks) {
				// Hands back the live list and not a copy, so the lock covers only the return.
				return Tasks;
			}
		}
	}
}
