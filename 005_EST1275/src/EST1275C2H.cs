/*
 * Holds one large record as a subclass of TclDataTransferObject. The record is a flat set of
 * public TclValue fields: fixed-length arrays first, then single values, both numeric and boolean.
 * The class declares no methods, so it imposes no call order, and data moves in and out only by
 * reading and writing these fields directly. Field initializers run on every construction, so each
 * instance gets its own arrays and its own TclValue fields. The static fields ID and LEN_BOOL are
 * the only state shared by all instances, and each starts at 0 until something assigns it.
 */
using System.Xml.Serialization;
using MIDERIX;

namespace EST1275
{
	#region TclDataTransferObject

	#region EST1275C2H

	/// <summary>
	/// Definition of an C2H tcl transfer protocol status process monitor
	/// </summary>
	public partial class EST1275C2H : TclDataTransferObject
	{

		/// <summary>
		/// ID of the EST1275C2H
		/// </summary>
		public static byte ID;

		#region LEN
		/// <summary>
		/// LEN of boolean part
		/// </summary>
		public static int LEN_BOOL;
		#endregion

		#region arrays
		/// <summary>
		/// Each array initializer fixes the length but supplies no element values. A slot therefore
		/// holds the default of TclValue&lt;int&gt; until code assigns it, not an object built with
		/// arguments like the single values further down. Reading a slot before it is filled
		/// returns that default.
		/// </summary>
		public TclValue<int>[] avnPosMsc = new TclValue<int>[15];
		/// <summary>
		/// avnPosEnc has the same length of 15 as avnPosMsc and the rest of this run. A loop
		/// bounded by any one of these 15-slot arrays, for example i from 0 to 14, therefore stays
		/// in range for all of them, as long as none of them has been replaced.
		/// </summary>
		public TclValue<int>[] avnPosEnc = new TclValue<int>[15];
		/// <summary>
		/// The element type here is short, while the position arrays beside it use int. Moving a
		/// value from avnPosMsc into avnPosDiff narrows it from int to short, whose range is -32768
		/// to 32767.
		/// </summary>
		public TclValue<short>[] avnPosDiff = new TclValue<short>[15];
		/// <summary>
		/// Every field in this class is public and not readonly. Any code can replace a whole
		/// array, even with one of another length or with null, so the length of 15 holds only
		/// while the array created here is in place.
		/// </summary>
		public TclValue<int>[] avnRefDev = new TclValue<int>[15];
		public TclValue<short>[] avnRefToU0 = new TclValue<short>[15];
		public TclValue<short>[] avnRefAutoOffset = new TclValue<short>[15];
		public TclValue<short>[] avnUks = new TclValue<short>[15];
		public TclValue<short>[] avnCalOffset = new TclValue<short>[15];
		public TclValue<short>[] avnCalUks = new TclValue<short>[15];
		/// <summary>
		/// avnToolS is the only array with ushort entries, so unlike the short arrays just above
		/// it, its entries cannot carry negative numbers.
		/// </summary>
		public TclValue<ushort>[] avnToolS = new TclValue<ushort>[15];
		/// <summary>
		/// avnEncoderAlignment is the last numeric 15-slot array. From the next line on, the
		/// 15-slot arrays hold bool entries.
		/// </summary>
		public TclValue<int>[] avnEncoderAlignment = new TclValue<int>[15];
		/// <summary>
		/// The boolean arrays from here through avbErrU0Invalid all have the numeric arrays' length
		/// of 15. The index range 0 to 14 is valid for both kinds, and one loop can walk a numeric
		/// and a boolean array together.
		/// </summary>
		public TclValue<bool>[] avbStatPosLimit1 = new TclValue<bool>[15];
		public TclValue<bool>[] avbStatPosLimit2 = new TclValue<bool>[15];
		public TclValue<bool>[] avbStatSmcSetupPosOk = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrMoveTo = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrPosDev = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrPosDiff = new TclValue<bool>[15];
		/// <summary>
		/// The three avbErrCal arrays are separate arrays of the same length. Setting a slot in one
		/// leaves the matching slot in the others unchanged, because nothing in this class links
		/// them.
		/// </summary>
		public TclValue<bool>[] avbErrCalContactNotExpected = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrCalContactMissing = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrCalContactPosDev = new TclValue<bool>[15];
		public TclValue<bool>[] avbStpSmcSetup = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrRef = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarToolS = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarSisterToolUsage6 = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarSisterToolUsage8 = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarSisterToolUsage10 = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarMoveIncreasedCurrent = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarSmcTestVersion = new TclValue<bool>[15];
		/// <summary>
		/// avbWarRefU0 and avbErrRefU0 further down are independent arrays. A value at some index
		/// in one says nothing about the same index in the other unless the writing code keeps them
		/// in step.
		/// </summary>
		public TclValue<bool>[] avbWarRefU0 = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrTestCurrentMin = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrTestCurrentMax = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrSmcComm = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrSmcSdoWr = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrSmcChkSum = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrSmcSetup = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarSmcSetupRequired = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarRefDev = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarNoDefaultEncWatch = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarNoDefaultSmcClosedLoop = new TclValue<bool>[15];
		public TclValue<bool>[] avbWarNoDefaultSmcCheckComm = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrRefDevSensor = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrRefDevMotor = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrRefU0 = new TclValue<bool>[15];
		public TclValue<bool>[] avbErrU0Invalid = new TclValue<bool>[15];
		/// <summary>
		/// avbErrPnmOn and avbErrPnmOff break the pattern with a length of 4. A loop written for
		/// the 15-slot arrays would throw IndexOutOfRangeException at index 4 if it also indexed
		/// these two, so they need their own bound, such as their Length.
		/// </summary>
		public TclValue<bool>[] avbErrPnmOn = new TclValue<bool>[4];
		public TclValue<bool>[] avbErrPnmOff = new TclValue<bool>[4];
		/// <summary>
		/// avnWlanNetName has 31 ulong slots, a length no other array here shares. Its loop bound
		/// must come from its own Length, and an index past 30 throws.
		/// </summary>
		public TclValue<ulong>[] avnWlanNetName = new TclValue<ulong>[31];
		#endregion

