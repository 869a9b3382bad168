using System;
using System.Net.Sockets;
using System.Collections.Generic;

namespace ServerCore.ServerRelated
{
    /// <summary>
    /// Thread-safe LIFO pool of SocketAsyncEventArgs objects, so they can be reused instead of
    /// allocated per operation.
    /// </summary>
    class SocketAsyncEventArgsPool
    {
        private readonly Stack<SocketAsyncEventArgs> m_pool;
        /// <summary>
        /// Creates the pool.
        /// </summary>
        /// <param name="capacity">
        /// capacity of instance.
        /// </param>
        public SocketAsyncEventArgsPool(int capacity)
        {
            // The capacity only presizes the stack; it still grows if more items are pushed.
            m_pool = new Stack<SocketAsyncEventArgs>(capacity);
        }
        /// <summary>
        /// Adds a SocketAsyncEventArgs instance to the pool
        /// </summary>
        public void Push(SocketAsyncEventArgs item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("Items added to a SocketAsyncEventArgsPool cannot be null");
            }
            // Every stack access locks the stack itself, so Push and Pop from different threads
            // cannot interleave.
            lock (m_pool)
            {
                m_pool.Push(item);
            }
        }

        /// <summary>
        /// Removes a SocketAsyncEventArgs instance from the pool
        /// </summary>
        public SocketAsyncEventArgs Pop()
        {
            lock (m_pool)  
            {
                // Stack.Pop throws InvalidOperationException when the pool is empty, so callers
                // should check Count or size the pool for peak use.
                return m_pool.Pop();
            }
        }
        /// <summary>
        /// The number of SocketAsyncEventArgs instances in the pool
        /// </summary>
        public int Count
        {
            // This read takes no lock, so the value can be stale by the time it is used.
            get { return m_pool.Count; }
        }
    }
}
