using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIDERIX;

namespace EST1275
{
	[DefaultMember("Item")]
	public class EST1275H2CT : TclDataTransferObject
	{
		public static byte ID;

		public static int LEN_BOOL;

		public TclValue<bool>[] avbTestAxisUsed;

		public TclValue<bool>[] avbDvtTestAxis;

		public TclValue<bool>[] avbMinCurrentToggleRun;

		public TclValue<int> vnTestVar1;

		public TclValue<int> vnTestVar2;

		public TclValue<int> vnTestVar3;

		public TclValue<bool> vbTestVar1;

		public TclValue<bool> vbTestVar2;

		public TclValue<bool> vbTestVar3;

		public TclValue<bool> vbStatActiveDiagIo;

		public TclValue<bool> vbStatDvt;

		public TclValue<bool> vbCtrlSplTest;

		public TclValue<bool> vbDvtRun;

		public TclValue<bool> vbDvtTestSpl;

		public TclValue<bool> vbDvtTestFpga;

		public TclValue<bool> vbDvtTestDcMotor;

		public TclValue<bool> vbDvtTestSerial;

		public TclValue<bool> vbElfToggleRun;

		public TclValue<bool> vbUksToggleRun;

		public TclValue<bool> vbUksToggleLock;

		public TclValue<bool> vbUksDoRef;

		public TclValue<bool> vbMinCurrentMethod2;

		public TclValue<bool> vbCtrlHmiControlsOutputs;

		public TclValue<bool> vbCtrlHmiControlsOutputsSu;

		public TclValue<bool> vbCtrlSuCoolantLevelSimulate;

		public TclValue<byte> vnSuCoolantLevel;

		public TclValue<byte> vnElfI;

		public TclValue<int> vnElfS;

		public TclValue<byte> vnElfT;

		public TclValue<byte> vnUksI;

		public TclValue<int> vnUksS;

		public TclValue<byte> vnDvtId;

		public TclValue<byte> vnSmcAxis;

		public TclValue<ushort> vnSmcIdx;

		public TclValue<byte> vnSmcSubIdx;

		public TclValue<byte> vnSmcSize;

		public TclValue<int> vnSmcData;

		public TclValue<byte> vnSmcCmd;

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

		public TclValue<int> vnDvtAo1_1;

		public TclValue<int> vnAoSuPump;

