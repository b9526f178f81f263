using System;

namespace EvveVex.Executive
{

    /// <summary>
    /// Helpers for <see cref="EventHandler"/>, <see cref="EventHandler{T}"/>, <see cref="DataDelegate{TData}"/>,
    /// <see cref="Action{T}"/>, and <see cref="Action{T1, T2}"/> event handlers.
    /// </summary>
    public static class EventHandlerExtender
    {
        /// <summary>
        /// Same as <see cref="EventHandler.Invoke"/>, except it's null safe.
        /// <remarks>
        /// Example usage: MyEvent.Raise(this, new EventArgs());
        /// </remarks>
        /// </summary>
        /// <param name="handler">The EventHandler to extend.</param>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">The instance containing the event data.</param>
        public static void Raise(this EventHandler handler, object sender, EventArgs args)
        {
            if (handler != null) handler(sender, args);
        }

        /// <summary>
        /// Same as <see cref="EventHandler{T}.Invoke"/>, except it's null safe.
        /// <remarks>
        /// Example usage: MyTypedEvent.Raise(this, new EvveVexArgs());
        /// </remarks>
        /// </summary>
        /// <param name="handler">The EventHandler{T} to extend.</param>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">The instance containing the event data.</param>
        public static void Raise<T>(this EventHandler<T> handler, object sender, T args) where T : EventArgs
        {
            if (handler != null) handler(sender, args);
        }

        /// <summary>
        /// Same as <see cref="DataDelegate{TData}.Invoke"/>, except it's null safe.
        /// <example>
        /// Example usage: MyDataDelegate.Raise("some data string goes here");
        /// </example>
        /// </summary>
        /// <param name="handler">The DataDelegate{TData} to extend.</param>
        /// <param name="data">The instance containing the data.</param>
        public static void Raise<TData>(this DataDelegate<TData> handler, TData data)
        {
            if (handler != null) handler(data);
        }

        /// <summary>
        /// Same as <see cref="Action{T}.Invoke"/>, except it's null safe.
        /// <example>
        /// Example usage: MyAction.Raise("some data string goes here");
        /// </example>
        /// </summary>
        /// <typeparam name="T">The type of the instance containing the data.</typeparam>
        /// <param name="handler">The DataDelegate{TData} to extend.</param>
        /// <param name="data">The instance containing the data.</param>
        public static void Raise<T>(this Action<T> handler, T data)
        {
            if (handler != null) handler(data);
        }

        /// <summary>
        /// Same as <see cref="Action{T1, T2}.Invoke"/>, except it's null safe.
        /// <example>
        /// Example usage: MyAction.Raise("some data string goes here", "my second instance");
        /// </example>
        /// </summary>
        /// <typeparam name="T1">The type of the first instance containing the data.</typeparam>
        /// <typeparam name="T2">The type of the second instance containing the data.</typeparam>
        /// <param name="handler">The DataDelegate{TData} to extend.</param>
        /// <param name="data1">The first instance containing the data.</param>
        /// <param name="data2">The second instance containing the data.</param>
        public static void Raise<T1, T2>(this Action<T1, T2> handler, T1 data1, T2 data2)
        {
            if (handler != null) handler(data1, data2);
        }

        /// <summary>
        /// Same as <see cref="Action{T1, T2, T3}.Invoke"/>, except it's null safe.
        /// <example>
        /// Example usage: MyAction.Raise("This is the first string", "this is the second string", "my source");
        /// </example>
        /// </summary>
        /// <typeparam name="T1">The type of the first instance containing the data.</typeparam>
        /// <typeparam name="T2">The type of the second instance containing the data.</typeparam>
        /// <typeparam name="T3">The type of the third instance containing the data.</typeparam>
        /// <param name="handler">The DataDelegate{TData} to extend.</param>
        /// <param name="data1">The first instance containing the data.</param>
        /// <param name="data2">The second instance containing the data.</param>
        /// <param name="data3">The third instance containing the data.</param>
        public static void Raise<T1, T2, T3>(this Action<T1, T2, T3> handler, T1 data1, T2 data2, T3 data3)
        {
            if (handler != null) handler(data1, data2, data3);
        }

        /// <summary>
        /// Same as <see cref="Action.Invoke"/>, except it's null safe.
        /// </summary>
        /// <param name="handler">The <see cref="Action"/> to extend.</param>
        public static void Raise(this Action handler)
        {
            if (handler != null) handler();
        }

    }
}