		#region values
		/// <summary>
		/// vnRefLen is the only single value whose first constructor argument is not zero or false:
		/// it passes 1000u, which lies between its second and third arguments 0u and 65535u. Its
		/// third argument equals ushort.MaxValue although the field is a uint, so its span is
		/// narrower than the uint fields further down that pass 4294967295u.
		/// </summary>
		public TclValue<uint> vnRefLen = new TclValue<uint>(1000u, 0u, 65535u, 1u, false, true);
		public TclValue<short> vnCalDeltaY = new TclValue<short>(0, 0, 65535, 1, false, true);
		public TclValue<short> vnCalTiltA = new TclValue<short>(0, 0, 65535, 1, false, true);
		/// <summary>
		/// vnPosEncTest is the only single value built with the parameterless constructor. It gets
		/// whatever TclValue&lt;int&gt; sets by default, not the explicit argument list that every
		/// other single value here passes.
		/// </summary>
		public TclValue<int> vnPosEncTest = new TclValue<int>();
		/// <summary>
		/// The three tool-length fields pass -200000 and 200000 as second and third arguments,
		/// symmetric about zero. Together with vnToolLenCorr they are the only single values with a
		/// negative second argument. Every single value built with arguments passes 1 as its fourth
		/// argument.
		/// </summary>
		public TclValue<int> vnToolLen = new TclValue<int>(0, -200000, 200000, 1, false, true);
		public TclValue<int> vnToolLenError = new TclValue<int>(0, -200000, 200000, 1, false, true);
		public TclValue<int> vnToolLenDev = new TclValue<int>(0, -200000, 200000, 1, false, true);
		/// <summary>
		/// vnToolLenCorr has the same symmetric shape on a short, with -20000 and 20000, one tenth
		/// of the tool-length numbers. Both numbers fit inside the short range of -32768 to 32767.
		/// </summary>
		public TclValue<short> vnToolLenCorr = new TclValue<short>(0, -20000, 20000, 1, false, true);
		/// <summary>
		/// vnTlCnt passes 0 and 100 as second and third arguments, the same pair
		/// vnWlanNetSignalStrength uses, rather than the full span of its type.
		/// </summary>
		public TclValue<short> vnTlCnt = new TclValue<short>(0, 0, 100, 1, false, true);
		/// <summary>
		/// From here to vnDlP every field passes 0 and 65535 as second and third arguments. For the
		/// ushort fields that is ushort.MaxValue, the whole type. vnSplN is a uint, which can hold
		/// numbers above 65535 that lie past its third argument.
		/// </summary>
		public TclValue<ushort> vnV = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnVFeed = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<uint> vnSplN = new TclValue<uint>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnSplPAct = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnSplPMax = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnSplPAvg = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnDlP = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<sbyte> vnKhlP = new TclValue<sbyte>(0, 0, 100, 1u, false, true);
		public TclValue<byte> vnExeTimeRunH = new TclValue<byte>(0, 0, 5999, 1u, false, true);
		/// <summary>
		/// vnExeTimeRunM and vnExeTimeRunS pass 0 and 59, sixty steps each, and vnExeTimeEndM below
		/// uses the same pair.
		/// </summary>
		public TclValue<byte> vnExeTimeRunM = new TclValue<byte>(0, 0, 59, 1u, false, true);
		public TclValue<byte> vnExeTimeRunS = new TclValue<byte>(0, 0, 59, 1u, false, true);
		/// <summary>
		/// vnExeTimeEndYear passes 0 and 65535, the full ushort span. It is much wider than the
		/// small numbers the month, day, hour and minute fields after it pass.
		/// </summary>
		public TclValue<ushort> vnExeTimeEndYear = new TclValue<ushort>(0, 0, 65535, 1, false, true);
		/// <summary>
		/// The month field passes 0 and 11, twelve steps, while System.DateTime.Month runs from 1
		/// to 12. If 11 acts as an upper limit, a December value copied straight from a DateTime
		/// would be 12 and lie past it, so the two numberings differ by one.
		/// </summary>
		public TclValue<byte> vnExeTimeEndMonth = new TclValue<byte>(0, 0, 11, 1u, false, true);
		/// <summary>
		/// The day field passes 0 and 30, thirty-one steps, while DateTime.Day runs from 1 to 31.
		/// That is the same one-step offset as the month field above.
		/// </summary>
		public TclValue<byte> vnExeTimeEndDay = new TclValue<byte>(0, 0, 30, 1u, false, true);
		/// <summary>
		/// The end hour passes 0 and 23, which lines up directly with DateTime.Hour's own range of
		/// 0 to 23, unlike the month and day fields.
		/// </summary>
		public TclValue<byte> vnExeTimeEndH = new TclValue<byte>(0, 0, 23, 1u, false, true);
		public TclValue<byte> vnExeTimeEndM = new TclValue<byte>(0, 0, 59, 1u, false, true);
		/// <summary>
		/// vbOverrideVLimit is a flag declared among the byte override values. Like every boolean
		/// single value in this class, it passes false, false, false, 1, false, true, so its first
		/// three arguments are all false.
		/// </summary>
		public TclValue<bool> vbOverrideVLimit = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// The four fields from vnOverrideV to vnOverrideS each pass 0 and 255 as second and third
		/// arguments; 255 is byte.MaxValue, so all four share the byte type's full span.
		/// </summary>
		public TclValue<byte> vnOverrideV = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnOverrideN = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnOverrideA = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnOverrideS = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnMimeViaStatus = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<bool> vbMimeViaMachineActivated = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbMimeViaBdtVoluntary = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<ushort> vnMimeViaJobCntNotActivated = new TclValue<ushort>(0, 0, 65535, 1, false, true);
		/// <summary>
		/// 281474976710655 is 2^48 − 1, the largest number that fits in 48 bits. A 48-bit MAC
		/// address stored in this ulong stays at or below it, and any value within that bound
		/// leaves the upper 16 bits of the ulong zero.
		/// </summary>
		public TclValue<ulong> vnMacAddress = new TclValue<ulong>(0ul, 0ul, 281474976710655ul, 1ul, false, true);
		/// <summary>
		/// vnWlanMacAddress repeats the same 48-bit bound as vnMacAddress. A value copied from one
		/// to the other therefore never lies past the other's third argument.
		/// </summary>
		public TclValue<ulong> vnWlanMacAddress = new TclValue<ulong>(0ul, 0ul, 281474976710655ul, 1ul, false, true);
		/// <summary>
		/// vnMtncNext passes 4294967295u, which is uint.MaxValue, so its second and third arguments
		/// cover the whole uint type. vnHourMeter and the program counters further down use the
		/// same pair.
		/// </summary>
		public TclValue<uint> vnMtncNext = new TclValue<uint>(0u, 0u, 4294967295u, 1u, false, true);
		public TclValue<ushort> vnMtncNextSpl = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnMtncNextAbs = new TclValue<ushort>(0, 0, 1001, 1u, false, true);
		public TclValue<ushort> vnMtncLastKhl = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnMtncLastKhlClean = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnHmKhl = new TclValue<ushort>(0, 0, 65535, 1u, false, true);
		public TclValue<byte> vnBlankHolder = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnBlankHolderDetected = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnTool = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnToolSet = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnBlank = new TclValue<byte>(0, 0, 255, 1, false, true);
		/// <summary>
		/// From here on, every boolean single value passes the identical list false, false, false,
		/// 1, false, true, and all of them differ only by name. Every constructor call with
		/// arguments in this class ends with false, true.
		/// </summary>
		public TclValue<bool> vbCErrGeneral = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbCErrMemory = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbCErrFileNotFound = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbCErrHwInit = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbCErrSwException = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbCErrParseFailed = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrGeneral = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrFileNotFound = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrHwAccess = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSwAccess = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSwBufOverrunRx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSwBufOverrunTx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrHwBufOverrunRx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrHwBufOverrunTx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTimeoutRx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTimeoutTx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrDevice = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrReference = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrJob = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitGeneral = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitDataRange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitVoltage = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitCurrent = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitSpeed = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitTemperature = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitPositionDeviation = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitPositive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLimitNegative = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrUndefined = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrCanOverrun = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTimeoutRxSu = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrCommTestEquipement = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTransferTimeoutRx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTransferOverrunTx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTransferOverrunRx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTimeoutInit = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTransferTimeoutTx = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrCfgPar = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrFuses = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// The vbWar flags from here to vbWarJob are built exactly like the error flags above them.
		/// Only their names tell them apart, since each is an independent field.
		/// </summary>
		public TclValue<bool> vbWarGeneral = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarFileNotFound = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarBatteryDown = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarRxChkSum = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarRxParity = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarRxFraming = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarRxUsb = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarCanLimit = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarCanBusOff = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarDevice = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarReference = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarJob = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpInit = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpNotAus = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpSchutz = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpSchutzBc = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpCaseLeft = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpCaseRight = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpMscRef = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpPrgEnd = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpMtnc = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpSplFwUpdateActive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpSmcFwUpdateActive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfMscRef = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfRunPrg = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfRunToolChange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfManMovePosPrg = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfSrvCtrlMovePosPrg = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfSrvCtrlMovePos = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfSrvCtrlPosReached = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfToolSetChanged = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// vbStatInitDone and the other vbStat flags are plain fields like the rest. No method in
		/// this class sets, clears or orders them, so any relation between them holds only if the
		/// code that writes them keeps it.
		/// </summary>
		public TclValue<bool> vbStatInitDone = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatMscRefSet = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRefReadyToRun = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRunRef = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRunTest = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRunMan = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRunPrg = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRunSrvCtrl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRunToolChange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRunBlankChange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatRunSmcSetup = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatToolLenValid = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActivePrg = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActiveSrvCtrl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActiveSrvCtrlNoPrompt = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfMtncSpl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfMtncKhl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfMtncKhlClean = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfMtncSplKhl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfMtncAbs = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfPrgStopNc = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfPrgStopNcM71 = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfPrgStopNcM72 = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfPrgStopUser = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfPrgStopStr = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfSfr = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActiveToolChange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActiveBlankChange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActiveSfr = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActiveCleanKhl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActiveCleanMachine = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatActiveCal = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatProcessWetAllowed = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatProcessDryAllowed = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSrvCtrlOnPosIdle = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSrvCtrlOnPosService = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSrvCtrlOnPosPlacement = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSrvCtrlOnPosBlankHolderChange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSrvCtrlMovePos = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSrvCtrlMovePosPrg = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSrvCtrlAbortable = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSrvCtrlJobsDone = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// vbStatAnyErr, vbStatAnyErrStp and vbStatAnyErrStpWar are not computed from the
		/// individual vbErr, vbStp or vbWar flags anywhere in this class. They are stored on their
		/// own, so writing an individual error flag leaves these three unchanged.
		/// </summary>
		public TclValue<bool> vbStatAnyErr = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatAnyErrStp = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatAnyErrStpWar = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatWaitServiceConfirmation = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatTlFieldValid = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatTlThdReached = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// vnHourMeter passes 4294967295u, uint.MaxValue, as its third argument, the same full uint
		/// span as vnMtncNext.
		/// </summary>
		public TclValue<uint> vnHourMeter = new TclValue<uint>(0u, 0u, 4294967295u, 1u, false, true);
		public TclValue<bool> vbStatManTestActive = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// vnPrgLineNbr, vnPrgLineCnt, vnPrgFileSize and vnPrgDelayTime all pass 0u and
		/// uint.MaxValue. Nothing here checks that the line number stays at or below the line
		/// count.
		/// </summary>
		public TclValue<uint> vnPrgLineNbr = new TclValue<uint>(0u, 0u, 4294967295u, 1u, false, true);
		public TclValue<uint> vnPrgLineCnt = new TclValue<uint>(0u, 0u, 4294967295u, 1u, false, true);
		public TclValue<uint> vnPrgFileSize = new TclValue<uint>(0u, 0u, 4294967295u, 1u, false, true);
		public TclValue<uint> vnPrgDelayTime = new TclValue<uint>(0u, 0u, 4294967295u, 1u, false, true);
		public TclValue<bool> vbStatPrgStopped = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatHmiPrgReset = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatHmiPrgDelete = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSplOn = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatSplError = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// vnStatSplDrive and vnStatSplDriveInt are ushort values passing 0u and 65535u, a numeric
		/// pair set among the boolean vbStat flags around them.
		/// </summary>
		public TclValue<ushort> vnStatSplDrive = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<ushort> vnStatSplDriveInt = new TclValue<ushort>(0u, 0u, 65535u, 1u, false, true);
		public TclValue<bool> vbErrJobBufOverrunMan = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrJobBufOverrunPrg = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrJobBufOverrunMotion = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrJobBufOverrunToolChange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrJobBufOverrunBlankChange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatPrgNotFound = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatCalAvailable = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// vnCalState is a byte passing 0 and 255, stored next to the boolean vbStatCalAvailable.
		/// The two are separate fields, and nothing in this class keeps them consistent with each
		/// other.
		/// </summary>
		public TclValue<byte> vnCalState = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnSuStatus = new TclValue<byte>(0u, 0u, 255u, 1u, false, true);
		/// <summary>
		/// vnSuSwId and vnSuHwId are ushort fields passing 0 and 65535, while vnSuSwVer and
		/// vnSuHwVer are byte fields passing 0 and 255. The Spl fields below repeat this exact
		/// layout.
		/// </summary>
		public TclValue<ushort> vnSuSwId = new TclValue<ushort>(0, 0, 65535, 1, false, true);
		public TclValue<byte> vnSuSwVer = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<ushort> vnSuHwId = new TclValue<ushort>(0, 0, 65535, 1, false, true);
		public TclValue<byte> vnSuHwVer = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<byte> vnSuCoolantLevel = new TclValue<byte>(0u, 0u, 255u, 1u, false, true);
		public TclValue<bool> vbStatClnModeWet = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatClnSpl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatClnTop = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStatClnBtm = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<byte> vnSplController = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<ushort> vnSplSwId = new TclValue<ushort>(0, 0, 65535, 1, false, true);
		public TclValue<byte> vnSplSwVer = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<ushort> vnSplHwId = new TclValue<ushort>(0, 0, 65535, 1, false, true);
		public TclValue<byte> vnSplHwVer = new TclValue<byte>(0, 0, 255, 1, false, true);
		/// <summary>
		/// vnSmcSwVer is a ushort passing 0 and 65535, wider than the byte-sized Ver fields of the
		/// Su and Spl groups.
		/// </summary>
		public TclValue<ushort> vnSmcSwVer = new TclValue<ushort>(0, 0, 65535, 1, false, true);
		public TclValue<ushort> vnHwId = new TclValue<ushort>(0, 0, 65535, 1, false, true);
		public TclValue<byte> vnHwVer = new TclValue<byte>(0, 0, 255, 1, false, true);
		public TclValue<bool> vbStpHmiFwUpdateActive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpDlkOff = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpSuWasteBin = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpSuDrawer = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbStpMachineRestartRequest = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfSplWarmup = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolNumber = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrPrgToolNumber = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplOnSpzOff = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplN = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplComm = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrIoComm = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolLenTooShort = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolLenTooLong = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolLenTooShortPark = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolLenTooLongPark = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolLenRemoveTool = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolLenTooShortTake = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolLenTooLongTake = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolLenDeviation = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolChkParkBefore = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolChkParkAfter = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrToolChkTake = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrDl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrKhl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTlSensor = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplVoltageL = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplVoltageH = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplVarioLoad = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplNoLoad = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplRS232 = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplNotReadySpl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplNotReadyConverter = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplOverload = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplTempConverter = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplTempSpl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplInverterOverCurrent = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplInverterSpiFailed = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplCurrentMeasurementFailed = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplVoltageMeasurementFailed = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplSpindleType = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbCErrUndefined = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbCErrCfgPar = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbCErrMachineType = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitGeneral = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitDataRange = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitVoltage = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitCurrent = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitSpeed = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitTemperature = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitPositionDeviation = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitPositive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarLimitNegative = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarUndefined = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarSdCardNotPresent = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarTestModeActive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarPosPrg = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarToolChangeStopped = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarBlankChangeStopped = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarToolLenTooShort = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarToolLenTooLong = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarToolLenDeviation = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrAbsLimit = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuReflux = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuLeak = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLeak = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrLeakBc = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrBackWater = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuBfAbwMin = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuBfAfwMax = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuMotorController = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuCoolantLevelSensor = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuCoolantLevel = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuOn = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSuOnCleanStream = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrProcessWetNotSupported = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrProcessWet = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarSuCoolantLevel = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarZeroOverrideV = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarS1AtStartupActive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarS2AtStartupActive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarSplBypassActive = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbWarMillRotative = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrProcessDry = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfKhlClean = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfRemoteOverrideConnected = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfProcessWet = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfProcessDry = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfDemoMode = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfDisplayAttention = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbInfDoneCalibration = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplFailSafe = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplCurrentOffset = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplGeneral = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrSplFwUpdate = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// The seven power-supply flags are separate booleans, one per name. No array or numeric
		/// field groups them, so each one is read and written on its own.
		/// </summary>
		public TclValue<bool> vbErrPowerSupply2V5 = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrPowerSupply5V = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrPowerSupply10V = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrPowerSupply14V = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrPowerSupply24V = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrPowerSupply48V = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrPowerSupply60V = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTemperature = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrDcMotor = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrBlhMounted = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrDlkDl = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrTest = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrWlanDevice = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrWlanComm = new TclValue<bool>(false, false, false, 1, false, true);
		public TclValue<bool> vbErrWlanFwUpdate = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// vnMessageTool1, vnMessageTool2 and vnStopInfo are bytes passing 0u and 255u, so each can
		/// hold all 256 byte values within that span.
		/// </summary>
		public TclValue<byte> vnMessageTool1 = new TclValue<byte>(0u, 0u, 255u, 1u, false, true);
		public TclValue<byte> vnMessageTool2 = new TclValue<byte>(0u, 0u, 255u, 1u, false, true);
		public TclValue<byte> vnStopInfo = new TclValue<byte>(0u, 0u, 255u, 1u, false, true);
		/// <summary>
		/// vnWlanNetId and vnWlanNetEncryption pass 0u and 255u, while vnWlanNetSignalStrength
		/// between them stops at 100u.
		/// </summary>
		public TclValue<byte> vnWlanNetId = new TclValue<byte>(0u, 0u, 255u, 1u, false, true);
		/// <summary>
		/// vnWlanNetSignalStrength passes 0u and 100u. A value from 101 to 255 still fits the byte
		/// type but lies past its third argument.
		/// </summary>
		public TclValue<byte> vnWlanNetSignalStrength = new TclValue<byte>(0u, 0u, 100u, 1u, false, true);
		public TclValue<byte> vnWlanNetEncryption = new TclValue<byte>(0u, 0u, 255u, 1u, false, true);
		/// <summary>
		/// vbWlanNetUpdated is stored separately from the Wlan values beside it and from the
		/// avnWlanNetName array. Nothing in this class sets it when those values change.
		/// </summary>
		public TclValue<bool> vbWlanNetUpdated = new TclValue<bool>(false, false, false, 1, false, true);
		/// <summary>
		/// vnWlanNetStatus ends the field list with the byte argument list 0u, 0u, 255u, 1u, false,
		/// true, the same as vnWlanNetId.
		/// </summary>
		public TclValue<byte> vnWlanNetStatus = new TclValue<byte>(0u, 0u, 255u, 1u, false, true);
		#endregion

	}
	#endregion
	#endregion
}
