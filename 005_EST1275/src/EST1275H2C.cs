/*
 * Holds a flat set of typed settings as public fields of a data transfer object derived from
 * MIDERIX.TclDataTransferObject, and declares no behaviour of its own in this part of the partial
 * class. Fields typed as arrays of TclValue<T> hold several values of one kind, while the
 * remaining TclValue<T> fields hold a single value each. Two static fields, ID and LEN_BOOL, are
 * shared by every instance rather than stored per object. Callers read and write the fields
 * directly, since no accessors or checks sit in between here.
 */
using System.Reflection;
using System.Runtime.CompilerServices;


namespace EST1275
{
	[DefaultMember("Item")]
	public partial class EST1275H2C : MIDERIX.TclDataTransferObject
	{
		/// <summary>
		/// Static, so one ID is shared by all instances of the type; with no initializer it starts
		/// at 0 until something assigns it.
		/// </summary>
		public static byte ID;
		/// <summary>
		/// Array fields have no initializer, so each is null until assigned, and no length is fixed
		/// by the declaration; indexing one before it is allocated throws a NullReferenceException.
		/// </summary>
		public MIDERIX.TclValue<ushort>[] avnToolSMaxV23;
		public MIDERIX.TclValue<byte>[] avnGearNum;
		public MIDERIX.TclValue<ushort>[] avnGearDen;
		public MIDERIX.TclValue<short>[] avnUks;
		public MIDERIX.TclValue<byte>[] avnCurrentRun;
		public MIDERIX.TclValue<byte>[] avnCurrentStop;
		/// <summary>
		/// Also static and starting at 0; although it sits among the instance arrays, it belongs to
		/// the type and not to any one object.
		/// </summary>
		public static int LEN_BOOL;
		/// <summary>
		/// Boolean arrays follow the same rule of being null until assigned, with each element a
		/// TclValue&lt;bool&gt;.
		/// </summary>
		public MIDERIX.TclValue<bool>[] avbInvDirSm;
		public MIDERIX.TclValue<bool>[] avbInvDirEnc;
		public MIDERIX.TclValue<bool>[] avbEncLoop;
		public MIDERIX.TclValue<bool>[] avbEncWatch;
		public MIDERIX.TclValue<bool>[] avbSmcTMCM1030TM;
		public MIDERIX.TclValue<ushort>[] avnEncoderRes;
		public MIDERIX.TclValue<ushort>[] avnNMaxV23;
		/// <summary>
		/// Elements here are int, so these arrays can carry negative values, unlike the ushort and
		/// byte arrays declared above.
		/// </summary>
		public MIDERIX.TclValue<int>[] avnPosMscMin;
		public MIDERIX.TclValue<int>[] avnPosMscMax;
		public MIDERIX.TclValue<int>[] avnPosMscRef;
		public MIDERIX.TclValue<bool>[] avbDoRef;
		public MIDERIX.TclValue<bool>[] avbRefDirNeg;
		public MIDERIX.TclValue<int>[] avnPosWksRef;
		public MIDERIX.TclValue<int>[] avnPosBlank1;
		public MIDERIX.TclValue<int>[] avnPosBlank12;
		public MIDERIX.TclValue<int>[] avnPosBlank13;
		public MIDERIX.TclValue<int>[] avnPosBlank24;
		public MIDERIX.TclValue<int>[] avnPosBlank25;
		public MIDERIX.TclValue<int>[] avnPosBlank36;
		public MIDERIX.TclValue<int>[] avnPosTl;
		public MIDERIX.TclValue<int>[] avnPosService;
		public MIDERIX.TclValue<bool>[] avbSmcClosedLoop;
		public MIDERIX.TclValue<bool>[] avbSmcCheckComm;
		public MIDERIX.TclValue<int>[] avnEncoderAlignment;
		public MIDERIX.TclValue<ushort>[] avnIPeak;
		public MIDERIX.TclValue<int>[] avnSKp;
		public MIDERIX.TclValue<int>[] avnSKi;
		public MIDERIX.TclValue<int>[] avnVKp;
		public MIDERIX.TclValue<int>[] avnVKi;
		public MIDERIX.TclValue<int>[] avnIKp;
		public MIDERIX.TclValue<int>[] avnIKi;
		/// <summary>
		/// From here on each field holds a single TclValue&lt;T&gt; rather than an array.
		/// </summary>
		public MIDERIX.TclValue<byte> vnMachineType;
		public MIDERIX.TclValue<bool> vbControllerUsed;
		/// <summary>
		/// String-typed values; the field type itself places no length limit on the text.
		/// </summary>
		public MIDERIX.TclValue<string> vsSerialNbr;
		public MIDERIX.TclValue<string> vsItemNbr;
		public MIDERIX.TclValue<string> vsAgLiveKey1;
		public MIDERIX.TclValue<string> vsAgLiveKey2;
		public MIDERIX.TclValue<string> vsOemMachineName;
		public MIDERIX.TclValue<byte> vnOemCompany;
		public MIDERIX.TclValue<byte> vnVMax;
		public MIDERIX.TclValue<byte> vnTRamp;
		public MIDERIX.TclValue<ushort> vnPathDevMax;
		public MIDERIX.TclValue<byte> vnMinSegmentLength;
		public MIDERIX.TclValue<byte> vnPathKp;
		public MIDERIX.TclValue<ushort> vnKp;
		public MIDERIX.TclValue<byte> vnPosDevMaxV26;
		public MIDERIX.TclValue<byte> vnCurrentAllAxes;
		public MIDERIX.TclValue<byte> vnRotativeI;
		public MIDERIX.TclValue<ushort> vnRotativeN;
		public MIDERIX.TclValue<int> vnPosToolX;
		public MIDERIX.TclValue<int> vnPosToolY;
		public MIDERIX.TclValue<int> vnPosToolZ;
		public MIDERIX.TclValue<int> vnPosToolB1;
		public MIDERIX.TclValue<int> vnPosToolBDelta;
		public MIDERIX.TclValue<int> vnPosToolBDelta34;
		public MIDERIX.TclValue<int> vnPosWzeB1;
		public MIDERIX.TclValue<int> vnPosWzeY;
		public MIDERIX.TclValue<int> vnPosToolZDiff;
		public MIDERIX.TclValue<int> vnTiltAdX;
		/// <summary>
		/// The type narrows from int to short here, so these fields cannot hold values outside
		/// -32768 to 32767, while the field just above can.
		/// </summary>
		public MIDERIX.TclValue<short> vnTiltAdY;
		public MIDERIX.TclValue<short> vnTlLenCorrOffset;
		public MIDERIX.TclValue<short> vnTlTol;
		public MIDERIX.TclValue<short> vnTlDevMax;
		public MIDERIX.TclValue<short> vnTlCntIdle;
		public MIDERIX.TclValue<short> vnTlCntThd;
		public MIDERIX.TclValue<ushort> vnDlPMin;
		public MIDERIX.TclValue<int> vnPosBcHcX;
		public MIDERIX.TclValue<int> vnPosBcHcY;
		public MIDERIX.TclValue<int> vnPosBcHcZ;
		public MIDERIX.TclValue<int> vnPosBcHcA;
		public MIDERIX.TclValue<int> vnPosBcHcB;
		/// <summary>
		/// The only uint field in the type, so it holds values from 0 up to 4294967295 but no
		/// negatives.
		/// </summary>
		public MIDERIX.TclValue<uint> vnSplNMax;
		public MIDERIX.TclValue<ushort> vnSplTWarmup;
		public MIDERIX.TclValue<bool> vbSplInvDir;
		/// <summary>
		/// These two are the only sbyte fields, taking values from -128 to 127, whereas the other
		/// byte fields are unsigned from 0 to 255.
		/// </summary>
		public MIDERIX.TclValue<sbyte> vnSuKhlPPrgV36;
		public MIDERIX.TclValue<sbyte> vnSuKhlPSrvCtrlV36;
		public MIDERIX.TclValue<ushort> vnSuKhlI;
		public MIDERIX.TclValue<bool> vbSuCheckRefluxOk;
		public MIDERIX.TclValue<bool> vbSuUseLeakExt;
		public MIDERIX.TclValue<byte> vnSfrCycles;
		public MIDERIX.TclValue<ushort> vnSfrTimeOn;
		public MIDERIX.TclValue<ushort> vnSfrTimeOff;
		public MIDERIX.TclValue<byte> vnLastAutoUpdate;
		/// <summary>
		/// A run of independent bool flags; nothing in this declaration ties one flag to another or
		/// enforces any combination.
		/// </summary>
		public MIDERIX.TclValue<bool> vbDisableTl;
		public MIDERIX.TclValue<bool> vbDisableSchutz;
		public MIDERIX.TclValue<bool> vbDisableDl;
		public MIDERIX.TclValue<bool> vbDisableSpl;
		public MIDERIX.TclValue<bool> vbDisablePrgToolChange;
		public MIDERIX.TclValue<bool> vbDisableWze;
		public MIDERIX.TclValue<bool> vbDisablePrgEndT1;
		public MIDERIX.TclValue<bool> vbDisableToolAbrasion;
		public MIDERIX.TclValue<bool> vbDisableInput;
		public MIDERIX.TclValue<bool> vbDisableSuErr;
		public MIDERIX.TclValue<bool> vbDisablePnmErr;
		public MIDERIX.TclValue<bool> vbDisableKhl;
		public MIDERIX.TclValue<bool> vbDisableLeak;
		public MIDERIX.TclValue<bool> vbCurrentSelective;
		public MIDERIX.TclValue<bool> vbUseSupplyUnit;
		public MIDERIX.TclValue<bool> vbUseAbsNoMtnc;
		public MIDERIX.TclValue<bool> vbUseAxisA;
		public MIDERIX.TclValue<bool> vbUseSfr;
		public MIDERIX.TclValue<bool> vbUseIntegratedDlk;
		public MIDERIX.TclValue<bool> vbUseDlSensorAnalog;
		public MIDERIX.TclValue<bool> vbUseIntegratedKhl;
		public MIDERIX.TclValue<bool> vbUseTlSwitch;
		public MIDERIX.TclValue<bool> vbUseDiAbsLimitAsS1;
		public MIDERIX.TclValue<bool> vbUseExternalSpl;
		public MIDERIX.TclValue<bool> vbUseSplLid30;
		public MIDERIX.TclValue<bool> vbKhlCheck;
		public MIDERIX.TclValue<bool> vbPrgForceVMax;
		public MIDERIX.TclValue<bool> vbPrgForceNMax;
		public MIDERIX.TclValue<bool> vbPrgAutoRepeat;
		public MIDERIX.TclValue<bool> vbRefAuto;
		/// <summary>
		/// Typed byte rather than bool, so it can carry up to 256 distinct values, unlike the flag
		/// fields just above it.
		/// </summary>
		public MIDERIX.TclValue<byte> vnSplType;
	}
}