		/// <summary>
		/// Builds and registers every value along with its id, name, category, user level, location
		/// and text. If any step throws, the finally block disposes the half-built object, so the
		/// caller never gets an instance with a partial value set.
		/// </summary>
		public EST1275H2CT(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool)
			: base(nId, nRxAddr, nTxAddr, nLenBool)
		{
			// This stays false until the last statement of the try block. That is how the finally
			// block tells a completed build from one that threw part way.
			bool bConstructed = false;
			try
			{
				// All three per-axis arrays have 10 slots. Slots 0 to 9 are filled further down,
				// each with its own id. An index outside 0 to 9 throws IndexOutOfRangeException.
				avbTestAxisUsed = new TclValue<bool>[10];
				avbDvtTestAxis = new TclValue<bool>[10];
				avbMinCurrentToggleRun = new TclValue<bool>[10];
				// A small set of local variables is reused for many values in turn. Each field
				// keeps its own reference, so reassigning the local afterwards does not affect
				// values already registered.
				TclValue<int> tclValue = new TclValue<int>();
				vnTestVar1 = tclValue;
				// AddValue is called before the properties are set, so the base object holds the
				// value while its id, name and texts are still unset.
				AddValue((TclValueBase)tclValue);
				((TclValueBase)vnTestVar1).RecordToHistory = false;
				((TclValueBase)vnTestVar1).Id = 875;
				((TclValueBase)vnTestVar1).Name = "vnTestVar1";
				((TclValueBase)vnTestVar1).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vnTestVar1).Translate = false;
				((TclValueBase)vnTestVar1).Text = "Test-Variable";
				// vnTestVar1 to vnTestVar3 take consecutive ids 875 to 877. They are not
				// translated and not recorded to history.
				tclValue = new TclValue<int>();
				vnTestVar2 = tclValue;
				AddValue((TclValueBase)tclValue);
				((TclValueBase)vnTestVar2).RecordToHistory = false;
				((TclValueBase)vnTestVar2).Id = 876;
				((TclValueBase)vnTestVar2).Name = "vnTestVar2";
				((TclValueBase)vnTestVar2).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vnTestVar2).Translate = false;
				((TclValueBase)vnTestVar2).Text = "Test-Variable";
				tclValue = new TclValue<int>();
				vnTestVar3 = tclValue;
				AddValue((TclValueBase)tclValue);
				((TclValueBase)vnTestVar3).RecordToHistory = false;
				((TclValueBase)vnTestVar3).Id = 877;
				((TclValueBase)vnTestVar3).Name = "vnTestVar3";
				((TclValueBase)vnTestVar3).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vnTestVar3).Translate = false;
				((TclValueBase)vnTestVar3).Text = "Test-Variable";
				// vbTestVar1 to vbTestVar3 continue the id run with 878 to 880.
				TclValue<bool> tclValue2 = new TclValue<bool>();
				vbTestVar1 = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbTestVar1).RecordToHistory = false;
				((TclValueBase)vbTestVar1).Id = 878;
				((TclValueBase)vbTestVar1).Name = "vbTestVar1";
				((TclValueBase)vbTestVar1).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbTestVar1).Translate = false;
				((TclValueBase)vbTestVar1).Text = "Test-Variable";
				tclValue2 = new TclValue<bool>();
				vbTestVar2 = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbTestVar2).RecordToHistory = false;
				((TclValueBase)vbTestVar2).Id = 879;
				((TclValueBase)vbTestVar2).Name = "vbTestVar2";
				((TclValueBase)vbTestVar2).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbTestVar2).Translate = false;
				((TclValueBase)vbTestVar2).Text = "Test-Variable";
				tclValue2 = new TclValue<bool>();
				vbTestVar3 = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbTestVar3).RecordToHistory = false;
				((TclValueBase)vbTestVar3).Id = 880;
				((TclValueBase)vbTestVar3).Name = "vbTestVar3";
				((TclValueBase)vbTestVar3).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbTestVar3).Translate = false;
				((TclValueBase)vbTestVar3).Text = "Test-Variable";
				// This status flag and vbStatDvt use category 2 and are not serialized.
				tclValue2 = new TclValue<bool>();
				vbStatActiveDiagIo = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbStatActiveDiagIo).RecordToHistory = false;
				((TclValueBase)vbStatActiveDiagIo).Id = 881;
				((TclValueBase)vbStatActiveDiagIo).Name = "vbStatActiveDiagIo";
				((TclValueBase)vbStatActiveDiagIo).Category = (TclValueBase.ECategory)2;
				((TclValueBase)vbStatActiveDiagIo).Serialize = false;
				((TclValueBase)vbStatActiveDiagIo).Text = "I/O-Diagnose aktiv";
				tclValue2 = new TclValue<bool>();
				vbStatDvt = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbStatDvt).RecordToHistory = false;
				((TclValueBase)vbStatDvt).Id = 882;
				((TclValueBase)vbStatDvt).Name = "vbStatDvt";
				((TclValueBase)vbStatDvt).Category = (TclValueBase.ECategory)2;
				((TclValueBase)vbStatDvt).Translate = false;
				((TclValueBase)vbStatDvt).Serialize = false;
				((TclValueBase)vbStatDvt).Text = "Steuerungstest aktiv";
				// The spindle test switch uses category 1 and a fixed location, "Spindel", because
				// AutoLocation is off.
				tclValue2 = new TclValue<bool>();
				vbCtrlSplTest = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbCtrlSplTest).RecordToHistory = false;
				((TclValueBase)vbCtrlSplTest).Id = 883;
				((TclValueBase)vbCtrlSplTest).Name = "vbCtrlSplTest";
				((TclValueBase)vbCtrlSplTest).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbCtrlSplTest).Serialize = false;
				((TclValueBase)vbCtrlSplTest).AutoLocation = false;
				((TclValueBase)vbCtrlSplTest).Location = "Spindel";
				((TclValueBase)vbCtrlSplTest).Text = "Spindeltest";
				// avbTestAxisUsed slot 0 is the X axis, with id 884. It starts true, and its
				// Default is also set to true after the texts, so a reset returns it to true.
				tclValue2 = new TclValue<bool>();
				avbTestAxisUsed[0] = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)avbTestAxisUsed[0]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[0]).Id = 884;
				((TclValueBase)avbTestAxisUsed[0]).Name = "avbTestAxisUsed[X]";
				// Value is set to true here, and Default is set to true separately further down.
				// Changing one of them without the other makes the start state differ from the
				// reset state.
				avbTestAxisUsed[0].Value = true;
				((TclValueBase)avbTestAxisUsed[0]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[0]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[0]).Translate = false;
				((TclValueBase)avbTestAxisUsed[0]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[0]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[0]).Location = "X-Achse";
				((TclValueBase)avbTestAxisUsed[0]).Text = "Achse wird verwendet";
				avbTestAxisUsed[0].Default = true;
				// These locals are declared ahead of time and then used for unrelated values. A
				// local's number says nothing about which value it holds.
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
				// Slot 1 is the Y axis, with id 885. Like X, it starts true and defaults to true.
				tclValue3 = new TclValue<bool>();
				avbTestAxisUsed[1] = tclValue3;
				AddValue((TclValueBase)tclValue3);
				((TclValueBase)avbTestAxisUsed[1]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[1]).Id = 885;
				((TclValueBase)avbTestAxisUsed[1]).Name = "avbTestAxisUsed[Y]";
				avbTestAxisUsed[1].Value = true;
				((TclValueBase)avbTestAxisUsed[1]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[1]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[1]).Translate = false;
				((TclValueBase)avbTestAxisUsed[1]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[1]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[1]).Location = "Y-Achse";
				((TclValueBase)avbTestAxisUsed[1]).Text = "Achse wird verwendet";
				avbTestAxisUsed[1].Default = true;
				// Slot 2 is the Z axis, with id 886.
				tclValue27 = new TclValue<bool>();
				avbTestAxisUsed[2] = tclValue27;
				AddValue((TclValueBase)tclValue27);
				((TclValueBase)avbTestAxisUsed[2]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[2]).Id = 886;
				((TclValueBase)avbTestAxisUsed[2]).Name = "avbTestAxisUsed[Z]";
				avbTestAxisUsed[2].Value = true;
				((TclValueBase)avbTestAxisUsed[2]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[2]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[2]).Translate = false;
				((TclValueBase)avbTestAxisUsed[2]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[2]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[2]).Location = "Z-Achse";
				((TclValueBase)avbTestAxisUsed[2]).Text = "Achse wird verwendet";
				avbTestAxisUsed[2].Default = true;
				// Slot 4 is registered before slot 3. Slot 4 carries the name A and id 888; slot 3
				// carries the name B and id 887. The array index follows the id, not the
				// registration order.
				tclValue26 = new TclValue<bool>();
				// The A axis slot sets neither Value nor Default, unlike the other axes in this
				// array. It therefore starts with whatever TclValue<bool> holds by default.
				avbTestAxisUsed[4] = tclValue26;
				AddValue((TclValueBase)tclValue26);
				((TclValueBase)avbTestAxisUsed[4]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[4]).Id = 888;
				((TclValueBase)avbTestAxisUsed[4]).Name = "avbTestAxisUsed[A]";
				((TclValueBase)avbTestAxisUsed[4]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[4]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[4]).Translate = false;
				((TclValueBase)avbTestAxisUsed[4]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[4]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[4]).Location = "A-Achse";
				((TclValueBase)avbTestAxisUsed[4]).Text = "Achse wird verwendet";
				// Slot 3 is the B axis, with id 887. It starts true and defaults to true.
				tclValue11 = new TclValue<bool>();
				avbTestAxisUsed[3] = tclValue11;
				AddValue((TclValueBase)tclValue11);
				((TclValueBase)avbTestAxisUsed[3]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[3]).Id = 887;
				((TclValueBase)avbTestAxisUsed[3]).Name = "avbTestAxisUsed[B]";
				avbTestAxisUsed[3].Value = true;
				((TclValueBase)avbTestAxisUsed[3]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[3]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[3]).Translate = false;
				((TclValueBase)avbTestAxisUsed[3]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[3]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[3]).Location = "B-Achse";
				((TclValueBase)avbTestAxisUsed[3]).Text = "Achse wird verwendet";
				avbTestAxisUsed[3].Default = true;
				// Slot 5 is the C axis. Its id, 1380, falls outside the 884 to 888 run used by the
				// first five axes.
				tclValue21 = new TclValue<bool>();
				avbTestAxisUsed[5] = tclValue21;
				AddValue((TclValueBase)tclValue21);
				((TclValueBase)avbTestAxisUsed[5]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[5]).Id = 1380;
				((TclValueBase)avbTestAxisUsed[5]).Name = "avbTestAxisUsed[C]";
				avbTestAxisUsed[5].Value = true;
				((TclValueBase)avbTestAxisUsed[5]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[5]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[5]).Translate = false;
				((TclValueBase)avbTestAxisUsed[5]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[5]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[5]).Location = "C-Achse";
				((TclValueBase)avbTestAxisUsed[5]).Text = "Achse wird verwendet";
				avbTestAxisUsed[5].Default = true;
				// Slots 6 to 8 are the BCX, BCY and BCZ axes, with ids 1531 to 1533. Slot 9 is
				// RES, with id 1534. All four start true and default to true.
				tclValue22 = new TclValue<bool>();
				avbTestAxisUsed[6] = tclValue22;
				AddValue((TclValueBase)tclValue22);
				((TclValueBase)avbTestAxisUsed[6]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[6]).Id = 1531;
				((TclValueBase)avbTestAxisUsed[6]).Name = "avbTestAxisUsed[BCX]";
				avbTestAxisUsed[6].Value = true;
				((TclValueBase)avbTestAxisUsed[6]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[6]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[6]).Translate = false;
				((TclValueBase)avbTestAxisUsed[6]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[6]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[6]).Location = "X-Achse Materialwechlser";
				((TclValueBase)avbTestAxisUsed[6]).Text = "Achse wird verwendet";
				avbTestAxisUsed[6].Default = true;
				tclValue23 = new TclValue<bool>();
				avbTestAxisUsed[7] = tclValue23;
				AddValue((TclValueBase)tclValue23);
				((TclValueBase)avbTestAxisUsed[7]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[7]).Id = 1532;
				((TclValueBase)avbTestAxisUsed[7]).Name = "avbTestAxisUsed[BCY]";
				avbTestAxisUsed[7].Value = true;
				((TclValueBase)avbTestAxisUsed[7]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[7]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[7]).Translate = false;
				((TclValueBase)avbTestAxisUsed[7]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[7]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[7]).Location = "Y-Achse Materialwechlser";
				((TclValueBase)avbTestAxisUsed[7]).Text = "Achse wird verwendet";
				avbTestAxisUsed[7].Default = true;
				tclValue17 = new TclValue<bool>();
				avbTestAxisUsed[8] = tclValue17;
				AddValue((TclValueBase)tclValue17);
				((TclValueBase)avbTestAxisUsed[8]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[8]).Id = 1533;
				((TclValueBase)avbTestAxisUsed[8]).Name = "avbTestAxisUsed[BCZ]";
				avbTestAxisUsed[8].Value = true;
				((TclValueBase)avbTestAxisUsed[8]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[8]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[8]).Translate = false;
				((TclValueBase)avbTestAxisUsed[8]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[8]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[8]).Location = "Z-Achse Materialwechlser";
				((TclValueBase)avbTestAxisUsed[8]).Text = "Achse wird verwendet";
				avbTestAxisUsed[8].Default = true;
				// Slot 9, RES, is the last index the 10-slot array allows.
				tclValue15 = new TclValue<bool>();
				avbTestAxisUsed[9] = tclValue15;
				AddValue((TclValueBase)tclValue15);
				((TclValueBase)avbTestAxisUsed[9]).RecordToHistory = false;
				((TclValueBase)avbTestAxisUsed[9]).Id = 1534;
				((TclValueBase)avbTestAxisUsed[9]).Name = "avbTestAxisUsed[RES]";
				avbTestAxisUsed[9].Value = true;
				((TclValueBase)avbTestAxisUsed[9]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbTestAxisUsed[9]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbTestAxisUsed[9]).Translate = false;
				((TclValueBase)avbTestAxisUsed[9]).AutoLocation = false;
				((TclValueBase)avbTestAxisUsed[9]).LocationDetail = "Test";
				((TclValueBase)avbTestAxisUsed[9]).Location = "Reserve-Achse";
				((TclValueBase)avbTestAxisUsed[9]).Text = "Achse wird verwendet";
				avbTestAxisUsed[9].Default = true;
				// vbDvtRun and the following test selectors, with ids 889 to 893, are not
				// serialized. Each starts at the type default.
				tclValue10 = new TclValue<bool>();
				vbDvtRun = tclValue10;
				AddValue((TclValueBase)tclValue10);
				((TclValueBase)vbDvtRun).RecordToHistory = false;
				((TclValueBase)vbDvtRun).Id = 889;
				((TclValueBase)vbDvtRun).Name = "vbDvtRun";
				((TclValueBase)vbDvtRun).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbDvtRun).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbDvtRun).Translate = false;
				((TclValueBase)vbDvtRun).Serialize = false;
				((TclValueBase)vbDvtRun).AutoLocation = false;
				((TclValueBase)vbDvtRun).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtRun).Location = "Test";
				((TclValueBase)vbDvtRun).Text = "Tests ausführen";
				// The same local is reused for each test switch. Only the field reference is kept.
				tclValue10 = new TclValue<bool>();
				vbDvtTestSpl = tclValue10;
				AddValue((TclValueBase)tclValue10);
				((TclValueBase)vbDvtTestSpl).RecordToHistory = false;
				((TclValueBase)vbDvtTestSpl).Id = 890;
				((TclValueBase)vbDvtTestSpl).Name = "vbDvtTestSpl";
				((TclValueBase)vbDvtTestSpl).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbDvtTestSpl).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbDvtTestSpl).Translate = false;
				((TclValueBase)vbDvtTestSpl).Serialize = false;
				((TclValueBase)vbDvtTestSpl).AutoLocation = false;
				((TclValueBase)vbDvtTestSpl).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtTestSpl).Location = "Test";
				((TclValueBase)vbDvtTestSpl).Text = "Test Spindel";
				tclValue10 = new TclValue<bool>();
				vbDvtTestFpga = tclValue10;
				AddValue((TclValueBase)tclValue10);
				((TclValueBase)vbDvtTestFpga).RecordToHistory = false;
				((TclValueBase)vbDvtTestFpga).Id = 891;
				((TclValueBase)vbDvtTestFpga).Name = "vbDvtTestFpga";
				((TclValueBase)vbDvtTestFpga).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbDvtTestFpga).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbDvtTestFpga).Translate = false;
				((TclValueBase)vbDvtTestFpga).Serialize = false;
				((TclValueBase)vbDvtTestFpga).AutoLocation = false;
				((TclValueBase)vbDvtTestFpga).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtTestFpga).Location = "Test";
				((TclValueBase)vbDvtTestFpga).Text = "Test FPGA";
				tclValue10 = new TclValue<bool>();
				vbDvtTestDcMotor = tclValue10;
				AddValue((TclValueBase)tclValue10);
				((TclValueBase)vbDvtTestDcMotor).RecordToHistory = false;
				((TclValueBase)vbDvtTestDcMotor).Id = 892;
				((TclValueBase)vbDvtTestDcMotor).Name = "vbDvtTestDcMotor";
				((TclValueBase)vbDvtTestDcMotor).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbDvtTestDcMotor).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbDvtTestDcMotor).Translate = false;
				((TclValueBase)vbDvtTestDcMotor).Serialize = false;
				((TclValueBase)vbDvtTestDcMotor).AutoLocation = false;
				((TclValueBase)vbDvtTestDcMotor).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtTestDcMotor).Location = "Test";
				((TclValueBase)vbDvtTestDcMotor).Text = "Test DC-Motor";
				tclValue10 = new TclValue<bool>();
				vbDvtTestSerial = tclValue10;
				AddValue((TclValueBase)tclValue10);
				((TclValueBase)vbDvtTestSerial).RecordToHistory = false;
				((TclValueBase)vbDvtTestSerial).Id = 893;
				((TclValueBase)vbDvtTestSerial).Name = "vbDvtTestSerial";
				((TclValueBase)vbDvtTestSerial).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbDvtTestSerial).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbDvtTestSerial).Translate = false;
				((TclValueBase)vbDvtTestSerial).Serialize = false;
				((TclValueBase)vbDvtTestSerial).AutoLocation = false;
				((TclValueBase)vbDvtTestSerial).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtTestSerial).Location = "Test";
				((TclValueBase)vbDvtTestSerial).Text = "Test serielle Kommunikation";
				// avbDvtTestAxis follows the same slot layout as avbTestAxisUsed: X, Y and Z in 0
				// to 2, B in 3, A in 4, C in 5, BCX to BCZ in 6 to 8, RES in 9. All ten share the
				// text "Test Achse", so the name is the only per-axis label.
				tclValue10 = new TclValue<bool>();
				avbDvtTestAxis[0] = tclValue10;
				AddValue((TclValueBase)tclValue10);
				((TclValueBase)avbDvtTestAxis[0]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[0]).Id = 894;
				((TclValueBase)avbDvtTestAxis[0]).Name = "avbDvtTestAxis[X]";
				((TclValueBase)avbDvtTestAxis[0]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[0]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[0]).Translate = false;
				((TclValueBase)avbDvtTestAxis[0]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[0]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[0]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[0]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[0]).Text = "Test Achse";
				tclValue19 = new TclValue<bool>();
				avbDvtTestAxis[1] = tclValue19;
				AddValue((TclValueBase)tclValue19);
				((TclValueBase)avbDvtTestAxis[1]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[1]).Id = 895;
				((TclValueBase)avbDvtTestAxis[1]).Name = "avbDvtTestAxis[Y]";
				((TclValueBase)avbDvtTestAxis[1]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[1]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[1]).Translate = false;
				((TclValueBase)avbDvtTestAxis[1]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[1]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[1]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[1]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[1]).Text = "Test Achse";
				tclValue12 = new TclValue<bool>();
				avbDvtTestAxis[2] = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)avbDvtTestAxis[2]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[2]).Id = 896;
				((TclValueBase)avbDvtTestAxis[2]).Name = "avbDvtTestAxis[Z]";
				((TclValueBase)avbDvtTestAxis[2]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[2]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[2]).Translate = false;
				((TclValueBase)avbDvtTestAxis[2]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[2]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[2]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[2]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[2]).Text = "Test Achse";
				// As in the other axis arrays, slot 4 (A, id 898) is registered before slot 3 (B,
				// id 897).
				tclValue24 = new TclValue<bool>();
				avbDvtTestAxis[4] = tclValue24;
				AddValue((TclValueBase)tclValue24);
				((TclValueBase)avbDvtTestAxis[4]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[4]).Id = 898;
				((TclValueBase)avbDvtTestAxis[4]).Name = "avbDvtTestAxis[A]";
				((TclValueBase)avbDvtTestAxis[4]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[4]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[4]).Translate = false;
				((TclValueBase)avbDvtTestAxis[4]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[4]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[4]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[4]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[4]).Text = "Test Achse";
				tclValue25 = new TclValue<bool>();
				avbDvtTestAxis[3] = tclValue25;
				AddValue((TclValueBase)tclValue25);
				((TclValueBase)avbDvtTestAxis[3]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[3]).Id = 897;
				((TclValueBase)avbDvtTestAxis[3]).Name = "avbDvtTestAxis[B]";
				((TclValueBase)avbDvtTestAxis[3]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[3]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[3]).Translate = false;
				((TclValueBase)avbDvtTestAxis[3]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[3]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[3]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[3]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[3]).Text = "Test Achse";
				// The C axis id here is 1381, one above the matching avbTestAxisUsed id.
				tclValue20 = new TclValue<bool>();
				avbDvtTestAxis[5] = tclValue20;
				AddValue((TclValueBase)tclValue20);
				((TclValueBase)avbDvtTestAxis[5]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[5]).Id = 1381;
				((TclValueBase)avbDvtTestAxis[5]).Name = "avbDvtTestAxis[C]";
				((TclValueBase)avbDvtTestAxis[5]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[5]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[5]).Translate = false;
				((TclValueBase)avbDvtTestAxis[5]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[5]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[5]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[5]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[5]).Text = "Test Achse";
				// Ids 1535 to 1538 cover slots 6 to 9 of this array.
				tclValue22 = new TclValue<bool>();
				avbDvtTestAxis[6] = tclValue22;
				AddValue((TclValueBase)tclValue22);
				((TclValueBase)avbDvtTestAxis[6]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[6]).Id = 1535;
				((TclValueBase)avbDvtTestAxis[6]).Name = "avbDvtTestAxis[BCX]";
				((TclValueBase)avbDvtTestAxis[6]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[6]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[6]).Translate = false;
				((TclValueBase)avbDvtTestAxis[6]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[6]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[6]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[6]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[6]).Text = "Test Achse";
				tclValue23 = new TclValue<bool>();
				avbDvtTestAxis[7] = tclValue23;
				AddValue((TclValueBase)tclValue23);
				((TclValueBase)avbDvtTestAxis[7]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[7]).Id = 1536;
				((TclValueBase)avbDvtTestAxis[7]).Name = "avbDvtTestAxis[BCY]";
				((TclValueBase)avbDvtTestAxis[7]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[7]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[7]).Translate = false;
				((TclValueBase)avbDvtTestAxis[7]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[7]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[7]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[7]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[7]).Text = "Test Achse";
				tclValue16 = new TclValue<bool>();
				avbDvtTestAxis[8] = tclValue16;
				AddValue((TclValueBase)tclValue16);
				((TclValueBase)avbDvtTestAxis[8]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[8]).Id = 1537;
				((TclValueBase)avbDvtTestAxis[8]).Name = "avbDvtTestAxis[BCZ]";
				((TclValueBase)avbDvtTestAxis[8]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[8]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[8]).Translate = false;
				((TclValueBase)avbDvtTestAxis[8]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[8]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[8]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[8]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[8]).Text = "Test Achse";
				tclValue18 = new TclValue<bool>();
				avbDvtTestAxis[9] = tclValue18;
				AddValue((TclValueBase)tclValue18);
				((TclValueBase)avbDvtTestAxis[9]).RecordToHistory = false;
				((TclValueBase)avbDvtTestAxis[9]).Id = 1538;
				((TclValueBase)avbDvtTestAxis[9]).Name = "avbDvtTestAxis[RES]";
				((TclValueBase)avbDvtTestAxis[9]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbDvtTestAxis[9]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbDvtTestAxis[9]).Translate = false;
				((TclValueBase)avbDvtTestAxis[9]).Serialize = false;
				((TclValueBase)avbDvtTestAxis[9]).AutoLocation = false;
				((TclValueBase)avbDvtTestAxis[9]).LocationDetail = "Steuerung";
				((TclValueBase)avbDvtTestAxis[9]).Location = "Test";
				((TclValueBase)avbDvtTestAxis[9]).Text = "Test Achse";
				// The run-in switch groups under the "Einlauf" location detail together with
				// vnElfI, vnElfS and vnElfT.
				tclValue14 = new TclValue<bool>();
				vbElfToggleRun = tclValue14;
				AddValue((TclValueBase)tclValue14);
				((TclValueBase)vbElfToggleRun).RecordToHistory = false;
				((TclValueBase)vbElfToggleRun).Id = 899;
				((TclValueBase)vbElfToggleRun).Name = "vbElfToggleRun";
				((TclValueBase)vbElfToggleRun).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbElfToggleRun).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbElfToggleRun).Translate = false;
				((TclValueBase)vbElfToggleRun).Serialize = false;
				((TclValueBase)vbElfToggleRun).AutoLocation = false;
				((TclValueBase)vbElfToggleRun).LocationDetail = "Einlauf";
				((TclValueBase)vbElfToggleRun).Location = "Test";
				((TclValueBase)vbElfToggleRun).Text = "Einlauf-Prozedur";
				// vbUksToggleRun, vbUksToggleLock and vbUksDoRef group under "Umkehrspiel"
				// together with vnUksI and vnUksS.
				tclValue9 = new TclValue<bool>();
				vbUksToggleRun = tclValue9;
				AddValue((TclValueBase)tclValue9);
				((TclValueBase)vbUksToggleRun).RecordToHistory = false;
				((TclValueBase)vbUksToggleRun).Id = 900;
				((TclValueBase)vbUksToggleRun).Name = "vbUksToggleRun";
				((TclValueBase)vbUksToggleRun).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbUksToggleRun).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbUksToggleRun).Translate = false;
				((TclValueBase)vbUksToggleRun).Serialize = false;
				((TclValueBase)vbUksToggleRun).AutoLocation = false;
				((TclValueBase)vbUksToggleRun).LocationDetail = "Umkehrspiel";
				((TclValueBase)vbUksToggleRun).Location = "Test";
				((TclValueBase)vbUksToggleRun).Text = "Umkehrspiel ermitteln";
				tclValue9 = new TclValue<bool>();
				vbUksToggleLock = tclValue9;
				AddValue((TclValueBase)tclValue9);
				((TclValueBase)vbUksToggleLock).RecordToHistory = false;
				((TclValueBase)vbUksToggleLock).Id = 901;
				((TclValueBase)vbUksToggleLock).Name = "vbUksToggleLock";
				((TclValueBase)vbUksToggleLock).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbUksToggleLock).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbUksToggleLock).Translate = false;
				((TclValueBase)vbUksToggleLock).Serialize = false;
				((TclValueBase)vbUksToggleLock).AutoLocation = false;
				((TclValueBase)vbUksToggleLock).LocationDetail = "Umkehrspiel";
				((TclValueBase)vbUksToggleLock).Location = "Test";
				((TclValueBase)vbUksToggleLock).Text = "Klemmung";
				// Unlike the two backlash switches before it, vbUksDoRef does not set Serialize to
				// false.
				tclValue9 = new TclValue<bool>();
				vbUksDoRef = tclValue9;
				AddValue((TclValueBase)tclValue9);
				((TclValueBase)vbUksDoRef).RecordToHistory = false;
				((TclValueBase)vbUksDoRef).Id = 902;
				((TclValueBase)vbUksDoRef).Name = "vbUksDoRef";
				((TclValueBase)vbUksDoRef).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbUksDoRef).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbUksDoRef).Translate = false;
				((TclValueBase)vbUksDoRef).AutoLocation = false;
				((TclValueBase)vbUksDoRef).LocationDetail = "Umkehrspiel";
				((TclValueBase)vbUksDoRef).Location = "Test";
				((TclValueBase)vbUksDoRef).Text = "Referenzfahrt ausführen";
				// avbMinCurrentToggleRun uses the same slot layout as the other axis arrays. X to
				// Z take ids 903 to 905, B in slot 3 takes 906, A in slot 4 takes 907, C takes
				// 1382, and slots 6 to 9 take 1539 to 1542. Translate is not set to false here,
				// unlike in the other axis arrays.
				tclValue9 = new TclValue<bool>();
				avbMinCurrentToggleRun[0] = tclValue9;
				AddValue((TclValueBase)tclValue9);
				((TclValueBase)avbMinCurrentToggleRun[0]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[0]).Id = 903;
				((TclValueBase)avbMinCurrentToggleRun[0]).Name = "avbMinCurrentToggleRun[X]";
				((TclValueBase)avbMinCurrentToggleRun[0]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[0]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[0]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[0]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[0]).Location = "X-Achse";
				((TclValueBase)avbMinCurrentToggleRun[0]).Text = "Minimalstrom ermitteln";
				tclValue8 = new TclValue<bool>();
				avbMinCurrentToggleRun[1] = tclValue8;
				AddValue((TclValueBase)tclValue8);
				((TclValueBase)avbMinCurrentToggleRun[1]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[1]).Id = 904;
				((TclValueBase)avbMinCurrentToggleRun[1]).Name = "avbMinCurrentToggleRun[Y]";
				((TclValueBase)avbMinCurrentToggleRun[1]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[1]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[1]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[1]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[1]).Location = "Y-Achse";
				((TclValueBase)avbMinCurrentToggleRun[1]).Text = "Minimalstrom ermitteln";
				tclValue13 = new TclValue<bool>();
				avbMinCurrentToggleRun[2] = tclValue13;
				AddValue((TclValueBase)tclValue13);
				((TclValueBase)avbMinCurrentToggleRun[2]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[2]).Id = 905;
				((TclValueBase)avbMinCurrentToggleRun[2]).Name = "avbMinCurrentToggleRun[Z]";
				((TclValueBase)avbMinCurrentToggleRun[2]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[2]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[2]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[2]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[2]).Location = "Z-Achse";
				((TclValueBase)avbMinCurrentToggleRun[2]).Text = "Minimalstrom ermitteln";
				// Slot 4 (A) is registered before slot 3 (B), as in the other axis arrays.
				tclValue7 = new TclValue<bool>();
				avbMinCurrentToggleRun[4] = tclValue7;
				AddValue((TclValueBase)tclValue7);
				((TclValueBase)avbMinCurrentToggleRun[4]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[4]).Id = 907;
				((TclValueBase)avbMinCurrentToggleRun[4]).Name = "avbMinCurrentToggleRun[A]";
				((TclValueBase)avbMinCurrentToggleRun[4]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[4]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[4]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[4]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[4]).Location = "A-Achse";
				((TclValueBase)avbMinCurrentToggleRun[4]).Text = "Minimalstrom ermitteln";
				tclValue6 = new TclValue<bool>();
				avbMinCurrentToggleRun[3] = tclValue6;
				AddValue((TclValueBase)tclValue6);
				((TclValueBase)avbMinCurrentToggleRun[3]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[3]).Id = 906;
				((TclValueBase)avbMinCurrentToggleRun[3]).Name = "avbMinCurrentToggleRun[B]";
				((TclValueBase)avbMinCurrentToggleRun[3]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[3]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[3]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[3]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[3]).Location = "B-Achse";
				((TclValueBase)avbMinCurrentToggleRun[3]).Text = "Minimalstrom ermitteln";
				tclValue3 = new TclValue<bool>();
				avbMinCurrentToggleRun[5] = tclValue3;
				AddValue((TclValueBase)tclValue3);
				((TclValueBase)avbMinCurrentToggleRun[5]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[5]).Id = 1382;
				((TclValueBase)avbMinCurrentToggleRun[5]).Name = "avbMinCurrentToggleRun[C]";
				((TclValueBase)avbMinCurrentToggleRun[5]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[5]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[5]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[5]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[5]).Location = "C-Achse";
				((TclValueBase)avbMinCurrentToggleRun[5]).Text = "Minimalstrom ermitteln";
				// For slots 6 to 8, the location text names the changer differently from
				// avbTestAxisUsed. Code matching on the Location strings has to allow for both
				// spellings.
				tclValue5 = new TclValue<bool>();
				avbMinCurrentToggleRun[6] = tclValue5;
				AddValue((TclValueBase)tclValue5);
				((TclValueBase)avbMinCurrentToggleRun[6]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[6]).Id = 1539;
				((TclValueBase)avbMinCurrentToggleRun[6]).Name = "avbMinCurrentToggleRun[BCX]";
				((TclValueBase)avbMinCurrentToggleRun[6]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[6]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[6]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[6]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[6]).Location = "X-Achse Rohlingswechsler";
				((TclValueBase)avbMinCurrentToggleRun[6]).Text = "Minimalstrom ermitteln";
				tclValue2 = new TclValue<bool>();
				avbMinCurrentToggleRun[7] = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)avbMinCurrentToggleRun[7]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[7]).Id = 1540;
				((TclValueBase)avbMinCurrentToggleRun[7]).Name = "avbMinCurrentToggleRun[BCY]";
				((TclValueBase)avbMinCurrentToggleRun[7]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[7]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[7]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[7]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[7]).Location = "Y-Achse Rohlingswechsler";
				((TclValueBase)avbMinCurrentToggleRun[7]).Text = "Minimalstrom ermitteln";
				tclValue2 = new TclValue<bool>();
				avbMinCurrentToggleRun[8] = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)avbMinCurrentToggleRun[8]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[8]).Id = 1541;
				((TclValueBase)avbMinCurrentToggleRun[8]).Name = "avbMinCurrentToggleRun[BCZ]";
				((TclValueBase)avbMinCurrentToggleRun[8]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[8]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[8]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[8]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[8]).Location = "Z-Achse Rohlingswechsler";
				((TclValueBase)avbMinCurrentToggleRun[8]).Text = "Minimalstrom ermitteln";
				tclValue2 = new TclValue<bool>();
				avbMinCurrentToggleRun[9] = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)avbMinCurrentToggleRun[9]).RecordToHistory = false;
				((TclValueBase)avbMinCurrentToggleRun[9]).Id = 1542;
				((TclValueBase)avbMinCurrentToggleRun[9]).Name = "avbMinCurrentToggleRun[RES]";
				((TclValueBase)avbMinCurrentToggleRun[9]).Category = (TclValueBase.ECategory)1;
				((TclValueBase)avbMinCurrentToggleRun[9]).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)avbMinCurrentToggleRun[9]).Serialize = false;
				((TclValueBase)avbMinCurrentToggleRun[9]).AutoLocation = false;
				((TclValueBase)avbMinCurrentToggleRun[9]).Location = "Reserve-Achse";
				((TclValueBase)avbMinCurrentToggleRun[9]).Text = "Minimalstrom ermitteln";
				// Choice between min-current methods. The text marks method 2 as recommended.
				// Unlike the per-axis toggles, it is serialized because Serialize is left unset.
				tclValue2 = new TclValue<bool>();
				vbMinCurrentMethod2 = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbMinCurrentMethod2).RecordToHistory = false;
				((TclValueBase)vbMinCurrentMethod2).Id = 908;
				((TclValueBase)vbMinCurrentMethod2).Name = "vbMinCurrentMethod2";
				((TclValueBase)vbMinCurrentMethod2).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbMinCurrentMethod2).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbMinCurrentMethod2).AutoLocation = false;
				((TclValueBase)vbMinCurrentMethod2).Text = "Methode 2: Strom reduzieren bis Position fehlerhaft (empfohlen)";
				// vbCtrlHmiControlsOutputs and vbCtrlHmiControlsOutputsSu are the switches for
				// manual output control from the panel, the latter for the supply unit. Both are
				// not serialized, so they do not survive through serialized state.
				tclValue2 = new TclValue<bool>();
				vbCtrlHmiControlsOutputs = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbCtrlHmiControlsOutputs).RecordToHistory = false;
				((TclValueBase)vbCtrlHmiControlsOutputs).Id = 909;
				((TclValueBase)vbCtrlHmiControlsOutputs).Name = "vbCtrlHmiControlsOutputs";
				((TclValueBase)vbCtrlHmiControlsOutputs).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbCtrlHmiControlsOutputs).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbCtrlHmiControlsOutputs).Serialize = false;
				((TclValueBase)vbCtrlHmiControlsOutputs).LocationDetail = "Test";
				((TclValueBase)vbCtrlHmiControlsOutputs).Text = "Ausgänge steuern";
				tclValue2 = new TclValue<bool>();
				vbCtrlHmiControlsOutputsSu = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbCtrlHmiControlsOutputsSu).RecordToHistory = false;
				((TclValueBase)vbCtrlHmiControlsOutputsSu).Id = 910;
				((TclValueBase)vbCtrlHmiControlsOutputsSu).Name = "vbCtrlHmiControlsOutputsSu";
				((TclValueBase)vbCtrlHmiControlsOutputsSu).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbCtrlHmiControlsOutputsSu).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbCtrlHmiControlsOutputsSu).Serialize = false;
				((TclValueBase)vbCtrlHmiControlsOutputsSu).LocationDetail = "Test";
				((TclValueBase)vbCtrlHmiControlsOutputsSu).Text = "Ausgänge steuern (Versorgungseinheit)";
				// The coolant-level simulation switch. vnSuCoolantLevel holds the simulated level.
				tclValue2 = new TclValue<bool>();
				vbCtrlSuCoolantLevelSimulate = tclValue2;
				AddValue((TclValueBase)tclValue2);
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).RecordToHistory = false;
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).Id = 911;
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).Name = "vbCtrlSuCoolantLevelSimulate";
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).Category = (TclValueBase.ECategory)1;
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).Serialize = false;
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).AutoLocation = false;
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).Location = "Versorgungseinheit";
				((TclValueBase)vbCtrlSuCoolantLevelSimulate).Text = "Kühlmittelfüllstand simulieren";
				// These locals are declared up front and reused across the byte, int and ushort
				// values below.
				TclValue<byte> tclValue4;
				TclValue<byte> tclValue28;
				TclValue<int> tclValue29;
				TclValue<int> tclValue30;
				TclValue<ushort> tclValue31;
				// The simulated coolant level is limited to 0 to 3, and both the start value and
				// the default are 3, the maximum.
				TclValue<byte> tclValue32 = new TclValue<byte>();
				vnSuCoolantLevel = tclValue32;
				AddValue((TclValueBase)tclValue32);
				((TclValueBase)vnSuCoolantLevel).RecordToHistory = false;
				((TclValueBase)vnSuCoolantLevel).Id = 912;
				((TclValueBase)vnSuCoolantLevel).Name = "vnSuCoolantLevel";
				// Value is assigned before Min and Max are set. Any range check inside the setter
				// therefore does not yet see the final bounds.
				vnSuCoolantLevel.Value = 3;
				((TclValueBase)vnSuCoolantLevel).Category = (TclValueBase.ECategory)0;
				vnSuCoolantLevel.Max = 3;
				vnSuCoolantLevel.Min = 0;
				((TclValueBase)vnSuCoolantLevel).MinUserlevel = TclUser.EUserlevel.Setup;
				((TclValueBase)vnSuCoolantLevel).Serialize = false;
				((TclValueBase)vnSuCoolantLevel).AutoLocation = false;
				((TclValueBase)vnSuCoolantLevel).Location = "Versorgungseinheit";
				((TclValueBase)vnSuCoolantLevel).Text = "Simulierter Kühlmittelfüllstand";
				vnSuCoolantLevel.Default = 3;
				// Run-in current, in percent. The range is 1 to 100 and the start value and
				// default are both 40.
				tclValue28 = new TclValue<byte>();
				vnElfI = tclValue28;
				AddValue((TclValueBase)tclValue28);
				((TclValueBase)vnElfI).RecordToHistory = false;
				((TclValueBase)vnElfI).Id = 913;
				((TclValueBase)vnElfI).Name = "vnElfI";
				vnElfI.Value = 40;
				((TclValueBase)vnElfI).Category = (TclValueBase.ECategory)0;
				vnElfI.Max = 100;
				vnElfI.Min = 1;
				((TclValueBase)vnElfI).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnElfI).Translate = false;
				((TclValueBase)vnElfI).Unit = "%";
				((TclValueBase)vnElfI).LocationDetail = "Einlauf";
				((TclValueBase)vnElfI).Location = "Test";
				((TclValueBase)vnElfI).Text = "Einlauf-Strom";
				vnElfI.Default = 40;
				// Run-in travel. The start value and default are 5000000, the step is 1000, and
				// there are no decimal places. No Min or Max is set here.
				tclValue30 = new TclValue<int>();
				vnElfS = tclValue30;
				AddValue((TclValueBase)tclValue30);
				((TclValueBase)vnElfS).RecordToHistory = false;
				((TclValueBase)vnElfS).Id = 914;
				((TclValueBase)vnElfS).Name = "vnElfS";
				vnElfS.Value = 5000000;
				((TclValueBase)vnElfS).Category = (TclValueBase.ECategory)0;
				vnElfS.DecimalPlaces = 0;
				vnElfS.IncDec = 1000;
				((TclValueBase)vnElfS).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnElfS).Translate = false;
				((TclValueBase)vnElfS).Unit = "m".ToString() + "°";
				((TclValueBase)vnElfS).LocationDetail = "Einlauf";
				((TclValueBase)vnElfS).Location = "Test";
				((TclValueBase)vnElfS).Text = "Einlauf-Weg";
				vnElfS.Default = 5000000;
				// Run-in duration in minutes. The range is 1 to 180, and the start value and
				// default are both 30.
				tclValue4 = new TclValue<byte>();
				vnElfT = tclValue4;
				AddValue((TclValueBase)tclValue4);
				((TclValueBase)vnElfT).RecordToHistory = false;
				((TclValueBase)vnElfT).Id = 915;
				((TclValueBase)vnElfT).Name = "vnElfT";
				vnElfT.Value = 30;
				((TclValueBase)vnElfT).Category = (TclValueBase.ECategory)0;
				vnElfT.Max = 180;
				vnElfT.Min = 1;
				((TclValueBase)vnElfT).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnElfT).Translate = false;
				((TclValueBase)vnElfT).Unit = "min";
				((TclValueBase)vnElfT).LocationDetail = "Einlauf";
				((TclValueBase)vnElfT).Location = "Test";
				((TclValueBase)vnElfT).Text = "Einlauf-Dauer";
				vnElfT.Default = 30;
				// Backlash current in percent. The range is 1 to 100, and the start value and
				// default are both 30.
				tclValue28 = new TclValue<byte>();
				vnUksI = tclValue28;
				AddValue((TclValueBase)tclValue28);
				((TclValueBase)vnUksI).RecordToHistory = false;
				((TclValueBase)vnUksI).Id = 916;
				((TclValueBase)vnUksI).Name = "vnUksI";
				vnUksI.Value = 30;
				((TclValueBase)vnUksI).Category = (TclValueBase.ECategory)0;
				vnUksI.Max = 100;
				vnUksI.Min = 1;
				((TclValueBase)vnUksI).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnUksI).Translate = false;
				((TclValueBase)vnUksI).Unit = "%";
				((TclValueBase)vnUksI).LocationDetail = "Umkehrspiel";
				((TclValueBase)vnUksI).Location = "Test";
				((TclValueBase)vnUksI).Text = "Umkehrspiel-Strom";
				vnUksI.Default = 30;
				// Backlash step width. The range is 1000 to 90000, with steps of 1000. The start
				// value and default are both 30000, which is 29 steps above the minimum.
				tclValue29 = new TclValue<int>();
				vnUksS = tclValue29;
				AddValue((TclValueBase)tclValue29);
				((TclValueBase)vnUksS).RecordToHistory = false;
				((TclValueBase)vnUksS).Id = 917;
				((TclValueBase)vnUksS).Name = "vnUksS";
				vnUksS.Value = 30000;
				((TclValueBase)vnUksS).Category = (TclValueBase.ECategory)0;
				vnUksS.DecimalPlaces = 0;
				vnUksS.IncDec = 1000;
				vnUksS.Max = 90000;
				vnUksS.Min = 1000;
				((TclValueBase)vnUksS).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnUksS).Translate = false;
				((TclValueBase)vnUksS).Unit = "m".ToString() + "°";
				((TclValueBase)vnUksS).LocationDetail = "Umkehrspiel";
				((TclValueBase)vnUksS).Location = "Test";
				((TclValueBase)vnUksS).Text = "Umkehrspiel-Schrittweite";
				vnUksS.Default = 30000;
				// The test id sets no start value, no default and no limits, so it stays at the
				// byte default until written.
				tclValue32 = new TclValue<byte>();
				vnDvtId = tclValue32;
				AddValue((TclValueBase)tclValue32);
				((TclValueBase)vnDvtId).RecordToHistory = false;
				((TclValueBase)vnDvtId).Id = 918;
				((TclValueBase)vnDvtId).Name = "vnDvtId";
				((TclValueBase)vnDvtId).Category = (TclValueBase.ECategory)0;
				vnDvtId.DecimalPlaces = 0;
				((TclValueBase)vnDvtId).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnDvtId).Translate = false;
				((TclValueBase)vnDvtId).LocationDetail = "Steuerung";
				((TclValueBase)vnDvtId).Location = "Test";
				((TclValueBase)vnDvtId).Text = "Test-Id";
				// vnSmcAxis through vnSmcCmd form the stepper-controller access group. Their ids,
				// 1182 to 1190, are not consecutive in field order: vnSmcIdx has id 1190 and
				// vnSmcSubIdx has id 1183.
				tclValue32 = new TclValue<byte>();
				vnSmcAxis = tclValue32;
				AddValue((TclValueBase)tclValue32);
				((TclValueBase)vnSmcAxis).RecordToHistory = false;
				((TclValueBase)vnSmcAxis).Id = 1182;
				((TclValueBase)vnSmcAxis).Name = "vnSmcAxis";
				vnSmcAxis.Value = 0;
				((TclValueBase)vnSmcAxis).Category = (TclValueBase.ECategory)0;
				vnSmcAxis.DecimalPlaces = 0;
				((TclValueBase)vnSmcAxis).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnSmcAxis).Translate = false;
				((TclValueBase)vnSmcAxis).LocationDetail = "Schrittmotor-Controller";
				((TclValueBase)vnSmcAxis).Location = "Test";
				vnSmcAxis.Default = 0;
				// The index is a ushort, so 0 to 65535. It is shown in hex, and the start value
				// and default are both 1.
				tclValue31 = new TclValue<ushort>();
				vnSmcIdx = tclValue31;
				AddValue((TclValueBase)tclValue31);
				((TclValueBase)vnSmcIdx).RecordToHistory = false;
				((TclValueBase)vnSmcIdx).Id = 1190;
				((TclValueBase)vnSmcIdx).Name = "vnSmcIdx";
				vnSmcIdx.Value = 1;
				((TclValueBase)vnSmcIdx).Category = (TclValueBase.ECategory)0;
				// Hex affects display only. The stored value is still the ushort.
				vnSmcIdx.Hex = true;
				vnSmcIdx.DecimalPlaces = 0;
				((TclValueBase)vnSmcIdx).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnSmcIdx).Translate = false;
				((TclValueBase)vnSmcIdx).LocationDetail = "Schrittmotor-Controller";
				((TclValueBase)vnSmcIdx).Location = "Test";
				vnSmcIdx.Default = 1;
				// The sub-index is a byte, so 0 to 255. The start value and default are both 1.
				tclValue28 = new TclValue<byte>();
				vnSmcSubIdx = tclValue28;
				AddValue((TclValueBase)tclValue28);
				((TclValueBase)vnSmcSubIdx).RecordToHistory = false;
				((TclValueBase)vnSmcSubIdx).Id = 1183;
				((TclValueBase)vnSmcSubIdx).Name = "vnSmcSubIdx";
				vnSmcSubIdx.Value = 1;
				((TclValueBase)vnSmcSubIdx).Category = (TclValueBase.ECategory)0;
				vnSmcSubIdx.DecimalPlaces = 0;
				((TclValueBase)vnSmcSubIdx).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnSmcSubIdx).Translate = false;
				((TclValueBase)vnSmcSubIdx).LocationDetail = "Schrittmotor-Controller";
				((TclValueBase)vnSmcSubIdx).Location = "Test";
				vnSmcSubIdx.Default = 1;
				// The size is a byte with a start value and default of 4. No limits are set.
				tclValue28 = new TclValue<byte>();
				vnSmcSize = tclValue28;
				AddValue((TclValueBase)tclValue28);
				((TclValueBase)vnSmcSize).RecordToHistory = false;
				((TclValueBase)vnSmcSize).Id = 1184;
				((TclValueBase)vnSmcSize).Name = "vnSmcSize";
				vnSmcSize.Value = 4;
				((TclValueBase)vnSmcSize).Category = (TclValueBase.ECategory)0;
				vnSmcSize.DecimalPlaces = 0;
				((TclValueBase)vnSmcSize).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnSmcSize).Translate = false;
				((TclValueBase)vnSmcSize).LocationDetail = "Schrittmotor-Controller";
				((TclValueBase)vnSmcSize).Location = "Test";
				vnSmcSize.Default = 4;
				// The data word is an int. Its start value and default of 4 equal the vnSmcSize
				// default.
				tclValue29 = new TclValue<int>();
				vnSmcData = tclValue29;
				AddValue((TclValueBase)tclValue29);
				((TclValueBase)vnSmcData).RecordToHistory = false;
				((TclValueBase)vnSmcData).Id = 1185;
				((TclValueBase)vnSmcData).Name = "vnSmcData";
				vnSmcData.Value = 4;
				((TclValueBase)vnSmcData).Category = (TclValueBase.ECategory)0;
				vnSmcData.DecimalPlaces = 0;
				((TclValueBase)vnSmcData).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnSmcData).Translate = false;
				((TclValueBase)vnSmcData).LocationDetail = "Schrittmotor-Controller";
				((TclValueBase)vnSmcData).Location = "Test";
				vnSmcData.Default = 4;
				// The command byte starts at 0 and defaults to 0.
				tclValue4 = new TclValue<byte>();
				vnSmcCmd = tclValue4;
				AddValue((TclValueBase)tclValue4);
				((TclValueBase)vnSmcCmd).RecordToHistory = false;
				((TclValueBase)vnSmcCmd).Id = 1186;
				((TclValueBase)vnSmcCmd).Name = "vnSmcCmd";
				vnSmcCmd.Value = 0;
				((TclValueBase)vnSmcCmd).Category = (TclValueBase.ECategory)0;
				vnSmcCmd.DecimalPlaces = 0;
				((TclValueBase)vnSmcCmd).MinUserlevel = TclUser.EUserlevel.Programmer;
				((TclValueBase)vnSmcCmd).Translate = false;
				((TclValueBase)vnSmcCmd).LocationDetail = "Schrittmotor-Controller";
				((TclValueBase)vnSmcCmd).Location = "Test";
				vnSmcCmd.Default = 0;
				// vbDoStr through vbDoPwrRes are the machine digital outputs, with ids 921 to 935.
				// All use category 12 and none is serialized, so each starts at the type default.
				tclValue12 = new TclValue<bool>();
				vbDoStr = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoStr).RecordToHistory = false;
				((TclValueBase)vbDoStr).Id = 921;
				((TclValueBase)vbDoStr).Name = "vbDoStr";
				((TclValueBase)vbDoStr).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoStr).Translate = false;
				((TclValueBase)vbDoStr).Serialize = false;
				((TclValueBase)vbDoStr).AutoLocation = false;
				((TclValueBase)vbDoStr).Location = "Maschine";
				((TclValueBase)vbDoStr).Text = "Schutztür verrieglen";
				tclValue12 = new TclValue<bool>();
				vbDoSpz = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoSpz).RecordToHistory = false;
				((TclValueBase)vbDoSpz).Id = 922;
				((TclValueBase)vbDoSpz).Name = "vbDoSpz";
				((TclValueBase)vbDoSpz).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoSpz).Translate = false;
				((TclValueBase)vbDoSpz).Serialize = false;
				((TclValueBase)vbDoSpz).AutoLocation = false;
				((TclValueBase)vbDoSpz).Location = "Spindel";
				((TclValueBase)vbDoSpz).Text = "Spannzange öffnen";
				tclValue12 = new TclValue<bool>();
				vbDoSlf = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoSlf).RecordToHistory = false;
				((TclValueBase)vbDoSlf).Id = 923;
				((TclValueBase)vbDoSlf).Name = "vbDoSlf";
				((TclValueBase)vbDoSlf).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoSlf).Translate = false;
				((TclValueBase)vbDoSlf).Serialize = false;
				((TclValueBase)vbDoSlf).AutoLocation = false;
				((TclValueBase)vbDoSlf).Location = "Spindel";
				((TclValueBase)vbDoSlf).Text = "Sperrluft ein";
				tclValue12 = new TclValue<bool>();
				vbDoKhl = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoKhl).RecordToHistory = false;
				((TclValueBase)vbDoKhl).Id = 924;
				((TclValueBase)vbDoKhl).Name = "vbDoKhl";
				((TclValueBase)vbDoKhl).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoKhl).Translate = false;
				((TclValueBase)vbDoKhl).Serialize = false;
				((TclValueBase)vbDoKhl).AutoLocation = false;
				((TclValueBase)vbDoKhl).Location = "Kühlung";
				((TclValueBase)vbDoKhl).Text = "Kühlung ein";
				tclValue12 = new TclValue<bool>();
				vbDoAbs = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoAbs).RecordToHistory = false;
				((TclValueBase)vbDoAbs).Id = 925;
				((TclValueBase)vbDoAbs).Name = "vbDoAbs";
				((TclValueBase)vbDoAbs).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoAbs).Translate = false;
				((TclValueBase)vbDoAbs).Serialize = false;
				((TclValueBase)vbDoAbs).AutoLocation = false;
				((TclValueBase)vbDoAbs).Location = "Absaugung";
				((TclValueBase)vbDoAbs).Text = "Absaugung ein";
				// vbDoSuAbs and vbDoSuRes are the supply-unit outputs. They put
				// "Versorgungseinheit" in LocationDetail and "Absaugung" in Location.
				tclValue12 = new TclValue<bool>();
				vbDoSuAbs = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoSuAbs).RecordToHistory = false;
				((TclValueBase)vbDoSuAbs).Id = 926;
				((TclValueBase)vbDoSuAbs).Name = "vbDoSuAbs";
				((TclValueBase)vbDoSuAbs).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoSuAbs).Translate = false;
				((TclValueBase)vbDoSuAbs).Serialize = false;
				((TclValueBase)vbDoSuAbs).AutoLocation = false;
				((TclValueBase)vbDoSuAbs).LocationDetail = "Versorgungseinheit";
				((TclValueBase)vbDoSuAbs).Location = "Absaugung";
				((TclValueBase)vbDoSuAbs).Text = "Absaugung ein";
				tclValue12 = new TclValue<bool>();
				vbDoSuRes = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoSuRes).RecordToHistory = false;
				((TclValueBase)vbDoSuRes).Id = 927;
				((TclValueBase)vbDoSuRes).Name = "vbDoSuRes";
				((TclValueBase)vbDoSuRes).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoSuRes).Translate = false;
				((TclValueBase)vbDoSuRes).Serialize = false;
				((TclValueBase)vbDoSuRes).AutoLocation = false;
				((TclValueBase)vbDoSuRes).LocationDetail = "Versorgungseinheit";
				((TclValueBase)vbDoSuRes).Location = "Absaugung";
				((TclValueBase)vbDoSuRes).Text = "Reserve-Ausgang";
				// No location is set for this output or for several others in this group.
				// AutoLocation is left at its own setting.
				tclValue12 = new TclValue<bool>();
				vbDoH1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoH1).RecordToHistory = false;
				((TclValueBase)vbDoH1).Id = 928;
				((TclValueBase)vbDoH1).Name = "vbDoH1";
				((TclValueBase)vbDoH1).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoH1).Translate = false;
				((TclValueBase)vbDoH1).Serialize = false;
				((TclValueBase)vbDoH1).Text = "Lampe 1";
				tclValue12 = new TclValue<bool>();
				vbDoH2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoH2).RecordToHistory = false;
				((TclValueBase)vbDoH2).Id = 929;
				((TclValueBase)vbDoH2).Name = "vbDoH2";
				((TclValueBase)vbDoH2).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoH2).Translate = false;
				((TclValueBase)vbDoH2).Serialize = false;
				((TclValueBase)vbDoH2).Text = "Lampe 2";
				tclValue12 = new TclValue<bool>();
				vbDoSfr = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoSfr).RecordToHistory = false;
				((TclValueBase)vbDoSfr).Id = 930;
				((TclValueBase)vbDoSfr).Name = "vbDoSfr";
				((TclValueBase)vbDoSfr).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoSfr).Translate = false;
				((TclValueBase)vbDoSfr).Serialize = false;
				((TclValueBase)vbDoSfr).Text = "Sichtfenster reinigen";
				tclValue12 = new TclValue<bool>();
				vbDoFan = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoFan).RecordToHistory = false;
				((TclValueBase)vbDoFan).Id = 931;
				((TclValueBase)vbDoFan).Name = "vbDoFan";
				((TclValueBase)vbDoFan).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoFan).Translate = false;
				((TclValueBase)vbDoFan).Serialize = false;
				((TclValueBase)vbDoFan).AutoLocation = false;
				((TclValueBase)vbDoFan).Location = "Steuerung";
				((TclValueBase)vbDoFan).Text = "Lüfter";
				tclValue12 = new TclValue<bool>();
				vbDoRes1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoRes1).RecordToHistory = false;
				((TclValueBase)vbDoRes1).Id = 932;
				((TclValueBase)vbDoRes1).Name = "vbDoRes1";
				((TclValueBase)vbDoRes1).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoRes1).Translate = false;
				((TclValueBase)vbDoRes1).Serialize = false;
				((TclValueBase)vbDoRes1).Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDoRes2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoRes2).RecordToHistory = false;
				((TclValueBase)vbDoRes2).Id = 933;
				((TclValueBase)vbDoRes2).Name = "vbDoRes2";
				((TclValueBase)vbDoRes2).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoRes2).Translate = false;
				((TclValueBase)vbDoRes2).Serialize = false;
				((TclValueBase)vbDoRes2).Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDoPwrDlk = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoPwrDlk).RecordToHistory = false;
				((TclValueBase)vbDoPwrDlk).Id = 934;
				((TclValueBase)vbDoPwrDlk).Name = "vbDoPwrDlk";
				((TclValueBase)vbDoPwrDlk).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoPwrDlk).Translate = false;
				((TclValueBase)vbDoPwrDlk).Serialize = false;
				((TclValueBase)vbDoPwrDlk).Text = "Druckluft-Kompressor";
				tclValue12 = new TclValue<bool>();
				vbDoPwrRes = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDoPwrRes).RecordToHistory = false;
				((TclValueBase)vbDoPwrRes).Id = 935;
				((TclValueBase)vbDoPwrRes).Name = "vbDoPwrRes";
				((TclValueBase)vbDoPwrRes).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDoPwrRes).Translate = false;
				((TclValueBase)vbDoPwrRes).Serialize = false;
				((TclValueBase)vbDoPwrRes).Text = "Reserve-Ausgang";
				// vbDvtDoStr through vbDvtDoPwrRes mirror the machine outputs for the control
				// test, with ids 936 to 951. They add the H3 R, G and B lighting channels that the
				// machine set does not have.
				tclValue12 = new TclValue<bool>();
				vbDvtDoStr = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoStr).RecordToHistory = false;
				((TclValueBase)vbDvtDoStr).Id = 936;
				((TclValueBase)vbDvtDoStr).Name = "vbDvtDoStr";
				((TclValueBase)vbDvtDoStr).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoStr).Translate = false;
				((TclValueBase)vbDvtDoStr).Serialize = false;
				((TclValueBase)vbDvtDoStr).AutoLocation = false;
				((TclValueBase)vbDvtDoStr).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoStr).Location = "Test";
				((TclValueBase)vbDvtDoStr).Text = "Schutztür verrieglen";
				tclValue12 = new TclValue<bool>();
				vbDvtDoSpz = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoSpz).RecordToHistory = false;
				((TclValueBase)vbDvtDoSpz).Id = 937;
				((TclValueBase)vbDvtDoSpz).Name = "vbDvtDoSpz";
				((TclValueBase)vbDvtDoSpz).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoSpz).Translate = false;
				((TclValueBase)vbDvtDoSpz).Serialize = false;
				((TclValueBase)vbDvtDoSpz).AutoLocation = false;
				((TclValueBase)vbDvtDoSpz).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoSpz).Location = "Test";
				((TclValueBase)vbDvtDoSpz).Text = "Spannzange öffnen";
				tclValue12 = new TclValue<bool>();
				vbDvtDoSlf = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoSlf).RecordToHistory = false;
				((TclValueBase)vbDvtDoSlf).Id = 938;
				((TclValueBase)vbDvtDoSlf).Name = "vbDvtDoSlf";
				((TclValueBase)vbDvtDoSlf).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoSlf).Translate = false;
				((TclValueBase)vbDvtDoSlf).Serialize = false;
				((TclValueBase)vbDvtDoSlf).AutoLocation = false;
				((TclValueBase)vbDvtDoSlf).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoSlf).Location = "Test";
				((TclValueBase)vbDvtDoSlf).Text = "Sperrluft";
				tclValue12 = new TclValue<bool>();
				vbDvtDoKhl = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoKhl).RecordToHistory = false;
				((TclValueBase)vbDvtDoKhl).Id = 939;
				((TclValueBase)vbDvtDoKhl).Name = "vbDvtDoKhl";
				((TclValueBase)vbDvtDoKhl).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoKhl).Translate = false;
				((TclValueBase)vbDvtDoKhl).Serialize = false;
				((TclValueBase)vbDvtDoKhl).AutoLocation = false;
				((TclValueBase)vbDvtDoKhl).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoKhl).Location = "Test";
				((TclValueBase)vbDvtDoKhl).Text = "Kühlung";
				tclValue12 = new TclValue<bool>();
				vbDvtDoAbs = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoAbs).RecordToHistory = false;
				((TclValueBase)vbDvtDoAbs).Id = 940;
				((TclValueBase)vbDvtDoAbs).Name = "vbDvtDoAbs";
				((TclValueBase)vbDvtDoAbs).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoAbs).Translate = false;
				((TclValueBase)vbDvtDoAbs).Serialize = false;
				((TclValueBase)vbDvtDoAbs).AutoLocation = false;
				((TclValueBase)vbDvtDoAbs).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoAbs).Location = "Test";
				((TclValueBase)vbDvtDoAbs).Text = "Absaugung ein";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoH1).RecordToHistory = false;
				((TclValueBase)vbDvtDoH1).Id = 941;
				((TclValueBase)vbDvtDoH1).Name = "vbDvtDoH1";
				((TclValueBase)vbDvtDoH1).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoH1).Translate = false;
				((TclValueBase)vbDvtDoH1).Serialize = false;
				((TclValueBase)vbDvtDoH1).AutoLocation = false;
				((TclValueBase)vbDvtDoH1).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoH1).Location = "Test";
				((TclValueBase)vbDvtDoH1).Text = "Lampe 1";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoH2).RecordToHistory = false;
				((TclValueBase)vbDvtDoH2).Id = 942;
				((TclValueBase)vbDvtDoH2).Name = "vbDvtDoH2";
				((TclValueBase)vbDvtDoH2).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoH2).Translate = false;
				((TclValueBase)vbDvtDoH2).Serialize = false;
				((TclValueBase)vbDvtDoH2).AutoLocation = false;
				((TclValueBase)vbDvtDoH2).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoH2).Location = "Test";
				((TclValueBase)vbDvtDoH2).Text = "Lampe 2";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH3R = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoH3R).RecordToHistory = false;
				((TclValueBase)vbDvtDoH3R).Id = 943;
				((TclValueBase)vbDvtDoH3R).Name = "vbDvtDoH3R";
				((TclValueBase)vbDvtDoH3R).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoH3R).Translate = false;
				((TclValueBase)vbDvtDoH3R).Serialize = false;
				((TclValueBase)vbDvtDoH3R).AutoLocation = false;
				((TclValueBase)vbDvtDoH3R).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoH3R).Location = "Test";
				((TclValueBase)vbDvtDoH3R).Text = "Beleuchtung R";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH3G = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoH3G).RecordToHistory = false;
				((TclValueBase)vbDvtDoH3G).Id = 944;
				((TclValueBase)vbDvtDoH3G).Name = "vbDvtDoH3G";
				((TclValueBase)vbDvtDoH3G).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoH3G).Translate = false;
				((TclValueBase)vbDvtDoH3G).Serialize = false;
				((TclValueBase)vbDvtDoH3G).AutoLocation = false;
				((TclValueBase)vbDvtDoH3G).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoH3G).Location = "Test";
				((TclValueBase)vbDvtDoH3G).Text = "Beleuchtung G";
				tclValue12 = new TclValue<bool>();
				vbDvtDoH3B = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoH3B).RecordToHistory = false;
				((TclValueBase)vbDvtDoH3B).Id = 945;
				((TclValueBase)vbDvtDoH3B).Name = "vbDvtDoH3B";
				((TclValueBase)vbDvtDoH3B).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoH3B).Translate = false;
				((TclValueBase)vbDvtDoH3B).Serialize = false;
				((TclValueBase)vbDvtDoH3B).AutoLocation = false;
				((TclValueBase)vbDvtDoH3B).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoH3B).Location = "Test";
				((TclValueBase)vbDvtDoH3B).Text = "Beleuchtung B";
				tclValue12 = new TclValue<bool>();
				vbDvtDoSfr = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoSfr).RecordToHistory = false;
				((TclValueBase)vbDvtDoSfr).Id = 946;
				((TclValueBase)vbDvtDoSfr).Name = "vbDvtDoSfr";
				((TclValueBase)vbDvtDoSfr).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoSfr).Translate = false;
				((TclValueBase)vbDvtDoSfr).Serialize = false;
				((TclValueBase)vbDvtDoSfr).AutoLocation = false;
				((TclValueBase)vbDvtDoSfr).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoSfr).Location = "Test";
				((TclValueBase)vbDvtDoSfr).Text = "Sichtfenster reinigen";
				tclValue12 = new TclValue<bool>();
				vbDvtDoFan = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoFan).RecordToHistory = false;
				((TclValueBase)vbDvtDoFan).Id = 947;
				((TclValueBase)vbDvtDoFan).Name = "vbDvtDoFan";
				((TclValueBase)vbDvtDoFan).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoFan).Translate = false;
				((TclValueBase)vbDvtDoFan).Serialize = false;
				((TclValueBase)vbDvtDoFan).AutoLocation = false;
				((TclValueBase)vbDvtDoFan).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoFan).Location = "Test";
				((TclValueBase)vbDvtDoFan).Text = "Lüfter";
				tclValue12 = new TclValue<bool>();
				vbDvtDoRes1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoRes1).RecordToHistory = false;
				((TclValueBase)vbDvtDoRes1).Id = 948;
				((TclValueBase)vbDvtDoRes1).Name = "vbDvtDoRes1";
				((TclValueBase)vbDvtDoRes1).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoRes1).Translate = false;
				((TclValueBase)vbDvtDoRes1).Serialize = false;
				((TclValueBase)vbDvtDoRes1).AutoLocation = false;
				((TclValueBase)vbDvtDoRes1).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoRes1).Location = "Test";
				((TclValueBase)vbDvtDoRes1).Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDvtDoRes2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoRes2).RecordToHistory = false;
				((TclValueBase)vbDvtDoRes2).Id = 949;
				((TclValueBase)vbDvtDoRes2).Name = "vbDvtDoRes2";
				((TclValueBase)vbDvtDoRes2).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoRes2).Translate = false;
				((TclValueBase)vbDvtDoRes2).Serialize = false;
				((TclValueBase)vbDvtDoRes2).AutoLocation = false;
				((TclValueBase)vbDvtDoRes2).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoRes2).Location = "Test";
				((TclValueBase)vbDvtDoRes2).Text = "Reserve-Ausgang";
				tclValue12 = new TclValue<bool>();
				vbDvtDoPwrDlk = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoPwrDlk).RecordToHistory = false;
				((TclValueBase)vbDvtDoPwrDlk).Id = 950;
				((TclValueBase)vbDvtDoPwrDlk).Name = "vbDvtDoPwrDlk";
				((TclValueBase)vbDvtDoPwrDlk).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoPwrDlk).Translate = false;
				((TclValueBase)vbDvtDoPwrDlk).Serialize = false;
				((TclValueBase)vbDvtDoPwrDlk).AutoLocation = false;
				((TclValueBase)vbDvtDoPwrDlk).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoPwrDlk).Location = "Test";
				((TclValueBase)vbDvtDoPwrDlk).Text = "Druckluft-Kompressor";
				tclValue12 = new TclValue<bool>();
				vbDvtDoPwrRes = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDoPwrRes).RecordToHistory = false;
				((TclValueBase)vbDvtDoPwrRes).Id = 951;
				((TclValueBase)vbDvtDoPwrRes).Name = "vbDvtDoPwrRes";
				((TclValueBase)vbDvtDoPwrRes).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDoPwrRes).Translate = false;
				((TclValueBase)vbDvtDoPwrRes).Serialize = false;
				((TclValueBase)vbDvtDoPwrRes).AutoLocation = false;
				((TclValueBase)vbDvtDoPwrRes).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDoPwrRes).Location = "Test";
				((TclValueBase)vbDvtDoPwrRes).Text = "Reserve-Ausgang";
				// vbDvtDo1_1 through vbDvtDo4_8 are four banks of eight test outputs, with ids 952
				// to 983 in order. For bank b and bit n, the id is 952 + (b-1)*8 + (n-1). For
				// example, bank 3, bit 2 gives 952 + 16 + 1 = 969.
				tclValue12 = new TclValue<bool>();
				// These outputs set no Text, so the panel only has the name and location to show.
				vbDvtDo1_1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo1_1).RecordToHistory = false;
				((TclValueBase)vbDvtDo1_1).Id = 952;
				((TclValueBase)vbDvtDo1_1).Name = "vbDvtDo1_1";
				((TclValueBase)vbDvtDo1_1).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo1_1).Translate = false;
				((TclValueBase)vbDvtDo1_1).Serialize = false;
				((TclValueBase)vbDvtDo1_1).AutoLocation = false;
				((TclValueBase)vbDvtDo1_1).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo1_1).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo1_2).RecordToHistory = false;
				((TclValueBase)vbDvtDo1_2).Id = 953;
				((TclValueBase)vbDvtDo1_2).Name = "vbDvtDo1_2";
				((TclValueBase)vbDvtDo1_2).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo1_2).Translate = false;
				((TclValueBase)vbDvtDo1_2).Serialize = false;
				((TclValueBase)vbDvtDo1_2).AutoLocation = false;
				((TclValueBase)vbDvtDo1_2).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo1_2).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_3 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo1_3).RecordToHistory = false;
				((TclValueBase)vbDvtDo1_3).Id = 954;
				((TclValueBase)vbDvtDo1_3).Name = "vbDvtDo1_3";
				((TclValueBase)vbDvtDo1_3).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo1_3).Translate = false;
				((TclValueBase)vbDvtDo1_3).Serialize = false;
				((TclValueBase)vbDvtDo1_3).AutoLocation = false;
				((TclValueBase)vbDvtDo1_3).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo1_3).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_4 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo1_4).RecordToHistory = false;
				((TclValueBase)vbDvtDo1_4).Id = 955;
				((TclValueBase)vbDvtDo1_4).Name = "vbDvtDo1_4";
				((TclValueBase)vbDvtDo1_4).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo1_4).Translate = false;
				((TclValueBase)vbDvtDo1_4).Serialize = false;
				((TclValueBase)vbDvtDo1_4).AutoLocation = false;
				((TclValueBase)vbDvtDo1_4).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo1_4).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_5 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo1_5).RecordToHistory = false;
				((TclValueBase)vbDvtDo1_5).Id = 956;
				((TclValueBase)vbDvtDo1_5).Name = "vbDvtDo1_5";
				((TclValueBase)vbDvtDo1_5).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo1_5).Translate = false;
				((TclValueBase)vbDvtDo1_5).Serialize = false;
				((TclValueBase)vbDvtDo1_5).AutoLocation = false;
				((TclValueBase)vbDvtDo1_5).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo1_5).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_6 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo1_6).RecordToHistory = false;
				((TclValueBase)vbDvtDo1_6).Id = 957;
				((TclValueBase)vbDvtDo1_6).Name = "vbDvtDo1_6";
				((TclValueBase)vbDvtDo1_6).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo1_6).Translate = false;
				((TclValueBase)vbDvtDo1_6).Serialize = false;
				((TclValueBase)vbDvtDo1_6).AutoLocation = false;
				((TclValueBase)vbDvtDo1_6).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo1_6).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_7 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo1_7).RecordToHistory = false;
				((TclValueBase)vbDvtDo1_7).Id = 958;
				((TclValueBase)vbDvtDo1_7).Name = "vbDvtDo1_7";
				((TclValueBase)vbDvtDo1_7).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo1_7).Translate = false;
				((TclValueBase)vbDvtDo1_7).Serialize = false;
				((TclValueBase)vbDvtDo1_7).AutoLocation = false;
				((TclValueBase)vbDvtDo1_7).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo1_7).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo1_8 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo1_8).RecordToHistory = false;
				((TclValueBase)vbDvtDo1_8).Id = 959;
				((TclValueBase)vbDvtDo1_8).Name = "vbDvtDo1_8";
				((TclValueBase)vbDvtDo1_8).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo1_8).Translate = false;
				((TclValueBase)vbDvtDo1_8).Serialize = false;
				((TclValueBase)vbDvtDo1_8).AutoLocation = false;
				((TclValueBase)vbDvtDo1_8).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo1_8).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo2_1).RecordToHistory = false;
				((TclValueBase)vbDvtDo2_1).Id = 960;
				((TclValueBase)vbDvtDo2_1).Name = "vbDvtDo2_1";
				((TclValueBase)vbDvtDo2_1).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo2_1).Translate = false;
				((TclValueBase)vbDvtDo2_1).Serialize = false;
				((TclValueBase)vbDvtDo2_1).AutoLocation = false;
				((TclValueBase)vbDvtDo2_1).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo2_1).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo2_2).RecordToHistory = false;
				((TclValueBase)vbDvtDo2_2).Id = 961;
				((TclValueBase)vbDvtDo2_2).Name = "vbDvtDo2_2";
				((TclValueBase)vbDvtDo2_2).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo2_2).Translate = false;
				((TclValueBase)vbDvtDo2_2).Serialize = false;
				((TclValueBase)vbDvtDo2_2).AutoLocation = false;
				((TclValueBase)vbDvtDo2_2).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo2_2).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_3 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo2_3).RecordToHistory = false;
				((TclValueBase)vbDvtDo2_3).Id = 962;
				((TclValueBase)vbDvtDo2_3).Name = "vbDvtDo2_3";
				((TclValueBase)vbDvtDo2_3).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo2_3).Translate = false;
				((TclValueBase)vbDvtDo2_3).Serialize = false;
				((TclValueBase)vbDvtDo2_3).AutoLocation = false;
				((TclValueBase)vbDvtDo2_3).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo2_3).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_4 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo2_4).RecordToHistory = false;
				((TclValueBase)vbDvtDo2_4).Id = 963;
				((TclValueBase)vbDvtDo2_4).Name = "vbDvtDo2_4";
				((TclValueBase)vbDvtDo2_4).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo2_4).Translate = false;
				((TclValueBase)vbDvtDo2_4).Serialize = false;
				((TclValueBase)vbDvtDo2_4).AutoLocation = false;
				((TclValueBase)vbDvtDo2_4).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo2_4).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_5 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo2_5).RecordToHistory = false;
				((TclValueBase)vbDvtDo2_5).Id = 964;
				((TclValueBase)vbDvtDo2_5).Name = "vbDvtDo2_5";
				((TclValueBase)vbDvtDo2_5).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo2_5).Translate = false;
				((TclValueBase)vbDvtDo2_5).Serialize = false;
				((TclValueBase)vbDvtDo2_5).AutoLocation = false;
				((TclValueBase)vbDvtDo2_5).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo2_5).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_6 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo2_6).RecordToHistory = false;
				((TclValueBase)vbDvtDo2_6).Id = 965;
				((TclValueBase)vbDvtDo2_6).Name = "vbDvtDo2_6";
				((TclValueBase)vbDvtDo2_6).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo2_6).Translate = false;
				((TclValueBase)vbDvtDo2_6).Serialize = false;
				((TclValueBase)vbDvtDo2_6).AutoLocation = false;
				((TclValueBase)vbDvtDo2_6).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo2_6).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_7 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo2_7).RecordToHistory = false;
				((TclValueBase)vbDvtDo2_7).Id = 966;
				((TclValueBase)vbDvtDo2_7).Name = "vbDvtDo2_7";
				((TclValueBase)vbDvtDo2_7).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo2_7).Translate = false;
				((TclValueBase)vbDvtDo2_7).Serialize = false;
				((TclValueBase)vbDvtDo2_7).AutoLocation = false;
				((TclValueBase)vbDvtDo2_7).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo2_7).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo2_8 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo2_8).RecordToHistory = false;
				((TclValueBase)vbDvtDo2_8).Id = 967;
				((TclValueBase)vbDvtDo2_8).Name = "vbDvtDo2_8";
				((TclValueBase)vbDvtDo2_8).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo2_8).Translate = false;
				((TclValueBase)vbDvtDo2_8).Serialize = false;
				((TclValueBase)vbDvtDo2_8).AutoLocation = false;
				((TclValueBase)vbDvtDo2_8).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo2_8).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo3_1).RecordToHistory = false;
				((TclValueBase)vbDvtDo3_1).Id = 968;
				((TclValueBase)vbDvtDo3_1).Name = "vbDvtDo3_1";
				((TclValueBase)vbDvtDo3_1).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo3_1).Translate = false;
				((TclValueBase)vbDvtDo3_1).Serialize = false;
				((TclValueBase)vbDvtDo3_1).AutoLocation = false;
				((TclValueBase)vbDvtDo3_1).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo3_1).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo3_2).RecordToHistory = false;
				((TclValueBase)vbDvtDo3_2).Id = 969;
				((TclValueBase)vbDvtDo3_2).Name = "vbDvtDo3_2";
				((TclValueBase)vbDvtDo3_2).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo3_2).Translate = false;
				((TclValueBase)vbDvtDo3_2).Serialize = false;
				((TclValueBase)vbDvtDo3_2).AutoLocation = false;
				((TclValueBase)vbDvtDo3_2).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo3_2).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_3 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo3_3).RecordToHistory = false;
				((TclValueBase)vbDvtDo3_3).Id = 970;
				((TclValueBase)vbDvtDo3_3).Name = "vbDvtDo3_3";
				((TclValueBase)vbDvtDo3_3).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo3_3).Translate = false;
				((TclValueBase)vbDvtDo3_3).Serialize = false;
				((TclValueBase)vbDvtDo3_3).AutoLocation = false;
				((TclValueBase)vbDvtDo3_3).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo3_3).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_4 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo3_4).RecordToHistory = false;
				((TclValueBase)vbDvtDo3_4).Id = 971;
				((TclValueBase)vbDvtDo3_4).Name = "vbDvtDo3_4";
				((TclValueBase)vbDvtDo3_4).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo3_4).Translate = false;
				((TclValueBase)vbDvtDo3_4).Serialize = false;
				((TclValueBase)vbDvtDo3_4).AutoLocation = false;
				((TclValueBase)vbDvtDo3_4).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo3_4).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_5 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo3_5).RecordToHistory = false;
				((TclValueBase)vbDvtDo3_5).Id = 972;
				((TclValueBase)vbDvtDo3_5).Name = "vbDvtDo3_5";
				((TclValueBase)vbDvtDo3_5).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo3_5).Translate = false;
				((TclValueBase)vbDvtDo3_5).Serialize = false;
				((TclValueBase)vbDvtDo3_5).AutoLocation = false;
				((TclValueBase)vbDvtDo3_5).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo3_5).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_6 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo3_6).RecordToHistory = false;
				((TclValueBase)vbDvtDo3_6).Id = 973;
				((TclValueBase)vbDvtDo3_6).Name = "vbDvtDo3_6";
				((TclValueBase)vbDvtDo3_6).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo3_6).Translate = false;
				((TclValueBase)vbDvtDo3_6).Serialize = false;
				((TclValueBase)vbDvtDo3_6).AutoLocation = false;
				((TclValueBase)vbDvtDo3_6).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo3_6).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_7 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo3_7).RecordToHistory = false;
				((TclValueBase)vbDvtDo3_7).Id = 974;
				((TclValueBase)vbDvtDo3_7).Name = "vbDvtDo3_7";
				((TclValueBase)vbDvtDo3_7).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo3_7).Translate = false;
				((TclValueBase)vbDvtDo3_7).Serialize = false;
				((TclValueBase)vbDvtDo3_7).AutoLocation = false;
				((TclValueBase)vbDvtDo3_7).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo3_7).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo3_8 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo3_8).RecordToHistory = false;
				((TclValueBase)vbDvtDo3_8).Id = 975;
				((TclValueBase)vbDvtDo3_8).Name = "vbDvtDo3_8";
				((TclValueBase)vbDvtDo3_8).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo3_8).Translate = false;
				((TclValueBase)vbDvtDo3_8).Serialize = false;
				((TclValueBase)vbDvtDo3_8).AutoLocation = false;
				((TclValueBase)vbDvtDo3_8).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo3_8).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_1 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo4_1).RecordToHistory = false;
				((TclValueBase)vbDvtDo4_1).Id = 976;
				((TclValueBase)vbDvtDo4_1).Name = "vbDvtDo4_1";
				((TclValueBase)vbDvtDo4_1).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo4_1).Translate = false;
				((TclValueBase)vbDvtDo4_1).Serialize = false;
				((TclValueBase)vbDvtDo4_1).AutoLocation = false;
				((TclValueBase)vbDvtDo4_1).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo4_1).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_2 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo4_2).RecordToHistory = false;
				((TclValueBase)vbDvtDo4_2).Id = 977;
				((TclValueBase)vbDvtDo4_2).Name = "vbDvtDo4_2";
				((TclValueBase)vbDvtDo4_2).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo4_2).Translate = false;
				((TclValueBase)vbDvtDo4_2).Serialize = false;
				((TclValueBase)vbDvtDo4_2).AutoLocation = false;
				((TclValueBase)vbDvtDo4_2).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo4_2).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_3 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo4_3).RecordToHistory = false;
				((TclValueBase)vbDvtDo4_3).Id = 978;
				((TclValueBase)vbDvtDo4_3).Name = "vbDvtDo4_3";
				((TclValueBase)vbDvtDo4_3).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo4_3).Translate = false;
				((TclValueBase)vbDvtDo4_3).Serialize = false;
				((TclValueBase)vbDvtDo4_3).AutoLocation = false;
				((TclValueBase)vbDvtDo4_3).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo4_3).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_4 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo4_4).RecordToHistory = false;
				((TclValueBase)vbDvtDo4_4).Id = 979;
				((TclValueBase)vbDvtDo4_4).Name = "vbDvtDo4_4";
				((TclValueBase)vbDvtDo4_4).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo4_4).Translate = false;
				((TclValueBase)vbDvtDo4_4).Serialize = false;
				((TclValueBase)vbDvtDo4_4).AutoLocation = false;
				((TclValueBase)vbDvtDo4_4).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo4_4).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_5 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo4_5).RecordToHistory = false;
				((TclValueBase)vbDvtDo4_5).Id = 980;
				((TclValueBase)vbDvtDo4_5).Name = "vbDvtDo4_5";
				((TclValueBase)vbDvtDo4_5).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo4_5).Translate = false;
				((TclValueBase)vbDvtDo4_5).Serialize = false;
				((TclValueBase)vbDvtDo4_5).AutoLocation = false;
				((TclValueBase)vbDvtDo4_5).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo4_5).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_6 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo4_6).RecordToHistory = false;
				((TclValueBase)vbDvtDo4_6).Id = 981;
				((TclValueBase)vbDvtDo4_6).Name = "vbDvtDo4_6";
				((TclValueBase)vbDvtDo4_6).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo4_6).Translate = false;
				((TclValueBase)vbDvtDo4_6).Serialize = false;
				((TclValueBase)vbDvtDo4_6).AutoLocation = false;
				((TclValueBase)vbDvtDo4_6).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo4_6).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_7 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo4_7).RecordToHistory = false;
				((TclValueBase)vbDvtDo4_7).Id = 982;
				((TclValueBase)vbDvtDo4_7).Name = "vbDvtDo4_7";
				((TclValueBase)vbDvtDo4_7).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo4_7).Translate = false;
				((TclValueBase)vbDvtDo4_7).Serialize = false;
				((TclValueBase)vbDvtDo4_7).AutoLocation = false;
				((TclValueBase)vbDvtDo4_7).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo4_7).Location = "Test";
				tclValue12 = new TclValue<bool>();
				vbDvtDo4_8 = tclValue12;
				AddValue((TclValueBase)tclValue12);
				((TclValueBase)vbDvtDo4_8).RecordToHistory = false;
				((TclValueBase)vbDvtDo4_8).Id = 983;
				((TclValueBase)vbDvtDo4_8).Name = "vbDvtDo4_8";
				((TclValueBase)vbDvtDo4_8).Category = (TclValueBase.ECategory)12;
				((TclValueBase)vbDvtDo4_8).Translate = false;
				((TclValueBase)vbDvtDo4_8).Serialize = false;
				((TclValueBase)vbDvtDo4_8).AutoLocation = false;
				((TclValueBase)vbDvtDo4_8).LocationDetail = "Steuerung";
				((TclValueBase)vbDvtDo4_8).Location = "Test";
				// The analog test output uses category 14 and is not serialized.
				TclValue<int> tclValue33 = new TclValue<int>();
				vnDvtAo1_1 = tclValue33;
				AddValue((TclValueBase)tclValue33);
				((TclValueBase)vnDvtAo1_1).RecordToHistory = false;
				((TclValueBase)vnDvtAo1_1).Id = 984;
				((TclValueBase)vnDvtAo1_1).Name = "vnDvtAo1_1";
				((TclValueBase)vnDvtAo1_1).Category = (TclValueBase.ECategory)14;
				((TclValueBase)vnDvtAo1_1).Translate = false;
				((TclValueBase)vnDvtAo1_1).Serialize = false;
				((TclValueBase)vnDvtAo1_1).AutoLocation = false;
				((TclValueBase)vnDvtAo1_1).LocationDetail = "Steuerung";
				((TclValueBase)vnDvtAo1_1).Location = "Test";
				// The pump speed output uses category 14 like vnDvtAo1_1. It is serialized,
				// because Serialize is left unset, and it sets no limits or unit.
				tclValue33 = new TclValue<int>();
				vnAoSuPump = tclValue33;
				AddValue((TclValueBase)tclValue33);
				((TclValueBase)vnAoSuPump).RecordToHistory = false;
				((TclValueBase)vnAoSuPump).Id = 985;
				((TclValueBase)vnAoSuPump).Name = "vnAoSuPump";
				((TclValueBase)vnAoSuPump).Category = (TclValueBase.ECategory)14;
				((TclValueBase)vnAoSuPump).Translate = false;
				((TclValueBase)vnAoSuPump).AutoLocation = false;
				((TclValueBase)vnAoSuPump).Location = "Versorgungseinheit";
				((TclValueBase)vnAoSuPump).Text = "Drehzahl Pumpe";
				// Keeps this instance reachable until every value has been registered and bConstructed
				// is set.
				GC.KeepAlive(this);
				bConstructed = true;
			}
			finally
			{
				// Disposal happens only when the try block did not finish. A successful build
				// leaves the object to its owner.
				if (!bConstructed)
				{
					// Disposes the half-built object through the base directly, so it is released
					// even though the caller never receives it.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// This class has no managed resources of its own beyond what the base releases.
		/// </summary>
		private void ReleaseManaged()
		{
		}

		/// <summary>
		/// Dispose forwards to the base with the same disposing flag. When disposing is true, the
		/// base is disposed even if ReleaseManaged throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Managed cleanup runs only on an explicit dispose, not on the finalizer path.
			if (disposing)
			{
				try
				{
					ReleaseManaged();
				}
				finally
				{
					// In finally, so the base is always disposed once this branch is entered.
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path skips ReleaseManaged and lets the base release only what it
				// owns.
				base.Dispose(false);
			}
		}

		/// <summary>
		/// The static constructor sets ID to 3 and LEN_BOOL to 14 before any instance exists. The
		/// instance constructor does not read either field; it passes its own nId and nLenBool to
		/// the base, so callers must supply matching values themselves.
		/// </summary>
		static EST1275H2CT()
		{
			// LEN_BOOL is a plain static field, not a constant, so any code can overwrite it after
			// this point.
			LEN_BOOL = 14;
			ID = 3;
		}
	}
}
