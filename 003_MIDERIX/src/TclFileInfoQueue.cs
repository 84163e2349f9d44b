using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
	//C#オブジェクトのキュー

	public class TclFileInfoQueue : TclObject, IDisposable
	{
		//インスタンス(クラス)変数の宣言
		private TclFileInfo[] m_Queue;
		/// <summary>
		/// Alias of m_Queue; every read and write goes through this reference, so both must point
		/// at the same preallocated slots.
		/// </summary>
		private TclFileInfo[] m_pQueue;
		private int m_nPtrIn;
		private int m_nPtrOut;
		private int m_nCount;
		private int m_nSize;
		//インスタンス(クラス)プロパティの実装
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
		//インスタンス(クラス)メソッドの宣言
		//コンストラクタ
		public TclFileInfoQueue()
		{
			m_Queue = new TclFileInfo[100];
			for (int i = 0; i < 100; i++)
			{
				m_Queue[i] = new TclFileInfo();
			}
			this.m_pQueue = this.m_Queue;
			// Clear leaves m_nSize untouched, so it runs safely before the size is set here.
			Clear();
			this.m_nSize = 100;

		}

		//キューにenqueueするメソッド
		//引数 : TclFileInfo型のObj
		//bool型で成否を返す(成功:true、失敗:false)
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Enqueue(TclFileInfo Obj)
		{
			int nPtrIn;
			int nSize = this.m_nSize;
			if (this.m_nCount >= nSize)
				//満杯時は失敗(false)
				return false;
			// Pointers are pre-incremented: the first item lands in slot 1, not 0, and slot 0 is
			// used only after wrapping (99 + 1) % 100 = 0.
			nPtrIn = (this.m_nPtrIn + 1) % nSize;
			this.m_nPtrIn = nPtrIn;
			// Copies into the existing slot instead of storing the caller's reference, so the
			// caller may reuse Obj afterwards.
			m_pQueue[nPtrIn].CopyFrom(Obj);
			this.m_nCount = this.m_nCount + 1;
			return true;
		}

		//キューからdequeueするメソッド
		//引数 : なし
		//戻り値
		//    型 : TclFileInfo型のObj
		public TclFileInfo Dequeue()
		{
			int nPtrOut;

			// Avoid Error, if Queue is 0.
			int nCount = this.m_nCount;
			if (nCount > 0)
			{
				nPtrOut = (this.m_nPtrOut + 1) % m_nSize;
				m_nPtrOut = nPtrOut;
				this.m_nCount = nCount - 1;
				// Returns the slot itself, which a later Enqueue overwrites through CopyFrom once
				// the ring wraps round to it.
				return this.m_pQueue[nPtrOut];
			}
			//0のときはnullを返す
			return null;
		}

		//キューにあるオブジェクト数を取得するメソッド
		//引数 : なし
		//戻り値
		//    型 : int
		public int GetCount()
		{
			// Query the number of obj in the queue.
			return this.m_nCount;
		}

		//キューに空きのあるオブジェクト数を取得するメソッド
		//引数 : なし
		//戻り値
		//    型 : int
		public int GetCountFree()
		{
			// Query the free size of the queue.
			return m_nSize - this.m_nCount;
		}

		//cleanupプロシージャのキュー版
		public void Clear()
		{
			this.m_nCount = 0;
			this.m_nPtrIn = 0;
			this.m_nPtrOut = 0;
		}



		//----------------------------------------------------------------------
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
            Dispose(true);
			GC.SuppressFinalize(this);
		}

	}

}
