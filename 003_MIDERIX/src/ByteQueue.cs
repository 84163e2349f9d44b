/*
 * Keeps bytes in a 32-slot ring buffer: writes fail when it is full, and reads return 0 when it is
 * empty.
 */
using System.Runtime.InteropServices;

namespace MIDERIX
{
	#region ByteQueue
	public class ByteQueue : TclObject
	{
		private byte[] m_Queue;
		private byte[] m_pQueue;
		
		protected int m_nPtrIn;
		protected int m_nPtrOut;
		protected int m_nCount;
		protected int m_nSize;
		public int Count
		{
			get
			{
				return m_nCount;
			}
		}
		public int CountFree
		{
			get
			{
				return m_nSize - m_nCount;
			}
		}
		public ByteQueue()
		{
			m_Queue = new byte[32];
			this.Clear();
			m_pQueue = m_Queue;
			m_nSize = 32;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Enqueue(byte Obj)
		{
			int nPtrIn;
			int nSize = m_nSize;
			if (m_nCount >= nSize)
			{
				return false;
			}
			// The pointer moves before the write, so after Clear the first byte lands in slot 1,
			// and from slot 31 it wraps to 0.
			nPtrIn = (m_nPtrIn + 1) % nSize;
			m_nPtrIn = nPtrIn;
			m_pQueue[nPtrIn] = Obj;
			m_nCount = m_nCount + 1;
			return true;
		}
		
		public virtual byte Dequeue()
		{
			int nPtrOut;
			int nCount = m_nCount;
			if (nCount > 0)
			{
				// Moving the pointer before the read, as Enqueue does, reaches the same slot the
				// matching write used.
				nPtrOut = (m_nPtrOut + 1) % m_nSize;
				m_nPtrOut = nPtrOut;
				m_nCount = nCount - 1;
				return m_pQueue[nPtrOut];
			}
			// A stored byte can also be 0, so only Count can show that the queue is empty.
			return 0;
		}


		public int GetCount()
		{
			return m_nCount;
		}
		public int GetCountFree()
		{
			return m_nSize - m_nCount;
		}

		public void Clear()
		{
			m_nCount = 0;
			m_nPtrIn = 0;
			m_nPtrOut = 0;
		}
	}
	#endregion
}
