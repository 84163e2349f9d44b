using System.Runtime.InteropServices;

namespace MIDERIX
{
	//C#バイトオブジェクトのキュー 

	public class LargeByteQueue : TclObject
	{
		//インスタンス(クラス)変数の宣言
		private byte[] m_Queue;
		/// <summary>
		/// Alias of m_Queue; all indexing goes through this reference.
		/// </summary>
		private byte[] m_pQueue;
		protected int m_nPtrIn;
		protected int m_nPtrOut;
		protected int m_nCount;
		protected int m_nSize;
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
		public LargeByteQueue()
		{
			m_Queue = new byte[4096];
			Clear();
			this.m_pQueue = this.m_Queue;
			this.m_nSize = 4096;

		}

		//キューにenqueueするメソッド(仮想メソッド)
                //bool型で成否を返す(成功:true、失敗:false)
                [return: MarshalAs(UnmanagedType.U1)]
                public virtual bool Enqueue(byte Obj)
		{
			int nPtrIn;
			int nSize = this.m_nSize;
			if (this.m_nCount >= nSize)
				//満杯時は失敗(false)
				return false;
			// Pre-increment wrap: with size 4096, slot 4095 is followed by (4095 + 1) % 4096 = 0,
			// and the first byte lands in slot 1.
			nPtrIn = (this.m_nPtrIn + 1) % nSize;
			this.m_nPtrIn = nPtrIn;
			this.m_pQueue[nPtrIn] = Obj;
			this.m_nCount++;
			return true;
		}

		//キューからdequeueするメソッド(仮想メソッド)
		//戻り値
		//    型 : byte
		public virtual byte Dequeue()
		{
			int nPtrOut;

			// Avoid Error, if Queue is 0.
			int nCount = this.m_nCount;
			if (nCount > 0)
			{
				nPtrOut = (this.m_nPtrOut + 1) % m_nSize;
				m_nPtrOut = nPtrOut;
				this.m_nCount = nCount - 1;
				return this.m_pQueue[nPtrOut];
			}
			//0のときは0を返す
			return 0;
		}

		//キューにあるバイト数を取得するメソッド
		//引数 : なし
		//戻り値
		//    型 : int
		public int GetCount()
		{
			// Query the number of obj in the queue.
			return this.m_nCount;
		}

		//キューに空きのあるバイト数を取得するメソッド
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

	}
}
