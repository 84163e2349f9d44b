/*
 * Wraps the .NET List<T> and Queue<T> as TclObject types. Every member passes straight to the
 * wrapped collection, so ordering, equality and index errors are those of the .NET collections,
 * and neither class adds checks of its own.
 */
using System;
using System.Collections.Generic;

namespace MIDERIX
{
    /// <summary>
    /// List of objects, indexed from 0.
    /// </summary>
    public class TclList<T> : TclObject
    {
        private readonly List<T> m_list = new List<T>();

        public int Count { get { return m_list.Count; } }

        /// <summary>
        /// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException, here and in At.
        /// </summary>
        public T this[int nIndex]
        {
            get { return m_list[nIndex]; }
            set { m_list[nIndex] = value; }
        }

        public int GetCount()
        {
            return m_list.Count;
        }
        public T At(int nIndex)
        {
            return m_list[nIndex];
        }
        public void Add(T Obj)
        {
            m_list.Add(Obj);
        }
        public void Clear()
        {
            m_list.Clear();
        }
        /// <summary>
        /// Only the first element equal by default equality is removed; the result is false when
        /// there is none.
        /// </summary>
        public bool Remove(T Obj)
        {
            return m_list.Remove(Obj);
        }
        /// <summary>
        /// The result is a new list, so reordering it leaves this one unchanged, but it holds the
        /// same elements.
        /// </summary>
        public List<T> GetRange(int nIndex, int nCount)
        {
            return m_list.GetRange(nIndex, nCount);
        }
    }

    /// <summary>
    /// First-in, first-out queue of objects.
    /// </summary>
    public class TclQueue<T> : TclObject
    {
        private readonly Queue<T> m_queue = new Queue<T>();

        public int Count { get { return m_queue.Count; } }

        /// <summary>
        /// Always gives true, since the wrapped queue grows as needed.
        /// </summary>
        public bool Enqueue(T Obj)
        {
            m_queue.Enqueue(Obj);
            return true;
        }
        /// <summary>
        /// Oldest object, or default (null) when the queue is empty.
        /// </summary>
        public T Dequeue()
        {
            // For a value type T the default is that type's zero value, so only Count tells an
            // empty queue from a stored default.
            if (m_queue.Count == 0)
            {
                return default(T);
            }
            return m_queue.Dequeue();
        }
        public void Clear()
        {
            m_queue.Clear();
        }
    }
}
