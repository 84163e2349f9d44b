/*
 * Sets up one transfer object. The constructor passes the id, the receive and transmit addresses
 * and the bool length to the TclDataTransferObject base. It then registers each array field with
 * AddArray and, after all of them, each single field with AddValue. Disposal follows the
 * disposing-flag pattern: it runs this class's empty managed cleanup first, and a finally block
 * makes sure the base's Dispose still runs if that cleanup throws. A static constructor sets the
 * class-wide LEN_BOOL and ID once, apart from the per-instance constructor arguments.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIDERIX;

namespace EST1275
{
	[DefaultMember("Item")]
	public partial class EST1275C2H : TclDataTransferObject
	{
		/// <summary>
		/// Registers every value with AddValue in declaration order, the order in which the values
		/// take their places in the transfer buffer. The slots of each array are created here.
		/// </summary>
		public EST1275C2H(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool)
			: base(nId, nRxAddr, nTxAddr, nLenBool)
		{
			// Arrays are registered before any single value. The order of these calls is the only
			// order this constructor gives the base. Inserting, removing or moving a call changes
			// the sequence the base receives for every entry after it, because the field
			// declarations themselves are not consulted here.
			AddArray(avnPosMsc); AddArray(avnPosEnc); AddArray(avnPosDiff); AddArray(avnRefDev);
			AddArray(avnRefToU0); AddArray(avnRefAutoOffset); AddArray(avnUks); AddArray(avnCalOffset);
			AddArray(avnCalUks); AddArray(avnToolS); AddArray(avnEncoderAlignment);
			AddArray(avbStatPosLimit1); AddArray(avbStatPosLimit2); AddArray(avbStatSmcSetupPosOk);
			AddArray(avbErrMoveTo); AddArray(avbErrPosDev); AddArray(avbErrPosDiff);
			AddArray(avbErrCalContactNotExpected); AddArray(avbErrCalContactMissing);
			AddArray(avbErrCalContactPosDev); AddArray(avbStpSmcSetup); AddArray(avbErrRef);
			AddArray(avbWarToolS); AddArray(avbWarSisterToolUsage6); AddArray(avbWarSisterToolUsage8);
			AddArray(avbWarSisterToolUsage10); AddArray(avbWarMoveIncreasedCurrent);
			AddArray(avbWarSmcTestVersion); AddArray(avbWarRefU0); AddArray(avbErrTestCurrentMin);
			AddArray(avbErrTestCurrentMax); AddArray(avbErrSmcComm); AddArray(avbErrSmcSdoWr);
			AddArray(avbErrSmcChkSum); AddArray(avbErrSmcSetup); AddArray(avbWarSmcSetupRequired);
			AddArray(avbWarRefDev); AddArray(avbWarNoDefaultEncWatch); AddArray(avbWarNoDefaultSmcClosedLoop);
			AddArray(avbWarNoDefaultSmcCheckComm); AddArray(avbErrRefDevSensor); AddArray(avbErrRefDevMotor);
			AddArray(avbErrRefU0); AddArray(avbErrU0Invalid); AddArray(avbErrPnmOn); AddArray(avbErrPnmOff);
			// This is the last AddArray, so every array comes before the first AddValue below. An
			// AddArray call placed among the AddValue calls would break that split between arrays
			// and single values.
			AddArray(avnWlanNetName);
			// Single values follow in one run, and the vb and vn names are mixed rather than
			// grouped. For example, vbOverrideVLimit sits between vnExeTimeEndM and vnOverrideV,
			// so the position of each call, not the kind of field, decides where a value falls
			// among its neighbours.
			AddValue(vnRefLen); AddValue(vnCalDeltaY); AddValue(vnCalTiltA); AddValue(vnPosEncTest);
			AddValue(vnToolLen); AddValue(vnToolLenError); AddValue(vnToolLenDev); AddValue(vnToolLenCorr);
			AddValue(vnTlCnt); AddValue(vnV); AddValue(vnVFeed); AddValue(vnSplN); AddValue(vnSplPAct);
			AddValue(vnSplPMax); AddValue(vnSplPAvg); AddValue(vnDlP); AddValue(vnKhlP);
			AddValue(vnExeTimeRunH); AddValue(vnExeTimeRunM); AddValue(vnExeTimeRunS);
			AddValue(vnExeTimeEndYear); AddValue(vnExeTimeEndMonth); AddValue(vnExeTimeEndDay);
			AddValue(vnExeTimeEndH); AddValue(vnExeTimeEndM); AddValue(vbOverrideVLimit);
			AddValue(vnOverrideV); AddValue(vnOverrideN); AddValue(vnOverrideA); AddValue(vnOverrideS);
			AddValue(vnMimeViaStatus); AddValue(vbMimeViaMachineActivated); AddValue(vbMimeViaBdtVoluntary);
			AddValue(vnMimeViaJobCntNotActivated); AddValue(vnMacAddress); AddValue(vnWlanMacAddress);
			AddValue(vnMtncNext); AddValue(vnMtncNextSpl); AddValue(vnMtncNextAbs); AddValue(vnMtncLastKhl);
			AddValue(vnMtncLastKhlClean); AddValue(vnHmKhl); AddValue(vnBlankHolder);
			AddValue(vnBlankHolderDetected); AddValue(vnTool); AddValue(vnToolSet); AddValue(vnBlank);
			AddValue(vbCErrGeneral); AddValue(vbCErrMemory); AddValue(vbCErrFileNotFound);
			AddValue(vbCErrHwInit); AddValue(vbCErrSwException); AddValue(vbCErrParseFailed);
			AddValue(vbErrGeneral); AddValue(vbErrFileNotFound); AddValue(vbErrHwAccess);
			AddValue(vbErrSwAccess); AddValue(vbErrSwBufOverrunRx); AddValue(vbErrSwBufOverrunTx);
			AddValue(vbErrHwBufOverrunRx); AddValue(vbErrHwBufOverrunTx); AddValue(vbErrTimeoutRx);
			AddValue(vbErrTimeoutTx); AddValue(vbErrDevice); AddValue(vbErrReference); AddValue(vbErrJob);
			AddValue(vbErrLimitGeneral); AddValue(vbErrLimitDataRange); AddValue(vbErrLimitVoltage);
			AddValue(vbErrLimitCurrent); AddValue(vbErrLimitSpeed); AddValue(vbErrLimitTemperature);
			AddValue(vbErrLimitPositionDeviation); AddValue(vbErrLimitPositive); AddValue(vbErrLimitNegative);
			AddValue(vbErrUndefined); AddValue(vbErrCanOverrun); AddValue(vbErrTimeoutRxSu);
			AddValue(vbErrCommTestEquipement); AddValue(vbErrTransferTimeoutRx);
			AddValue(vbErrTransferOverrunTx); AddValue(vbErrTransferOverrunRx); AddValue(vbErrTimeoutInit);
			AddValue(vbErrTransferTimeoutTx); AddValue(vbErrCfgPar); AddValue(vbErrFuses);
			AddValue(vbWarGeneral); AddValue(vbWarFileNotFound); AddValue(vbWarBatteryDown);
			AddValue(vbWarRxChkSum); AddValue(vbWarRxParity); AddValue(vbWarRxFraming); AddValue(vbWarRxUsb);
			AddValue(vbWarCanLimit); AddValue(vbWarCanBusOff); AddValue(vbWarDevice);
			AddValue(vbWarReference); AddValue(vbWarJob); AddValue(vbStpInit); AddValue(vbStpNotAus);
			AddValue(vbStpSchutz); AddValue(vbStpSchutzBc); AddValue(vbStpCaseLeft); AddValue(vbStpCaseRight);
			AddValue(vbStpMscRef); AddValue(vbStpPrgEnd); AddValue(vbStpMtnc);
			AddValue(vbStpSplFwUpdateActive); AddValue(vbStpSmcFwUpdateActive); AddValue(vbInfMscRef);
			AddValue(vbInfRunPrg); AddValue(vbInfRunToolChange); AddValue(vbInfManMovePosPrg);
			AddValue(vbInfSrvCtrlMovePosPrg); AddValue(vbInfSrvCtrlMovePos); AddValue(vbInfSrvCtrlPosReached);
			AddValue(vbInfToolSetChanged); AddValue(vbStatInitDone); AddValue(vbStatMscRefSet);
			AddValue(vbStatRefReadyToRun); AddValue(vbStatRunRef); AddValue(vbStatRunTest);
			AddValue(vbStatRunMan); AddValue(vbStatRunPrg); AddValue(vbStatRunSrvCtrl);
			AddValue(vbStatRunToolChange); AddValue(vbStatRunBlankChange); AddValue(vbStatRunSmcSetup);
			AddValue(vbStatToolLenValid); AddValue(vbStatActivePrg); AddValue(vbStatActiveSrvCtrl);
			AddValue(vbStatActiveSrvCtrlNoPrompt); AddValue(vbInfMtncSpl); AddValue(vbInfMtncKhl);
			AddValue(vbInfMtncKhlClean); AddValue(vbInfMtncSplKhl); AddValue(vbInfMtncAbs);
			AddValue(vbInfPrgStopNc); AddValue(vbInfPrgStopNcM71); AddValue(vbInfPrgStopNcM72);
			AddValue(vbInfPrgStopUser); AddValue(vbInfPrgStopStr); AddValue(vbInfSfr);
			AddValue(vbStatActiveToolChange); AddValue(vbStatActiveBlankChange); AddValue(vbStatActiveSfr);
			AddValue(vbStatActiveCleanKhl); AddValue(vbStatActiveCleanMachine); AddValue(vbStatActiveCal);
			AddValue(vbStatProcessWetAllowed); AddValue(vbStatProcessDryAllowed);
			AddValue(vbStatSrvCtrlOnPosIdle); AddValue(vbStatSrvCtrlOnPosService);
			AddValue(vbStatSrvCtrlOnPosPlacement); AddValue(vbStatSrvCtrlOnPosBlankHolderChange);
			AddValue(vbStatSrvCtrlMovePos); AddValue(vbStatSrvCtrlMovePosPrg);
			AddValue(vbStatSrvCtrlAbortable); AddValue(vbStatSrvCtrlJobsDone); AddValue(vbStatAnyErr);
			AddValue(vbStatAnyErrStp); AddValue(vbStatAnyErrStpWar); AddValue(vbStatWaitServiceConfirmation);
			AddValue(vbStatTlFieldValid); AddValue(vbStatTlThdReached); AddValue(vnHourMeter);
			AddValue(vbStatManTestActive); AddValue(vnPrgLineNbr); AddValue(vnPrgLineCnt);
			AddValue(vnPrgFileSize); AddValue(vnPrgDelayTime); AddValue(vbStatPrgStopped);
			AddValue(vbStatHmiPrgReset); AddValue(vbStatHmiPrgDelete); AddValue(vbStatSplOn);
			AddValue(vbStatSplError); AddValue(vnStatSplDrive); AddValue(vnStatSplDriveInt);
			AddValue(vbErrJobBufOverrunMan); AddValue(vbErrJobBufOverrunPrg);
			AddValue(vbErrJobBufOverrunMotion); AddValue(vbErrJobBufOverrunToolChange);
			AddValue(vbErrJobBufOverrunBlankChange); AddValue(vbStatPrgNotFound);
			AddValue(vbStatCalAvailable); AddValue(vnCalState); AddValue(vnSuStatus); AddValue(vnSuSwId);
			AddValue(vnSuSwVer); AddValue(vnSuHwId); AddValue(vnSuHwVer); AddValue(vnSuCoolantLevel);
			AddValue(vbStatClnModeWet); AddValue(vbStatClnSpl); AddValue(vbStatClnTop);
			AddValue(vbStatClnBtm); AddValue(vnSplController); AddValue(vnSplSwId); AddValue(vnSplSwVer);
			AddValue(vnSplHwId); AddValue(vnSplHwVer); AddValue(vnSmcSwVer); AddValue(vnHwId);
			AddValue(vnHwVer); AddValue(vbStpHmiFwUpdateActive); AddValue(vbStpDlkOff);
			AddValue(vbStpSuWasteBin); AddValue(vbStpSuDrawer); AddValue(vbStpMachineRestartRequest);
			AddValue(vbInfSplWarmup); AddValue(vbErrToolNumber); AddValue(vbErrPrgToolNumber);
			AddValue(vbErrSplOnSpzOff); AddValue(vbErrSplN); AddValue(vbErrSplComm); AddValue(vbErrIoComm);
			AddValue(vbErrToolLenTooShort); AddValue(vbErrToolLenTooLong); AddValue(vbErrToolLenTooShortPark);
			AddValue(vbErrToolLenTooLongPark); AddValue(vbErrToolLenRemoveTool);
			AddValue(vbErrToolLenTooShortTake); AddValue(vbErrToolLenTooLongTake);
			AddValue(vbErrToolLenDeviation); AddValue(vbErrToolChkParkBefore);
			AddValue(vbErrToolChkParkAfter); AddValue(vbErrToolChkTake); AddValue(vbErrDl);
			AddValue(vbErrKhl); AddValue(vbErrTlSensor); AddValue(vbErrSplVoltageL);
			AddValue(vbErrSplVoltageH); AddValue(vbErrSplVarioLoad); AddValue(vbErrSplNoLoad);
			AddValue(vbErrSplRS232); AddValue(vbErrSplNotReadySpl); AddValue(vbErrSplNotReadyConverter);
			AddValue(vbErrSplOverload); AddValue(vbErrSplTempConverter); AddValue(vbErrSplTempSpl);
			AddValue(vbErrSplInverterOverCurrent); AddValue(vbErrSplInverterSpiFailed);
			AddValue(vbErrSplCurrentMeasurementFailed); AddValue(vbErrSplVoltageMeasurementFailed);
			AddValue(vbErrSplSpindleType); AddValue(vbCErrUndefined); AddValue(vbCErrCfgPar);
			AddValue(vbCErrMachineType); AddValue(vbWarLimitGeneral); AddValue(vbWarLimitDataRange);
			AddValue(vbWarLimitVoltage); AddValue(vbWarLimitCurrent); AddValue(vbWarLimitSpeed);
			AddValue(vbWarLimitTemperature); AddValue(vbWarLimitPositionDeviation);
			AddValue(vbWarLimitPositive); AddValue(vbWarLimitNegative); AddValue(vbWarUndefined);
			AddValue(vbWarSdCardNotPresent); AddValue(vbWarTestModeActive); AddValue(vbWarPosPrg);
			AddValue(vbWarToolChangeStopped); AddValue(vbWarBlankChangeStopped);
			AddValue(vbWarToolLenTooShort); AddValue(vbWarToolLenTooLong); AddValue(vbWarToolLenDeviation);
			AddValue(vbErrAbsLimit); AddValue(vbErrSuReflux); AddValue(vbErrSuLeak); AddValue(vbErrLeak);
			AddValue(vbErrLeakBc); AddValue(vbErrBackWater); AddValue(vbErrSuBfAbwMin);
			AddValue(vbErrSuBfAfwMax); AddValue(vbErrSuMotorController); AddValue(vbErrSuCoolantLevelSensor);
			AddValue(vbErrSuCoolantLevel); AddValue(vbErrSuOn); AddValue(vbErrSuOnCleanStream);
			AddValue(vbErrProcessWetNotSupported); AddValue(vbErrProcessWet); AddValue(vbWarSuCoolantLevel);
			AddValue(vbWarZeroOverrideV); AddValue(vbWarS1AtStartupActive); AddValue(vbWarS2AtStartupActive);
			AddValue(vbWarSplBypassActive); AddValue(vbWarMillRotative); AddValue(vbErrProcessDry);
			AddValue(vbInfKhlClean); AddValue(vbInfRemoteOverrideConnected); AddValue(vbInfProcessWet);
			AddValue(vbInfProcessDry); AddValue(vbInfDemoMode); AddValue(vbInfDisplayAttention);
			AddValue(vbInfDoneCalibration); AddValue(vbErrSplFailSafe); AddValue(vbErrSplCurrentOffset);
			AddValue(vbErrSplGeneral); AddValue(vbErrSplFwUpdate); AddValue(vbErrPowerSupply2V5);
			AddValue(vbErrPowerSupply5V); AddValue(vbErrPowerSupply10V); AddValue(vbErrPowerSupply14V);
			AddValue(vbErrPowerSupply24V); AddValue(vbErrPowerSupply48V); AddValue(vbErrPowerSupply60V);
			AddValue(vbErrTemperature); AddValue(vbErrDcMotor); AddValue(vbErrBlhMounted);
			AddValue(vbErrDlkDl); AddValue(vbErrTest); AddValue(vbErrWlanDevice); AddValue(vbErrWlanComm);
			// The message, stop-info and WLAN values close the list. A value added after
			// vnWlanNetStatus is registered last, which leaves the place of every earlier entry
			// unchanged.
			AddValue(vbErrWlanFwUpdate); AddValue(vnMessageTool1); AddValue(vnMessageTool2);
			AddValue(vnStopInfo); AddValue(vnWlanNetId); AddValue(vnWlanNetSignalStrength);
			AddValue(vnWlanNetEncryption); AddValue(vbWlanNetUpdated); AddValue(vnWlanNetStatus);
		}

		/// <summary>
		/// The body is empty, so a disposing call does no work here before the base runs. Managed
		/// fields that need releasing would be handled inside this method, which Dispose(true)
		/// reaches through the try block below.
		/// </summary>
		private void ReleaseManagedResources()  { }

		/// <summary>
		/// On .NET Framework, this attribute lets the method's exception-handling clauses run for
		/// corrupted-state exceptions such as access violations, so the finally below still reaches
		/// base.Dispose(true) in that case. MarshalAs U1 makes the flag travel as a one-byte
		/// boolean when the method is called across interop.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// In the dispose pattern this method overrides, disposing is true for an explicit
			// Dispose call and false on the finalizer path. Only the true branch runs the managed
			// cleanup, because on the finalizer path other managed objects may already have been
			// finalized.
			if (disposing)
			{
				// The try/finally makes base.Dispose(true) run even when ReleaseManagedResources
				// throws. Nothing here catches the exception, so it still propagates once the base
				// call finishes.
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					// The literal true equals disposing inside this branch, so the base sees the
					// same mode this override was called with.
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path skips ReleaseManagedResources entirely and forwards false, so
				// the base also stays on the non-disposing path.
				base.Dispose(false);
			}
		}
		/// <summary>
		/// C# runs this once, before the first instance of the class is constructed, so both
		/// statics are set before any instance constructor body runs. The instance constructor
		/// passes its own nLenBool and nId to the base unchanged and does not read LEN_BOOL or ID.
		/// The two agree only when a caller passes these fields in as the arguments.
		/// </summary>
		static EST1275C2H()
		{
			// Holds the 752 bools the class declares (249 values, 503 array slots), one bit each,
			// as every sibling's LEN_BOOL holds its own; 70 bytes held only 560.
			EST1275C2H.LEN_BOOL = 94;
			// Like LEN_BOOL, ID is static, so every instance shares the value 4 whatever nId it
			// was constructed with.
			EST1275C2H.ID = 4;
		}
	}
}
