/*
 * Carries team frames over a CAN bus by splitting each frame into a run of CAN messages that use
 * the team frame ID, and rebuilds incoming runs the same way. Every message has the receive
 * address in data byte 0 and a type byte in data byte 1. Type 254 restarts assembly, 253 carries
 * six frame bytes, and 255 closes the frame and triggers its checksum test. Reception reads one
 * CAN object through Rx(TclCanObject) and hands it to the assembling overload. The partial frame
 * stays in m_anFrame and m_nFramePtr between calls, so callers keep polling until a frame
 * completes.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
	public class TclComChannelCan : TclComChannel
	{
		#region Constants

		/// <summary>
		/// 
		/// </summary>
		public enum EBitrate
		{
			/// <summary>
			/// Each value is cast to int and passed unchanged to SetPropertiesCan.
			/// </summary>
			BR_5000 = 5000,
			BR_10000 = 10000,
			BR_20000 = 20000,
			BR_50000 = 50000,
			BR_100000 = 100000,
			BR_125000 = 125000,
			BR_250000 = 250000,
			BR_500000 = 500000,
			BR_1000000 = 1000000
		}

		#endregion Constants

		#region Fields / Properties

		/// <summary>
		/// 
		/// </summary>
		public EBitrate Bitrate
		{
			get
			{
				return m_eBitrate;
			}
			set
			{
				// Only a real change reaches the device; assigning the current value does nothing,
				// the same rule as SetBitrate.
				if (value != m_eBitrate)
				{
					m_eBitrate = value;
					SetProperties();
				}
			}
		}

		private EBitrate m_eBitrate;

		/// <summary>
		/// 
		/// </summary>
		public uint TeamFrameId
		{
			get
			{
				return m_nTeamFrameId;
			}
			set
			{
				// 0x7FF is 2047, the largest 11-bit value, so anything above it throws. Unlike
				// Bitrate, a new ID is only stored and never sent to the device.
				if (value <= 0x7FFU)
				{
					m_nTeamFrameId = value;
				}
				else
				{
					TclException.ThrowArgumentOutOfRange("TclComChannelCan::SetTeamFrameId");
				}
			}
		}

		private uint m_nTeamFrameId;

		/// <summary>
		/// These hold the marker bytes 254, 253 and 255, set by the static constructor; the send
		/// and receive code writes and tests the literal values.
		/// </summary>
		private static readonly byte TeamFrameStart;
		private static readonly byte TeamFrameData;
		private static readonly byte TeamFrameEnd;

		/// <summary>
		/// Write position in m_anFrame. Only a start message (type 254) resets it, so it keeps
		/// growing while data messages arrive, and bytes past index 255 are dropped.
		/// </summary>
		private int m_nFramePtr;
		private readonly byte[] m_anFrame;

		#endregion Fields / Properties

		#region Constructors / Destructors

		/// <summary>
		/// 
		/// </summary>
		public TclComChannelCan()
		{
			m_eType = EType.Can;
			m_eBitrate = EBitrate.BR_250000;
			m_nTeamFrameId = 256U;
			m_nFramePtr = 0;
			m_anFrame = new byte[256];
		}
		#endregion Constructors / Destructors

		#region Operations

		/// <summary>
		/// 
		/// </summary>
		protected override void SetProperties()
		{
			// Settings are pushed only while AccessOk holds; otherwise the field keeps the new
			// value but the device is not told.
			if (AccessOk())
			{
				m_pComDevice.SetPropertiesCan((int)m_eBitrate);
			}
			// GC.KeepAlive keeps this object reachable until the device call above has returned.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public EBitrate GetBitrate()
		{
			return m_eBitrate;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="eBitrate"></param>
		public void SetBitrate(EBitrate eBitrate)
		{
			if (eBitrate != m_eBitrate)
			{
				m_eBitrate = eBitrate;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public uint GetTeamFrameId()
		{
			return m_nTeamFrameId;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="nTeamFrameId"></param>
		public void SetTeamFrameId(uint nTeamFrameId)
		{
			if (nTeamFrameId <= 0x7FFU)
			{
				m_nTeamFrameId = nTeamFrameId;
			}
			else
			{
				TclException.ThrowArgumentOutOfRange("TclComChannelCan::SetTeamFrameId");
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pCanObject"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Rx(TclCanObject pCanObject)
		{
			if (AccessOk() == false)
			{
				return false;
			}
			// The timestamp is set only after a successful receive, taken at the moment of
			// polling.
			if (m_pComDevice.RxCan(pCanObject))
			{
				pCanObject.SetTimeStamp(TclTimer.GetTimeStamp());
				GC.KeepAlive(this);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pTeamFrame"></param>
		/// <param name="pCanObject"></param>
		/// <param name="bIsFrameObject"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Rx(TclTeamFrame pTeamFrame, TclCanObject pCanObject, ref bool bIsFrameObject)
		{
			if (!AccessOk())
			{
				return false;
			}
			// bIsFrameObject tells the caller the message used the team frame ID, even when the
			// method then returns false for a start, data, filtered or bad message.
			bIsFrameObject = false;
			if (pCanObject.GetId() != m_nTeamFrameId)
			{
				return false;
			}
			bIsFrameObject = true;
			byte nAddr = pCanObject.GetData()[0];
			byte nType = pCanObject.GetData()[1];
			// Messages for other addresses are skipped unless m_bTeamFrameRxAddrIgnore is set.
			if (!(nAddr == m_nTeamFrameRxAddr || m_bTeamFrameRxAddrIgnore))
			{
				return false;
			}
			if (nType == (byte)254)
			{
				m_nFramePtr = 0;
				return false;
			}
			if (nType == (byte)253)
			{
				// Copies data bytes 2 to 7, six per message, and discards any that would land past
				// index 255.
				int lIndex = 2;
				do
				{
					if (m_nFramePtr < 256)
					{
						m_anFrame[m_nFramePtr] = pCanObject.GetData()[lIndex];
						m_nFramePtr++;
					}
					lIndex++;
				}
				while (lIndex < 8);
				GC.KeepAlive(this);
				return false;
			}
			if (nType == (byte)255)
			{
				byte[] anFrame = m_anFrame;
				// Frame byte 3 holds the total length including the trailing checksum byte; a zero
				// length gives warning 32.
				int nLen = anFrame[3];
				if (nLen < 1)
				{
					SetWarning(32U);
					return false;
				}
				// The checksum starts at 85 and adds bytes 0 to nLen-2 with byte wraparound. For
				// example, frame {1, 2, 3, 5, 96} gives 85+1+2+3+5 = 96, which matches the last
				// byte. A mismatch gives warning 8.
				byte nCrc = 85;
				int j = 0;
				if (0 < nLen - 1)
				{
					do
					{
						nCrc += anFrame[j];
						j++;
					}
					while (j < nLen - 1);
				}
				if (nCrc == anFrame[nLen - 1])
				{
					// m_nFramePtr is not reset here, so the next frame needs its own start
					// message.
					pTeamFrame.SetFrame(anFrame);
					GC.KeepAlive(this);
					return true;
				}
				SetWarning(8U);
				return false;
			}
			return false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pTeamFrame"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Rx(TclTeamFrame pTeamFrame)
		{
			if (AccessOk() == false)
			{
				return false;
			}
			// Reads at most one CAN object per call and returns true only when that object is an
			// end message whose frame passes the checksum.
			bool bTeamFrameReady = false;
			TclCanObject pCanObject = new TclCanObject();
			bool bIsFrameObject = false;
			if (Rx(pCanObject) && Rx(pTeamFrame, pCanObject, ref bIsFrameObject))
			{
				bTeamFrameReady = true;
			}
			return bTeamFrameReady;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pCanObject"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Tx(TclCanObject pCanObject)
		{
			if (AccessOk() == false)
			{
				return false;
			}
			// The timestamp is set before sending, so it changes even when TxCan fails.
			pCanObject.SetTimeStamp(TclTimer.GetTimeStamp());
			bool bRet = m_pComDevice.TxCan(pCanObject);
			GC.KeepAlive(this);
			return bRet;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pTeamFrame"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Tx(TclTeamFrame pTeamFrame)
		{
			if (AccessOk() == false)
			{
				return false;
			}
			// Sends a two-byte start message (address, 254), then eight-byte data messages
			// (address, 253, six frame bytes), then a two-byte end message (address, 255). The
			// first failed send returns false at once.
			TclCanObject pCanObject = new TclCanObject();
			pCanObject.SetId(m_nTeamFrameId);
			pCanObject.SetRtr(false);
			byte nRxAddr = pTeamFrame.GetRxAddr();
			pCanObject.GetData()[0] = nRxAddr;
			pCanObject.SetDataLen(2);
			pCanObject.GetData()[1] = (byte)254;
			if (Tx(pCanObject) == false)
			{
				return false;
			}
			pCanObject.SetDataLen(8);
			pCanObject.GetData()[1] = (byte)253;
			// j runs across all data messages, six frame bytes each. A 14-byte frame therefore
			// goes out as three messages, with j ending at 18 and the last message's final four
			// bytes taken from frame positions 14 to 17. A zero length sends only the start and
			// end messages.
			int j = 0;
			if (0 < pTeamFrame.GetFrameLen())
			{
				do
				{
					int i = 2;
					do
					{
						byte[] anFrame = pTeamFrame.GetFrame();
						pCanObject.GetData()[i] = anFrame[j];
						j++;
						i++;
					}
					while (i < 8);
					if (Tx(pCanObject) == false)
					{
						GC.KeepAlive(this);
						return false;
					}
				}
				while (j < pTeamFrame.GetFrameLen());
			}
			pCanObject.SetDataLen(2);
			pCanObject.GetData()[1] = (byte)255;
			return (Tx(pCanObject) != false) ? true : false;
		}
		static TclComChannelCan()
		{
			TeamFrameEnd = (byte)255;
			TeamFrameData = (byte)253;
			TeamFrameStart = (byte)254;
		}
		#endregion Operations
	}
}
