/*
 * Builds a transfer object by creating its per-axis arrays and single values and handing each to
 * the base class as it is stored in its field. The static constructor sets the class-wide LEN_BOOL
 * and ID before any instance exists. Dispose runs a managed-release hook and then always passes
 * control to the base class's Dispose. All arrays are registered before any single value, so the
 * array block comes first in the registration sequence.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIDERIX;

namespace EST1275
{
	public partial class EST1275H2C : TclDataTransferObject
	{
		/// <summary>
		/// Creates every value and registers it with AddValue in declaration order, the order in
		/// which the values take their places in the transfer buffer. Each per-axis array has ten
		/// slots, as in the sibling objects.
		/// </summary>
		public EST1275H2C(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool)
			: base(nId, nRxAddr, nTxAddr, nLenBool)
		{
			// Each field is assigned inside the AddArray argument, so the field and the registered
			// entry are the same array instance. Code that later reads the field sees exactly what
			// the base class holds, with no copy in between.
			AddArray(avnToolSMaxV23 = new TclValue<ushort>[10]);
			AddArray(avnGearNum = new TclValue<byte>[10]); AddArray(avnGearDen = new TclValue<ushort>[10]);
			AddArray(avnUks = new TclValue<short>[10]); AddArray(avnCurrentRun = new TclValue<byte>[10]);
			AddArray(avnCurrentStop = new TclValue<byte>[10]); AddArray(avbInvDirSm = new TclValue<bool>[10]);
			AddArray(avbInvDirEnc = new TclValue<bool>[10]); AddArray(avbEncLoop = new TclValue<bool>[10]);
			AddArray(avbEncWatch = new TclValue<bool>[10]);
			AddArray(avbSmcTMCM1030TM = new TclValue<bool>[10]);
			AddArray(avnEncoderRes = new TclValue<ushort>[10]);
			// The element type in each array declaration, such as int here versus ushort above, is
			// the only width information this constructor gives for that value. Changing a type
			// changes what is registered for that position.
			AddArray(avnNMaxV23 = new TclValue<ushort>[10]); AddArray(avnPosMscMin = new TclValue<int>[10]);
			AddArray(avnPosMscMax = new TclValue<int>[10]); AddArray(avnPosMscRef = new TclValue<int>[10]);
			AddArray(avbDoRef = new TclValue<bool>[10]); AddArray(avbRefDirNeg = new TclValue<bool>[10]);
			AddArray(avnPosWksRef = new TclValue<int>[10]); AddArray(avnPosBlank1 = new TclValue<int>[10]);
			AddArray(avnPosBlank12 = new TclValue<int>[10]); AddArray(avnPosBlank13 = new TclValue<int>[10]);
			AddArray(avnPosBlank24 = new TclValue<int>[10]); AddArray(avnPosBlank25 = new TclValue<int>[10]);
			AddArray(avnPosBlank36 = new TclValue<int>[10]); AddArray(avnPosTl = new TclValue<int>[10]);
			AddArray(avnPosService = new TclValue<int>[10]);
			AddArray(avbSmcClosedLoop = new TclValue<bool>[10]);
			AddArray(avbSmcCheckComm = new TclValue<bool>[10]);
			AddArray(avnEncoderAlignment = new TclValue<int>[10]);
			AddArray(avnIPeak = new TclValue<ushort>[10]); AddArray(avnSKp = new TclValue<int>[10]);
			AddArray(avnSKi = new TclValue<int>[10]); AddArray(avnVKp = new TclValue<int>[10]);
			AddArray(avnVKi = new TclValue<int>[10]); AddArray(avnIKp = new TclValue<int>[10]);
			AddArray(avnIKi = new TclValue<int>[10]);
			// Single values start only after the last array, avnIKi. Moving an AddValue line above
			// an AddArray line would change the sequence the base class receives, and with it the
			// position of every later entry.
			AddValue(vnMachineType = new TclValue<byte>());
			// String values are registered the same way as numeric and bool ones. The TclValue
			// type argument is the only thing that distinguishes them at this point.
			AddValue(vbControllerUsed = new TclValue<bool>()); AddValue(vsSerialNbr = new TclValue<string>());
			AddValue(vsItemNbr = new TclValue<string>()); AddValue(vsAgLiveKey1 = new TclValue<string>());
			AddValue(vsAgLiveKey2 = new TclValue<string>());
			AddValue(vsOemMachineName = new TclValue<string>());
			AddValue(vnOemCompany = new TclValue<byte>()); AddValue(vnVMax = new TclValue<byte>());
			AddValue(vnTRamp = new TclValue<byte>()); AddValue(vnPathDevMax = new TclValue<ushort>());
			AddValue(vnMinSegmentLength = new TclValue<byte>()); AddValue(vnPathKp = new TclValue<byte>());
			AddValue(vnKp = new TclValue<ushort>()); AddValue(vnPosDevMaxV26 = new TclValue<byte>());
			AddValue(vnCurrentAllAxes = new TclValue<byte>()); AddValue(vnRotativeI = new TclValue<byte>());
			AddValue(vnRotativeN = new TclValue<ushort>()); AddValue(vnPosToolX = new TclValue<int>());
			AddValue(vnPosToolY = new TclValue<int>()); AddValue(vnPosToolZ = new TclValue<int>());
			AddValue(vnPosToolB1 = new TclValue<int>()); AddValue(vnPosToolBDelta = new TclValue<int>());
			AddValue(vnPosToolBDelta34 = new TclValue<int>()); AddValue(vnPosWzeB1 = new TclValue<int>());
			AddValue(vnPosWzeY = new TclValue<int>()); AddValue(vnPosToolZDiff = new TclValue<int>());
			AddValue(vnTiltAdX = new TclValue<int>()); AddValue(vnTiltAdY = new TclValue<short>());
			AddValue(vnTlLenCorrOffset = new TclValue<short>()); AddValue(vnTlTol = new TclValue<short>());
			AddValue(vnTlDevMax = new TclValue<short>()); AddValue(vnTlCntIdle = new TclValue<short>());
			AddValue(vnTlCntThd = new TclValue<short>()); AddValue(vnDlPMin = new TclValue<ushort>());
			AddValue(vnPosBcHcX = new TclValue<int>()); AddValue(vnPosBcHcY = new TclValue<int>());
			AddValue(vnPosBcHcZ = new TclValue<int>()); AddValue(vnPosBcHcA = new TclValue<int>());
			AddValue(vnPosBcHcB = new TclValue<int>()); AddValue(vnSplNMax = new TclValue<uint>());
			AddValue(vnSplTWarmup = new TclValue<ushort>()); AddValue(vbSplInvDir = new TclValue<bool>());
			AddValue(vnSuKhlPPrgV36 = new TclValue<sbyte>());
			AddValue(vnSuKhlPSrvCtrlV36 = new TclValue<sbyte>()); AddValue(vnSuKhlI = new TclValue<ushort>());
			AddValue(vbSuCheckRefluxOk = new TclValue<bool>());
			AddValue(vbSuUseLeakExt = new TclValue<bool>()); AddValue(vnSfrCycles = new TclValue<byte>());
			AddValue(vnSfrTimeOn = new TclValue<ushort>()); AddValue(vnSfrTimeOff = new TclValue<ushort>());
			AddValue(vnLastAutoUpdate = new TclValue<byte>()); AddValue(vbDisableTl = new TclValue<bool>());
			AddValue(vbDisableSchutz = new TclValue<bool>()); AddValue(vbDisableDl = new TclValue<bool>());
			AddValue(vbDisableSpl = new TclValue<bool>());
			AddValue(vbDisablePrgToolChange = new TclValue<bool>());
			AddValue(vbDisableWze = new TclValue<bool>()); AddValue(vbDisablePrgEndT1 = new TclValue<bool>());
			AddValue(vbDisableToolAbrasion = new TclValue<bool>());
			AddValue(vbDisableInput = new TclValue<bool>()); AddValue(vbDisableSuErr = new TclValue<bool>());
			AddValue(vbDisablePnmErr = new TclValue<bool>()); AddValue(vbDisableKhl = new TclValue<bool>());
			AddValue(vbDisableLeak = new TclValue<bool>());
			AddValue(vbCurrentSelective = new TclValue<bool>());
			AddValue(vbUseSupplyUnit = new TclValue<bool>()); AddValue(vbUseAbsNoMtnc = new TclValue<bool>());
			AddValue(vbUseAxisA = new TclValue<bool>()); AddValue(vbUseSfr = new TclValue<bool>());
			AddValue(vbUseIntegratedDlk = new TclValue<bool>());
			AddValue(vbUseDlSensorAnalog = new TclValue<bool>());
			AddValue(vbUseIntegratedKhl = new TclValue<bool>());
			AddValue(vbUseTlSwitch = new TclValue<bool>());
			AddValue(vbUseDiAbsLimitAsS1 = new TclValue<bool>());
			AddValue(vbUseExternalSpl = new TclValue<bool>()); AddValue(vbUseSplLid30 = new TclValue<bool>());
			AddValue(vbKhlCheck = new TclValue<bool>()); AddValue(vbPrgForceVMax = new TclValue<bool>());
			AddValue(vbPrgForceNMax = new TclValue<bool>()); AddValue(vbPrgAutoRepeat = new TclValue<bool>());
			// vnSplType is registered last. Appending a new value after it leaves the position of
			// every existing entry unchanged. Inserting one earlier shifts all entries that
			// follow.
			AddValue(vbRefAuto = new TclValue<bool>()); AddValue(vnSplType = new TclValue<byte>());
		}

		/// <summary>
		/// This runs once, before the first instance is built or a static member is used. The
		/// constructor above still takes nId and nLenBool from its caller and never reads these
		/// statics itself.
		/// </summary>
		static EST1275H2C()
		{
			LEN_BOOL = 16;
			ID = 1;
		}

		/// <summary>
		/// The body is empty, so disposing with disposing set to true releases nothing beyond what
		/// base.Dispose does.
		/// </summary>
		private void ReleaseManagedResources()
		{
		}

		/// <summary>
		/// The attribute and the one-byte marshalling of the bool do not change the branch logic
		/// below. That logic picks the path solely by the value of disposing.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// True means an explicit Dispose call, where managed objects may still be touched.
			// False is the finalizer path, where only the base class is asked to clean up.
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					// Because this sits in a finally block, base cleanup still runs if
					// ReleaseManagedResources throws. The exception then continues to the caller
					// after the base has disposed.
					base.Dispose(true);
				}
			}
			else
			{
				// Managed resources are not released here, because during finalization other
				// managed objects may already have been collected.
				base.Dispose(false);
			}
		}
	}
}
