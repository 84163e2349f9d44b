/*
 * Builds a fixed table of typed, named values and hands each one to the base transfer object
 * through AddValue. The constructor does all the work: it allocates three ten-slot bool arrays,
 * then for every value it creates a TclValue, stores it in a public field or array slot, passes it
 * to AddValue and only then assigns Id, Name, text, location, limits and flags. Two static fields,
 * ID and LEN_BOOL, are set by the static constructor, while the instance constructor forwards its
 * own id, addresses and bool length to the base. If a step in the constructor throws, the finally
 * block calls base.Dispose(true); normal teardown goes through the Dispose override, which runs an
 * empty ReleaseManaged step before the base call.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIDERIX;

namespace EST1275
{
	/// <summary>
	/// Marks the member called Item as this type's default member, the one that reflection-based
	/// and late-bound callers resolve to, such as Type.GetDefaultMembers or Type.InvokeMember with
	/// an empty name. It does not change how the fields or constructor below behave.
	/// </summary>
	[DefaultMember("Item")]
	public class EST1275H2CT : TclDataTransferObject
	{
		/// <summary>
		/// Shared by every instance and set to 3 by the static constructor. The instance
		/// constructor never reads it, because the id each object carries is the nId argument
		/// passed to the base. It is public and not readonly, so an assignment anywhere changes it
		/// for all callers.
		/// </summary>
		public static byte ID;

		/// <summary>
		/// Set to 14 by the static constructor. Like ID, it is not read in this class: the bool
		/// length given to the base comes from the nLenBool constructor argument, so the two agree
		/// only when a caller passes this field in.
		/// </summary>
		public static int LEN_BOOL;

		/// <summary>
		/// Ten slots, one per axis. The Name suffixes give the index order X, Y, Z, B, A, C, BCX,
		/// BCY, BCZ, RES, so index 3 is B and index 4 is A. By index the Ids run from 884 to 888,
		/// then 1380 for C and 1531 to 1534 for the last four.
		/// </summary>
		public TclValue<bool>[] avbTestAxisUsed;

		/// <summary>
		/// Uses the same ten-slot index order as avbTestAxisUsed, so one index addresses the same
		/// axis in all three arrays. By index the Ids are 894 to 898, then 1381 for C and 1535 to
		/// 1538 for BCX to RES.
		/// </summary>
		public TclValue<bool>[] avbDvtTestAxis;

		/// <summary>
		/// Uses the same index order again. The Ids are 903 to 907 by index, 1382 for C and 1539 to
		/// 1542 for BCX to RES.
		/// </summary>
		public TclValue<bool>[] avbMinCurrentToggleRun;

		/// <summary>
		/// The three int test values and the three bool test values that follow take consecutive
		/// Ids 875 to 880. They share the Setup user level and the same Text, and differ only in
		/// Name and type.
		/// </summary>
		public TclValue<int> vnTestVar1;

		public TclValue<int> vnTestVar2;

		public TclValue<int> vnTestVar3;

		public TclValue<bool> vbTestVar1;

		public TclValue<bool> vbTestVar2;

		public TclValue<bool> vbTestVar3;

		/// <summary>
		/// Id 881. It and vbStatDvt are the only values given category 2 here, and both are
		/// excluded from serialization. vbStatDvt also switches Translate off, while this one
		/// leaves Translate unassigned.
		/// </summary>
		public TclValue<bool> vbStatActiveDiagIo;

		public TclValue<bool> vbStatDvt;

		/// <summary>
		/// Id 883. It uses category 1 like the run flags and axis arrays, but it sets no
		/// MinUserlevel, whereas those flags require Setup.
		/// </summary>
		public TclValue<bool> vbCtrlSplTest;

		/// <summary>
		/// vbDvtRun and the four vbDvtTest* flags take consecutive Ids 889 to 893 and share one
		/// property set: category 1, Setup level, Translate and Serialize off, LocationDetail
		/// "Steuerung" and Location "Test".
		/// </summary>
		public TclValue<bool> vbDvtRun;

		public TclValue<bool> vbDvtTestSpl;

		public TclValue<bool> vbDvtTestFpga;

		public TclValue<bool> vbDvtTestDcMotor;

		public TclValue<bool> vbDvtTestSerial;

		/// <summary>
		/// vbElfToggleRun, vbUksToggleRun, vbUksToggleLock and vbUksDoRef hold Ids 899 to 902.
		/// vbUksDoRef is the only one of the four that leaves Serialize unassigned.
		/// </summary>
		public TclValue<bool> vbElfToggleRun;

		public TclValue<bool> vbUksToggleRun;

		public TclValue<bool> vbUksToggleLock;

		public TclValue<bool> vbUksDoRef;

		/// <summary>
		/// Id 908. It leaves Serialize unassigned and switches AutoLocation off without giving a
		/// Location or LocationDetail.
		/// </summary>
		public TclValue<bool> vbMinCurrentMethod2;

		/// <summary>
		/// Ids 909 to 911 go to the two output-control flags and the coolant-level simulation
		/// switch. All three use category 1, the Setup level and Serialize false.
		/// </summary>
		public TclValue<bool> vbCtrlHmiControlsOutputs;

		public TclValue<bool> vbCtrlHmiControlsOutputsSu;

		public TclValue<bool> vbCtrlSuCoolantLevelSimulate;

		/// <summary>
		/// Id 912. It is a byte bounded to the range 0 to 3, with Value and Default both at the
		/// upper bound of 3.
		/// </summary>
		public TclValue<byte> vnSuCoolantLevel;

		public TclValue<byte> vnElfI;

		public TclValue<int> vnElfS;

		public TclValue<byte> vnElfT;

		public TclValue<byte> vnUksI;

		public TclValue<int> vnUksS;

		/// <summary>
		/// Id 918. The constructor assigns it no Value, Default, Min or Max.
		/// </summary>
		public TclValue<byte> vnDvtId;

		/// <summary>
		/// The vnSmc* values hold Ids 1182 to 1186, except vnSmcIdx, which has 1190. The
		/// declaration order differs from the Id order, so look Ids up in the constructor rather
		/// than counting fields.
		/// </summary>
		public TclValue<byte> vnSmcAxis;

		public TclValue<ushort> vnSmcIdx;

		public TclValue<byte> vnSmcSubIdx;

		public TclValue<byte> vnSmcSize;

		public TclValue<int> vnSmcData;

		public TclValue<byte> vnSmcCmd;

		/// <summary>
		/// The vbDo* outputs take Ids 921 to 935 and category 12. Ids 919 and 920 are not assigned
		/// anywhere in this class.
		/// </summary>
		public TclValue<bool> vbDoStr;

		public TclValue<bool> vbDoSpz;

		public TclValue<bool> vbDoSlf;

		public TclValue<bool> vbDoKhl;

		public TclValue<bool> vbDoAbs;

		public TclValue<bool> vbDoSuAbs;

		public TclValue<bool> vbDoSuRes;

		public TclValue<bool> vbDoH1;

		public TclValue<bool> vbDoH2;

		public TclValue<bool> vbDoSfr;

		public TclValue<bool> vbDoFan;

		public TclValue<bool> vbDoRes1;

		public TclValue<bool> vbDoRes2;

		public TclValue<bool> vbDoPwrDlk;

		public TclValue<bool> vbDoPwrRes;

		/// <summary>
		/// The named vbDvtDo* outputs take Ids 936 to 951 and mirror the vbDo* names. They add H3R,
		/// H3G and H3B, which have no vbDo* counterpart.
		/// </summary>
		public TclValue<bool> vbDvtDoStr;

		public TclValue<bool> vbDvtDoSpz;

		public TclValue<bool> vbDvtDoSlf;

		public TclValue<bool> vbDvtDoKhl;

		public TclValue<bool> vbDvtDoAbs;

		public TclValue<bool> vbDvtDoH1;

		public TclValue<bool> vbDvtDoH2;

		public TclValue<bool> vbDvtDoH3R;

		public TclValue<bool> vbDvtDoH3G;

		public TclValue<bool> vbDvtDoH3B;

		public TclValue<bool> vbDvtDoSfr;

		public TclValue<bool> vbDvtDoFan;

		public TclValue<bool> vbDvtDoRes1;

		public TclValue<bool> vbDvtDoRes2;

		public TclValue<bool> vbDvtDoPwrDlk;

		public TclValue<bool> vbDvtDoPwrRes;

		/// <summary>
		/// The numbered outputs vbDvtDoG_B form four groups of eight with contiguous Ids starting
		/// at 952, so Id = 952 + (G - 1) * 8 + (B - 1). For example, vbDvtDo3_5 gives 952 + 16 + 4
		/// = 972, and vbDvtDo4_8 closes the range at 983.
		/// </summary>
		public TclValue<bool> vbDvtDo1_1;

		public TclValue<bool> vbDvtDo1_2;

		public TclValue<bool> vbDvtDo1_3;

		public TclValue<bool> vbDvtDo1_4;

		public TclValue<bool> vbDvtDo1_5;

		public TclValue<bool> vbDvtDo1_6;

		public TclValue<bool> vbDvtDo1_7;

		public TclValue<bool> vbDvtDo1_8;

		public TclValue<bool> vbDvtDo2_1;

		public TclValue<bool> vbDvtDo2_2;

		public TclValue<bool> vbDvtDo2_3;

		public TclValue<bool> vbDvtDo2_4;

		public TclValue<bool> vbDvtDo2_5;

		public TclValue<bool> vbDvtDo2_6;

		public TclValue<bool> vbDvtDo2_7;

		public TclValue<bool> vbDvtDo2_8;

		public TclValue<bool> vbDvtDo3_1;

		public TclValue<bool> vbDvtDo3_2;

		public TclValue<bool> vbDvtDo3_3;

		public TclValue<bool> vbDvtDo3_4;

		public TclValue<bool> vbDvtDo3_5;

		public TclValue<bool> vbDvtDo3_6;

		public TclValue<bool> vbDvtDo3_7;

		public TclValue<bool> vbDvtDo3_8;

		public TclValue<bool> vbDvtDo4_1;

		public TclValue<bool> vbDvtDo4_2;

		public TclValue<bool> vbDvtDo4_3;

		public TclValue<bool> vbDvtDo4_4;

		public TclValue<bool> vbDvtDo4_5;

		public TclValue<bool> vbDvtDo4_6;

		public TclValue<bool> vbDvtDo4_7;

		public TclValue<bool> vbDvtDo4_8;

		/// <summary>
		/// Id 984. It and vnAoSuPump (985) are the only values with category 14, and they hold the
		/// two highest Ids in the consecutive run starting at 921.
		/// </summary>
		public TclValue<int> vnDvtAo1_1;

		public TclValue<int> vnAoSuPump;

		/// <summary>
		/// All four arguments go straight to the base constructor. That call runs before the try
		/// block, so an exception thrown there never reaches the finally below. A new value added
		/// to the body needs an Id not used anywhere else in this constructor, and it should follow
		/// the same create, store, AddValue, configure sequence as its neighbours.
		/// </summary>
		public EST1275H2CT(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool)
			: base(nId, nRxAddr, nTxAddr, nLenBool)
		{
			// This flag becomes true only as the last step of the try block. The finally reads it
			// to tell a completed constructor from one interrupted by an exception.
			bool bConstructed = false;
			try
			{
				// The three arrays must exist before any slot assignment below; otherwise the
				// first indexed store throws NullReferenceException. Each slot holds null until
				// its block fills it.
				avbTestAxisUsed = new TclValue<bool>[10];
				avbDvtTestAxis = new TclValue<bool>[10];
				avbMinCurrentToggleRun = new TclValue<bool>[10];
				// Every value follows the same order: create it, store it in its field, hand it to
				// AddValue, then set its properties. AddValue therefore receives the object before
				// Id, Name and the rest are assigned on it. The later assignments still reach that
				// same object, because the field and the argument are one reference.
				TclValue<int> tclValue = new TclValue<int>();
				vnTestVar1 = tclValue;
				AddValue((TclValueBase)tclValue);
				// RecordToHistory is assigned false on every value this constructor creates,
				// without exception.
				vnTestVar1.RecordToHistory = false;
				// Every Id in this constructor is distinct. The ranges in use are 875 to 918, 921
				// to 985, 1182 to 1186, 1190, 1380 to 1382 and 1531 to 1542, so check them before
				// choosing a new one.
				vnTestVar1.Id = 875;
				vnTestVar1.Name = "vnTestVar1";
				// The test variables are limited to the Setup user level and leave Serialize
				// unassigned, unlike the status, run and output flags below, which set it false.
				vnTestVar1.MinUserlevel = TclUser.EUserlevel.Setup;
				// Translate is switched off here. Where a block leaves it unassigned, as
				// vbStatActiveDiagIo does, the value keeps whatever TclValue starts with.
				vnTestVar1.Translate = false;
				vnTestVar1.Text = "Test-Variable";
				tclValue = new TclValue<int>();
				vnTestVar2 = tclValue;
				AddValue((TclValueBase)tclValue);
				vnTestVar2.RecordToHistory = false;
				vnTestVar2.Id = 876;
				vnTestVar2.Name = "vnTestVar2";
				vnTestVar2.MinUserlevel = TclUser.EUserlevel.Setup;
				vnTestVar2.Translate = false;
				vnTestVar2.Text = "Test-Variable";
				tclValue = new TclValue<int>();
				vnTestVar3 = tclValue;
				AddValue((TclValueBase)tclValue);
				vnTestVar3.RecordToHistory = false;
				vnTestVar3.Id = 877;
				vnTestVar3.Name = "vnTestVar3";
				vnTestVar3.MinUserlevel = TclUser.EUserlevel.Setup;
				vnTestVar3.Translate = false;
				vnTestVar3.Text = "Test-Variable";
				TclValue<bool> tclValue2 = new TclValue<bool>();
				vbTestVar1 = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbTestVar1.RecordToHistory = false;
				vbTestVar1.Id = 878;
				vbTestVar1.Name = "vbTestVar1";
				vbTestVar1.MinUserlevel = TclUser.EUserlevel.Setup;
				vbTestVar1.Translate = false;
				vbTestVar1.Text = "Test-Variable";
				tclValue2 = new TclValue<bool>();
				vbTestVar2 = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbTestVar2.RecordToHistory = false;
				vbTestVar2.Id = 879;
				vbTestVar2.Name = "vbTestVar2";
				vbTestVar2.MinUserlevel = TclUser.EUserlevel.Setup;
				vbTestVar2.Translate = false;
				vbTestVar2.Text = "Test-Variable";
				tclValue2 = new TclValue<bool>();
				vbTestVar3 = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbTestVar3.RecordToHistory = false;
				vbTestVar3.Id = 880;
				vbTestVar3.Name = "vbTestVar3";
				vbTestVar3.MinUserlevel = TclUser.EUserlevel.Setup;
				vbTestVar3.Translate = false;
				vbTestVar3.Text = "Test-Variable";
				tclValue2 = new TclValue<bool>();
				vbStatActiveDiagIo = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbStatActiveDiagIo.RecordToHistory = false;
				vbStatActiveDiagIo.Id = 881;
				vbStatActiveDiagIo.Name = "vbStatActiveDiagIo";
				// The category is cast from an integer literal. Only the values 0, 1, 2, 12 and 14
				// appear in this constructor, and what each means comes from
				// TclValueBase.ECategory.
				vbStatActiveDiagIo.Category = (TclValueBase.ECategory)2;
				vbStatActiveDiagIo.Serialize = false;
				vbStatActiveDiagIo.Text = "I/O-Diagnose aktiv";
				tclValue2 = new TclValue<bool>();
				vbStatDvt = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbStatDvt.RecordToHistory = false;
				vbStatDvt.Id = 882;
				vbStatDvt.Name = "vbStatDvt";
				vbStatDvt.Category = (TclValueBase.ECategory)2;
				vbStatDvt.Translate = false;
				vbStatDvt.Serialize = false;
				vbStatDvt.Text = "Steuerungstest aktiv";
				tclValue2 = new TclValue<bool>();
				vbCtrlSplTest = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbCtrlSplTest.RecordToHistory = false;
				vbCtrlSplTest.Id = 883;
				vbCtrlSplTest.Name = "vbCtrlSplTest";
				vbCtrlSplTest.Category = (TclValueBase.ECategory)1;
				vbCtrlSplTest.Serialize = false;
				// AutoLocation is switched off before the explicit Location is given. Blocks that
				// assign a location without this step, such as the numeric Elf, Uks and Smc
				// parameters, leave AutoLocation at its initial setting.
				vbCtrlSplTest.AutoLocation = false;
				vbCtrlSplTest.Location = "Spindel";
				vbCtrlSplTest.Text = "Spindeltest";
				tclValue2 = new TclValue<bool>();
				// Slot 0 (X) reuses the tclValue2 local from the flags above. Because a new object
				// is created first, the earlier fields keep their own values and only the local is
				// rebound.
				avbTestAxisUsed[0] = tclValue2;
				AddValue((TclValueBase)tclValue2);
				avbTestAxisUsed[0].RecordToHistory = false;
				avbTestAxisUsed[0].Id = 884;
				avbTestAxisUsed[0].Name = "avbTestAxisUsed[X]";
				// Value and Default are both set true here. The same pair is set on every slot of
				// this array except index 4 (A), which assigns neither.
				avbTestAxisUsed[0].Value = true;
				avbTestAxisUsed[0].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[0].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[0].Translate = false;
				avbTestAxisUsed[0].AutoLocation = false;
				// In this array, LocationDetail carries "Test" and Location carries the axis. The
				// vbDvt* run and test flags reverse this, with LocationDetail "Steuerung" and
				// Location "Test".
				avbTestAxisUsed[0].LocationDetail = "Test";
				avbTestAxisUsed[0].Location = "X-Achse";
				avbTestAxisUsed[0].Text = "Achse wird verwendet";
				avbTestAxisUsed[0].Default = true;
				// These locals are temporaries for the new objects below and are rebound freely,
				// sometimes across different arrays. Once a later new is assigned to one of them,
				// it no longer refers to any earlier field's object.
				TclValue<bool> tclValue3;
				TclValue<bool> tclValue6;
				TclValue<bool> tclValue7;
				TclValue<bool> tclValue8;
				TclValue<bool> tclValue9;
				TclValue<bool> tclValue10;
				TclValue<bool> tclValue11;
				TclValue<bool> tclValue12;
				TclValue<bool> tclValue13;
				TclValue<bool> tclValue14;
				TclValue<bool> tclValue5;
				TclValue<bool> tclValue15;
				TclValue<bool> tclValue16;
				TclValue<bool> tclValue17;
				TclValue<bool> tclValue18;
				TclValue<bool> tclValue19;
				TclValue<bool> tclValue20;
				TclValue<bool> tclValue21;
				TclValue<bool> tclValue22;
				TclValue<bool> tclValue23;
				TclValue<bool> tclValue24;
				TclValue<bool> tclValue25;
				TclValue<bool> tclValue26;
				TclValue<bool> tclValue27;
				tclValue3 = new TclValue<bool>();
				avbTestAxisUsed[1] = tclValue3;
				AddValue((TclValueBase)tclValue3);
				avbTestAxisUsed[1].RecordToHistory = false;
				avbTestAxisUsed[1].Id = 885;
				avbTestAxisUsed[1].Name = "avbTestAxisUsed[Y]";
				avbTestAxisUsed[1].Value = true;
				avbTestAxisUsed[1].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[1].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[1].Translate = false;
				avbTestAxisUsed[1].AutoLocation = false;
				avbTestAxisUsed[1].LocationDetail = "Test";
				avbTestAxisUsed[1].Location = "Y-Achse";
				avbTestAxisUsed[1].Text = "Achse wird verwendet";
				avbTestAxisUsed[1].Default = true;
				tclValue27 = new TclValue<bool>();
				avbTestAxisUsed[2] = tclValue27;
				AddValue((TclValueBase)tclValue27);
				avbTestAxisUsed[2].RecordToHistory = false;
				avbTestAxisUsed[2].Id = 886;
				avbTestAxisUsed[2].Name = "avbTestAxisUsed[Z]";
				avbTestAxisUsed[2].Value = true;
				avbTestAxisUsed[2].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[2].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[2].Translate = false;
				avbTestAxisUsed[2].AutoLocation = false;
				avbTestAxisUsed[2].LocationDetail = "Test";
				avbTestAxisUsed[2].Location = "Z-Achse";
				avbTestAxisUsed[2].Text = "Achse wird verwendet";
				avbTestAxisUsed[2].Default = true;
				tclValue26 = new TclValue<bool>();
				// Index 4 is filled before index 3, but the Ids follow the index rather than the
				// order of the code: index 4 (A) gets 888 and index 3 (B) gets 887.
				avbTestAxisUsed[4] = tclValue26;
				AddValue((TclValueBase)tclValue26);
				avbTestAxisUsed[4].RecordToHistory = false;
				avbTestAxisUsed[4].Id = 888;
				avbTestAxisUsed[4].Name = "avbTestAxisUsed[A]";
				avbTestAxisUsed[4].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[4].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[4].Translate = false;
				avbTestAxisUsed[4].AutoLocation = false;
				avbTestAxisUsed[4].LocationDetail = "Test";
				avbTestAxisUsed[4].Location = "A-Achse";
				avbTestAxisUsed[4].Text = "Achse wird verwendet";
				tclValue11 = new TclValue<bool>();
				avbTestAxisUsed[3] = tclValue11;
				AddValue((TclValueBase)tclValue11);
				avbTestAxisUsed[3].RecordToHistory = false;
				avbTestAxisUsed[3].Id = 887;
				avbTestAxisUsed[3].Name = "avbTestAxisUsed[B]";
				avbTestAxisUsed[3].Value = true;
				avbTestAxisUsed[3].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[3].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[3].Translate = false;
				avbTestAxisUsed[3].AutoLocation = false;
				avbTestAxisUsed[3].LocationDetail = "Test";
				avbTestAxisUsed[3].Location = "B-Achse";
				avbTestAxisUsed[3].Text = "Achse wird verwendet";
				avbTestAxisUsed[3].Default = true;
				tclValue21 = new TclValue<bool>();
				avbTestAxisUsed[5] = tclValue21;
				AddValue((TclValueBase)tclValue21);
				avbTestAxisUsed[5].RecordToHistory = false;
				// Index 5 (C) takes Id 1380, outside the 884 to 888 run of the first five slots.
				// The C slots of the other two arrays use 1381 and 1382.
				avbTestAxisUsed[5].Id = 1380;
				avbTestAxisUsed[5].Name = "avbTestAxisUsed[C]";
				avbTestAxisUsed[5].Value = true;
				avbTestAxisUsed[5].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[5].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[5].Translate = false;
				avbTestAxisUsed[5].AutoLocation = false;
				avbTestAxisUsed[5].LocationDetail = "Test";
				avbTestAxisUsed[5].Location = "C-Achse";
				avbTestAxisUsed[5].Text = "Achse wird verwendet";
				avbTestAxisUsed[5].Default = true;
				tclValue22 = new TclValue<bool>();
				avbTestAxisUsed[6] = tclValue22;
				AddValue((TclValueBase)tclValue22);
				avbTestAxisUsed[6].RecordToHistory = false;
				// Indexes 6 to 9 take Ids 1531 to 1534. The two other arrays continue with 1535 to
				// 1538 and 1539 to 1542, one block of four per array.
				avbTestAxisUsed[6].Id = 1531;
				avbTestAxisUsed[6].Name = "avbTestAxisUsed[BCX]";
				avbTestAxisUsed[6].Value = true;
				avbTestAxisUsed[6].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[6].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[6].Translate = false;
				avbTestAxisUsed[6].AutoLocation = false;
				avbTestAxisUsed[6].LocationDetail = "Test";
				// For indexes 6 to 8, Location uses "Materialwechlser" in this array only.
				// avbMinCurrentToggleRun uses "Rohlingswechsler" for the same indexes, so a text
				// search for one spelling will not find the other.
				avbTestAxisUsed[6].Location = "X-Achse Materialwechlser";
				avbTestAxisUsed[6].Text = "Achse wird verwendet";
				avbTestAxisUsed[6].Default = true;
				tclValue23 = new TclValue<bool>();
				avbTestAxisUsed[7] = tclValue23;
				AddValue((TclValueBase)tclValue23);
				avbTestAxisUsed[7].RecordToHistory = false;
				avbTestAxisUsed[7].Id = 1532;
				avbTestAxisUsed[7].Name = "avbTestAxisUsed[BCY]";
				avbTestAxisUsed[7].Value = true;
				avbTestAxisUsed[7].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[7].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[7].Translate = false;
				avbTestAxisUsed[7].AutoLocation = false;
				avbTestAxisUsed[7].LocationDetail = "Test";
				avbTestAxisUsed[7].Location = "Y-Achse Materialwechlser";
				avbTestAxisUsed[7].Text = "Achse wird verwendet";
				avbTestAxisUsed[7].Default = true;
				tclValue17 = new TclValue<bool>();
				avbTestAxisUsed[8] = tclValue17;
				AddValue((TclValueBase)tclValue17);
				avbTestAxisUsed[8].RecordToHistory = false;
				avbTestAxisUsed[8].Id = 1533;
				avbTestAxisUsed[8].Name = "avbTestAxisUsed[BCZ]";
				avbTestAxisUsed[8].Value = true;
				avbTestAxisUsed[8].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[8].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[8].Translate = false;
				avbTestAxisUsed[8].AutoLocation = false;
				avbTestAxisUsed[8].LocationDetail = "Test";
				avbTestAxisUsed[8].Location = "Z-Achse Materialwechlser";
				avbTestAxisUsed[8].Text = "Achse wird verwendet";
				avbTestAxisUsed[8].Default = true;
				tclValue15 = new TclValue<bool>();
				avbTestAxisUsed[9] = tclValue15;
				AddValue((TclValueBase)tclValue15);
				avbTestAxisUsed[9].RecordToHistory = false;
				avbTestAxisUsed[9].Id = 1534;
				avbTestAxisUsed[9].Name = "avbTestAxisUsed[RES]";
				avbTestAxisUsed[9].Value = true;
				avbTestAxisUsed[9].Category = (TclValueBase.ECategory)1;
				avbTestAxisUsed[9].MinUserlevel = TclUser.EUserlevel.Setup;
				avbTestAxisUsed[9].Translate = false;
				avbTestAxisUsed[9].AutoLocation = false;
				avbTestAxisUsed[9].LocationDetail = "Test";
				avbTestAxisUsed[9].Location = "Reserve-Achse";
				avbTestAxisUsed[9].Text = "Achse wird verwendet";
				avbTestAxisUsed[9].Default = true;
				// tclValue10 is rebound for each of the five run and test flags. Each round starts
				// with new, so the field set in the previous round still refers to its own object.
				tclValue10 = new TclValue<bool>();
				vbDvtRun = tclValue10;
				AddValue((TclValueBase)tclValue10);
				vbDvtRun.RecordToHistory = false;
				vbDvtRun.Id = 889;
				vbDvtRun.Name = "vbDvtRun";
				vbDvtRun.Category = (TclValueBase.ECategory)1;
				vbDvtRun.MinUserlevel = TclUser.EUserlevel.Setup;
				vbDvtRun.Translate = false;
				vbDvtRun.Serialize = false;
				vbDvtRun.AutoLocation = false;
				vbDvtRun.LocationDetail = "Steuerung";
				vbDvtRun.Location = "Test";
				vbDvtRun.Text = "Tests ausführen";
				tclValue10 = new TclValue<bool>();
				vbDvtTestSpl = tclValue10;
				AddValue((TclValueBase)tclValue10);
				vbDvtTestSpl.RecordToHistory = false;
				vbDvtTestSpl.Id = 890;
				vbDvtTestSpl.Name = "vbDvtTestSpl";
				vbDvtTestSpl.Category = (TclValueBase.ECategory)1;
				vbDvtTestSpl.MinUserlevel = TclUser.EUserlevel.Setup;
				vbDvtTestSpl.Translate = false;
				vbDvtTestSpl.Serialize = false;
				vbDvtTestSpl.AutoLocation = false;
				vbDvtTestSpl.LocationDetail = "Steuerung";
				vbDvtTestSpl.Location = "Test";
				vbDvtTestSpl.Text = "Test Spindel";
				tclValue10 = new TclValue<bool>();
				vbDvtTestFpga = tclValue10;
				AddValue((TclValueBase)tclValue10);
				vbDvtTestFpga.RecordToHistory = false;
				vbDvtTestFpga.Id = 891;
				vbDvtTestFpga.Name = "vbDvtTestFpga";
				vbDvtTestFpga.Category = (TclValueBase.ECategory)1;
				vbDvtTestFpga.MinUserlevel = TclUser.EUserlevel.Setup;
				vbDvtTestFpga.Translate = false;
				vbDvtTestFpga.Serialize = false;
				vbDvtTestFpga.AutoLocation = false;
				vbDvtTestFpga.LocationDetail = "Steuerung";
				vbDvtTestFpga.Location = "Test";
				vbDvtTestFpga.Text = "Test FPGA";
				tclValue10 = new TclValue<bool>();
				vbDvtTestDcMotor = tclValue10;
				AddValue((TclValueBase)tclValue10);
				vbDvtTestDcMotor.RecordToHistory = false;
				vbDvtTestDcMotor.Id = 892;
				vbDvtTestDcMotor.Name = "vbDvtTestDcMotor";
				vbDvtTestDcMotor.Category = (TclValueBase.ECategory)1;
				vbDvtTestDcMotor.MinUserlevel = TclUser.EUserlevel.Setup;
				vbDvtTestDcMotor.Translate = false;
				vbDvtTestDcMotor.Serialize = false;
				vbDvtTestDcMotor.AutoLocation = false;
				vbDvtTestDcMotor.LocationDetail = "Steuerung";
				vbDvtTestDcMotor.Location = "Test";
				vbDvtTestDcMotor.Text = "Test DC-Motor";
				tclValue10 = new TclValue<bool>();
				vbDvtTestSerial = tclValue10;
				AddValue((TclValueBase)tclValue10);
				vbDvtTestSerial.RecordToHistory = false;
				vbDvtTestSerial.Id = 893;
				vbDvtTestSerial.Name = "vbDvtTestSerial";
				vbDvtTestSerial.Category = (TclValueBase.ECategory)1;
				vbDvtTestSerial.MinUserlevel = TclUser.EUserlevel.Setup;
				vbDvtTestSerial.Translate = false;
				vbDvtTestSerial.Serialize = false;
				vbDvtTestSerial.AutoLocation = false;
				vbDvtTestSerial.LocationDetail = "Steuerung";
				vbDvtTestSerial.Location = "Test";
				vbDvtTestSerial.Text = "Test serielle Kommunikation";
				tclValue10 = new TclValue<bool>();
				// Every slot of avbDvtTestAxis shares Text "Test Achse" and Location "Test", so
				// the Name suffix is the only property that tells the axes apart. None of the
				// slots sets Value or Default.
				avbDvtTestAxis[0] = tclValue10;
				AddValue((TclValueBase)tclValue10);
				avbDvtTestAxis[0].RecordToHistory = false;
				avbDvtTestAxis[0].Id = 894;
				avbDvtTestAxis[0].Name = "avbDvtTestAxis[X]";
				avbDvtTestAxis[0].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[0].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[0].Translate = false;
				avbDvtTestAxis[0].Serialize = false;
				avbDvtTestAxis[0].AutoLocation = false;
				avbDvtTestAxis[0].LocationDetail = "Steuerung";
				avbDvtTestAxis[0].Location = "Test";
				avbDvtTestAxis[0].Text = "Test Achse";
				tclValue19 = new TclValue<bool>();
				avbDvtTestAxis[1] = tclValue19;
				AddValue((TclValueBase)tclValue19);
				avbDvtTestAxis[1].RecordToHistory = false;
				avbDvtTestAxis[1].Id = 895;
				avbDvtTestAxis[1].Name = "avbDvtTestAxis[Y]";
				avbDvtTestAxis[1].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[1].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[1].Translate = false;
				avbDvtTestAxis[1].Serialize = false;
				avbDvtTestAxis[1].AutoLocation = false;
				avbDvtTestAxis[1].LocationDetail = "Steuerung";
				avbDvtTestAxis[1].Location = "Test";
				avbDvtTestAxis[1].Text = "Test Achse";
				// tclValue12 first holds avbDvtTestAxis[2] here. It is later rebound for every
				// vbDo* and vbDvtDo* output without affecting this slot.
				tclValue12 = new TclValue<bool>();
				avbDvtTestAxis[2] = tclValue12;
				AddValue((TclValueBase)tclValue12);
				avbDvtTestAxis[2].RecordToHistory = false;
				avbDvtTestAxis[2].Id = 896;
				avbDvtTestAxis[2].Name = "avbDvtTestAxis[Z]";
				avbDvtTestAxis[2].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[2].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[2].Translate = false;
				avbDvtTestAxis[2].Serialize = false;
				avbDvtTestAxis[2].AutoLocation = false;
				avbDvtTestAxis[2].LocationDetail = "Steuerung";
				avbDvtTestAxis[2].Location = "Test";
				avbDvtTestAxis[2].Text = "Test Achse";
				// As in avbTestAxisUsed, index 4 (A, Id 898) is built before index 3 (B, Id 897).
				tclValue24 = new TclValue<bool>();
				avbDvtTestAxis[4] = tclValue24;
				AddValue((TclValueBase)tclValue24);
				avbDvtTestAxis[4].RecordToHistory = false;
				avbDvtTestAxis[4].Id = 898;
				avbDvtTestAxis[4].Name = "avbDvtTestAxis[A]";
				avbDvtTestAxis[4].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[4].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[4].Translate = false;
				avbDvtTestAxis[4].Serialize = false;
				avbDvtTestAxis[4].AutoLocation = false;
				avbDvtTestAxis[4].LocationDetail = "Steuerung";
				avbDvtTestAxis[4].Location = "Test";
				avbDvtTestAxis[4].Text = "Test Achse";
				tclValue25 = new TclValue<bool>();
				avbDvtTestAxis[3] = tclValue25;
				AddValue((TclValueBase)tclValue25);
				avbDvtTestAxis[3].RecordToHistory = false;
				avbDvtTestAxis[3].Id = 897;
				avbDvtTestAxis[3].Name = "avbDvtTestAxis[B]";
				avbDvtTestAxis[3].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[3].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[3].Translate = false;
				avbDvtTestAxis[3].Serialize = false;
				avbDvtTestAxis[3].AutoLocation = false;
				avbDvtTestAxis[3].LocationDetail = "Steuerung";
				avbDvtTestAxis[3].Location = "Test";
				avbDvtTestAxis[3].Text = "Test Achse";
				tclValue20 = new TclValue<bool>();
				avbDvtTestAxis[5] = tclValue20;
				AddValue((TclValueBase)tclValue20);
				avbDvtTestAxis[5].RecordToHistory = false;
				avbDvtTestAxis[5].Id = 1381;
				avbDvtTestAxis[5].Name = "avbDvtTestAxis[C]";
				avbDvtTestAxis[5].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[5].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[5].Translate = false;
				avbDvtTestAxis[5].Serialize = false;
				avbDvtTestAxis[5].AutoLocation = false;
				avbDvtTestAxis[5].LocationDetail = "Steuerung";
				avbDvtTestAxis[5].Location = "Test";
				avbDvtTestAxis[5].Text = "Test Achse";
				// tclValue22 here, and tclValue23 in the next block, were already used for
				// avbTestAxisUsed[6] and [7]. Because a fresh object is created each time, those
				// slots are unaffected by the rebinding.
				tclValue22 = new TclValue<bool>();
				avbDvtTestAxis[6] = tclValue22;
				AddValue((TclValueBase)tclValue22);
				avbDvtTestAxis[6].RecordToHistory = false;
				avbDvtTestAxis[6].Id = 1535;
				avbDvtTestAxis[6].Name = "avbDvtTestAxis[BCX]";
				avbDvtTestAxis[6].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[6].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[6].Translate = false;
				avbDvtTestAxis[6].Serialize = false;
				avbDvtTestAxis[6].AutoLocation = false;
				avbDvtTestAxis[6].LocationDetail = "Steuerung";
				avbDvtTestAxis[6].Location = "Test";
				avbDvtTestAxis[6].Text = "Test Achse";
				tclValue23 = new TclValue<bool>();
				avbDvtTestAxis[7] = tclValue23;
				AddValue((TclValueBase)tclValue23);
				avbDvtTestAxis[7].RecordToHistory = false;
				avbDvtTestAxis[7].Id = 1536;
				avbDvtTestAxis[7].Name = "avbDvtTestAxis[BCY]";
				avbDvtTestAxis[7].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[7].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[7].Translate = false;
				avbDvtTestAxis[7].Serialize = false;
				avbDvtTestAxis[7].AutoLocation = false;
				avbDvtTestAxis[7].LocationDetail = "Steuerung";
				avbDvtTestAxis[7].Location = "Test";
				avbDvtTestAxis[7].Text = "Test Achse";
				tclValue16 = new TclValue<bool>();
				avbDvtTestAxis[8] = tclValue16;
				AddValue((TclValueBase)tclValue16);
				avbDvtTestAxis[8].RecordToHistory = false;
				avbDvtTestAxis[8].Id = 1537;
				avbDvtTestAxis[8].Name = "avbDvtTestAxis[BCZ]";
				avbDvtTestAxis[8].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[8].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[8].Translate = false;
				avbDvtTestAxis[8].Serialize = false;
				avbDvtTestAxis[8].AutoLocation = false;
				avbDvtTestAxis[8].LocationDetail = "Steuerung";
				avbDvtTestAxis[8].Location = "Test";
				avbDvtTestAxis[8].Text = "Test Achse";
				tclValue18 = new TclValue<bool>();
				avbDvtTestAxis[9] = tclValue18;
				AddValue((TclValueBase)tclValue18);
				avbDvtTestAxis[9].RecordToHistory = false;
				avbDvtTestAxis[9].Id = 1538;
				avbDvtTestAxis[9].Name = "avbDvtTestAxis[RES]";
				avbDvtTestAxis[9].Category = (TclValueBase.ECategory)1;
				avbDvtTestAxis[9].MinUserlevel = TclUser.EUserlevel.Setup;
				avbDvtTestAxis[9].Translate = false;
				avbDvtTestAxis[9].Serialize = false;
				avbDvtTestAxis[9].AutoLocation = false;
				avbDvtTestAxis[9].LocationDetail = "Steuerung";
				avbDvtTestAxis[9].Location = "Test";
				avbDvtTestAxis[9].Text = "Test Achse";
				// The Elf and Uks flags put the procedure name in LocationDetail with Location
				// "Test". The numeric Elf and Uks parameters further down use the same pair, so
				// they group together.
				tclValue14 = new TclValue<bool>();
				vbElfToggleRun = tclValue14;
				AddValue((TclValueBase)tclValue14);
				vbElfToggleRun.RecordToHistory = false;
				vbElfToggleRun.Id = 899;
				vbElfToggleRun.Name = "vbElfToggleRun";
				vbElfToggleRun.Category = (TclValueBase.ECategory)1;
				vbElfToggleRun.MinUserlevel = TclUser.EUserlevel.Setup;
				vbElfToggleRun.Translate = false;
				vbElfToggleRun.Serialize = false;
				vbElfToggleRun.AutoLocation = false;
				vbElfToggleRun.LocationDetail = "Einlauf";
				vbElfToggleRun.Location = "Test";
				vbElfToggleRun.Text = "Einlauf-Prozedur";
				tclValue9 = new TclValue<bool>();
				vbUksToggleRun = tclValue9;
				AddValue((TclValueBase)tclValue9);
				vbUksToggleRun.RecordToHistory = false;
				vbUksToggleRun.Id = 900;
				vbUksToggleRun.Name = "vbUksToggleRun";
				vbUksToggleRun.Category = (TclValueBase.ECategory)1;
				vbUksToggleRun.MinUserlevel = TclUser.EUserlevel.Setup;
				vbUksToggleRun.Translate = false;
				vbUksToggleRun.Serialize = false;
				vbUksToggleRun.AutoLocation = false;
				vbUksToggleRun.LocationDetail = "Umkehrspiel";
				vbUksToggleRun.Location = "Test";
				vbUksToggleRun.Text = "Umkehrspiel ermitteln";
				tclValue9 = new TclValue<bool>();
				vbUksToggleLock = tclValue9;
				AddValue((TclValueBase)tclValue9);
				vbUksToggleLock.RecordToHistory = false;
				vbUksToggleLock.Id = 901;
				vbUksToggleLock.Name = "vbUksToggleLock";
				vbUksToggleLock.Category = (TclValueBase.ECategory)1;
				vbUksToggleLock.MinUserlevel = TclUser.EUserlevel.Setup;
				vbUksToggleLock.Translate = false;
				vbUksToggleLock.Serialize = false;
				vbUksToggleLock.AutoLocation = false;
				vbUksToggleLock.LocationDetail = "Umkehrspiel";
				vbUksToggleLock.Location = "Test";
				vbUksToggleLock.Text = "Klemmung";
				tclValue9 = new TclValue<bool>();
				vbUksDoRef = tclValue9;
				AddValue((TclValueBase)tclValue9);
				vbUksDoRef.RecordToHistory = false;
				vbUksDoRef.Id = 902;
				vbUksDoRef.Name = "vbUksDoRef";
				vbUksDoRef.Category = (TclValueBase.ECategory)1;
				vbUksDoRef.MinUserlevel = TclUser.EUserlevel.Setup;
				vbUksDoRef.Translate = false;
				vbUksDoRef.AutoLocation = false;
				vbUksDoRef.LocationDetail = "Umkehrspiel";
				vbUksDoRef.Location = "Test";
				vbUksDoRef.Text = "Referenzfahrt ausführen";
				tclValue9 = new TclValue<bool>();
				// Unlike the two earlier arrays, the min-current array sets no LocationDetail and
				// no Translate, and it places the axis in Location only.
				avbMinCurrentToggleRun[0] = tclValue9;
				AddValue((TclValueBase)tclValue9);
				avbMinCurrentToggleRun[0].RecordToHistory = false;
				avbMinCurrentToggleRun[0].Id = 903;
				avbMinCurrentToggleRun[0].Name = "avbMinCurrentToggleRun[X]";
				avbMinCurrentToggleRun[0].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[0].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[0].Serialize = false;
				avbMinCurrentToggleRun[0].AutoLocation = false;
				avbMinCurrentToggleRun[0].Location = "X-Achse";
				avbMinCurrentToggleRun[0].Text = "Minimalstrom ermitteln";
				tclValue8 = new TclValue<bool>();
				avbMinCurrentToggleRun[1] = tclValue8;
				AddValue((TclValueBase)tclValue8);
				avbMinCurrentToggleRun[1].RecordToHistory = false;
				avbMinCurrentToggleRun[1].Id = 904;
				avbMinCurrentToggleRun[1].Name = "avbMinCurrentToggleRun[Y]";
				avbMinCurrentToggleRun[1].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[1].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[1].Serialize = false;
				avbMinCurrentToggleRun[1].AutoLocation = false;
				avbMinCurrentToggleRun[1].Location = "Y-Achse";
				avbMinCurrentToggleRun[1].Text = "Minimalstrom ermitteln";
				tclValue13 = new TclValue<bool>();
				avbMinCurrentToggleRun[2] = tclValue13;
				AddValue((TclValueBase)tclValue13);
				avbMinCurrentToggleRun[2].RecordToHistory = false;
				avbMinCurrentToggleRun[2].Id = 905;
				avbMinCurrentToggleRun[2].Name = "avbMinCurrentToggleRun[Z]";
				avbMinCurrentToggleRun[2].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[2].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[2].Serialize = false;
				avbMinCurrentToggleRun[2].AutoLocation = false;
				avbMinCurrentToggleRun[2].Location = "Z-Achse";
				avbMinCurrentToggleRun[2].Text = "Minimalstrom ermitteln";
				tclValue7 = new TclValue<bool>();
				avbMinCurrentToggleRun[4] = tclValue7;
				AddValue((TclValueBase)tclValue7);
				avbMinCurrentToggleRun[4].RecordToHistory = false;
				avbMinCurrentToggleRun[4].Id = 907;
				avbMinCurrentToggleRun[4].Name = "avbMinCurrentToggleRun[A]";
				avbMinCurrentToggleRun[4].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[4].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[4].Serialize = false;
				avbMinCurrentToggleRun[4].AutoLocation = false;
				avbMinCurrentToggleRun[4].Location = "A-Achse";
				avbMinCurrentToggleRun[4].Text = "Minimalstrom ermitteln";
				tclValue6 = new TclValue<bool>();
				avbMinCurrentToggleRun[3] = tclValue6;
				AddValue((TclValueBase)tclValue6);
				avbMinCurrentToggleRun[3].RecordToHistory = false;
				avbMinCurrentToggleRun[3].Id = 906;
				avbMinCurrentToggleRun[3].Name = "avbMinCurrentToggleRun[B]";
				avbMinCurrentToggleRun[3].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[3].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[3].Serialize = false;
				avbMinCurrentToggleRun[3].AutoLocation = false;
				avbMinCurrentToggleRun[3].Location = "B-Achse";
				avbMinCurrentToggleRun[3].Text = "Minimalstrom ermitteln";
				tclValue3 = new TclValue<bool>();
				avbMinCurrentToggleRun[5] = tclValue3;
				AddValue((TclValueBase)tclValue3);
				avbMinCurrentToggleRun[5].RecordToHistory = false;
				avbMinCurrentToggleRun[5].Id = 1382;
				avbMinCurrentToggleRun[5].Name = "avbMinCurrentToggleRun[C]";
				avbMinCurrentToggleRun[5].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[5].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[5].Serialize = false;
				avbMinCurrentToggleRun[5].AutoLocation = false;
				avbMinCurrentToggleRun[5].Location = "C-Achse";
				avbMinCurrentToggleRun[5].Text = "Minimalstrom ermitteln";
				tclValue5 = new TclValue<bool>();
				avbMinCurrentToggleRun[6] = tclValue5;
				AddValue((TclValueBase)tclValue5);
				avbMinCurrentToggleRun[6].RecordToHistory = false;
				avbMinCurrentToggleRun[6].Id = 1539;
				avbMinCurrentToggleRun[6].Name = "avbMinCurrentToggleRun[BCX]";
				avbMinCurrentToggleRun[6].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[6].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[6].Serialize = false;
				avbMinCurrentToggleRun[6].AutoLocation = false;
				avbMinCurrentToggleRun[6].Location = "X-Achse Rohlingswechsler";
				avbMinCurrentToggleRun[6].Text = "Minimalstrom ermitteln";
				tclValue2 = new TclValue<bool>();
				avbMinCurrentToggleRun[7] = tclValue2;
				AddValue((TclValueBase)tclValue2);
				avbMinCurrentToggleRun[7].RecordToHistory = false;
				avbMinCurrentToggleRun[7].Id = 1540;
				avbMinCurrentToggleRun[7].Name = "avbMinCurrentToggleRun[BCY]";
				avbMinCurrentToggleRun[7].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[7].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[7].Serialize = false;
				avbMinCurrentToggleRun[7].AutoLocation = false;
				avbMinCurrentToggleRun[7].Location = "Y-Achse Rohlingswechsler";
				avbMinCurrentToggleRun[7].Text = "Minimalstrom ermitteln";
				tclValue2 = new TclValue<bool>();
				avbMinCurrentToggleRun[8] = tclValue2;
				AddValue((TclValueBase)tclValue2);
				avbMinCurrentToggleRun[8].RecordToHistory = false;
				avbMinCurrentToggleRun[8].Id = 1541;
				avbMinCurrentToggleRun[8].Name = "avbMinCurrentToggleRun[BCZ]";
				avbMinCurrentToggleRun[8].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[8].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[8].Serialize = false;
				avbMinCurrentToggleRun[8].AutoLocation = false;
				avbMinCurrentToggleRun[8].Location = "Z-Achse Rohlingswechsler";
				avbMinCurrentToggleRun[8].Text = "Minimalstrom ermitteln";
				tclValue2 = new TclValue<bool>();
				avbMinCurrentToggleRun[9] = tclValue2;
				AddValue((TclValueBase)tclValue2);
				avbMinCurrentToggleRun[9].RecordToHistory = false;
				avbMinCurrentToggleRun[9].Id = 1542;
				avbMinCurrentToggleRun[9].Name = "avbMinCurrentToggleRun[RES]";
				avbMinCurrentToggleRun[9].Category = (TclValueBase.ECategory)1;
				avbMinCurrentToggleRun[9].MinUserlevel = TclUser.EUserlevel.Setup;
				avbMinCurrentToggleRun[9].Serialize = false;
				avbMinCurrentToggleRun[9].AutoLocation = false;
				avbMinCurrentToggleRun[9].Location = "Reserve-Achse";
				avbMinCurrentToggleRun[9].Text = "Minimalstrom ermitteln";
				tclValue2 = new TclValue<bool>();
				vbMinCurrentMethod2 = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbMinCurrentMethod2.RecordToHistory = false;
				vbMinCurrentMethod2.Id = 908;
				vbMinCurrentMethod2.Name = "vbMinCurrentMethod2";
				vbMinCurrentMethod2.Category = (TclValueBase.ECategory)1;
				vbMinCurrentMethod2.MinUserlevel = TclUser.EUserlevel.Setup;
				vbMinCurrentMethod2.AutoLocation = false;
				vbMinCurrentMethod2.Text = "Methode 2: Strom reduzieren bis Position fehlerhaft (empfohlen)";
				// The two output-control flags set LocationDetail "Test" but neither switch
				// AutoLocation off nor give a Location.
				tclValue2 = new TclValue<bool>();
				vbCtrlHmiControlsOutputs = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbCtrlHmiControlsOutputs.RecordToHistory = false;
				vbCtrlHmiControlsOutputs.Id = 909;
				vbCtrlHmiControlsOutputs.Name = "vbCtrlHmiControlsOutputs";
				vbCtrlHmiControlsOutputs.Category = (TclValueBase.ECategory)1;
				vbCtrlHmiControlsOutputs.MinUserlevel = TclUser.EUserlevel.Setup;
				vbCtrlHmiControlsOutputs.Serialize = false;
				vbCtrlHmiControlsOutputs.LocationDetail = "Test";
				vbCtrlHmiControlsOutputs.Text = "Ausgänge steuern";
				tclValue2 = new TclValue<bool>();
				vbCtrlHmiControlsOutputsSu = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbCtrlHmiControlsOutputsSu.RecordToHistory = false;
				vbCtrlHmiControlsOutputsSu.Id = 910;
				vbCtrlHmiControlsOutputsSu.Name = "vbCtrlHmiControlsOutputsSu";
				vbCtrlHmiControlsOutputsSu.Category = (TclValueBase.ECategory)1;
				vbCtrlHmiControlsOutputsSu.MinUserlevel = TclUser.EUserlevel.Setup;
				vbCtrlHmiControlsOutputsSu.Serialize = false;
				vbCtrlHmiControlsOutputsSu.LocationDetail = "Test";
				vbCtrlHmiControlsOutputsSu.Text = "Ausgänge steuern (Versorgungseinheit)";
				tclValue2 = new TclValue<bool>();
				vbCtrlSuCoolantLevelSimulate = tclValue2;
				AddValue((TclValueBase)tclValue2);
				vbCtrlSuCoolantLevelSimulate.RecordToHistory = false;
				vbCtrlSuCoolantLevelSimulate.Id = 911;
				vbCtrlSuCoolantLevelSimulate.Name = "vbCtrlSuCoolantLevelSimulate";
				vbCtrlSuCoolantLevelSimulate.Category = (TclValueBase.ECategory)1;
				vbCtrlSuCoolantLevelSimulate.MinUserlevel = TclUser.EUserlevel.Setup;
				vbCtrlSuCoolantLevelSimulate.Serialize = false;
				vbCtrlSuCoolantLevelSimulate.AutoLocation = false;
				vbCtrlSuCoolantLevelSimulate.Location = "Versorgungseinheit";
				vbCtrlSuCoolantLevelSimulate.Text = "Kühlmittelfüllstand simulieren";
				// These locals are declared up front and bound below. tclValue28 is reused for
				// vnElfI, vnUksI, vnSmcSubIdx and vnSmcSize; tclValue32 for vnSuCoolantLevel,
				// vnDvtId and vnSmcAxis; tclValue4 for vnElfT and vnSmcCmd; and tclValue29 for
				// vnUksS and vnSmcData.
				TclValue<byte> tclValue4;
				TclValue<byte> tclValue28;
				TclValue<int> tclValue29;
				TclValue<int> tclValue30;
				TclValue<ushort> tclValue31;
				TclValue<byte> tclValue32 = new TclValue<byte>();
				vnSuCoolantLevel = tclValue32;
				AddValue((TclValueBase)tclValue32);
				vnSuCoolantLevel.RecordToHistory = false;
				vnSuCoolantLevel.Id = 912;
				vnSuCoolantLevel.Name = "vnSuCoolantLevel";
				// Value and Default are both 3, the Max of the 0 to 3 range. In every ranged block
				// here, Value is assigned before Min and Max, so the limits are not yet in place
				// when the start value is written.
				vnSuCoolantLevel.Value = 3;
				vnSuCoolantLevel.Category = (TclValueBase.ECategory)0;
				vnSuCoolantLevel.Max = 3;
				vnSuCoolantLevel.Min = 0;
				vnSuCoolantLevel.MinUserlevel = TclUser.EUserlevel.Setup;
				vnSuCoolantLevel.Serialize = false;
				vnSuCoolantLevel.AutoLocation = false;
				vnSuCoolantLevel.Location = "Versorgungseinheit";
				vnSuCoolantLevel.Text = "Simulierter Kühlmittelfüllstand";
				vnSuCoolantLevel.Default = 3;
				tclValue28 = new TclValue<byte>();
				vnElfI = tclValue28;
				AddValue((TclValueBase)tclValue28);
				vnElfI.RecordToHistory = false;
				vnElfI.Id = 913;
				vnElfI.Name = "vnElfI";
				// The start value 40 lies inside the 1 to 100 percent range. A byte alone would
				// allow 0 to 255, so the limits, not the type, keep the value within 100.
				vnElfI.Value = 40;
				vnElfI.Category = (TclValueBase.ECategory)0;
				vnElfI.Max = 100;
				vnElfI.Min = 1;
				vnElfI.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnElfI.Translate = false;
				vnElfI.Unit = "%";
				vnElfI.LocationDetail = "Einlauf";
				vnElfI.Location = "Test";
				vnElfI.Text = "Einlauf-Strom";
				vnElfI.Default = 40;
				tclValue30 = new TclValue<int>();
				vnElfS = tclValue30;
				AddValue((TclValueBase)tclValue30);
				vnElfS.RecordToHistory = false;
				vnElfS.Id = 914;
				vnElfS.Name = "vnElfS";
				// The start value 5000000 has no Min or Max. An int allows up to 2147483647,
				// roughly 429 times this start value, and IncDec is 1000.
				vnElfS.Value = 5000000;
				vnElfS.Category = (TclValueBase.ECategory)0;
				vnElfS.DecimalPlaces = 0;
				vnElfS.IncDec = 1000;
				vnElfS.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnElfS.Translate = false;
				// This concatenates "m" and the degree sign to give "m°". Calling ToString on a
				// string returns the same string.
				vnElfS.Unit = "m".ToString() + "°";
				vnElfS.LocationDetail = "Einlauf";
				vnElfS.Location = "Test";
				vnElfS.Text = "Einlauf-Weg";
				vnElfS.Default = 5000000;
				tclValue4 = new TclValue<byte>();
				vnElfT = tclValue4;
				AddValue((TclValueBase)tclValue4);
				vnElfT.RecordToHistory = false;
				vnElfT.Id = 915;
				vnElfT.Name = "vnElfT";
				vnElfT.Value = 30;
				vnElfT.Category = (TclValueBase.ECategory)0;
				// The range is 1 to 180 with a start value of 30. Both fit in a byte, whose own
				// maximum is 255.
				vnElfT.Max = 180;
				vnElfT.Min = 1;
				vnElfT.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnElfT.Translate = false;
				vnElfT.Unit = "min";
				vnElfT.LocationDetail = "Einlauf";
				vnElfT.Location = "Test";
				vnElfT.Text = "Einlauf-Dauer";
				vnElfT.Default = 30;
				tclValue28 = new TclValue<byte>();
				vnUksI = tclValue28;
				AddValue((TclValueBase)tclValue28);
				vnUksI.RecordToHistory = false;
				vnUksI.Id = 916;
				vnUksI.Name = "vnUksI";
				vnUksI.Value = 30;
				vnUksI.Category = (TclValueBase.ECategory)0;
				vnUksI.Max = 100;
				vnUksI.Min = 1;
				vnUksI.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnUksI.Translate = false;
				vnUksI.Unit = "%";
				vnUksI.LocationDetail = "Umkehrspiel";
				vnUksI.Location = "Test";
				vnUksI.Text = "Umkehrspiel-Strom";
				vnUksI.Default = 30;
				tclValue29 = new TclValue<int>();
				vnUksS = tclValue29;
				AddValue((TclValueBase)tclValue29);
				vnUksS.RecordToHistory = false;
				vnUksS.Id = 917;
				vnUksS.Name = "vnUksS";
				// The start value 30000 lies within 1000 to 90000. Both limits and the start value
				// are multiples of the IncDec value 1000, for example 30000 = 30 × 1000.
				vnUksS.Value = 30000;
				vnUksS.Category = (TclValueBase.ECategory)0;
				vnUksS.DecimalPlaces = 0;
				vnUksS.IncDec = 1000;
				vnUksS.Max = 90000;
				vnUksS.Min = 1000;
				vnUksS.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnUksS.Translate = false;
				vnUksS.Unit = "m".ToString() + "°";
				vnUksS.LocationDetail = "Umkehrspiel";
				vnUksS.Location = "Test";
				vnUksS.Text = "Umkehrspiel-Schrittweite";
				vnUksS.Default = 30000;
				tclValue32 = new TclValue<byte>();
				vnDvtId = tclValue32;
				AddValue((TclValueBase)tclValue32);
				vnDvtId.RecordToHistory = false;
				// No Value, Default, Min or Max is assigned. DecimalPlaces is 0, as it is on the
				// Smc values below.
				vnDvtId.Id = 918;
				vnDvtId.Name = "vnDvtId";
				vnDvtId.Category = (TclValueBase.ECategory)0;
				vnDvtId.DecimalPlaces = 0;
				vnDvtId.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnDvtId.Translate = false;
				vnDvtId.LocationDetail = "Steuerung";
				vnDvtId.Location = "Test";
				vnDvtId.Text = "Test-Id";
				tclValue32 = new TclValue<byte>();
				vnSmcAxis = tclValue32;
				AddValue((TclValueBase)tclValue32);
				vnSmcAxis.RecordToHistory = false;
				// Value and Default are both set to 0 explicitly. None of the six vnSmc* values
				// has a Text; they share LocationDetail "Schrittmotor-Controller" and Location
				// "Test".
				vnSmcAxis.Id = 1182;
				vnSmcAxis.Name = "vnSmcAxis";
				vnSmcAxis.Value = 0;
				vnSmcAxis.Category = (TclValueBase.ECategory)0;
				vnSmcAxis.DecimalPlaces = 0;
				vnSmcAxis.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnSmcAxis.Translate = false;
				vnSmcAxis.LocationDetail = "Schrittmotor-Controller";
				vnSmcAxis.Location = "Test";
				vnSmcAxis.Default = 0;
				tclValue31 = new TclValue<ushort>();
				vnSmcIdx = tclValue31;
				AddValue((TclValueBase)tclValue31);
				vnSmcIdx.RecordToHistory = false;
				// Id 1190 breaks the 1182 to 1186 run held by the other vnSmc* values.
				vnSmcIdx.Id = 1190;
				vnSmcIdx.Name = "vnSmcIdx";
				vnSmcIdx.Value = 1;
				vnSmcIdx.Category = (TclValueBase.ECategory)0;
				// Hex is set only here, and vnSmcIdx is also the only ushort value in this class.
				vnSmcIdx.Hex = true;
				vnSmcIdx.DecimalPlaces = 0;
				vnSmcIdx.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnSmcIdx.Translate = false;
				vnSmcIdx.LocationDetail = "Schrittmotor-Controller";
				vnSmcIdx.Location = "Test";
				vnSmcIdx.Default = 1;
				tclValue28 = new TclValue<byte>();
				vnSmcSubIdx = tclValue28;
				AddValue((TclValueBase)tclValue28);
				vnSmcSubIdx.RecordToHistory = false;
				vnSmcSubIdx.Id = 1183;
				vnSmcSubIdx.Name = "vnSmcSubIdx";
				vnSmcSubIdx.Value = 1;
				vnSmcSubIdx.Category = (TclValueBase.ECategory)0;
				vnSmcSubIdx.DecimalPlaces = 0;
				vnSmcSubIdx.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnSmcSubIdx.Translate = false;
				vnSmcSubIdx.LocationDetail = "Schrittmotor-Controller";
				vnSmcSubIdx.Location = "Test";
				vnSmcSubIdx.Default = 1;
				tclValue28 = new TclValue<byte>();
				vnSmcSize = tclValue28;
				AddValue((TclValueBase)tclValue28);
				vnSmcSize.RecordToHistory = false;
				vnSmcSize.Id = 1184;
				vnSmcSize.Name = "vnSmcSize";
				// vnSmcSize starts at 4 with a matching Default, and vnSmcData below uses the same
				// start value and Default.
				vnSmcSize.Value = 4;
				vnSmcSize.Category = (TclValueBase.ECategory)0;
				vnSmcSize.DecimalPlaces = 0;
				vnSmcSize.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnSmcSize.Translate = false;
				vnSmcSize.LocationDetail = "Schrittmotor-Controller";
				vnSmcSize.Location = "Test";
				vnSmcSize.Default = 4;
				tclValue29 = new TclValue<int>();
				vnSmcData = tclValue29;
				AddValue((TclValueBase)tclValue29);
				vnSmcData.RecordToHistory = false;
				vnSmcData.Id = 1185;
				vnSmcData.Name = "vnSmcData";
				vnSmcData.Value = 4;
				vnSmcData.Category = (TclValueBase.ECategory)0;
				vnSmcData.DecimalPlaces = 0;
				vnSmcData.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnSmcData.Translate = false;
				vnSmcData.LocationDetail = "Schrittmotor-Controller";
				vnSmcData.Location = "Test";
				vnSmcData.Default = 4;
				tclValue4 = new TclValue<byte>();
				vnSmcCmd = tclValue4;
				AddValue((TclValueBase)tclValue4);
				vnSmcCmd.RecordToHistory = false;
				vnSmcCmd.Id = 1186;
				vnSmcCmd.Name = "vnSmcCmd";
				vnSmcCmd.Value = 0;
				vnSmcCmd.Category = (TclValueBase.ECategory)0;
				vnSmcCmd.DecimalPlaces = 0;
				vnSmcCmd.MinUserlevel = TclUser.EUserlevel.Programmer;
				vnSmcCmd.Translate = false;
				vnSmcCmd.LocationDetail = "Schrittmotor-Controller";
				vnSmcCmd.Location = "Test";
				vnSmcCmd.Default = 0;
				// From here on, tclValue12 is rebound for every digital output. All vbDo* and
				// vbDvtDo* outputs use category 12 with Translate and Serialize false, and none of
				// them sets MinUserlevel.
				tclValue12 = new TclValue<bool>();
				vbDoStr = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoStr.RecordToHistory = false;
				vbDoStr.Id = 921;
				vbDoStr.Name = "vbDoStr";
				vbDoStr.Category = (TclValueBase.ECategory)12;
				vbDoStr.Translate = false;
				vbDoStr.Serialize = false;
				vbDoStr.AutoLocation = false;
				vbDoStr.Location = "Maschine";
				vbDoStr.Text = "Schutztür verrieglen";
				tclValue12 = new TclValue<bool>();
				vbDoSpz = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoSpz.RecordToHistory = false;
				vbDoSpz.Id = 922;
				vbDoSpz.Name = "vbDoSpz";
				vbDoSpz.Category = (TclValueBase.ECategory)12;
				vbDoSpz.Translate = false;
				vbDoSpz.Serialize = false;
				vbDoSpz.AutoLocation = false;
				vbDoSpz.Location = "Spindel";
				vbDoSpz.Text = "Spannzange öffnen";
				tclValue12 = new TclValue<bool>();
				vbDoSlf = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoSlf.RecordToHistory = false;
				vbDoSlf.Id = 923;
				vbDoSlf.Name = "vbDoSlf";
				vbDoSlf.Category = (TclValueBase.ECategory)12;
				vbDoSlf.Translate = false;
				vbDoSlf.Serialize = false;
				vbDoSlf.AutoLocation = false;
				vbDoSlf.Location = "Spindel";
				vbDoSlf.Text = "Sperrluft ein";
				tclValue12 = new TclValue<bool>();
				vbDoKhl = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoKhl.RecordToHistory = false;
				vbDoKhl.Id = 924;
				vbDoKhl.Name = "vbDoKhl";
				vbDoKhl.Category = (TclValueBase.ECategory)12;
				vbDoKhl.Translate = false;
				vbDoKhl.Serialize = false;
				vbDoKhl.AutoLocation = false;
				vbDoKhl.Location = "Kühlung";
				vbDoKhl.Text = "Kühlung ein";
				tclValue12 = new TclValue<bool>();
				vbDoAbs = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoAbs.RecordToHistory = false;
				vbDoAbs.Id = 925;
				vbDoAbs.Name = "vbDoAbs";
				vbDoAbs.Category = (TclValueBase.ECategory)12;
				vbDoAbs.Translate = false;
				vbDoAbs.Serialize = false;
				vbDoAbs.AutoLocation = false;
				vbDoAbs.Location = "Absaugung";
				vbDoAbs.Text = "Absaugung ein";
				tclValue12 = new TclValue<bool>();
				vbDoSuAbs = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoSuAbs.RecordToHistory = false;
				vbDoSuAbs.Id = 926;
				vbDoSuAbs.Name = "vbDoSuAbs";
				vbDoSuAbs.Category = (TclValueBase.ECategory)12;
				vbDoSuAbs.Translate = false;
				vbDoSuAbs.Serialize = false;
				vbDoSuAbs.AutoLocation = false;
				// vbDoSuAbs and vbDoSuRes are the only vbDo* outputs with a LocationDetail. Both
				// use "Versorgungseinheit" under Location "Absaugung".
				vbDoSuAbs.LocationDetail = "Versorgungseinheit";
				vbDoSuAbs.Location = "Absaugung";
				vbDoSuAbs.Text = "Absaugung ein";
				tclValue12 = new TclValue<bool>();
				vbDoSuRes = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoSuRes.RecordToHistory = false;
				vbDoSuRes.Id = 927;
				vbDoSuRes.Name = "vbDoSuRes";
				vbDoSuRes.Category = (TclValueBase.ECategory)12;
				vbDoSuRes.Translate = false;
				vbDoSuRes.Serialize = false;
				vbDoSuRes.AutoLocation = false;
				vbDoSuRes.LocationDetail = "Versorgungseinheit";
				vbDoSuRes.Location = "Absaugung";
				vbDoSuRes.Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDoH1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoH1.RecordToHistory = false;
				vbDoH1.Id = 928;
				vbDoH1.Name = "vbDoH1";
				vbDoH1.Category = (TclValueBase.ECategory)12;
				vbDoH1.Translate = false;
				vbDoH1.Serialize = false;
				// vbDoH1, vbDoH2, vbDoSfr, vbDoRes1, vbDoRes2, vbDoPwrDlk and vbDoPwrRes leave
				// AutoLocation and Location unassigned. The other vbDo* outputs switch
				// AutoLocation off and name a Location.
				vbDoH1.Text = "Lampe 1";
				tclValue12 = new TclValue<bool>();
				vbDoH2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoH2.RecordToHistory = false;
				vbDoH2.Id = 929;
				vbDoH2.Name = "vbDoH2";
				vbDoH2.Category = (TclValueBase.ECategory)12;
				vbDoH2.Translate = false;
				vbDoH2.Serialize = false;
				vbDoH2.Text = "Lampe 2";
				tclValue12 = new TclValue<bool>();
				vbDoSfr = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoSfr.RecordToHistory = false;
				vbDoSfr.Id = 930;
				vbDoSfr.Name = "vbDoSfr";
				vbDoSfr.Category = (TclValueBase.ECategory)12;
				vbDoSfr.Translate = false;
				vbDoSfr.Serialize = false;
				vbDoSfr.Text = "Sichtfenster reinigen";
				tclValue12 = new TclValue<bool>();
				vbDoFan = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoFan.RecordToHistory = false;
				vbDoFan.Id = 931;
				vbDoFan.Name = "vbDoFan";
				vbDoFan.Category = (TclValueBase.ECategory)12;
				vbDoFan.Translate = false;
				vbDoFan.Serialize = false;
				vbDoFan.AutoLocation = false;
				vbDoFan.Location = "Steuerung";
				vbDoFan.Text = "Lüfter";
				tclValue12 = new TclValue<bool>();
				vbDoRes1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoRes1.RecordToHistory = false;
				vbDoRes1.Id = 932;
				vbDoRes1.Name = "vbDoRes1";
				vbDoRes1.Category = (TclValueBase.ECategory)12;
				vbDoRes1.Translate = false;
				vbDoRes1.Serialize = false;
				vbDoRes1.Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDoRes2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoRes2.RecordToHistory = false;
				vbDoRes2.Id = 933;
				vbDoRes2.Name = "vbDoRes2";
				vbDoRes2.Category = (TclValueBase.ECategory)12;
				vbDoRes2.Translate = false;
				vbDoRes2.Serialize = false;
				vbDoRes2.Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDoPwrDlk = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoPwrDlk.RecordToHistory = false;
				vbDoPwrDlk.Id = 934;
				vbDoPwrDlk.Name = "vbDoPwrDlk";
				vbDoPwrDlk.Category = (TclValueBase.ECategory)12;
				vbDoPwrDlk.Translate = false;
				vbDoPwrDlk.Serialize = false;
				vbDoPwrDlk.Text = "Druckluft-Kompressor";
				tclValue12 = new TclValue<bool>();
				vbDoPwrRes = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDoPwrRes.RecordToHistory = false;
				vbDoPwrRes.Id = 935;
				vbDoPwrRes.Name = "vbDoPwrRes";
				vbDoPwrRes.Category = (TclValueBase.ECategory)12;
				vbDoPwrRes.Translate = false;
				vbDoPwrRes.Serialize = false;
				vbDoPwrRes.Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				// Each vbDvtDo* output switches AutoLocation off and uses LocationDetail
				// "Steuerung" with Location "Test", whatever location its vbDo* counterpart names.
				vbDvtDoStr = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoStr.RecordToHistory = false;
				vbDvtDoStr.Id = 936;
				vbDvtDoStr.Name = "vbDvtDoStr";
				vbDvtDoStr.Category = (TclValueBase.ECategory)12;
				vbDvtDoStr.Translate = false;
				vbDvtDoStr.Serialize = false;
				vbDvtDoStr.AutoLocation = false;
				vbDvtDoStr.LocationDetail = "Steuerung";
				vbDvtDoStr.Location = "Test";
				vbDvtDoStr.Text = "Schutztür verrieglen";
				tclValue12 = new TclValue<bool>();
				vbDvtDoSpz = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoSpz.RecordToHistory = false;
				vbDvtDoSpz.Id = 937;
				vbDvtDoSpz.Name = "vbDvtDoSpz";
				vbDvtDoSpz.Category = (TclValueBase.ECategory)12;
				vbDvtDoSpz.Translate = false;
				vbDvtDoSpz.Serialize = false;
				vbDvtDoSpz.AutoLocation = false;
				vbDvtDoSpz.LocationDetail = "Steuerung";
				vbDvtDoSpz.Location = "Test";
				vbDvtDoSpz.Text = "Spannzange öffnen";
				tclValue12 = new TclValue<bool>();
				vbDvtDoSlf = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoSlf.RecordToHistory = false;
				vbDvtDoSlf.Id = 938;
				vbDvtDoSlf.Name = "vbDvtDoSlf";
				vbDvtDoSlf.Category = (TclValueBase.ECategory)12;
				vbDvtDoSlf.Translate = false;
				vbDvtDoSlf.Serialize = false;
				vbDvtDoSlf.AutoLocation = false;
				vbDvtDoSlf.LocationDetail = "Steuerung";
				vbDvtDoSlf.Location = "Test";
				vbDvtDoSlf.Text = "Sperrluft";
				tclValue12 = new TclValue<bool>();
				vbDvtDoKhl = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoKhl.RecordToHistory = false;
				vbDvtDoKhl.Id = 939;
				vbDvtDoKhl.Name = "vbDvtDoKhl";
				vbDvtDoKhl.Category = (TclValueBase.ECategory)12;
				vbDvtDoKhl.Translate = false;
				vbDvtDoKhl.Serialize = false;
				vbDvtDoKhl.AutoLocation = false;
				vbDvtDoKhl.LocationDetail = "Steuerung";
				vbDvtDoKhl.Location = "Test";
				vbDvtDoKhl.Text = "Kühlung";
				tclValue12 = new TclValue<bool>();
				vbDvtDoAbs = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoAbs.RecordToHistory = false;
				vbDvtDoAbs.Id = 940;
				vbDvtDoAbs.Name = "vbDvtDoAbs";
				vbDvtDoAbs.Category = (TclValueBase.ECategory)12;
				vbDvtDoAbs.Translate = false;
				vbDvtDoAbs.Serialize = false;
				vbDvtDoAbs.AutoLocation = false;
				vbDvtDoAbs.LocationDetail = "Steuerung";
				vbDvtDoAbs.Location = "Test";
				vbDvtDoAbs.Text = "Absaugung ein";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoH1.RecordToHistory = false;
				vbDvtDoH1.Id = 941;
				vbDvtDoH1.Name = "vbDvtDoH1";
				vbDvtDoH1.Category = (TclValueBase.ECategory)12;
				vbDvtDoH1.Translate = false;
				vbDvtDoH1.Serialize = false;
				vbDvtDoH1.AutoLocation = false;
				vbDvtDoH1.LocationDetail = "Steuerung";
				vbDvtDoH1.Location = "Test";
				vbDvtDoH1.Text = "Lampe 1";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoH2.RecordToHistory = false;
				vbDvtDoH2.Id = 942;
				vbDvtDoH2.Name = "vbDvtDoH2";
				vbDvtDoH2.Category = (TclValueBase.ECategory)12;
				vbDvtDoH2.Translate = false;
				vbDvtDoH2.Serialize = false;
				vbDvtDoH2.AutoLocation = false;
				vbDvtDoH2.LocationDetail = "Steuerung";
				vbDvtDoH2.Location = "Test";
				vbDvtDoH2.Text = "Lampe 2";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH3R = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoH3R.RecordToHistory = false;
				vbDvtDoH3R.Id = 943;
				vbDvtDoH3R.Name = "vbDvtDoH3R";
				vbDvtDoH3R.Category = (TclValueBase.ECategory)12;
				vbDvtDoH3R.Translate = false;
				vbDvtDoH3R.Serialize = false;
				vbDvtDoH3R.AutoLocation = false;
				vbDvtDoH3R.LocationDetail = "Steuerung";
				vbDvtDoH3R.Location = "Test";
				vbDvtDoH3R.Text = "Beleuchtung R";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH3G = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoH3G.RecordToHistory = false;
				vbDvtDoH3G.Id = 944;
				vbDvtDoH3G.Name = "vbDvtDoH3G";
				vbDvtDoH3G.Category = (TclValueBase.ECategory)12;
				vbDvtDoH3G.Translate = false;
				vbDvtDoH3G.Serialize = false;
				vbDvtDoH3G.AutoLocation = false;
				vbDvtDoH3G.LocationDetail = "Steuerung";
				vbDvtDoH3G.Location = "Test";
				vbDvtDoH3G.Text = "Beleuchtung G";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH3B = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoH3B.RecordToHistory = false;
				vbDvtDoH3B.Id = 945;
				vbDvtDoH3B.Name = "vbDvtDoH3B";
				vbDvtDoH3B.Category = (TclValueBase.ECategory)12;
				vbDvtDoH3B.Translate = false;
				vbDvtDoH3B.Serialize = false;
				vbDvtDoH3B.AutoLocation = false;
				vbDvtDoH3B.LocationDetail = "Steuerung";
				vbDvtDoH3B.Location = "Test";
				vbDvtDoH3B.Text = "Beleuchtung B";
				tclValue12 = new TclValue<bool>();
				vbDvtDoSfr = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoSfr.RecordToHistory = false;
				vbDvtDoSfr.Id = 946;
				vbDvtDoSfr.Name = "vbDvtDoSfr";
				vbDvtDoSfr.Category = (TclValueBase.ECategory)12;
				vbDvtDoSfr.Translate = false;
				vbDvtDoSfr.Serialize = false;
				vbDvtDoSfr.AutoLocation = false;
				vbDvtDoSfr.LocationDetail = "Steuerung";
				vbDvtDoSfr.Location = "Test";
				vbDvtDoSfr.Text = "Sichtfenster reinigen";
				tclValue12 = new TclValue<bool>();
				vbDvtDoFan = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoFan.RecordToHistory = false;
				vbDvtDoFan.Id = 947;
				vbDvtDoFan.Name = "vbDvtDoFan";
				vbDvtDoFan.Category = (TclValueBase.ECategory)12;
				vbDvtDoFan.Translate = false;
				vbDvtDoFan.Serialize = false;
				vbDvtDoFan.AutoLocation = false;
				vbDvtDoFan.LocationDetail = "Steuerung";
				vbDvtDoFan.Location = "Test";
				vbDvtDoFan.Text = "Lüfter";
				tclValue12 = new TclValue<bool>();
				vbDvtDoRes1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoRes1.RecordToHistory = false;
				vbDvtDoRes1.Id = 948;
				vbDvtDoRes1.Name = "vbDvtDoRes1";
				vbDvtDoRes1.Category = (TclValueBase.ECategory)12;
				vbDvtDoRes1.Translate = false;
				vbDvtDoRes1.Serialize = false;
				vbDvtDoRes1.AutoLocation = false;
				vbDvtDoRes1.LocationDetail = "Steuerung";
				vbDvtDoRes1.Location = "Test";
				vbDvtDoRes1.Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDvtDoRes2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoRes2.RecordToHistory = false;
				vbDvtDoRes2.Id = 949;
				vbDvtDoRes2.Name = "vbDvtDoRes2";
				vbDvtDoRes2.Category = (TclValueBase.ECategory)12;
				vbDvtDoRes2.Translate = false;
				vbDvtDoRes2.Serialize = false;
				vbDvtDoRes2.AutoLocation = false;
				vbDvtDoRes2.LocationDetail = "Steuerung";
				vbDvtDoRes2.Location = "Test";
				vbDvtDoRes2.Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDvtDoPwrDlk = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoPwrDlk.RecordToHistory = false;
				vbDvtDoPwrDlk.Id = 950;
				vbDvtDoPwrDlk.Name = "vbDvtDoPwrDlk";
				vbDvtDoPwrDlk.Category = (TclValueBase.ECategory)12;
				vbDvtDoPwrDlk.Translate = false;
				vbDvtDoPwrDlk.Serialize = false;
				vbDvtDoPwrDlk.AutoLocation = false;
				vbDvtDoPwrDlk.LocationDetail = "Steuerung";
				vbDvtDoPwrDlk.Location = "Test";
				vbDvtDoPwrDlk.Text = "Druckluft-Kompressor";
				tclValue12 = new TclValue<bool>();
				vbDvtDoPwrRes = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDoPwrRes.RecordToHistory = false;
				vbDvtDoPwrRes.Id = 951;
				vbDvtDoPwrRes.Name = "vbDvtDoPwrRes";
				vbDvtDoPwrRes.Category = (TclValueBase.ECategory)12;
				vbDvtDoPwrRes.Translate = false;
				vbDvtDoPwrRes.Serialize = false;
				vbDvtDoPwrRes.AutoLocation = false;
				vbDvtDoPwrRes.LocationDetail = "Steuerung";
				vbDvtDoPwrRes.Location = "Test";
				vbDvtDoPwrRes.Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				// None of the numbered outputs sets Text, so Name is the only label this
				// constructor gives them.
				vbDvtDo1_1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo1_1.RecordToHistory = false;
				vbDvtDo1_1.Id = 952;
				vbDvtDo1_1.Name = "vbDvtDo1_1";
				vbDvtDo1_1.Category = (TclValueBase.ECategory)12;
				vbDvtDo1_1.Translate = false;
				vbDvtDo1_1.Serialize = false;
				vbDvtDo1_1.AutoLocation = false;
				vbDvtDo1_1.LocationDetail = "Steuerung";
				vbDvtDo1_1.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo1_2.RecordToHistory = false;
				vbDvtDo1_2.Id = 953;
				vbDvtDo1_2.Name = "vbDvtDo1_2";
				vbDvtDo1_2.Category = (TclValueBase.ECategory)12;
				vbDvtDo1_2.Translate = false;
				vbDvtDo1_2.Serialize = false;
				vbDvtDo1_2.AutoLocation = false;
				vbDvtDo1_2.LocationDetail = "Steuerung";
				vbDvtDo1_2.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_3 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo1_3.RecordToHistory = false;
				vbDvtDo1_3.Id = 954;
				vbDvtDo1_3.Name = "vbDvtDo1_3";
				vbDvtDo1_3.Category = (TclValueBase.ECategory)12;
				vbDvtDo1_3.Translate = false;
				vbDvtDo1_3.Serialize = false;
				vbDvtDo1_3.AutoLocation = false;
				vbDvtDo1_3.LocationDetail = "Steuerung";
				vbDvtDo1_3.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_4 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo1_4.RecordToHistory = false;
				vbDvtDo1_4.Id = 955;
				vbDvtDo1_4.Name = "vbDvtDo1_4";
				vbDvtDo1_4.Category = (TclValueBase.ECategory)12;
				vbDvtDo1_4.Translate = false;
				vbDvtDo1_4.Serialize = false;
				vbDvtDo1_4.AutoLocation = false;
				vbDvtDo1_4.LocationDetail = "Steuerung";
				vbDvtDo1_4.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_5 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo1_5.RecordToHistory = false;
				vbDvtDo1_5.Id = 956;
				vbDvtDo1_5.Name = "vbDvtDo1_5";
				vbDvtDo1_5.Category = (TclValueBase.ECategory)12;
				vbDvtDo1_5.Translate = false;
				vbDvtDo1_5.Serialize = false;
				vbDvtDo1_5.AutoLocation = false;
				vbDvtDo1_5.LocationDetail = "Steuerung";
				vbDvtDo1_5.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_6 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo1_6.RecordToHistory = false;
				vbDvtDo1_6.Id = 957;
				vbDvtDo1_6.Name = "vbDvtDo1_6";
				vbDvtDo1_6.Category = (TclValueBase.ECategory)12;
				vbDvtDo1_6.Translate = false;
				vbDvtDo1_6.Serialize = false;
				vbDvtDo1_6.AutoLocation = false;
				vbDvtDo1_6.LocationDetail = "Steuerung";
				vbDvtDo1_6.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_7 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo1_7.RecordToHistory = false;
				vbDvtDo1_7.Id = 958;
				vbDvtDo1_7.Name = "vbDvtDo1_7";
				vbDvtDo1_7.Category = (TclValueBase.ECategory)12;
				vbDvtDo1_7.Translate = false;
				vbDvtDo1_7.Serialize = false;
				vbDvtDo1_7.AutoLocation = false;
				vbDvtDo1_7.LocationDetail = "Steuerung";
				vbDvtDo1_7.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_8 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo1_8.RecordToHistory = false;
				vbDvtDo1_8.Id = 959;
				vbDvtDo1_8.Name = "vbDvtDo1_8";
				vbDvtDo1_8.Category = (TclValueBase.ECategory)12;
				vbDvtDo1_8.Translate = false;
				vbDvtDo1_8.Serialize = false;
				vbDvtDo1_8.AutoLocation = false;
				vbDvtDo1_8.LocationDetail = "Steuerung";
				vbDvtDo1_8.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo2_1.RecordToHistory = false;
				vbDvtDo2_1.Id = 960;
				vbDvtDo2_1.Name = "vbDvtDo2_1";
				vbDvtDo2_1.Category = (TclValueBase.ECategory)12;
				vbDvtDo2_1.Translate = false;
				vbDvtDo2_1.Serialize = false;
				vbDvtDo2_1.AutoLocation = false;
				vbDvtDo2_1.LocationDetail = "Steuerung";
				vbDvtDo2_1.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo2_2.RecordToHistory = false;
				vbDvtDo2_2.Id = 961;
				vbDvtDo2_2.Name = "vbDvtDo2_2";
				vbDvtDo2_2.Category = (TclValueBase.ECategory)12;
				vbDvtDo2_2.Translate = false;
				vbDvtDo2_2.Serialize = false;
				vbDvtDo2_2.AutoLocation = false;
				vbDvtDo2_2.LocationDetail = "Steuerung";
				vbDvtDo2_2.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_3 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo2_3.RecordToHistory = false;
				vbDvtDo2_3.Id = 962;
				vbDvtDo2_3.Name = "vbDvtDo2_3";
				vbDvtDo2_3.Category = (TclValueBase.ECategory)12;
				vbDvtDo2_3.Translate = false;
				vbDvtDo2_3.Serialize = false;
				vbDvtDo2_3.AutoLocation = false;
				vbDvtDo2_3.LocationDetail = "Steuerung";
				vbDvtDo2_3.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_4 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo2_4.RecordToHistory = false;
				vbDvtDo2_4.Id = 963;
				vbDvtDo2_4.Name = "vbDvtDo2_4";
				vbDvtDo2_4.Category = (TclValueBase.ECategory)12;
				vbDvtDo2_4.Translate = false;
				vbDvtDo2_4.Serialize = false;
				vbDvtDo2_4.AutoLocation = false;
				vbDvtDo2_4.LocationDetail = "Steuerung";
				vbDvtDo2_4.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_5 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo2_5.RecordToHistory = false;
				vbDvtDo2_5.Id = 964;
				vbDvtDo2_5.Name = "vbDvtDo2_5";
				vbDvtDo2_5.Category = (TclValueBase.ECategory)12;
				vbDvtDo2_5.Translate = false;
				vbDvtDo2_5.Serialize = false;
				vbDvtDo2_5.AutoLocation = false;
				vbDvtDo2_5.LocationDetail = "Steuerung";
				vbDvtDo2_5.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_6 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo2_6.RecordToHistory = false;
				vbDvtDo2_6.Id = 965;
				vbDvtDo2_6.Name = "vbDvtDo2_6";
				vbDvtDo2_6.Category = (TclValueBase.ECategory)12;
				vbDvtDo2_6.Translate = false;
				vbDvtDo2_6.Serialize = false;
				vbDvtDo2_6.AutoLocation = false;
				vbDvtDo2_6.LocationDetail = "Steuerung";
				vbDvtDo2_6.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_7 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo2_7.RecordToHistory = false;
				vbDvtDo2_7.Id = 966;
				vbDvtDo2_7.Name = "vbDvtDo2_7";
				vbDvtDo2_7.Category = (TclValueBase.ECategory)12;
				vbDvtDo2_7.Translate = false;
				vbDvtDo2_7.Serialize = false;
				vbDvtDo2_7.AutoLocation = false;
				vbDvtDo2_7.LocationDetail = "Steuerung";
				vbDvtDo2_7.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_8 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo2_8.RecordToHistory = false;
				vbDvtDo2_8.Id = 967;
				vbDvtDo2_8.Name = "vbDvtDo2_8";
				vbDvtDo2_8.Category = (TclValueBase.ECategory)12;
				vbDvtDo2_8.Translate = false;
				vbDvtDo2_8.Serialize = false;
				vbDvtDo2_8.AutoLocation = false;
				vbDvtDo2_8.LocationDetail = "Steuerung";
				vbDvtDo2_8.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo3_1.RecordToHistory = false;
				vbDvtDo3_1.Id = 968;
				vbDvtDo3_1.Name = "vbDvtDo3_1";
				vbDvtDo3_1.Category = (TclValueBase.ECategory)12;
				vbDvtDo3_1.Translate = false;
				vbDvtDo3_1.Serialize = false;
				vbDvtDo3_1.AutoLocation = false;
				vbDvtDo3_1.LocationDetail = "Steuerung";
				vbDvtDo3_1.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo3_2.RecordToHistory = false;
				vbDvtDo3_2.Id = 969;
				vbDvtDo3_2.Name = "vbDvtDo3_2";
				vbDvtDo3_2.Category = (TclValueBase.ECategory)12;
				vbDvtDo3_2.Translate = false;
				vbDvtDo3_2.Serialize = false;
				vbDvtDo3_2.AutoLocation = false;
				vbDvtDo3_2.LocationDetail = "Steuerung";
				vbDvtDo3_2.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_3 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo3_3.RecordToHistory = false;
				vbDvtDo3_3.Id = 970;
				vbDvtDo3_3.Name = "vbDvtDo3_3";
				vbDvtDo3_3.Category = (TclValueBase.ECategory)12;
				vbDvtDo3_3.Translate = false;
				vbDvtDo3_3.Serialize = false;
				vbDvtDo3_3.AutoLocation = false;
				vbDvtDo3_3.LocationDetail = "Steuerung";
				vbDvtDo3_3.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_4 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo3_4.RecordToHistory = false;
				vbDvtDo3_4.Id = 971;
				vbDvtDo3_4.Name = "vbDvtDo3_4";
				vbDvtDo3_4.Category = (TclValueBase.ECategory)12;
				vbDvtDo3_4.Translate = false;
				vbDvtDo3_4.Serialize = false;
				vbDvtDo3_4.AutoLocation = false;
				vbDvtDo3_4.LocationDetail = "Steuerung";
				vbDvtDo3_4.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_5 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo3_5.RecordToHistory = false;
				vbDvtDo3_5.Id = 972;
				vbDvtDo3_5.Name = "vbDvtDo3_5";
				vbDvtDo3_5.Category = (TclValueBase.ECategory)12;
				vbDvtDo3_5.Translate = false;
				vbDvtDo3_5.Serialize = false;
				vbDvtDo3_5.AutoLocation = false;
				vbDvtDo3_5.LocationDetail = "Steuerung";
				vbDvtDo3_5.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_6 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo3_6.RecordToHistory = false;
				vbDvtDo3_6.Id = 973;
				vbDvtDo3_6.Name = "vbDvtDo3_6";
				vbDvtDo3_6.Category = (TclValueBase.ECategory)12;
				vbDvtDo3_6.Translate = false;
				vbDvtDo3_6.Serialize = false;
				vbDvtDo3_6.AutoLocation = false;
				vbDvtDo3_6.LocationDetail = "Steuerung";
				vbDvtDo3_6.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_7 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo3_7.RecordToHistory = false;
				vbDvtDo3_7.Id = 974;
				vbDvtDo3_7.Name = "vbDvtDo3_7";
				vbDvtDo3_7.Category = (TclValueBase.ECategory)12;
				vbDvtDo3_7.Translate = false;
				vbDvtDo3_7.Serialize = false;
				vbDvtDo3_7.AutoLocation = false;
				vbDvtDo3_7.LocationDetail = "Steuerung";
				vbDvtDo3_7.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_8 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo3_8.RecordToHistory = false;
				vbDvtDo3_8.Id = 975;
				vbDvtDo3_8.Name = "vbDvtDo3_8";
				vbDvtDo3_8.Category = (TclValueBase.ECategory)12;
				vbDvtDo3_8.Translate = false;
				vbDvtDo3_8.Serialize = false;
				vbDvtDo3_8.AutoLocation = false;
				vbDvtDo3_8.LocationDetail = "Steuerung";
				vbDvtDo3_8.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo4_1.RecordToHistory = false;
				vbDvtDo4_1.Id = 976;
				vbDvtDo4_1.Name = "vbDvtDo4_1";
				vbDvtDo4_1.Category = (TclValueBase.ECategory)12;
				vbDvtDo4_1.Translate = false;
				vbDvtDo4_1.Serialize = false;
				vbDvtDo4_1.AutoLocation = false;
				vbDvtDo4_1.LocationDetail = "Steuerung";
				vbDvtDo4_1.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo4_2.RecordToHistory = false;
				vbDvtDo4_2.Id = 977;
				vbDvtDo4_2.Name = "vbDvtDo4_2";
				vbDvtDo4_2.Category = (TclValueBase.ECategory)12;
				vbDvtDo4_2.Translate = false;
				vbDvtDo4_2.Serialize = false;
				vbDvtDo4_2.AutoLocation = false;
				vbDvtDo4_2.LocationDetail = "Steuerung";
				vbDvtDo4_2.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_3 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo4_3.RecordToHistory = false;
				vbDvtDo4_3.Id = 978;
				vbDvtDo4_3.Name = "vbDvtDo4_3";
				vbDvtDo4_3.Category = (TclValueBase.ECategory)12;
				vbDvtDo4_3.Translate = false;
				vbDvtDo4_3.Serialize = false;
				vbDvtDo4_3.AutoLocation = false;
				vbDvtDo4_3.LocationDetail = "Steuerung";
				vbDvtDo4_3.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_4 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo4_4.RecordToHistory = false;
				vbDvtDo4_4.Id = 979;
				vbDvtDo4_4.Name = "vbDvtDo4_4";
				vbDvtDo4_4.Category = (TclValueBase.ECategory)12;
				vbDvtDo4_4.Translate = false;
				vbDvtDo4_4.Serialize = false;
				vbDvtDo4_4.AutoLocation = false;
				vbDvtDo4_4.LocationDetail = "Steuerung";
				vbDvtDo4_4.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_5 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo4_5.RecordToHistory = false;
				vbDvtDo4_5.Id = 980;
				vbDvtDo4_5.Name = "vbDvtDo4_5";
				vbDvtDo4_5.Category = (TclValueBase.ECategory)12;
				vbDvtDo4_5.Translate = false;
				vbDvtDo4_5.Serialize = false;
				vbDvtDo4_5.AutoLocation = false;
				vbDvtDo4_5.LocationDetail = "Steuerung";
				vbDvtDo4_5.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_6 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo4_6.RecordToHistory = false;
				vbDvtDo4_6.Id = 981;
				vbDvtDo4_6.Name = "vbDvtDo4_6";
				vbDvtDo4_6.Category = (TclValueBase.ECategory)12;
				vbDvtDo4_6.Translate = false;
				vbDvtDo4_6.Serialize = false;
				vbDvtDo4_6.AutoLocation = false;
				vbDvtDo4_6.LocationDetail = "Steuerung";
				vbDvtDo4_6.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_7 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo4_7.RecordToHistory = false;
				vbDvtDo4_7.Id = 982;
				vbDvtDo4_7.Name = "vbDvtDo4_7";
				vbDvtDo4_7.Category = (TclValueBase.ECategory)12;
				vbDvtDo4_7.Translate = false;
				vbDvtDo4_7.Serialize = false;
				vbDvtDo4_7.AutoLocation = false;
				vbDvtDo4_7.LocationDetail = "Steuerung";
				vbDvtDo4_7.Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_8 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				vbDvtDo4_8.RecordToHistory = false;
				vbDvtDo4_8.Id = 983;
				vbDvtDo4_8.Name = "vbDvtDo4_8";
				vbDvtDo4_8.Category = (TclValueBase.ECategory)12;
				vbDvtDo4_8.Translate = false;
				vbDvtDo4_8.Serialize = false;
				vbDvtDo4_8.AutoLocation = false;
				vbDvtDo4_8.LocationDetail = "Steuerung";
				vbDvtDo4_8.Location = "Test";
				// Both analog values are ints, and neither has a Min, Max, Default or start Value
				// assigned.
				TclValue<int> tclValue33 = new TclValue<int>();
				vnDvtAo1_1 = tclValue33;
				AddValue((TclValueBase)tclValue33);
				vnDvtAo1_1.RecordToHistory = false;
				vnDvtAo1_1.Id = 984;
				vnDvtAo1_1.Name = "vnDvtAo1_1";
				vnDvtAo1_1.Category = (TclValueBase.ECategory)14;
				vnDvtAo1_1.Translate = false;
				vnDvtAo1_1.Serialize = false;
				vnDvtAo1_1.AutoLocation = false;
				vnDvtAo1_1.LocationDetail = "Steuerung";
				vnDvtAo1_1.Location = "Test";
				tclValue33 = new TclValue<int>();
				vnAoSuPump = tclValue33;
				AddValue((TclValueBase)tclValue33);
				vnAoSuPump.RecordToHistory = false;
				vnAoSuPump.Id = 985;
				vnAoSuPump.Name = "vnAoSuPump";
				vnAoSuPump.Category = (TclValueBase.ECategory)14;
				vnAoSuPump.Translate = false;
				// vnAoSuPump leaves Serialize unassigned. Unlike vnDvtAo1_1, it names a Location
				// and carries a Text.
				vnAoSuPump.AutoLocation = false;
				vnAoSuPump.Location = "Versorgungseinheit";
				vnAoSuPump.Text = "Drehzahl Pumpe";
				// Keeps this instance reachable until every value has been registered and bConstructed
				// is set.
				GC.KeepAlive(this);
				// Setting the flag is the last statement in the try block, so any exception from
				// the setup above leaves it false.
				bConstructed = true;
			}
			finally
			{
				// This block runs on both success and failure. Because there is no catch clause,
				// any exception keeps propagating to the caller after this block finishes.
				if (!bConstructed)
				{
					// This calls the base implementation directly rather than the virtual Dispose,
					// so this class's override and its ReleaseManaged step are skipped during this
					// cleanup.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// The body is empty. The Dispose override calls it only when disposing is true, and always
		/// before base.Dispose(true).
		/// </summary>
		private void ReleaseManaged()
		{
		}

		/// <summary>
		/// The attribute affects how corrupted-state exceptions are handled in this method, which
		/// has no catch clause, only the finally that guarantees the base call. MarshalAs U1 on the
		/// parameter matters only when the bool crosses an interop boundary, where it is passed as
		/// one byte.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// A true value takes the managed-release path; a false value skips straight to the
			// base.
			if (disposing)
			{
				try
				{
					// If ReleaseManaged throws, the finally still runs base.Dispose(true) before
					// the exception propagates.
					ReleaseManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// With disposing false, ReleaseManaged is not called and only the base
				// implementation runs.
				base.Dispose(false);
			}
		}

		/// <summary>
		/// The runtime runs this once, before the first instance is created or a static member is
		/// accessed. From then on, ID holds 3 and LEN_BOOL holds 14 unless some code reassigns
		/// them.
		/// </summary>
		static EST1275H2CT()
		{
			LEN_BOOL = 14;
			ID = 3;
		}
	}
}
