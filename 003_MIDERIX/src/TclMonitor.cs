/*
 * Keeps a list of monitored items keyed by address, plus MAX_TRACE trace channels, each a float
 * queue paired with the timer at the same index. The private CheckAndAddItem overloads cap the
 * list and skip addresses already present; Trace, ClearTrace and GetTrace pick a channel by number
 * after checking it against MAX_TRACE.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MIDERIX
{
	[DefaultMember("Item")]
	public class TclMonitor : TclList<TclMonitorItem>, IDisposable
	{
		private static int MAX_ITEM = 256;

		public static int MAX_TRACE = 3;

		private FloatQueue[] m_aqTrace;

		private TclTimer[] m_atimerTrace;

		/// <summary>
		/// Each channel gets its own queue and timer at matching indexes.
		/// </summary>
		public TclMonitor()
		{
			m_aqTrace = new FloatQueue[MAX_TRACE];
			m_atimerTrace = new TclTimer[MAX_TRACE];
			for (int i = 0; i < MAX_TRACE; i++)
			{
				m_aqTrace[i] = new FloatQueue();
				m_atimerTrace[i] = new TclTimer();
			}
		}
		private void ReleaseManaged()
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool CheckAndAddItem(uint nAddr, string strName1, string strName2, TclMonitorItem.EType eType, [MarshalAs(UnmanagedType.U1)] bool bIsTclValue)
		{
			return CheckAndAddItem(nAddr, strName1, strName2, eType, bIsTclValue, TclMonitorItem.EBase.Dec);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool CheckAndAddItem(uint nAddr, string strName1, string strName2, TclMonitorItem.EType eType, [MarshalAs(UnmanagedType.U1)] bool bIsTclValue, TclMonitorItem.EBase eBase)
		{
			// Past this check the count is at most 255, so the id assigned below fits in a byte.
			if (GetCount() >= MAX_ITEM)
			{
				return false;
			}
			int nIndex = 0;
			while (true)
			{
				if (nIndex < GetCount())
				{
					// A matching address leaves the loop and returns false without adding
					// anything.
					if (GetRange(nIndex, 1)[0].GetAddress() == nAddr)
					{
						break;
					}
					nIndex++;
					continue;
				}
				TclMonitorItem tclMonitorItem = new TclMonitorItem();
				// The id is the count before Add, so ids follow insertion order: 0, 1, 2.
				byte id = (byte)GetCount();
				tclMonitorItem.SetId(id);
				tclMonitorItem.SetType(eType);
				tclMonitorItem.SetIsTclValue(bIsTclValue);
				tclMonitorItem.SetBase(eBase);
				tclMonitorItem.SetAddress(nAddr);
				tclMonitorItem.SetName(strName1);
				// strName2 is appended to the name read back after SetName.
				string value = tclMonitorItem.GetName() + strName2;
				tclMonitorItem.SetName(value);
				Add(tclMonitorItem);
				return true;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Trace(ushort nTrace, float fValue, uint nTime)
		{
			if (nTrace >= MAX_TRACE)
			{
				TclException.ThrowIndexOutOfRange("TclMonitor::AddTrace");
				return false;
			}
			// A non-zero time is refused while the timer holds a non-zero time: after Trace(0, a,
			// 500), Trace(0, b, 700) returns false, while Trace(0, b) resets the time to 0 and
			// enqueues.
			if (m_atimerTrace[(int)nTrace].GetTime() != 0 && nTime != 0)
			{
				return false;
			}
			m_atimerTrace[(int)nTrace].SetTime(nTime);
			bool result = m_aqTrace[(int)nTrace].Enqueue(fValue);
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Trace(ushort nTrace, float fValue)
		{
			// Passing time 0 means the timer check never refuses this overload.
			return Trace(nTrace, fValue, 0u);
		}

		public void ClearTrace(ushort nTrace)
		{
			if (nTrace >= MAX_TRACE)
			{
				TclException.ThrowIndexOutOfRange("TclMonitor::ClearTrace");
			}
			else
			{
				m_aqTrace[(int)nTrace].Clear();
			}
		}

		public FloatQueue GetTrace(ushort nTrace)
		{
			if (nTrace >= MAX_TRACE)
			{
				TclException.ThrowIndexOutOfRange("TclMonitor::GetTrace");
				return null;
			}
			return m_aqTrace[(int)nTrace];
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseManaged();
			}
		}

		public new void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
