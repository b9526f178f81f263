using System;
using System.Threading.Tasks;

namespace EvveVex.Executive
{
	public static class TaskExtensions
	{
		/// <summary>
		/// Provides support for asynchronous callbacks to be used in the Asynchronous Programming Model (APM) from a <see cref="Task" />.
		/// </summary>
		/// <param name="task">The task to be wrapped and provide APM support.</param>
		/// <param name="callback">An optional asynchronous callback, to be called when the operation is complete.</param>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>An <see cref="IAsyncResult" /> that represents the asynchronous operation, which could still be pending.</returns>
		public static IAsyncResult AsApm(this Task task, AsyncCallback callback, object state)
		{
#pragma warning disable 4014
			// Overload covering the Task return type where <bool> return type is unnecessary
			return task.ContinueWith(t => { t.GetAwaiter().GetResult(); return true; }).AsApm(callback, state);
#pragma warning restore 4014
		}

		/// <summary>
		/// Provides support for asynchronous callbacks to be used in the Asynchronous Programming Model (APM) from a <see cref="Task{T}" />.
		/// </summary>
		/// <typeparam name="T">The return type of the task.</typeparam>
		/// <param name="task">The task to be wrapped and provide APM support.</param>
		/// <param name="callback">An optional asynchronous callback, to be called when the operation is complete.</param>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>An <see cref="IAsyncResult" /> that represents the asynchronous operation, which could still be pending.</returns>
		public static IAsyncResult AsApm<T>(this Task<T> task, AsyncCallback callback, object state)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}

			var tcs = new TaskCompletionSource<T>(state);

			// When the task is finished, signal the TaskCompletionSource
			task.ContinueWith(
				t =>
				{
					if (t.IsFaulted)
					{
						tcs.TrySetException(t.Exception.InnerExceptions);
					}
					else if (t.IsCanceled)
					{
						tcs.TrySetCanceled();
					}
					else
					{
						tcs.TrySetResult(t.Result);
					}

					if (callback != null)
					{
						callback(tcs.Task);
					}
				},
				TaskScheduler.Default);

			return tcs.Task;
		}
	}
}
