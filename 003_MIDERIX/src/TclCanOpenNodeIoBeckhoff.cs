/*
 * Drives a CANopen I/O node with up to 64 digital inputs, 64 digital outputs, 8 analog inputs, 8
 * analog outputs and 2 counters, binding each channel to a TclValue given through the Assign
 * methods or rebuilt by ReadFromFile. Run walks a step machine: wait for pre-operational; as
 * master, run Init (a GetInfo slot scan, then SDO configuration) and WrStart; wait for
 * operational; then call UpdateIo on every call. UpdateIo moves PDO data between the bus and the
 * raw buffers m_anDi, m_anDo, m_anAi, m_anAo and m_anCi. RdInputs and WrOutputs copy between those
 * buffers and the bound values. IsReady stays false until each input group in use has received a
 * PDO since its last assignment or Reset.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;



namespace MIDERIX
{
	public class TclCanOpenNodeIoBeckhoff : TclCanOpenNode
	{
		/// <summary>
		/// Per-channel analog settings. AssignAi and AssignAo set eMode and nTxDelta. GetInfo fills
		/// nSlot and nSlotChannel in the order channels are discovered, and Init uses both to
		/// address its SDO writes.
		/// </summary>
		private class IoProperties
		{
			public EAnalogIoMode eMode;
			public Int32 nSlot;
			public Int32 nSlotChannel;
			public UInt16 nTxDelta;

			public IoProperties()
			{
				eMode = EAnalogIoMode.Undefined;
				nSlot = 0;
				nSlotChannel = 0;
				nTxDelta = 0;
			}
		}

		/// <summary>
		/// Channel limits are set in the static constructor.
		/// </summary>
		public static Int32 MAX_DI;
		/// <summary>
		/// Step counters of the Run, Init and GetInfo state machines; Reset returns all three to 0.
		/// </summary>
		Int32 m_nStepRun;
		Int32 m_nStepInit;
		Int32 m_nStepGetInfo;
		readonly TclTimer m_timerGetInfo;
		/// <summary>
		/// GetInfo scan cursor: the slot being queried, starting at 1, and the next analog input
		/// and output channel that discovered slot channels are mapped to.
		/// </summary>
		Int32 m_nGetInfoSlot;
		Int32 m_nGetInfoPtrAi;
		Int32 m_nGetInfoPtrAo;
		/// <summary>
		/// Input validity flags read by IsReady. Assigning a channel of the group or calling Reset
		/// clears the flag; UpdateIo sets it when the group's PDO arrives. Analog inputs have two
		/// flags because channels 0-3 and 4-7 arrive in separate PDOs.
		/// </summary>
		Boolean m_bInputsValidDi;
		Boolean m_bInputsValidAi0_3;
		Boolean m_bInputsValidAi4_7;
		Boolean m_bInputsValidCi;
		/// <summary>
		/// Bound digital inputs, and the packed raw bits that UpdateIo receives, eight channels per
		/// byte.
		/// </summary>
		TclValue<Boolean>[] m_aDi;
		Byte[] m_anDi;
		/// <summary>
		/// Highest assigned channel of the group, or -1 when none is assigned. Loops over bound
		/// values stop at this channel, and UpdateIo skips a group whose value is -1.
		/// </summary>
		Int32 m_nMaxChannelDi;
		private static Int32 MAX_DIBYTES;
		public static Int32 MAX_DO;
		TclValue<Boolean>[] m_aDo;
		Byte[] m_anDo;
		/// <summary>
		/// Digital output bytes as last sent. UpdateIo compares against them so it sends only on a
		/// change or when m_timerWrDo runs out.
		/// </summary>
		Byte[] m_anDoOld;
		Int32 m_nMaxChannelDo;
		readonly TclTimer m_timerWrDo;
		private static Int32 MAX_DOBYTES;
		public static Int32 MAX_AI;
		public static Int32 MAX_AO;
		TclValue<Int32>[] m_aAi;
		Int32[] m_anAi;
		/// <summary>
		/// The constructor creates these entries once and never replaces them, so the Assign
		/// methods and GetInfo write into the same objects.
		/// </summary>
		IoProperties[] m_aAiProperties;
		Int32 m_nMaxChannelAi;
		/// <summary>
		/// Number of analog inputs reported by the node during GetInfo, which can exceed MAX_AI.
		/// </summary>
		Int32 m_nCountAi;
		TclValue<Int32>[] m_aAo;
		Int32[] m_anAo;
		/// <summary>
		/// Copy of m_anAo as of the last master UpdateIo, used to detect changed analog outputs.
		/// </summary>
		Int32[] m_anAoOld;
		IoProperties[] m_aAoProperties;
		Int32 m_nMaxChannelAo;
		Int32 m_nCountAo;
		readonly TclTimer m_timerWrAo;
		public static Int32 MAX_CI;
		TclValue<UInt16>[] m_aCi;
		UInt16[] m_anCi;
		Int32 m_nMaxChannelCi;
		/// <summary>
		/// Every value currently bound to a channel, exposed through IoList and GetIoList. The
		/// Assign methods add to it and UnAssignIo removes from it.
		/// </summary>
		readonly TclList<TclValueBase> m_listIo;

		/// <summary>
		/// WriteToFile stores these numeric values under the key "Mode", and ReadFromFile casts
		/// them back and also maps 1-4 to default deltas, so reordering the members changes how
		/// saved files load.
		/// </summary>
		public enum EAnalogIoMode
		{
			Undefined = 0,
			PM10V,
			PT100,
			R5000,
			I4to20mA
		};

		//-------------------------------------------------------------------------------------------------

		public TclList<TclValueBase> IoList
		{
			get
			{
				return m_listIo;
			}
		}

		//-------------------------------------------------------------------------------------------------

		static TclCanOpenNodeIoBeckhoff()
		{
			// Each byte count times 8 equals its channel count: 8 bytes give 64 digital channels.
			MAX_CI = 2;
			MAX_AO = 8;
			MAX_AI = 8;
			MAX_DOBYTES = 8;
			MAX_DO = 64;
			MAX_DIBYTES = 8;
			MAX_DI = 64;
		}

		//-------------------------------------------------------------------------------------------------

		public TclCanOpenNodeIoBeckhoff() : 
			base()
		{
			// If any allocation below throws, l_bOK stays false and the finally block disposes the
			// base class, so a half-built node does not keep base resources.
			Boolean l_bOK = false;

			try
			{
				m_timerGetInfo = new TclTimer();
				m_timerWrDo = new TclTimer();
				m_timerWrAo = new TclTimer();
				m_listIo = new TclList<TclValueBase>();

				m_nStepRun = 0;
				m_nStepInit = 0;
				m_nStepGetInfo = 0;
				// Slot numbering for the GetInfo scan begins at 1.
				m_nGetInfoSlot = 1;
				m_nGetInfoPtrAi = 0;
				m_nGetInfoPtrAo = 0;
				m_nCountAi = 0;
				m_nCountAo = 0;
				// Groups with nothing assigned must not hold back IsReady, so validity starts
				// true; each input Assign call clears the flag of its own group.
				m_bInputsValidDi = true;
				m_bInputsValidAi0_3 = true;
				m_bInputsValidAi4_7 = true;
				m_bInputsValidCi = true;

				// Local construction
				m_aDi = new TclValue<Boolean>[MAX_DI];
				m_anDi = new Byte[MAX_DIBYTES];
				m_aDo = new TclValue<Boolean>[MAX_DO];
				m_anDo = new Byte[MAX_DOBYTES];
				m_anDoOld = new Byte[MAX_DOBYTES];
				m_aAi = new TclValue<Int32>[MAX_AI];
				m_anAi = new Int32[MAX_AI];
				m_aAiProperties = new IoProperties[MAX_AI];
				for (Int32 l_nI = 0; l_nI < MAX_AI; l_nI++)
				{
					m_aAiProperties[l_nI] = new IoProperties();
				}
				m_aAo = new TclValue<Int32>[MAX_AO];
				m_anAo = new Int32[MAX_AO];
				m_anAoOld = new Int32[MAX_AO];
				m_aAoProperties = new IoProperties[MAX_AO];
				for (Int32 l_nI = 0; l_nI < MAX_AO; l_nI++)
				{
					m_aAoProperties[l_nI] = new IoProperties();
				}
				m_aCi = new TclValue<UInt16>[MAX_CI];
				m_anCi = new UInt16[MAX_CI];

				// Sets every slot to null and every highest channel to -1, the starting point the
				// Assign methods compare against.
				UnAssignIo();

				l_bOK = true;
			}
			finally
			{
				if (!l_bOK)
				{
					base.Dispose(true);
				}
			}
		}

		//-------------------------------------------------------------------------------------------------

		public override UInt16 GetDeviceId()
		{
			return 10001;
		}

		//-------------------------------------------------------------------------------------------------

		public void UnAssignIo(TclValueBase pValue)
		{
			// Searches DI, then DO, AI, AO and CI, and stops at the first group that holds pValue.
			// Every slot of that group holding it is cleared, the group's highest channel is
			// rescanned, and the value is removed once from m_listIo. For example, with DI
			// channels 2 and 5 in use, removing the value at channel 5 leaves m_nMaxChannelDi at
			// 2. If no slot matches, nothing changes.
			Boolean l_bFound = false;
			Int32 l_nI;
			TclValue<Boolean>[] l_aBool;
			TclValue<Int32>[] l_aInt32;
			TclValue<UInt16>[] l_aUInt16;

			// DI
			l_nI = 0;
			do
			{
				l_aBool = m_aDi;
				if (pValue == l_aBool[l_nI])
				{
					l_aBool[l_nI] = null;
					l_bFound = true;
				}
				l_nI++;
			} while (l_nI < MAX_DI);
			if (l_bFound)
			{
				// The rescan starts from -1, so removing the top channel lowers the maximum and an
				// emptied group returns to -1.
				m_nMaxChannelDi = -1;
				for (l_nI = 0; l_nI < MAX_DI; l_nI++)
				{
					l_aBool = m_aDi;
					if (l_aBool[l_nI] != null)
					{
						m_nMaxChannelDi = l_nI;
					}
				}
			}
			// DO
			if (!l_bFound)
			{
				l_nI = 0;
				do
				{
					l_aBool = m_aDo;
					if (pValue == l_aBool[l_nI])
					{
						l_aBool[l_nI] = null;
						l_bFound = true;
					}
					l_nI++;
				} while (l_nI < MAX_DO);
				if (l_bFound)
				{
					m_nMaxChannelDo = -1;
					for (l_nI = 0; l_nI < MAX_DO; l_nI++)
					{
						l_aBool = m_aDo;
						if (l_aBool[l_nI] != null)
						{
							m_nMaxChannelDo = l_nI;
						}
					}
				}
			}
			// AI
			if (!l_bFound)
			{
				l_nI = 0;
				do
				{
					l_aInt32 = m_aAi;
					if (pValue == l_aInt32[l_nI])
					{
						l_aInt32[l_nI] = null;
						l_bFound = true;
					}
					l_nI++;
				} while (l_nI < MAX_AI);
				if (l_bFound)
				{
					m_nMaxChannelAi = -1;
					for (l_nI = 0; l_nI < MAX_AI; l_nI++)
					{
						l_aInt32 = m_aAi;
						if (l_aInt32[l_nI] != null)
						{
							m_nMaxChannelAi = l_nI;
						}
					}
				}
			}
			// AO
			if (!l_bFound)
			{
				l_nI = 0;
				do
				{
					l_aInt32 = m_aAo;
					if (pValue == l_aInt32[l_nI])
					{
						l_aInt32[l_nI] = null;
						l_bFound = true;
					}
					l_nI++;
				} while (l_nI < MAX_AO);
				if (l_bFound)
				{
					m_nMaxChannelAo = -1;
					for (l_nI = 0; l_nI < MAX_AO; l_nI++)
					{
						l_aInt32 = m_aAo;
						if (l_aInt32[l_nI] != null)
						{
							m_nMaxChannelAo = l_nI;
						}
					}
				}
			}
			// CI
			if (!l_bFound)
			{
				l_nI = 0;
				do
				{
					l_aUInt16 = m_aCi;
					if (pValue == l_aUInt16[l_nI])
					{
						l_aUInt16[l_nI] = null;
						l_bFound = true;
					}
					l_nI++;
				} while (l_nI < MAX_CI);
				if (l_bFound)
				{
					m_nMaxChannelCi = -1;
					for (l_nI = 0; l_nI < MAX_CI; l_nI++)
					{
						l_aUInt16 = m_aCi;
						if (l_aUInt16[l_nI] != null)
						{
							m_nMaxChannelCi = l_nI;
						}
					}
				}
			}
			if (l_bFound)
			{
				m_listIo.Remove(pValue);
			}
			// GC.KeepAlive keeps this instance reachable up to this point of the call, as in the
			// other public methods.
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public override void UnAssignIo()
		{
			// Clears all bindings without touching the raw buffers or the validity flags.
			// ReadFromFile calls it before it rebuilds channels from the file.
			Int32 l_nI;

			for (l_nI = 0; l_nI < MAX_DI; l_nI++)
			{
				m_aDi[l_nI] = null;
			}
			m_nMaxChannelDi = -1;
			for (l_nI = 0; l_nI < MAX_DO; l_nI++)
			{
				m_aDo[l_nI] = null;
			}
			m_nMaxChannelDo = -1;
			for (l_nI = 0; l_nI < MAX_AI; l_nI++)
			{
				m_aAi[l_nI] = null;
			}
			m_nMaxChannelAi = -1;
			for (l_nI = 0; l_nI < MAX_AO; l_nI++)
			{
				m_aAo[l_nI] = null;
			}
			m_nMaxChannelAo = -1;
			for (l_nI = 0; l_nI < MAX_CI; l_nI++)
			{
				m_aCi[l_nI] = null;
			}
			m_nMaxChannelCi = -1;
			m_listIo.Clear();
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public void AssignDi(
			[MarshalAs(UnmanagedType.I2)]
				Int32 nChannel,
			TclValue<Boolean> pValue)
		{
			// The channel must be in 0..MAX_DI-1; otherwise nothing is stored and
			// ThrowArgumentOutOfRange is called. A binding overwrites the slot, tags the value
			// with this node, raises the highest channel when needed and adds the value to
			// m_listIo.
			if ((nChannel >= 0) && (nChannel < MAX_DI))
			{
				m_aDi[nChannel] = pValue;
				pValue.SetTag(this);
				if (nChannel > m_nMaxChannelDi)
				{
					m_nMaxChannelDi = nChannel;
				}
				// The new input has no data yet, so IsReady waits for the next DI PDO.
				m_bInputsValidDi = false;
				m_listIo.Add(pValue);
			}
			else
			{
				TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoBeckhoff::AssignDi");
			}
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public void AssignDo(
			[MarshalAs(UnmanagedType.I2)]
				Int32 nChannel,
			TclValue<Boolean> pValue)
		{
			// Outputs do not gate IsReady, so unlike the input Assign methods this one clears no
			// validity flag.
			if ((nChannel >= 0) && (nChannel < MAX_DO))
			{
				m_aDo[nChannel] = pValue;
				pValue.SetTag(this);
				if (nChannel > m_nMaxChannelDo)
				{
					m_nMaxChannelDo = nChannel;
				}
				m_listIo.Add(pValue);
			}
			else
			{
				TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoBeckhoff::AssignDo");
			}
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public void AssignAi(
			[MarshalAs(UnmanagedType.I2)]
				Int32 nChannel,
			TclValue<Int32> pValue,
			EAnalogIoMode eMode,
			[MarshalAs(UnmanagedType.U2)]
				UInt16 nTxDelta)
		{
			// Stores the mode and delta in the channel's properties. Init uses both, so they must
			// be set before Run reaches Init.
			if ((nChannel >= 0) && (nChannel < MAX_AI))
			{
				m_aAi[nChannel] = pValue;
				pValue.SetTag(this);
				m_aAiProperties[nChannel].eMode = eMode;
				m_aAiProperties[nChannel].nTxDelta = nTxDelta;
				if (nChannel > m_nMaxChannelAi)
				{
					m_nMaxChannelAi = nChannel;
				}
				// UpdateIo reads the first analog PDO (channels 0-3) whenever any analog input
				// exists, so every assignment clears that flag. The 4-7 flag is cleared only once
				// the highest channel reaches 4, because only then is the second PDO read.
				m_bInputsValidAi0_3 = false;
				if (m_nMaxChannelAi >= 4)
				{
					m_bInputsValidAi4_7 = false;
				}
				m_listIo.Add(pValue);
			}
			else
			{
				TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoBeckhoff::AssignAi");
			}
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public void AssignAi(
			[MarshalAs(UnmanagedType.I2)]
				Int32 nChannel,
			TclValue<Int32> pValue,
			EAnalogIoMode eMode)
		{
			// Default transmit delta per mode: PM10V 2500, PT100 and R5000 1, I4to20mA 10, any
			// other mode 1000. Init later scales the delta with ToFormatBeckhoff, and ReadFromFile
			// applies the same table by number.
			UInt16 nTxDelta = 1000;

			switch (eMode)
			{
				case EAnalogIoMode.PM10V:
					nTxDelta = 2500;
					break;
				case EAnalogIoMode.PT100:
					nTxDelta = 1;
					break;
				case EAnalogIoMode.R5000:
					nTxDelta = 1;
					break;
				case EAnalogIoMode.I4to20mA:
					nTxDelta = 10;
					break;
			}
			AssignAi(nChannel, pValue, eMode, nTxDelta);
		}

		//-------------------------------------------------------------------------------------------------

		public void AssignAo(
			[MarshalAs(UnmanagedType.I2)]
				Int32 nChannel,
			TclValue<Int32> pValue,
			EAnalogIoMode eMode)
		{
			// Only the mode is stored; nTxDelta is left unchanged because Init sends deltas for
			// analog inputs only. Init rejects any output mode other than PM10V.
			if ((nChannel >= 0) && (nChannel < MAX_AO))
			{
				m_aAo[nChannel] = pValue;
				pValue.SetTag(this);
				m_aAoProperties[nChannel].eMode = eMode;
				if (nChannel > m_nMaxChannelAo)
				{
					m_nMaxChannelAo = nChannel;
				}
				m_listIo.Add(pValue);
			}
			else
			{
				TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoBeckhoff::AssignAo");
			}
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public void AssignCi(
			[MarshalAs(UnmanagedType.I2)]
				Int32 nChannel,
			TclValue<UInt16> pValue)
		{
			// Counter channels are 0 and 1. Assigning one also makes Init's step 1 configure the
			// counter PDO, since that step runs only when m_nMaxChannelCi >= 0.
			if ((nChannel >= 0) && (nChannel < MAX_CI))
			{
				m_aCi[nChannel] = pValue;
				pValue.SetTag(this);
				if (nChannel > m_nMaxChannelCi)
				{
					m_nMaxChannelCi = nChannel;
				}
				m_bInputsValidCi = false;
				m_listIo.Add(pValue);
			}
			else
			{
				TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoBeckhoff::AssignCi");
			}
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public Int32 GetCountAi()
		{
			// The count comes from the GetInfo scan. It is 0 before the scan and after Reset, and
			// it may exceed MAX_AI.
			return m_nCountAi;
		}

		//-------------------------------------------------------------------------------------------------

		public Int32 GetCountAo()
		{
			return m_nCountAo;
		}

		//-------------------------------------------------------------------------------------------------

		public Int32 GetMaxUsedDi()
		{
			// Each GetMaxUsed method returns the highest assigned channel of its group, or -1 when
			// none is assigned.
			return m_nMaxChannelDi;
		}

		//-------------------------------------------------------------------------------------------------

		public Int32 GetMaxUsedDo()
		{
			return m_nMaxChannelDo;
		}

		//-------------------------------------------------------------------------------------------------

		public Int32 GetMaxUsedAi()
		{
			return m_nMaxChannelAi;
		}

		//-------------------------------------------------------------------------------------------------

		public Int32 GetMaxUsedAo()
		{
			return m_nMaxChannelAo;
		}

		//-------------------------------------------------------------------------------------------------

		public Int32 GetMaxUsedCi()
		{
			return m_nMaxChannelCi;
		}

		//-------------------------------------------------------------------------------------------------

		public EAnalogIoMode GetModeAi(
			[MarshalAs(UnmanagedType.I2)]
				Int32 nChannel)
		{
			// Returns the stored mode, which is Undefined for a channel that was never assigned.
			// An out-of-range channel goes to ThrowArgumentOutOfRange, with Undefined as the
			// fallback return.
			if ((nChannel >= 0) && (nChannel < MAX_AI))
			{
				return m_aAiProperties[nChannel].eMode;
			}
			TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoBeckhoff::GetModeAi");
			GC.KeepAlive(this);
			return EAnalogIoMode.Undefined;
		}

		//-------------------------------------------------------------------------------------------------

		public EAnalogIoMode GetModeAo(
			[MarshalAs(UnmanagedType.I2)]
				Int32 nChannel)
		{
			if ((nChannel >= 0) && (nChannel < MAX_AO))
			{
				return m_aAoProperties[nChannel].eMode;
			}
			TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoBeckhoff::GetModeAo");
			GC.KeepAlive(this);
			return EAnalogIoMode.Undefined;
		}

		//-------------------------------------------------------------------------------------------------

		[return: MarshalAs(UnmanagedType.U1)]
		public override Boolean IsReady()
		{
			// m_bOperational comes from the base node. The four flags stay true for groups with no
			// assigned channel, so only groups in use can hold readiness back.
			return m_bOperational && m_bInputsValidDi && m_bInputsValidAi0_3 && m_bInputsValidAi4_7 && m_bInputsValidCi;
		}

		//-------------------------------------------------------------------------------------------------

		public override void RdInputs(TclValueBase pInput)
		{
			// Copies the raw buffers filled by UpdateIo into the bound values: DI bits, AI values
			// already converted by FromFormatBeckhoff, and counter words.
			Int32 l_nMaxChannel, l_nI, l_nIndex;
			TclValue<Boolean> l_pBool;
			TclValue<UInt16> l_pUInt16;
			TclValue<Int32> l_pInt32;

			// DI
			l_nMaxChannel = m_nMaxChannelDi;
			if (l_nMaxChannel >= 0)
			{
				for (l_nI = 0; l_nI <= l_nMaxChannel; l_nI++)
				{
					l_pBool = m_aDi[l_nI];
					if (l_pBool != null)
					{
						// Channel n sits in byte n/8 at bit n%8. For channel 10 that is byte 1
						// with mask 1<<2 = 0x04.
						l_nIndex = l_nI / 8;
						if ((m_anDi[l_nIndex] & (1 << (l_nI - (l_nIndex * 8)))) != 0)
						{
							l_pBool.SetValue(true);
						}
						else
						{
							l_pBool.SetValue(false);
						}
					}
				}
			}
			// AI
			l_nMaxChannel = m_nMaxChannelAi;
			if (l_nMaxChannel >= 0)
			{
				for (l_nI = 0; l_nI <= l_nMaxChannel; l_nI++)
				{
					l_pInt32 = m_aAi[l_nI];
					if (l_pInt32 != null)
					{
						l_pInt32.SetValue(m_anAi[l_nI]);
					}
				}
			}
			// CI
			for (l_nI = 0; l_nI < MAX_CI; l_nI++)
			{
				// Both counter slots are visited regardless of m_nMaxChannelCi, and empty ones are
				// skipped.
				l_pUInt16 = m_aCi[l_nI];
				if (l_pUInt16 != null)
				{
					l_pUInt16.SetValue(m_anCi[l_nI]);
				}
			}
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public override void RdInputs()
		{
			RdInputs(null);
		}

		//-------------------------------------------------------------------------------------------------

		public override void WrOutputs(TclValueBase pOutput)
		{
			// As master, the bound output values are packed into m_anDo and copied into m_anAo for
			// UpdateIo to send. As non-master the direction reverses: the values UpdateIo received
			// are written back into the bound values, so they mirror the master's outputs.
			Int32 l_nMaxChannel, l_nI, l_nIndex, l_nBitIndex;
			TclValue<Boolean> l_pBool;
			TclValue<Int32> l_pInt;

			// DO
			l_nMaxChannel = m_nMaxChannelDo;
			if (l_nMaxChannel >= 0)
			{
				for (l_nI = 0; l_nI <= l_nMaxChannel; l_nI++)
				{
					l_pBool = m_aDo[l_nI];
					if (l_pBool != null)
					{
						l_nIndex = l_nI / 8;
						l_nBitIndex = l_nI - (l_nIndex * 8);
						if (m_bMaster)
						{
							if (l_pBool.GetValue())
							{
								// Only this channel's bit is set or cleared, so the bits of
								// unassigned channels in the same byte keep their value.
								m_anDo[l_nIndex] |= (Byte)(1 << l_nBitIndex);
							}
							else
							{
								m_anDo[l_nIndex] &= (Byte)~(1 << l_nBitIndex);
							}
						}
						else
						{
							if ((m_anDo[l_nIndex] & (1 << l_nBitIndex)) != 0)
							{
								l_pBool.SetValue(true);
							}
							else
							{
								l_pBool.SetValue(false);
							}
						}
					}
				}
			}
			// AO
			l_nMaxChannel = m_nMaxChannelAo;
			if (l_nMaxChannel >= 0)
			{
				for (l_nI = 0; l_nI <= l_nMaxChannel; l_nI++)
				{
					l_pInt = m_aAo[l_nI];
					if (l_pInt != null)
					{
						if (m_bMaster)
						{
							// The raw value is taken as is; conversion to the device word happens
							// in UpdateIo through ToFormatBeckhoff.
							Int32 l_nDummy = l_pInt.GetValue();
							m_anAo[l_nI] = l_nDummy;
						}
						else
						{
							l_pInt.SetValue(m_anAo[l_nI]);
						}
					}
				}
			}
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public override void WrOutputs()
		{
			WrOutputs(null);
		}

		//-------------------------------------------------------------------------------------------------

		public override void Reset([MarshalAs(UnmanagedType.U1)] Boolean bHardware)
		{
			// Returning all step counters to 0 makes Run repeat the pre-operational wait, the
			// GetInfo scan and the SDO configuration.
			base.Reset(bHardware);

			m_nStepRun = 0;
			m_nStepInit = 0;
			m_nStepGetInfo = 0;
			m_nGetInfoSlot = 1;
			m_nGetInfoPtrAi = 0;
			m_nGetInfoPtrAo = 0;
			// GetInfo adds to these counts and pointers, so they must start from zero before a new
			// scan, or channels would be counted twice.
			m_nCountAi = 0;
			m_nCountAo = 0;
			// MAX_DO/8 equals MAX_DOBYTES (64/8 = 8). The current and last-sent buffers are
			// cleared together.
			for (Int32 l_nI = 0; l_nI < MAX_DO/8; l_nI++)
			{
				m_anDo[l_nI] = 0;
				m_anDoOld[l_nI] = 0;
			}
			for (Int32 l_nI = 0; l_nI < MAX_AO; l_nI++)
			{
				m_anAo[l_nI] = 0;
				m_anAoOld[l_nI] = 0;
			}
			// Only groups with assigned channels are invalidated. The others keep true, so IsReady
			// does not wait for PDOs that UpdateIo never reads.
			if (m_nMaxChannelDi >= 0)
			{
				m_bInputsValidDi = false;
			}
			if (m_nMaxChannelAi >= 0)
			{
				m_bInputsValidAi0_3 = false;
			}
			if (m_nMaxChannelAi >= 4)
			{
				m_bInputsValidAi4_7 = false;
			}
			if (m_nMaxChannelCi >= 0)
			{
				m_bInputsValidCi = false;
			}
		}

		//-------------------------------------------------------------------------------------------------

		[return: MarshalAs(UnmanagedType.U1)]
		private Boolean GetInfo()
		{
			// A two-step query repeated per slot, one step per call. Step 0 writes the request for
			// m_nGetInfoSlot and step 1 polls for the reply. It returns true only when a reply's
			// low 16 bits are zero, which ends the scan; any other reply moves to the next slot
			// and back to step 0.
			UInt32 l_nData = 0, l_nExt, l_nTmp, l_nCountIO, l_nIdx;
			Int32 l_nIdxAi, l_nIdxAo;

			switch (m_nStepGetInfo)
			{
				case 0:
					// The slot number ORed with 0x900 goes into the upper 16 bits; slot 2 gives
					// 0x0902 << 16 = 0x09020000.
					l_nData = (UInt32)((m_nGetInfoSlot | 0x900) << 16);
					WrSdo(0x4500, 0, l_nData, 0);
					m_nStepGetInfo++;
					break;
				case 1:
					// RdSdo returning false means no answer yet, so the step stays at 1 and is
					// retried on the next call.
					if (RdSdo(0x4500, 0, ref l_nData))
					{
						l_nData &= 0xFFFF;
						if (l_nData == 0)
						{
							return true;
						}
						else
						{
							// The reply is read as decimal digits: the thousands and above select
							// the kind, and the last digit is the channel count. For 3004: l_nIdx
							// = 3, 3004 - 3000 = 4, 4 mod 100 = 4, and l_nExt = 4 mod 10 = 4,
							// giving four analog inputs. A reply of 4002 gives two analog outputs.
							// Other kinds only advance the slot.
							l_nTmp = l_nData / 1000;
							l_nIdx = l_nTmp;
							l_nCountIO = l_nData - (l_nTmp * 1000);
							l_nCountIO = l_nCountIO - ((l_nCountIO / 100) * 100);
							l_nExt = l_nCountIO - (l_nCountIO / 10) * 10;
							if (l_nIdx == 0x3)
							{
								m_nCountAi += (Int32)l_nExt;
								for (l_nIdxAi = 0; l_nIdxAi < l_nExt; l_nIdxAi++)
								{
									// The count and pointer keep growing past MAX_AI, but slot
									// data is stored only for the first MAX_AI channels. The n-th
									// analog input found across all slots becomes channel n.
									if (m_nGetInfoPtrAi < MAX_AI)
									{
										m_aAiProperties[m_nGetInfoPtrAi].nSlot = m_nGetInfoSlot;
										m_aAiProperties[m_nGetInfoPtrAi].nSlotChannel = l_nIdxAi;
									}
									m_nGetInfoPtrAi++;
								}
							}
							else if (l_nIdx == 0x4)
							{
								m_nCountAo += (Int32)l_nExt;
								for (l_nIdxAo = 0; l_nIdxAo < l_nExt; l_nIdxAo++)
								{
									if (m_nGetInfoPtrAo < MAX_AO)
									{
										m_aAoProperties[m_nGetInfoPtrAo].nSlot = m_nGetInfoSlot;
										m_aAoProperties[m_nGetInfoPtrAo].nSlotChannel = l_nIdxAo;
									}
									m_nGetInfoPtrAo++;
								}
							}
						}
						m_nGetInfoSlot++;
						m_nStepGetInfo = 0;
					}
					break;
				default:
					break;
			}
			return false;
		}

		//-------------------------------------------------------------------------------------------------

		[return: MarshalAs(UnmanagedType.U1)]
		private Boolean Init()
		{
			// Runs one configuration step per call and returns true only at step 4. Nothing is
			// done while the transmit buffer still holds SDOs, so each step's writes go out before
			// the next step begins. The steps are: 0 the GetInfo scan, 1 counter PDO setup, 2
			// analog input setup, 3 analog output setup.
			UInt32 l_nData = default;
			Int32 l_nI, l_nIdx, l_nChannel;
			Byte l_nSlot;
			IoProperties l_oProp;

			if (!IsTxBufferEmpty())
			{
				return false;
			}
			Boolean init = false;
			switch (m_nStepInit)
			{
				case 0:
					// GetInfo is called again on each Init call until the slot scan reports its
					// end.
					if (GetInfo())
					{
						m_nStepInit++;
					}
					break;
				case 1:
					// This only runs when a counter channel is assigned. The transmit PDO entry is
					// disabled (bit 31 set) before its mapping is rewritten, and re-enabled
					// afterwards. The mapping count is set to 0 before the two entries are written
					// and to 2 after them.
					if (m_nMaxChannelCi >= 0)
					{
						WrSdo(0x1803, 1, (m_nAddress | 0x80000480), 0);
						WrSdo(0x1A03, 0, 0x00000000, 0);
						WrSdo(0x1A03, 1, 0x26000118, 0);
						WrSdo(0x1A03, 2, 0x26000218, 0);
						WrSdo(0x1A03, 0, 0x00000002, 0);
						WrSdo(0x1803, 1, (m_nAddress | 0x00000480), 0);
						WrSdo(0x1803, 2, 0x000000FF, 0);
						WrSdo(0x1803, 3, 0x000001F4, 0);
					}
					m_nStepInit++;
					break;
				case 2:
					// Skipped when no analog input is assigned.
					if (m_nMaxChannelAi < 0)
					{
						m_nStepInit = 3;
					}
					else
					{
						for (l_nChannel = 0; l_nChannel <= m_nMaxChannelAi; l_nChannel++)
						{
							if (m_aAi[l_nChannel] != null)
							{
								// The slot and slot channel come from GetInfo, so this step needs
								// step 0 to have finished. The slot channel goes into the top byte
								// of both values; slot channel 1 gives 0x01000000 ORed with the
								// constant.
								l_oProp = m_aAiProperties[l_nChannel];
								l_nSlot = (Byte)l_oProp.nSlot;
								l_nIdx = (l_oProp.nSlotChannel << 24);
								WrSdo(0x4501, l_nSlot, (UInt32)(l_nIdx | 0x801F1235), 0);
								l_nData = (UInt32)(l_nIdx | 0x80200000);
								// Only these four modes are accepted; R5000 uses a different low
								// word from the others, and Undefined goes to
								// ThrowInvalidOperation.
								switch (m_aAiProperties[l_nChannel].eMode)
								{
									case EAnalogIoMode.PM10V:
										l_nData |= 0x0106;
										break;
									case EAnalogIoMode.PT100:
										l_nData |= 0x0106;
										break;
									case EAnalogIoMode.R5000:
										l_nData |= 0xE106;
										break;
									case EAnalogIoMode.I4to20mA:
										l_nData |= 0x0106;
										break;
									default:
										TclException.ThrowInvalidOperation("TclCanOpenNodeIoBeckhoff::Init (Unsupported Analog Input Mode)");
										break;
								}
								WrSdo(0x4501, l_nSlot, l_nData, 0);
							}
						}
						// A delta is written for every analog input the node reported, not only
						// the assigned ones. The subindex is channel + 1; assigned channels get
						// nTxDelta through ToFormatBeckhoff, and others get 1000. A PM10V channel
						// with delta 2500 sends 2500*32767/1000000 = 81.
						for (l_nChannel = 0; l_nChannel < m_nCountAi; l_nChannel++)
						{
							if ((l_nChannel < MAX_AI) && (m_aAi[l_nChannel] != null))
							{
								l_oProp = m_aAiProperties[l_nChannel];
								l_nData = (UInt32)(ToFormatBeckhoff(l_oProp.nTxDelta, l_oProp.eMode));
							}
							else
							{
								l_nData = 1000;
							}
							l_nI = l_nChannel + 1;
							WrSdo(0x6426, (Byte)l_nI, l_nData, 0);
						}
						WrSdo(0x6423, 0, 0x00000001, 0);
						WrSdo(0x1801, 2, 0x000000FF, 0);
						WrSdo(0x1801, 3, 0x00000064, 0);
						WrSdo(0x1802, 2, 0x000000FF, 0);
						WrSdo(0x1802, 3, 0x00000064, 0);
						m_nStepInit++;
					}
					break;
				case 3:
					if (m_nMaxChannelAo < 0)
					{
						m_nStepInit = 4;
					}
					else
					{
						// Only PM10V is accepted for analog outputs; any other mode, including
						// Undefined, goes to ThrowInvalidOperation.
						for (l_nChannel = 0; l_nChannel <= m_nMaxChannelAo; l_nChannel++)
						{
							if (m_aAo[l_nChannel] != null)
							{
								l_oProp = m_aAoProperties[l_nChannel];
								l_nSlot = (Byte)l_oProp.nSlot;
								l_nIdx = (l_oProp.nSlotChannel << 24);
								WrSdo(0x4501, l_nSlot, (UInt32)(l_nIdx | 0x801F1235), 0);
								l_nData = (UInt32)(l_nIdx | 0x80200000);
								switch (m_aAoProperties[l_nChannel].eMode)
								{
									default:
										TclException.ThrowInvalidOperation("TclCanOpenNodeIoBeckhoff::Init (Unsupported Analog Output Mode)");
										break;
									case EAnalogIoMode.PM10V:
										l_nData |= 0x0006;
										break;
								}
								WrSdo(0x4501, l_nSlot, l_nData, 0);
							}
						}
						m_nStepInit++;
					}
					break;
				case 4:
					init = true;
					break;
				// An out-of-range step restarts the sequence at 0.
				default:
					m_nStepInit = 0;
					break;
			}
			return init;
		}

		//-------------------------------------------------------------------------------------------------

		private Int16 ToFormatBeckhoff(Int32 nValue, EAnalogIoMode eMode)
		{
			// Converts a value in this class's units into the signed 16-bit device word. PM10V
			// clamps to ±1000000, then scales by 32767 above zero or by 32768 at or below zero:
			// 500000 gives 16383 and -1000000 gives -32768. R5000 doubles (1 gives 2), I4to20mA
			// scales by 32767/16000 in integer math (10 gives 20), and any other mode is cast
			// unchanged.
			if (eMode == EAnalogIoMode.PM10V)
			{
				Double l_dVal = nValue;
				if (l_dVal > 1000000)
				{
					l_dVal = 1000000;
				}
				else if (l_dVal < -1000000)
				{
					l_dVal = -1000000;
				}
				if (l_dVal > 0)
				{
					l_dVal *= 32767;
				}
				else
				{
					l_dVal *= 32768;
				}
				return (Int16)(Int32)(l_dVal / 1000000);
			}
			else if (eMode == EAnalogIoMode.R5000)
			{
				return (Int16)(nValue << 1);
			}
			else if (eMode == EAnalogIoMode.I4to20mA)
			{
				return (Int16)(nValue * 32767 / 16000);
			}
			else
			{
				return (Int16)nValue;
			}
		}

		//-------------------------------------------------------------------------------------------------

		private Int32 FromFormatBeckhoff(Int16 nValue, EAnalogIoMode eMode)
		{
			// Converts a received device word back into this class's units. PM10V: 16383 gives
			// 16383*1000000/32767 = 499984 after truncation. R5000 halves with integer division.
			// I4to20mA maps 0 to 4000 and 32767 to 20000. Other modes, PT100 among them, pass
			// through.
			if (eMode == EAnalogIoMode.PM10V)
			{
				return (Int32)((nValue * 1000000.0) / 32767);
			}
			else if (eMode == EAnalogIoMode.R5000)
			{
				return nValue / 2;
			}
			else if (eMode == EAnalogIoMode.I4to20mA)
			{
				return (((nValue) * 16000) / 32767) + 4000;
			}
			else
			{
				return nValue;
			}
		}

		//-------------------------------------------------------------------------------------------------

		private void UpdateIo()
		{
			// Exchanges process data once per Run call in step 3. PDO 1 carries the DI bytes, PDOs
			// 2 and 3 carry analog inputs 0-3 and 4-7, and PDO 4 carries the counters; each sets
			// its validity flag only when RdPdo reports data. As master, DO and AO are sent on a
			// change or when their timer runs out. As non-master the same PDOs are read back
			// through RdPdoWrMaster into m_anDo and m_anAo.
			Byte[] l_anData = new Byte[8];
			Int16 l_nAoX, l_nAiX;
			Int32 l_nI, l_nOffsetAi, l_nOffsetAo, l_nChannel, l_nBits, l_nStartAi, l_nAiY, l_nAoY;
			UInt32 l_nRemainingWords;
			TclValue<Int32> l_pInt;

			if ((m_nMaxChannelDi >= 0) && (RdPdo(1, m_anDi) != 0))
			{
				m_bInputsValidDi = true;
			}
			Int32 l_nMaxChannelDo = m_nMaxChannelDo;
			if (l_nMaxChannelDo >= 0)
			{
				if (m_bMaster)
				{
					// Bytes to send: highest channel / 8, plus 1, plus 1 more when the remainder
					// is non-zero, capped at MAX_DOBYTES. Highest channel 8 gives 2 bytes, 9 gives
					// 3, and 63 gives 9, which is capped to 8.
					l_nBits = l_nMaxChannelDo / 8;
					l_nBits++;
					if ((l_nMaxChannelDo % 8) > 0)
					{
						l_nBits++;
					}
					if (l_nBits > MAX_DOBYTES)
					{
						l_nBits = MAX_DOBYTES;
					}
					Boolean l_bDiff = false;
					for (l_nI = 0; l_nI < l_nBits; l_nI++)
					{
						if (m_anDo[l_nI] != m_anDoOld[l_nI])
						{
							m_anDoOld[l_nI] = m_anDo[l_nI];
							l_bDiff = true;
							// Any change restarts the 3000 refresh interval.
							m_timerWrDo.SetTime(3000);
						}
					}
					// GetTime() == 0 counts as the timer having run out. The bytes are then resent
					// even if unchanged, and the timer is rearmed.
					if (m_timerWrDo.GetTime() == 0)
					{
						m_timerWrDo.SetTime(3000);
						l_bDiff = true;
					}
					if (l_bDiff)
					{
						WrPdo(1, m_anDo, l_nBits);
					}
				}
				else
				{
					// Non-master: m_anDo is filled from the DO PDO, and WrOutputs then copies its
					// bits into the bound values.
					RdPdoWrMaster(1, m_anDo);
				}
			}
			if (m_nMaxChannelAi >= 0)
			{
				if ((RdPdo(2, l_anData)) != 0)
				{
					for (l_nI = 0; l_nI < 4; l_nI++)
					{
						l_pInt = m_aAi[l_nI];
						if (l_pInt != null)
						{
							// Each channel is a little-endian 16-bit word at byte 2*channel, so
							// bytes 0x34 and 0x12 give 0x1234. Unassigned channels keep their old
							// raw value.
							l_nAiX = (Int16)((l_anData[(l_nI * 2) + 1] << 8) | (l_anData[l_nI * 2]));
							m_anAi[l_nI] = FromFormatBeckhoff(l_nAiX, m_aAiProperties[l_nI].eMode);
						}
					}
					m_bInputsValidAi0_3 = true;
				}
				// The second analog input PDO is read only when a channel of 4 or above is
				// assigned; its four words map to channels 4-7.
				if ((m_nMaxChannelAi >= 4) && (RdPdo(3, l_anData)) != 0)
				{
					l_nStartAi = 4;
					l_nOffsetAi = 0;
					l_nRemainingWords = 4;
					do
					{
						l_pInt = m_aAi[l_nStartAi];
						if (l_pInt != null)
						{
							l_nAiX = (Int16)((l_anData[l_nOffsetAi + 1] << 8) | (l_anData[l_nOffsetAi]));
							l_nAiY = FromFormatBeckhoff(l_nAiX, m_aAiProperties[l_nStartAi].eMode);
							m_anAi[l_nStartAi] = l_nAiY;
						}
						l_nOffsetAi += 2;
						l_nStartAi++;
						l_nRemainingWords--;
					} while (l_nRemainingWords > 0);
					m_bInputsValidAi4_7 = true;
				}
			}
			if (m_nMaxChannelAo >= 0)
			{
				if (m_bMaster)
				{
					// Only channels 0-3 are compared for this PDO, and an expired timer forces a
					// send anyway. Unassigned channels are sent as 0.
					if ((m_anAo[0] != m_anAoOld[0]) || (m_anAo[1] != m_anAoOld[1]) ||
						(m_anAo[2] != m_anAoOld[2]) || (m_anAo[3] != m_anAoOld[3]) ||
						(m_timerWrAo.GetTime() == 0))
					{
						l_nChannel = 0;
						l_nOffsetAo = 0;
						do
						{
							l_pInt = m_aAo[l_nChannel];
							if (l_pInt != null)
							{
								l_nAoX = ToFormatBeckhoff(m_anAo[l_nChannel], m_aAoProperties[l_nChannel].eMode);
								l_anData[l_nOffsetAo] = (Byte)l_nAoX;
								l_anData[l_nOffsetAo + 1] = (Byte)(l_nAoX >> 8);
							}
							else
							{
								l_anData[l_nOffsetAo] = 0;
								l_anData[l_nOffsetAo + 1] = 0;
							}
							l_nChannel++;
							l_nOffsetAo += 2;
						} while (l_nOffsetAo < 8);
						WrPdo(2, l_anData, 8);
					}
					if (m_nMaxChannelAo >= 4)
					{
						if ((m_anAo[4] != m_anAoOld[4]) || (m_anAo[5] != m_anAoOld[5]) ||
							(m_anAo[6] != m_anAoOld[6]) || (m_anAo[7] != m_anAoOld[7]) ||
							(m_timerWrAo.GetTime() == 0))
						{
							l_nOffsetAo = 0;
							l_nChannel = 4;
							l_nRemainingWords = 4;
							do
							{
								l_pInt = m_aAo[l_nChannel];
								if (l_pInt != null)
								{
									l_nAoX = ToFormatBeckhoff(m_anAo[l_nChannel], m_aAoProperties[l_nChannel].eMode);
									l_anData[l_nOffsetAo] = (Byte)l_nAoX;
									l_anData[l_nOffsetAo + 1] = (Byte)(l_nAoX >> 8);
								}
								else
								{
									l_anData[l_nOffsetAo] = 0;
									l_anData[l_nOffsetAo + 1] = 0;
								}
								l_nChannel++;
								l_nOffsetAo += 2;
								l_nRemainingWords--;
							} while (l_nRemainingWords > 0);
							WrPdo(3, l_anData, 8);
						}
					}
					// The timer is rearmed only after both PDO checks, so an expiry resends both
					// groups in the same call.
					if (m_timerWrAo.GetTime() == 0)
					{
						m_timerWrAo.SetTime(3000);
					}
					// Keeps what was sent for the next change check.
					for (l_nChannel = 0; l_nChannel <= m_nMaxChannelAo; l_nChannel++)
					{
						m_anAoOld[l_nChannel] = m_anAo[l_nChannel];
					}

				}
				else
				{
					// Non-master: received words are converted back with FromFormatBeckhoff, and
					// unassigned channels are set to 0.
					if (RdPdoWrMaster(2, l_anData) != 0)
					{
						for (l_nChannel = 0; l_nChannel < 4; l_nChannel++)
						{
							l_pInt = m_aAo[l_nChannel];
							if (l_pInt != null)
							{
								l_nOffsetAo = (l_nChannel * 2);
								l_nAoX = (Int16)((l_anData[l_nOffsetAo + 1] << 8) | (l_anData[l_nOffsetAo]));
								m_anAo[l_nChannel] = FromFormatBeckhoff(l_nAoX, m_aAoProperties[l_nChannel].eMode);
							}
							else
							{
								m_anAo[l_nChannel] = 0;
							}
						}
					}
					if ((m_nMaxChannelAo >= 4) && (RdPdoWrMaster(3, l_anData) != 0))
					{
						l_nChannel = 4;
						l_nOffsetAo = 0;
						l_nRemainingWords = 4;
						do
						{
							l_pInt = m_aAo[l_nChannel];
							if (l_pInt != null)
							{
								l_nAoX = (Int16)((l_anData[l_nOffsetAo + 1] << 8) | (l_anData[l_nOffsetAo]));
								l_nAoY = FromFormatBeckhoff(l_nAoX, m_aAoProperties[l_nChannel].eMode);
								m_anAo[l_nChannel] = l_nAoY;
							}
							else
							{
								m_anAo[l_nChannel] = 0;
							}
							l_nOffsetAo += 2;
							l_nChannel++;
							l_nRemainingWords--;
						} while (l_nRemainingWords > 0);
					}
				}
			}
			if (m_nMaxChannelCi >= 0)
			{
				if ((RdPdo(4, l_anData)) != 0)
				{
					if (m_aCi[0] != null)
					{
						// Counter 0 is the little-endian word in bytes 1-2 and counter 1 the word
						// in bytes 4-5. Byte 1 = 0x10 and byte 2 = 0x27 give 0x2710 = 10000.
						m_anCi[0] = (UInt16)(((UInt16)l_anData[2]) << 8);
						m_anCi[0] |= (UInt16)l_anData[1];
					}
					if (m_aCi[1] != null)
					{
						m_anCi[1] = (UInt16)(((UInt16)l_anData[5]) << 8);
						m_anCi[1] |= (UInt16)l_anData[4];
					}
					m_bInputsValidCi = true;
				}
			}
		}

		//-------------------------------------------------------------------------------------------------

		public override void Run([MarshalAs(UnmanagedType.U1)] Boolean bRun)
		{
			// The base class runs first with the same flag; with bRun false only the base runs and
			// the step is held. Step 0 waits for pre-operational. In step 1 the master runs Init
			// until it returns true and then calls WrStart, while a non-master goes straight on.
			// Step 2 waits for operational, and step 3 calls UpdateIo on every call.
			base.Run(bRun);

			if (bRun)
			{
				switch (m_nStepRun)
				{
					case 0:
						if (m_bPreOperational)
						{
							m_nStepRun = 1;
						}
						break;
					case 1:
						if (m_bMaster)
						{
							// Init returns false while a step is pending, so the machine stays at
							// step 1 and calls it again next time.
							if (Init() == false)
							{
								break;
							}
							WrStart();
							m_nStepRun++;
						}
						else
						{
							m_nStepRun = 2;
						}
						break;
					case 2:
						if (m_bOperational)
						{
							m_nStepRun++;
						}
						break;
					case 3:
						UpdateIo();
						break;
					default:
						m_nStepRun = 0;
						break;
				}
			}
		}

		//-------------------------------------------------------------------------------------------------

		/// <summary>
		/// Key part of one channel in the settings file, e.g. "DI3." for digital input 3.
		/// </summary>
		private static String GetChannelString(String strType, Int32 nChannel)
		{
			return strType + nChannel + ".";
		}

		//-------------------------------------------------------------------------------------------------

		public TclList<TclValueBase> GetIoList()
		{
			return m_listIo;
		}

		//-------------------------------------------------------------------------------------------------

		public override void WriteToFile(TclFileHandle File, String strPrefix)
		{
			// Writes the base settings, then three keys (Used, Name and Text) for each assigned
			// channel under the prefix plus, for example, "AI2.". Analog channels also get Mode as
			// the enum's integer. Unassigned channels write nothing, and ReadFromFile treats a
			// missing Used key as false.
			TclFileIo l_oFileIo;
			Int32 l_nI;

			base.WriteToFile(File, strPrefix);
			l_oFileIo = TclPlatform.GetPlatform().GetFileIo();
			for (l_nI = 0; l_nI < MAX_DI; l_nI++)
			{
				if (m_aDi[l_nI] != null)
				{
					l_oFileIo.Write(File, (strPrefix + GetChannelString("DI", l_nI) + "Used"), true);
					l_oFileIo.Write(File, (strPrefix + GetChannelString("DI", l_nI) + "Name"), m_aDi[l_nI].GetName());
					l_oFileIo.Write(File, (strPrefix + GetChannelString("DI", l_nI) + "Text"), m_aDi[l_nI].GetText());
				}
			}
			for (l_nI = 0; l_nI < MAX_DO; l_nI++)
			{
				if (m_aDo[l_nI] != null)
				{
					l_oFileIo.Write(File, (strPrefix + GetChannelString("DO", l_nI) + "Used"), true);
					l_oFileIo.Write(File, (strPrefix + GetChannelString("DO", l_nI) + "Name"), m_aDo[l_nI].GetName());
					l_oFileIo.Write(File, (strPrefix + GetChannelString("DO", l_nI) + "Text"), m_aDo[l_nI].GetText());
				}
			}
			for (l_nI = 0; l_nI < MAX_AI; l_nI++)
			{
				if (m_aAi[l_nI] != null)
				{
					l_oFileIo.Write(File, (strPrefix + GetChannelString("AI", l_nI) + "Used"), true);
					l_oFileIo.Write(File, (strPrefix + GetChannelString("AI", l_nI) + "Name"), m_aAi[l_nI].GetName());
					l_oFileIo.Write(File, (strPrefix + GetChannelString("AI", l_nI) + "Text"), m_aAi[l_nI].GetText());
					l_oFileIo.Write(File, (strPrefix + GetChannelString("AI", l_nI) + "Mode"), (Int32)GetModeAi(l_nI));
				}
			}
			for (l_nI = 0; l_nI < MAX_AO; l_nI++)
			{
				if (m_aAo[l_nI] != null)
				{
					l_oFileIo.Write(File, (strPrefix + GetChannelString("AO", l_nI) + "Used"), true);
					l_oFileIo.Write(File, (strPrefix + GetChannelString("AO", l_nI) + "Name"), m_aAo[l_nI].GetName());
					l_oFileIo.Write(File, (strPrefix + GetChannelString("AO", l_nI) + "Text"), m_aAo[l_nI].GetText());
					l_oFileIo.Write(File, (strPrefix + GetChannelString("AO", l_nI) + "Mode"), (Int32)GetModeAo(l_nI));
				}
			}
			for (l_nI = 0; l_nI < MAX_CI; l_nI++)
			{
				if (m_aCi[l_nI] != null)
				{
					l_oFileIo.Write(File, (strPrefix + GetChannelString("CI", l_nI) + "Used"), true);
					l_oFileIo.Write(File, (strPrefix + GetChannelString("CI", l_nI) + "Name"), m_aCi[l_nI].GetName());
					l_oFileIo.Write(File, (strPrefix + GetChannelString("CI", l_nI) + "Text"), m_aCi[l_nI].GetText());
				}
			}
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------------------------------

		public override void ReadFromFile(TclFileHandle File, String strPrefix)
		{
			// Drops all current bindings and builds a new TclValue for each channel whose Used key
			// is true, so values bound before this call are no longer attached. Name and Text are
			// read in turn into the same string: the first becomes the value's name and the second
			// its text.
			TclFileIo l_oFileIo;
			Int32 l_nI, l_nMode;
			Boolean l_bUsed;
			String l_strName = null, l_strChannel = null, strCardFilePath = null;
			TclValue<Boolean> l_pBool;
			TclValue<UInt16> l_pUInt16;
			TclValue<Int32> l_pInt32;
			UInt16 l_nDummy16;

			base.ReadFromFile(File, strPrefix);
			l_oFileIo = TclPlatform.GetPlatform().GetFileIo();
			UnAssignIo();
			for (l_nI = 0; l_nI < MAX_DI; l_nI++)
			{
				l_bUsed = false;
				l_oFileIo.Read(File, (strPrefix + GetChannelString("DI", l_nI) + "Used"), ref l_bUsed, false);
				if (l_bUsed == true)
				{
					l_strName = null;
					l_oFileIo.Read(File, (strPrefix + GetChannelString("DI", l_nI) + "Name"), ref l_strName, "");
					l_pBool = new TclValue<Boolean>(TclValueBase.ECategory.DigitalInput, l_strName, false);
					l_oFileIo.Read(File, (strPrefix + GetChannelString("DI", l_nI) + "Text"), ref l_strName, "");
					l_pBool.SetText(l_strName);
					AssignDi(l_nI, l_pBool);
				}
			}
			for (l_nI = 0; l_nI < MAX_DO; l_nI++)
			{
				l_bUsed = false;
				l_oFileIo.Read(File, (strPrefix + GetChannelString("DO", l_nI) + "Used"), ref l_bUsed, false);
				if (l_bUsed == true)
				{
					l_strChannel = null;
					l_oFileIo.Read(File, (strPrefix + GetChannelString("DO", l_nI) + "Name"), ref l_strChannel, "");
					l_pBool = new TclValue<Boolean>(TclValueBase.ECategory.DigitalOutput, l_strChannel, false);
					l_oFileIo.Read(File, (strPrefix + GetChannelString("DO", l_nI) + "Text"), ref l_strChannel, "");
					l_pBool.SetText(l_strChannel);
					AssignDo(l_nI, l_pBool);
				}
			}
			for (l_nI = 0; l_nI < MAX_AI; l_nI++)
			{
				l_bUsed = false;
				l_oFileIo.Read(File, (strPrefix + GetChannelString("AI", l_nI) + "Used"), ref l_bUsed, false);
				if (l_bUsed == true)
				{
					strCardFilePath = null;
					l_oFileIo.Read(File, (strPrefix + GetChannelString("AI", l_nI) + "Name"), ref strCardFilePath, "");
					l_pInt32 = new TclValue<Int32>(TclValueBase.ECategory.AnalogInput, strCardFilePath, 0);
					l_oFileIo.Read(File, (strPrefix + GetChannelString("AI", l_nI) + "Text"), ref strCardFilePath, "");
					l_pInt32.SetText(strCardFilePath);
					l_nMode = 0;
					// A missing Mode key defaults to 1, the PM10V value. The delta table below
					// uses the same numbers as the mode-only AssignAi overload.
					l_oFileIo.Read(File, (strPrefix + GetChannelString("AI", l_nI) + "Mode"), ref l_nMode, 1);
					l_nDummy16 = 1000;
					switch (l_nMode)
					{
						case 1:
							l_nDummy16 = 2500;
							break;
						case 2:
							l_nDummy16 = 1;
							break;
						case 3:
							l_nDummy16 = 1;
							break;
						case 4:
							l_nDummy16 = 10;
							break;
					}
					// A number outside 1-4 keeps delta 1000 and is cast unchanged; Init later
					// passes such a mode to ThrowInvalidOperation.
					AssignAi(l_nI, l_pInt32, (EAnalogIoMode)l_nMode, l_nDummy16);
				}
			}
			for (l_nI = 0; l_nI < MAX_AO; l_nI++)
			{
				l_bUsed = false;
				l_oFileIo.Read(File, (strPrefix + GetChannelString("AO", l_nI) + "Used"), ref l_bUsed, false);
				if (l_bUsed == true)
				{
					l_strName = null;
					l_oFileIo.Read(File, (strPrefix + GetChannelString("AO", l_nI) + "Name"), ref l_strName, "");
					l_pInt32 = new TclValue<Int32>(TclValueBase.ECategory.AnalogOutput, l_strName, 0);
					l_oFileIo.Read(File, (strPrefix + GetChannelString("AO", l_nI) + "Text"), ref l_strName, "");
					l_pInt32.SetText(l_strName);
					l_nMode = 0; 
					l_oFileIo.Read(File, (strPrefix + GetChannelString("AO", l_nI) + "Mode"), ref l_nMode, 1);
					// Mode also defaults to 1 (PM10V), the only analog output mode that Init
					// accepts.
					AssignAo(l_nI, l_pInt32, (EAnalogIoMode)l_nMode);
				}
			}
			for (l_nI = 0; l_nI < MAX_CI; l_nI++)
			{
				l_bUsed = false;
				l_oFileIo.Read(File, (strPrefix + GetChannelString("CI", l_nI) + "Used"), ref l_bUsed, false);
				if (l_bUsed == true)
				{
					strCardFilePath = null;
					l_oFileIo.Read(File, (strPrefix + GetChannelString("CI", l_nI) + "Name"), ref strCardFilePath, "");
					l_pUInt16 = new TclValue<UInt16>(TclValueBase.ECategory.CounterInput, strCardFilePath, 0);
					l_oFileIo.Read(File, (strPrefix + GetChannelString("CI", l_nI) + "Text"), ref strCardFilePath, "");
					l_pUInt16.SetText(strCardFilePath);
					AssignCi(l_nI, l_pUInt16);
				}
			}
		}

		//-------------------------------------------------------------------------------------------------

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(
			[MarshalAs(UnmanagedType.U1)]
				Boolean bDisposing)
		{
			// With bDisposing true, base.Dispose runs inside a finally block, which the runtime
			// does not interrupt with a thread abort.
			if (bDisposing)
			{
				try { }
				finally
				{
					base.Dispose(bDisposing);
				}
			}
			else
			{
				base.Dispose(bDisposing);
			}
		}
	}
}
