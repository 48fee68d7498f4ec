using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ssi.Interfaces
{
    /// <summary>
    /// Runs synchronous methods in the Begin/End asynchronous pattern.
    /// </summary>
    public static class AsyncHelper
    {
        /// <summary>
        /// Starts the method on the thread pool and returns at once.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Called with the returned result once the method has finished; may be null.</param>
        /// <param name="state">The AsyncState of the returned result.</param>
        /// <returns>The result to hand to <see cref="EndMethod"/>.</returns>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            Task task = Task.Factory.StartNew(s => method(), state, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
            if (callback != null)
            {
                task.ContinueWith(t => callback(t), TaskScheduler.Default);
            }
            return task;
        }

        /// <summary>
        /// Starts the method with its argument on the thread pool and returns at once.
        /// </summary>
        /// <typeparam name="T">The type of the argument.</typeparam>
        /// <param name="method">The method to run.</param>
        /// <param name="argument">The argument handed to the method.</param>
        /// <param name="callback">Called with the returned result once the method has finished; may be null.</param>
        /// <param name="state">The AsyncState of the returned result.</param>
        /// <returns>The result to hand to <see cref="EndMethod"/>.</returns>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T argument, AsyncCallback callback, object state)
        {
            return BeginMethod(() => method(argument), callback, state);
        }

        /// <summary>
        /// Waits until the method has finished and rethrows its exception, if any.
        /// </summary>
        /// <param name="asyncResult">The result returned by a BeginMethod call.</param>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }
    }
}
