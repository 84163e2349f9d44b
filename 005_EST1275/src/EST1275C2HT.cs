/*
 * Declares a TclDataTransferObject subclass whose constructor builds a fixed set of 133 TclValue
 * items and registers each one with the inherited AddValue. The items are seven per-axis arrays of
 * ten slots each, six scalar test values, twelve boolean status values, two scalar parameters and
 * 43 boolean inputs. Each item is created, then registered, and only then given its Id, Name,
 * Category, display texts and flags. So the base object already holds every item before that
 * item's metadata is filled in. If any step in the constructor throws, the base part is disposed
 * and the exception is rethrown. Dispose routes both of its paths to the base implementation.
 */
using MIDERIX;
using System;

namespace EST1275
{
    /// <summary>
    /// The attribute tells reflection-based callers, such as Type.GetDefaultMembers or InvokeMember
    /// with an empty name, that members named Item are this type's default member. The class body
    /// itself declares no Item member. Its own role is to hold the public TclValue fields that the
    /// constructor creates and registers.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class EST1275C2HT : TclDataTransferObject
    {
        /// <summary>
        /// A class-level value shared by all instances. The constructor does not read it and takes
        /// its own nId argument for the base. Whatever pairs this ID with the constructor's nId is
        /// outside this class.
        /// </summary>
        public static byte ID = 5;

        /// <summary>
        /// Holds 10, the same number as the literal length of every array allocated in the
        /// constructor. The constructor uses the literal and not this field, so changing one leaves
        /// the other as it was. The constructor also passes its own nLenBool to the base and does
        /// not read this field.
        /// </summary>
        public static int LEN_BOOL = 10;

        /// <summary>
        /// Ten int test values. The Names the constructor assigns fix the slot order: 0 X, 1 Y, 2
        /// Z, 3 B, 4 A, 5 C, 6 BCX, 7 BCY, 8 BCZ, 9 RES. Slot 3 is B and slot 4 is A, so index
        /// order and letter order differ. All seven arrays in this class use this same mapping, and
        /// code that indexes them by axis has to follow it.
        /// </summary>
        public TclValue<int>[] avnTestVar1;

        /// <summary>
        /// The second int test value per axis, with the same slot mapping as avnTestVar1. The two
        /// arrays are built in step, slot by slot, but with separate Id ranges. Slots 0 to 4 use
        /// 1302 to 1306 here, against 992 to 996 for avnTestVar1.
        /// </summary>
        public TclValue<int>[] avnTestVar2;

        /// <summary>
        /// Ten boolean test values, one per axis slot, using the shared mapping in which 3 is B and
        /// 4 is A. Slots 0 to 4 get Ids 997 to 1001 in index order, so slot 4 (A) is 1001 and slot
        /// 3 (B) is 1000.
        /// </summary>
        public TclValue<bool>[] avbTestVar;

        /// <summary>
        /// Per-axis boolean status values. The constructor puts them in the StatusOperation
        /// category and sets Serialize to false. All ten share the display text "Minimalstrom wird
        /// ermittelt" and differ only in Location.
        /// </summary>
        public TclValue<bool>[] avbStatMinCurrentActive;

        /// <summary>
        /// Per-axis ushort parameters, so each value ranges from 0 to 65535 and cannot be negative.
        /// The constructor gives them the Param category and the text "Test-Strom" but sets neither
        /// Translate nor Serialize. Those two stay at the TclValue defaults.
        /// </summary>
        public TclValue<ushort>[] avnCurrentTest;

        /// <summary>
        /// Per-axis ushort parameters with unit "°" and LocationDetail "Umkehrspiel". Being ushort,
        /// a slot holds whole numbers from 0 to 65535 in that unit.
        /// </summary>
        public TclValue<ushort>[] avnUksPos;

        /// <summary>
        /// Per-axis ushort parameters in "m°", a thousandth of the "°" used by avnUksPos. A stored
        /// 250 therefore stands for 0.25°, and the largest value, 65535, for 65.535°.
        /// </summary>
        public TclValue<ushort>[] avnUks;

        /// <summary>
        /// vnTestVar1 to vnTestVar3 are scalar int test values with Ids 986 to 988. They get no
        /// Category or Location, only Name, Text "Test-Variable", Translate false and
        /// RecordToHistory false.
        /// </summary>
        public TclValue<int> vnTestVar1;

        public TclValue<int> vnTestVar2;

        public TclValue<int> vnTestVar3;

        /// <summary>
        /// vbTestVar1 to vbTestVar3 are the boolean counterparts of the vnTestVar fields, with Ids
        /// 989 to 991 and the same limited set of properties.
        /// </summary>
        public TclValue<bool> vbTestVar1;

        public TclValue<bool> vbTestVar2;

        public TclValue<bool> vbTestVar3;

        /// <summary>
        /// A StatusOperation boolean with Id 1007. Its Location is "Test" and its LocationDetail is
        /// "Einlauf", and it is not serialized.
        /// </summary>
        public TclValue<bool> vbStatElfActive;

        /// <summary>
        /// A StatusOperation boolean with Id 1008. Its Location is "Test" and its LocationDetail is
        /// "Umkehrspiel", which is the same detail text the avnUksPos and avnUks parameters carry.
        /// </summary>
        public TclValue<bool> vbStatUksActive;

        /// <summary>
        /// A StatusOperation boolean with Id 1009. It opens the run of Dvt status values that share
        /// Location "Test" and LocationDetail "Steuerung".
        /// </summary>
        public TclValue<bool> vbStatDvtActive;

        /// <summary>
        /// A StatusOperation boolean with Id 1010 and text "Prüfvorrichtung verbunden". It is set
        /// up like vbStatDvtActive, including RecordToHistory false.
        /// </summary>
        public TclValue<bool> vbStatDvtTestEquipementConnected;

        /// <summary>
        /// Unlike the status values above it, this one never has RecordToHistory assigned, so the
        /// TclValue default applies. The same holds for every vbStatDvtFailedSerial field and for
        /// vbDvtS20_3.
        /// </summary>
        public TclValue<bool> vbStatDvtFailedDcMotor;

        /// <summary>
        /// The seven vbStatDvtFailedSerial fields (X7, X8, X9, X10A, X10B, X40, X42) take Ids 1012
        /// to 1018 in declaration order. They share the text "Test Fehler serielle Kommunikation",
        /// so only Name and Id tell them apart.
        /// </summary>
        public TclValue<bool> vbStatDvtFailedSerialX7;

        public TclValue<bool> vbStatDvtFailedSerialX8;

        public TclValue<bool> vbStatDvtFailedSerialX9;

        public TclValue<bool> vbStatDvtFailedSerialX10A;

        public TclValue<bool> vbStatDvtFailedSerialX10B;

        public TclValue<bool> vbStatDvtFailedSerialX40;

        public TclValue<bool> vbStatDvtFailedSerialX42;

        /// <summary>
        /// A scalar ushort parameter with unit "s", so it holds 0 to 65535 seconds. It is the one
        /// Param value here that has neither Location nor LocationDetail set.
        /// </summary>
        public TclValue<ushort> vnElfT;

        /// <summary>
        /// A scalar int parameter with Id 1189. That Id sits apart from the contiguous 986 to 1077
        /// block used by most of the other values in this class.
        /// </summary>
        public TclValue<int> vnSmcData;

        /// <summary>
        /// The 40 vbDvtDi fields follow the pattern DiG_B, with G from 1 to 5 and B from 1 to 8.
        /// Their Ids are 1035 + 8*(G-1) + (B-1). For example, vbDvtDi3_5 gives 1035 + 16 + 4 =
        /// 1055, which matches the value the constructor assigns.
        /// </summary>
        public TclValue<bool> vbDvtDi1_1;

        public TclValue<bool> vbDvtDi1_2;

        public TclValue<bool> vbDvtDi1_3;

        public TclValue<bool> vbDvtDi1_4;

        public TclValue<bool> vbDvtDi1_5;

        public TclValue<bool> vbDvtDi1_6;

        public TclValue<bool> vbDvtDi1_7;

        public TclValue<bool> vbDvtDi1_8;

        /// <summary>
        /// Group 2 starts where group 1 ended: vbDvtDi1_8 is 1042, so vbDvtDi2_1 is 1043.
        /// </summary>
        public TclValue<bool> vbDvtDi2_1;

        public TclValue<bool> vbDvtDi2_2;

        public TclValue<bool> vbDvtDi2_3;

        public TclValue<bool> vbDvtDi2_4;

        public TclValue<bool> vbDvtDi2_5;

        public TclValue<bool> vbDvtDi2_6;

        public TclValue<bool> vbDvtDi2_7;

        public TclValue<bool> vbDvtDi2_8;

        /// <summary>
        /// Group 3 runs from Id 1051 to 1058.
        /// </summary>
        public TclValue<bool> vbDvtDi3_1;

        public TclValue<bool> vbDvtDi3_2;

        public TclValue<bool> vbDvtDi3_3;

        public TclValue<bool> vbDvtDi3_4;

        public TclValue<bool> vbDvtDi3_5;

        public TclValue<bool> vbDvtDi3_6;

        public TclValue<bool> vbDvtDi3_7;

        public TclValue<bool> vbDvtDi3_8;

        /// <summary>
        /// Group 4 runs from Id 1059 to 1066.
        /// </summary>
        public TclValue<bool> vbDvtDi4_1;

        public TclValue<bool> vbDvtDi4_2;

        public TclValue<bool> vbDvtDi4_3;

        public TclValue<bool> vbDvtDi4_4;

        public TclValue<bool> vbDvtDi4_5;

        public TclValue<bool> vbDvtDi4_6;

        public TclValue<bool> vbDvtDi4_7;

        public TclValue<bool> vbDvtDi4_8;

        /// <summary>
        /// Group 5 runs from Id 1067 to 1074, the last Id of the Di block.
        /// </summary>
        public TclValue<bool> vbDvtDi5_1;

        public TclValue<bool> vbDvtDi5_2;

        public TclValue<bool> vbDvtDi5_3;

        public TclValue<bool> vbDvtDi5_4;

        public TclValue<bool> vbDvtDi5_5;

        public TclValue<bool> vbDvtDi5_6;

        public TclValue<bool> vbDvtDi5_7;

        public TclValue<bool> vbDvtDi5_8;

        /// <summary>
        /// The three vbDvtS20 booleans continue right after the Di block, with Ids 1075 to 1077,
        /// and use the same CreateInService category and "Steuerung" detail.
        /// </summary>
        public TclValue<bool> vbDvtS20_1;

        public TclValue<bool> vbDvtS20_2;

        public TclValue<bool> vbDvtS20_3;

        /// <summary>
        /// The base constructor runs with the four arguments before this body starts. An exception
        /// thrown there therefore never reaches the catch below, which covers only the registration
        /// work that follows.
        /// </summary>
        public EST1275C2HT(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool) : base(nId, nRxAddr, nTxAddr, nLenBool)
        {
            // Everything from allocating the arrays to GC.KeepAlive sits in this one try block. A
            // failure at any item triggers the same cleanup, even if some items have already been
            // passed to AddValue.
            try
            {
                // Each array is allocated with all ten slots null. Every slot is filled further
                // down, but the order is not 0 to 9: slot 4 is always filled before slot 3. Until
                // the constructor finishes, code must not assume a slot is populated.
                avnTestVar1 = new TclValue<int>[10];

                avnTestVar2 = new TclValue<int>[10];

                avbTestVar = new TclValue<bool>[10];

                avbStatMinCurrentActive = new TclValue<bool>[10];

                avnCurrentTest = new TclValue<ushort>[10];

                avnUksPos = new TclValue<ushort>[10];

                // This is the last of the seven allocations. All arrays exist before any TclValue
                // is created, so any array slot can be assigned in any order after this point.
                avnUks = new TclValue<ushort>[10];
                // Every item follows the same sequence: construct the TclValue, pass it to
                // AddValue, then set its properties. At the moment AddValue runs, Id, Name and the
                // other properties still have their TclValue defaults.
                vnTestVar1 = new TclValue<int>();
                AddValue(vnTestVar1);
                // RecordToHistory is set to false explicitly on most items. The few that skip this
                // line keep the TclValue default instead.
                vnTestVar1.RecordToHistory = false;
                vnTestVar1.Id = 986;
                vnTestVar1.Name = "vnTestVar1";
                vnTestVar1.Translate = false;
                vnTestVar1.Text = "Test-Variable";
                // Set up exactly like vnTestVar1 except for Id 987 and its Name.
                vnTestVar2 = new TclValue<int>();
                AddValue(vnTestVar2);
                vnTestVar2.RecordToHistory = false;
                vnTestVar2.Id = 987;
                vnTestVar2.Name = "vnTestVar2";
                vnTestVar2.Translate = false;
                vnTestVar2.Text = "Test-Variable";
                // Id 988 is the last of the int scalar test values. The boolean ones continue from
                // 989.
                vnTestVar3 = new TclValue<int>();
                AddValue(vnTestVar3);
                vnTestVar3.RecordToHistory = false;
                vnTestVar3.Id = 988;
                vnTestVar3.Name = "vnTestVar3";
                vnTestVar3.Translate = false;
                vnTestVar3.Text = "Test-Variable";
                // The boolean scalar test values repeat the int pattern with Ids 989 to 991.
                vbTestVar1 = new TclValue<bool>();
                AddValue(vbTestVar1);
                vbTestVar1.RecordToHistory = false;
                vbTestVar1.Id = 989;
                vbTestVar1.Name = "vbTestVar1";
                vbTestVar1.Translate = false;
                vbTestVar1.Text = "Test-Variable";
                vbTestVar2 = new TclValue<bool>();
                AddValue(vbTestVar2);
                vbTestVar2.RecordToHistory = false;
                vbTestVar2.Id = 990;
                vbTestVar2.Name = "vbTestVar2";
                vbTestVar2.Translate = false;
                vbTestVar2.Text = "Test-Variable";
                vbTestVar3 = new TclValue<bool>();
                AddValue(vbTestVar3);
                vbTestVar3.RecordToHistory = false;
                vbTestVar3.Id = 991;
                vbTestVar3.Name = "vbTestVar3";
                vbTestVar3.Translate = false;
                vbTestVar3.Text = "Test-Variable";
                // From here the two int test arrays are filled in pairs, avnTestVar1[i] then
                // avnTestVar2[i]. The registration order with AddValue therefore alternates
                // between the two arrays.
                avnTestVar1[0] = new TclValue<int>();
                AddValue(avnTestVar1[0]);
                avnTestVar1[0].RecordToHistory = false;
                avnTestVar1[0].Id = 992;
                // The bracket in the Name carries the axis label, not the numeric index. That is
                // how the slot-to-axis mapping can be read off the Names.
                avnTestVar1[0].Name = "avnTestVar1[X]";
                avnTestVar1[0].Translate = false;
                // AutoLocation is turned off before Location is given its own text. Every array
                // item sets AutoLocation to false in the same way before setting Location.
                avnTestVar1[0].AutoLocation = false;
                avnTestVar1[0].Location = "X-Achse";
                avnTestVar1[0].Text = "Test-Variable";
                // The partner value for slot 0 of the second array gets Id 1302. Its other
                // properties match avnTestVar1[0].
                avnTestVar2[0] = new TclValue<int>();
                AddValue(avnTestVar2[0]);
                avnTestVar2[0].RecordToHistory = false;
                avnTestVar2[0].Id = 1302;
                avnTestVar2[0].Name = "avnTestVar2[X]";
                avnTestVar2[0].Translate = false;
                avnTestVar2[0].AutoLocation = false;
                avnTestVar2[0].Location = "X-Achse";
                avnTestVar2[0].Text = "Test-Variable";
                // Slot 1 is Y, with Ids 993 and 1303. Both keep the Id offset of 310 between the
                // two arrays that holds for slots 0 to 4.
                avnTestVar1[1] = new TclValue<int>();
                AddValue(avnTestVar1[1]);
                avnTestVar1[1].RecordToHistory = false;
                avnTestVar1[1].Id = 993;
                avnTestVar1[1].Name = "avnTestVar1[Y]";
                avnTestVar1[1].Translate = false;
                avnTestVar1[1].AutoLocation = false;
                avnTestVar1[1].Location = "Y-Achse";
                avnTestVar1[1].Text = "Test-Variable";
                avnTestVar2[1] = new TclValue<int>();
                AddValue(avnTestVar2[1]);
                avnTestVar2[1].RecordToHistory = false;
                avnTestVar2[1].Id = 1303;
                avnTestVar2[1].Name = "avnTestVar2[Y]";
                avnTestVar2[1].Translate = false;
                avnTestVar2[1].AutoLocation = false;
                avnTestVar2[1].Location = "Y-Achse";
                avnTestVar2[1].Text = "Test-Variable";
                // Slot 2 is Z, with Ids 994 and 1304.
                avnTestVar1[2] = new TclValue<int>();
                AddValue(avnTestVar1[2]);
                avnTestVar1[2].RecordToHistory = false;
                avnTestVar1[2].Id = 994;
                avnTestVar1[2].Name = "avnTestVar1[Z]";
                avnTestVar1[2].Translate = false;
                avnTestVar1[2].AutoLocation = false;
                avnTestVar1[2].Location = "Z-Achse";
                avnTestVar1[2].Text = "Test-Variable";
                avnTestVar2[2] = new TclValue<int>();
                AddValue(avnTestVar2[2]);
                avnTestVar2[2].RecordToHistory = false;
                avnTestVar2[2].Id = 1304;
                avnTestVar2[2].Name = "avnTestVar2[Z]";
                avnTestVar2[2].Translate = false;
                avnTestVar2[2].AutoLocation = false;
                avnTestVar2[2].Location = "Z-Achse";
                avnTestVar2[2].Text = "Test-Variable";
                // Slot 4, labelled A, is filled before slot 3. Its Ids 996 and 1306 still follow
                // index order, since base + 4 gives 992 + 4 = 996.
                avnTestVar1[4] = new TclValue<int>();
                AddValue(avnTestVar1[4]);
                avnTestVar1[4].RecordToHistory = false;
                avnTestVar1[4].Id = 996;
                avnTestVar1[4].Name = "avnTestVar1[A]";
                avnTestVar1[4].Translate = false;
                avnTestVar1[4].AutoLocation = false;
                avnTestVar1[4].Location = "A-Achse";
                avnTestVar1[4].Text = "Test-Variable";
                avnTestVar2[4] = new TclValue<int>();
                AddValue(avnTestVar2[4]);
                avnTestVar2[4].RecordToHistory = false;
                avnTestVar2[4].Id = 1306;
                avnTestVar2[4].Name = "avnTestVar2[A]";
                avnTestVar2[4].Translate = false;
                avnTestVar2[4].AutoLocation = false;
                avnTestVar2[4].Location = "A-Achse";
                avnTestVar2[4].Text = "Test-Variable";
                // Slot 3 is labelled B, with Ids 995 and 1305. It is registered after the A slot
                // even though its index is lower.
                avnTestVar1[3] = new TclValue<int>();
                AddValue(avnTestVar1[3]);
                avnTestVar1[3].RecordToHistory = false;
                avnTestVar1[3].Id = 995;
                avnTestVar1[3].Name = "avnTestVar1[B]";
                avnTestVar1[3].Translate = false;
                avnTestVar1[3].AutoLocation = false;
                avnTestVar1[3].Location = "B-Achse";
                avnTestVar1[3].Text = "Test-Variable";
                avnTestVar2[3] = new TclValue<int>();
                AddValue(avnTestVar2[3]);
                avnTestVar2[3].RecordToHistory = false;
                avnTestVar2[3].Id = 1305;
                avnTestVar2[3].Name = "avnTestVar2[B]";
                avnTestVar2[3].Translate = false;
                avnTestVar2[3].AutoLocation = false;
                avnTestVar2[3].Location = "B-Achse";
                avnTestVar2[3].Text = "Test-Variable";
                // From slot 5 on, the 310 offset no longer holds. Slot C uses the adjacent pair
                // 1383 and 1384.
                avnTestVar1[5] = new TclValue<int>();
                AddValue(avnTestVar1[5]);
                avnTestVar1[5].RecordToHistory = false;
                avnTestVar1[5].Id = 1383;
                avnTestVar1[5].Name = "avnTestVar1[C]";
                avnTestVar1[5].Translate = false;
                avnTestVar1[5].AutoLocation = false;
                avnTestVar1[5].Location = "C-Achse";
                avnTestVar1[5].Text = "Test-Variable";
                avnTestVar2[5] = new TclValue<int>();
                AddValue(avnTestVar2[5]);
                avnTestVar2[5].RecordToHistory = false;
                avnTestVar2[5].Id = 1384;
                avnTestVar2[5].Name = "avnTestVar2[C]";
                avnTestVar2[5].Translate = false;
                avnTestVar2[5].AutoLocation = false;
                avnTestVar2[5].Location = "C-Achse";
                avnTestVar2[5].Text = "Test-Variable";
                // Slots 6 to 8 carry "Rohlingswechsler" in their Location and BC prefixes in their
                // Names. Their Ids pair up as 1543/1544, 1545/1546 and 1547/1548.
                avnTestVar1[6] = new TclValue<int>();
                AddValue(avnTestVar1[6]);
                avnTestVar1[6].RecordToHistory = false;
                avnTestVar1[6].Id = 1543;
                avnTestVar1[6].Name = "avnTestVar1[BCX]";
                avnTestVar1[6].Translate = false;
                avnTestVar1[6].AutoLocation = false;
                avnTestVar1[6].Location = "X-Achse Rohlingswechsler";
                avnTestVar1[6].Text = "Test-Variable";
                avnTestVar2[6] = new TclValue<int>();
                AddValue(avnTestVar2[6]);
                avnTestVar2[6].RecordToHistory = false;
                avnTestVar2[6].Id = 1544;
                avnTestVar2[6].Name = "avnTestVar2[BCX]";
                avnTestVar2[6].Translate = false;
                avnTestVar2[6].AutoLocation = false;
                avnTestVar2[6].Location = "X-Achse Rohlingswechsler";
                avnTestVar2[6].Text = "Test-Variable";
                // Slot 7 is BCY, with Ids 1545 and 1546.
                avnTestVar1[7] = new TclValue<int>();
                AddValue(avnTestVar1[7]);
                avnTestVar1[7].RecordToHistory = false;
                avnTestVar1[7].Id = 1545;
                avnTestVar1[7].Name = "avnTestVar1[BCY]";
                avnTestVar1[7].Translate = false;
                avnTestVar1[7].AutoLocation = false;
                avnTestVar1[7].Location = "Y-Achse Rohlingswechsler";
                avnTestVar1[7].Text = "Test-Variable";
                avnTestVar2[7] = new TclValue<int>();
                AddValue(avnTestVar2[7]);
                avnTestVar2[7].RecordToHistory = false;
                avnTestVar2[7].Id = 1546;
                avnTestVar2[7].Name = "avnTestVar2[BCY]";
                avnTestVar2[7].Translate = false;
                avnTestVar2[7].AutoLocation = false;
                avnTestVar2[7].Location = "Y-Achse Rohlingswechsler";
                avnTestVar2[7].Text = "Test-Variable";
                // Slot 8 is BCZ, with Ids 1547 and 1548.
                avnTestVar1[8] = new TclValue<int>();
                AddValue(avnTestVar1[8]);
                avnTestVar1[8].RecordToHistory = false;
                avnTestVar1[8].Id = 1547;
                avnTestVar1[8].Name = "avnTestVar1[BCZ]";
                avnTestVar1[8].Translate = false;
                avnTestVar1[8].AutoLocation = false;
                avnTestVar1[8].Location = "Z-Achse Rohlingswechsler";
                avnTestVar1[8].Text = "Test-Variable";
                avnTestVar2[8] = new TclValue<int>();
                AddValue(avnTestVar2[8]);
                avnTestVar2[8].RecordToHistory = false;
                avnTestVar2[8].Id = 1548;
                avnTestVar2[8].Name = "avnTestVar2[BCZ]";
                avnTestVar2[8].Translate = false;
                avnTestVar2[8].AutoLocation = false;
                avnTestVar2[8].Location = "Z-Achse Rohlingswechsler";
                avnTestVar2[8].Text = "Test-Variable";
                // Slot 9 is RES, with Location "Reserve-Achse". Its Ids 1549 and 1550 close the
                // range used by the int test arrays.
                avnTestVar1[9] = new TclValue<int>();
                AddValue(avnTestVar1[9]);
                avnTestVar1[9].RecordToHistory = false;
                avnTestVar1[9].Id = 1549;
                avnTestVar1[9].Name = "avnTestVar1[RES]";
                avnTestVar1[9].Translate = false;
                avnTestVar1[9].AutoLocation = false;
                avnTestVar1[9].Location = "Reserve-Achse";
                avnTestVar1[9].Text = "Test-Variable";
                avnTestVar2[9] = new TclValue<int>();
                AddValue(avnTestVar2[9]);
                avnTestVar2[9].RecordToHistory = false;
                avnTestVar2[9].Id = 1550;
                avnTestVar2[9].Name = "avnTestVar2[RES]";
                avnTestVar2[9].Translate = false;
                avnTestVar2[9].AutoLocation = false;
                avnTestVar2[9].Location = "Reserve-Achse";
                avnTestVar2[9].Text = "Test-Variable";
                // The boolean test array is filled with the same property set as the int test
                // arrays. Slots 0 to 4 take Ids 997 to 1001.
                avbTestVar[0] = new TclValue<bool>();
                AddValue(avbTestVar[0]);
                avbTestVar[0].RecordToHistory = false;
                avbTestVar[0].Id = 997;
                avbTestVar[0].Name = "avbTestVar[X]";
                avbTestVar[0].Translate = false;
                avbTestVar[0].AutoLocation = false;
                avbTestVar[0].Location = "X-Achse";
                avbTestVar[0].Text = "Test-Variable";
                avbTestVar[1] = new TclValue<bool>();
                AddValue(avbTestVar[1]);
                avbTestVar[1].RecordToHistory = false;
                avbTestVar[1].Id = 998;
                avbTestVar[1].Name = "avbTestVar[Y]";
                avbTestVar[1].Translate = false;
                avbTestVar[1].AutoLocation = false;
                avbTestVar[1].Location = "Y-Achse";
                avbTestVar[1].Text = "Test-Variable";
                avbTestVar[2] = new TclValue<bool>();
                AddValue(avbTestVar[2]);
                avbTestVar[2].RecordToHistory = false;
                avbTestVar[2].Id = 999;
                avbTestVar[2].Name = "avbTestVar[Z]";
                avbTestVar[2].Translate = false;
                avbTestVar[2].AutoLocation = false;
                avbTestVar[2].Location = "Z-Achse";
                avbTestVar[2].Text = "Test-Variable";
                // As in the other arrays, slot 4 (A) comes before slot 3 (B). It takes Id 1001,
                // which is base 997 + 4.
                avbTestVar[4] = new TclValue<bool>();
                AddValue(avbTestVar[4]);
                avbTestVar[4].RecordToHistory = false;
                avbTestVar[4].Id = 1001;
                avbTestVar[4].Name = "avbTestVar[A]";
                avbTestVar[4].Translate = false;
                avbTestVar[4].AutoLocation = false;
                avbTestVar[4].Location = "A-Achse";
                avbTestVar[4].Text = "Test-Variable";
                avbTestVar[3] = new TclValue<bool>();
                AddValue(avbTestVar[3]);
                avbTestVar[3].RecordToHistory = false;
                avbTestVar[3].Id = 1000;
                avbTestVar[3].Name = "avbTestVar[B]";
                avbTestVar[3].Translate = false;
                avbTestVar[3].AutoLocation = false;
                avbTestVar[3].Location = "B-Achse";
                avbTestVar[3].Text = "Test-Variable";
                // Slot C takes 1385, which sits in the 1383 to 1389 block shared by the C slots of
                // all seven arrays.
                avbTestVar[5] = new TclValue<bool>();
                AddValue(avbTestVar[5]);
                avbTestVar[5].RecordToHistory = false;
                avbTestVar[5].Id = 1385;
                avbTestVar[5].Name = "avbTestVar[C]";
                avbTestVar[5].Translate = false;
                avbTestVar[5].AutoLocation = false;
                avbTestVar[5].Location = "C-Achse";
                avbTestVar[5].Text = "Test-Variable";
                // The remaining slots take 1553 to 1556.
                avbTestVar[6] = new TclValue<bool>();
                AddValue(avbTestVar[6]);
                avbTestVar[6].RecordToHistory = false;
                avbTestVar[6].Id = 1553;
                avbTestVar[6].Name = "avbTestVar[BCX]";
                avbTestVar[6].Translate = false;
                avbTestVar[6].AutoLocation = false;
                avbTestVar[6].Location = "X-Achse Rohlingswechsler";
                avbTestVar[6].Text = "Test-Variable";
                avbTestVar[7] = new TclValue<bool>();
                AddValue(avbTestVar[7]);
                avbTestVar[7].RecordToHistory = false;
                avbTestVar[7].Id = 1554;
                avbTestVar[7].Name = "avbTestVar[BCY]";
                avbTestVar[7].Translate = false;
                avbTestVar[7].AutoLocation = false;
                avbTestVar[7].Location = "Y-Achse Rohlingswechsler";
                avbTestVar[7].Text = "Test-Variable";
                avbTestVar[8] = new TclValue<bool>();
                AddValue(avbTestVar[8]);
                avbTestVar[8].RecordToHistory = false;
                avbTestVar[8].Id = 1555;
                avbTestVar[8].Name = "avbTestVar[BCZ]";
                avbTestVar[8].Translate = false;
                avbTestVar[8].AutoLocation = false;
                avbTestVar[8].Location = "Z-Achse Rohlingswechsler";
                avbTestVar[8].Text = "Test-Variable";
                // RES takes 1556, the last Id for this array.
                avbTestVar[9] = new TclValue<bool>();
                AddValue(avbTestVar[9]);
                avbTestVar[9].RecordToHistory = false;
                avbTestVar[9].Id = 1556;
                avbTestVar[9].Name = "avbTestVar[RES]";
                avbTestVar[9].Translate = false;
                avbTestVar[9].AutoLocation = false;
                avbTestVar[9].Location = "Reserve-Achse";
                avbTestVar[9].Text = "Test-Variable";
                // The MinCurrentActive items differ from the test arrays. They set Category and
                // Serialize, and they never set Translate, so translation stays at the TclValue
                // default for all ten.
                avbStatMinCurrentActive[0] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[0]);
                avbStatMinCurrentActive[0].RecordToHistory = false;
                avbStatMinCurrentActive[0].Id = 1002;
                avbStatMinCurrentActive[0].Name = "avbStatMinCurrentActive[X]";
                // The StatusOperation category groups this item with the scalar vbStat values
                // further down, not with the Param values.
                avbStatMinCurrentActive[0].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                // Serialize is false for all ten items in this array. Every boolean status and
                // input value in this class gets the same setting.
                avbStatMinCurrentActive[0].Serialize = false;
                avbStatMinCurrentActive[0].AutoLocation = false;
                avbStatMinCurrentActive[0].Location = "X-Achse";
                avbStatMinCurrentActive[0].Text = "Minimalstrom wird ermittelt";
                avbStatMinCurrentActive[1] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[1]);
                avbStatMinCurrentActive[1].RecordToHistory = false;
                avbStatMinCurrentActive[1].Id = 1003;
                avbStatMinCurrentActive[1].Name = "avbStatMinCurrentActive[Y]";
                avbStatMinCurrentActive[1].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[1].Serialize = false;
                avbStatMinCurrentActive[1].AutoLocation = false;
                avbStatMinCurrentActive[1].Location = "Y-Achse";
                avbStatMinCurrentActive[1].Text = "Minimalstrom wird ermittelt";
                avbStatMinCurrentActive[2] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[2]);
                avbStatMinCurrentActive[2].RecordToHistory = false;
                avbStatMinCurrentActive[2].Id = 1004;
                avbStatMinCurrentActive[2].Name = "avbStatMinCurrentActive[Z]";
                avbStatMinCurrentActive[2].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[2].Serialize = false;
                avbStatMinCurrentActive[2].AutoLocation = false;
                avbStatMinCurrentActive[2].Location = "Z-Achse";
                avbStatMinCurrentActive[2].Text = "Minimalstrom wird ermittelt";
                // Slot 4 (A) takes Id 1006 and is again registered before slot 3.
                avbStatMinCurrentActive[4] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[4]);
                avbStatMinCurrentActive[4].RecordToHistory = false;
                avbStatMinCurrentActive[4].Id = 1006;
                avbStatMinCurrentActive[4].Name = "avbStatMinCurrentActive[A]";
                avbStatMinCurrentActive[4].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[4].Serialize = false;
                avbStatMinCurrentActive[4].AutoLocation = false;
                avbStatMinCurrentActive[4].Location = "A-Achse";
                avbStatMinCurrentActive[4].Text = "Minimalstrom wird ermittelt";
                avbStatMinCurrentActive[3] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[3]);
                avbStatMinCurrentActive[3].RecordToHistory = false;
                avbStatMinCurrentActive[3].Id = 1005;
                avbStatMinCurrentActive[3].Name = "avbStatMinCurrentActive[B]";
                avbStatMinCurrentActive[3].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[3].Serialize = false;
                avbStatMinCurrentActive[3].AutoLocation = false;
                avbStatMinCurrentActive[3].Location = "B-Achse";
                avbStatMinCurrentActive[3].Text = "Minimalstrom wird ermittelt";
                // Slot C takes 1386 from the shared C block.
                avbStatMinCurrentActive[5] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[5]);
                avbStatMinCurrentActive[5].RecordToHistory = false;
                avbStatMinCurrentActive[5].Id = 1386;
                avbStatMinCurrentActive[5].Name = "avbStatMinCurrentActive[C]";
                avbStatMinCurrentActive[5].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[5].Serialize = false;
                avbStatMinCurrentActive[5].AutoLocation = false;
                avbStatMinCurrentActive[5].Location = "C-Achse";
                avbStatMinCurrentActive[5].Text = "Minimalstrom wird ermittelt";
                avbStatMinCurrentActive[6] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[6]);
                avbStatMinCurrentActive[6].RecordToHistory = false;
                avbStatMinCurrentActive[6].Id = 1557;
                avbStatMinCurrentActive[6].Name = "avbStatMinCurrentActive[BCX]";
                avbStatMinCurrentActive[6].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[6].Serialize = false;
                avbStatMinCurrentActive[6].AutoLocation = false;
                avbStatMinCurrentActive[6].Location = "X-Achse Rohlingswechsler";
                avbStatMinCurrentActive[6].Text = "Minimalstrom wird ermittelt";
                avbStatMinCurrentActive[7] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[7]);
                avbStatMinCurrentActive[7].RecordToHistory = false;
                avbStatMinCurrentActive[7].Id = 1558;
                avbStatMinCurrentActive[7].Name = "avbStatMinCurrentActive[BCY]";
                avbStatMinCurrentActive[7].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[7].Serialize = false;
                avbStatMinCurrentActive[7].AutoLocation = false;
                avbStatMinCurrentActive[7].Location = "Y-Achse Rohlingswechsler";
                avbStatMinCurrentActive[7].Text = "Minimalstrom wird ermittelt";
                avbStatMinCurrentActive[8] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[8]);
                avbStatMinCurrentActive[8].RecordToHistory = false;
                avbStatMinCurrentActive[8].Id = 1559;
                avbStatMinCurrentActive[8].Name = "avbStatMinCurrentActive[BCZ]";
                avbStatMinCurrentActive[8].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[8].Serialize = false;
                avbStatMinCurrentActive[8].AutoLocation = false;
                avbStatMinCurrentActive[8].Location = "Z-Achse Rohlingswechsler";
                avbStatMinCurrentActive[8].Text = "Minimalstrom wird ermittelt";
                // RES takes 1560. The BC slots before it took 1557 to 1559.
                avbStatMinCurrentActive[9] = new TclValue<bool>();
                AddValue(avbStatMinCurrentActive[9]);
                avbStatMinCurrentActive[9].RecordToHistory = false;
                avbStatMinCurrentActive[9].Id = 1560;
                avbStatMinCurrentActive[9].Name = "avbStatMinCurrentActive[RES]";
                avbStatMinCurrentActive[9].Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                avbStatMinCurrentActive[9].Serialize = false;
                avbStatMinCurrentActive[9].AutoLocation = false;
                avbStatMinCurrentActive[9].Location = "Reserve-Achse";
                avbStatMinCurrentActive[9].Text = "Minimalstrom wird ermittelt";
                // The scalar status values set LocationDetail in addition to Location.
                // AutoLocation is turned off first so that both texts set here are used.
                vbStatElfActive = new TclValue<bool>();
                AddValue(vbStatElfActive);
                vbStatElfActive.RecordToHistory = false;
                vbStatElfActive.Id = 1007;
                vbStatElfActive.Name = "vbStatElfActive";
                vbStatElfActive.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatElfActive.Translate = false;
                vbStatElfActive.Serialize = false;
                vbStatElfActive.AutoLocation = false;
                // LocationDetail "Einlauf" is set before Location "Test". Every item that sets
                // both keeps this order.
                vbStatElfActive.LocationDetail = "Einlauf";
                vbStatElfActive.Location = "Test";
                vbStatElfActive.Text = "Einlauf aktiv";
                // Set up like vbStatElfActive, with Id 1008 and its own LocationDetail and Text.
                vbStatUksActive = new TclValue<bool>();
                AddValue(vbStatUksActive);
                vbStatUksActive.RecordToHistory = false;
                vbStatUksActive.Id = 1008;
                vbStatUksActive.Name = "vbStatUksActive";
                vbStatUksActive.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatUksActive.Translate = false;
                vbStatUksActive.Serialize = false;
                vbStatUksActive.AutoLocation = false;
                vbStatUksActive.LocationDetail = "Umkehrspiel";
                vbStatUksActive.Location = "Test";
                vbStatUksActive.Text = "Umkehrspiel-Ermittlung aktiv";
                // Id 1009 starts the "Steuerung" status values. Their properties match the two
                // entries above except for the detail text.
                vbStatDvtActive = new TclValue<bool>();
                AddValue(vbStatDvtActive);
                vbStatDvtActive.RecordToHistory = false;
                vbStatDvtActive.Id = 1009;
                vbStatDvtActive.Name = "vbStatDvtActive";
                vbStatDvtActive.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtActive.Translate = false;
                vbStatDvtActive.Serialize = false;
                vbStatDvtActive.AutoLocation = false;
                vbStatDvtActive.LocationDetail = "Steuerung";
                vbStatDvtActive.Location = "Test";
                vbStatDvtActive.Text = "Test Steuerung aktiv";
                // Id 1010. It has the same property set as vbStatDvtActive, including
                // RecordToHistory false.
                vbStatDvtTestEquipementConnected = new TclValue<bool>();
                AddValue(vbStatDvtTestEquipementConnected);
                vbStatDvtTestEquipementConnected.RecordToHistory = false;
                vbStatDvtTestEquipementConnected.Id = 1010;
                vbStatDvtTestEquipementConnected.Name = "vbStatDvtTestEquipementConnected";
                vbStatDvtTestEquipementConnected.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtTestEquipementConnected.Translate = false;
                vbStatDvtTestEquipementConnected.Serialize = false;
                vbStatDvtTestEquipementConnected.AutoLocation = false;
                vbStatDvtTestEquipementConnected.LocationDetail = "Steuerung";
                vbStatDvtTestEquipementConnected.Location = "Test";
                vbStatDvtTestEquipementConnected.Text = "Prüfvorrichtung verbunden";
                // The RecordToHistory assignment is missing from this point on for the failure
                // status values, so the TclValue default decides for them. All their other
                // settings match the status values above.
                vbStatDvtFailedDcMotor = new TclValue<bool>();
                AddValue(vbStatDvtFailedDcMotor);
                vbStatDvtFailedDcMotor.Id = 1011;
                vbStatDvtFailedDcMotor.Name = "vbStatDvtFailedDcMotor";
                vbStatDvtFailedDcMotor.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtFailedDcMotor.Translate = false;
                vbStatDvtFailedDcMotor.Serialize = false;
                vbStatDvtFailedDcMotor.AutoLocation = false;
                vbStatDvtFailedDcMotor.LocationDetail = "Steuerung";
                vbStatDvtFailedDcMotor.Location = "Test";
                vbStatDvtFailedDcMotor.Text = "Test Fehler DC-Motor";
                // The seven serial failure values are built identically. Only Id (1012 to 1018)
                // and Name change, and all of them share one Text.
                vbStatDvtFailedSerialX7 = new TclValue<bool>();
                AddValue(vbStatDvtFailedSerialX7);
                vbStatDvtFailedSerialX7.Id = 1012;
                vbStatDvtFailedSerialX7.Name = "vbStatDvtFailedSerialX7";
                vbStatDvtFailedSerialX7.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtFailedSerialX7.Translate = false;
                vbStatDvtFailedSerialX7.Serialize = false;
                vbStatDvtFailedSerialX7.AutoLocation = false;
                vbStatDvtFailedSerialX7.LocationDetail = "Steuerung";
                vbStatDvtFailedSerialX7.Location = "Test";
                vbStatDvtFailedSerialX7.Text = "Test Fehler serielle Kommunikation";
                vbStatDvtFailedSerialX8 = new TclValue<bool>();
                AddValue(vbStatDvtFailedSerialX8);
                vbStatDvtFailedSerialX8.Id = 1013;
                vbStatDvtFailedSerialX8.Name = "vbStatDvtFailedSerialX8";
                vbStatDvtFailedSerialX8.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtFailedSerialX8.Translate = false;
                vbStatDvtFailedSerialX8.Serialize = false;
                vbStatDvtFailedSerialX8.AutoLocation = false;
                vbStatDvtFailedSerialX8.LocationDetail = "Steuerung";
                vbStatDvtFailedSerialX8.Location = "Test";
                vbStatDvtFailedSerialX8.Text = "Test Fehler serielle Kommunikation";
                vbStatDvtFailedSerialX9 = new TclValue<bool>();
                AddValue(vbStatDvtFailedSerialX9);
                vbStatDvtFailedSerialX9.Id = 1014;
                vbStatDvtFailedSerialX9.Name = "vbStatDvtFailedSerialX9";
                vbStatDvtFailedSerialX9.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtFailedSerialX9.Translate = false;
                vbStatDvtFailedSerialX9.Serialize = false;
                vbStatDvtFailedSerialX9.AutoLocation = false;
                vbStatDvtFailedSerialX9.LocationDetail = "Steuerung";
                vbStatDvtFailedSerialX9.Location = "Test";
                vbStatDvtFailedSerialX9.Text = "Test Fehler serielle Kommunikation";
                vbStatDvtFailedSerialX10A = new TclValue<bool>();
                AddValue(vbStatDvtFailedSerialX10A);
                vbStatDvtFailedSerialX10A.Id = 1015;
                vbStatDvtFailedSerialX10A.Name = "vbStatDvtFailedSerialX10A";
                vbStatDvtFailedSerialX10A.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtFailedSerialX10A.Translate = false;
                vbStatDvtFailedSerialX10A.Serialize = false;
                vbStatDvtFailedSerialX10A.AutoLocation = false;
                vbStatDvtFailedSerialX10A.LocationDetail = "Steuerung";
                vbStatDvtFailedSerialX10A.Location = "Test";
                vbStatDvtFailedSerialX10A.Text = "Test Fehler serielle Kommunikation";
                vbStatDvtFailedSerialX10B = new TclValue<bool>();
                AddValue(vbStatDvtFailedSerialX10B);
                vbStatDvtFailedSerialX10B.Id = 1016;
                vbStatDvtFailedSerialX10B.Name = "vbStatDvtFailedSerialX10B";
                vbStatDvtFailedSerialX10B.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtFailedSerialX10B.Translate = false;
                vbStatDvtFailedSerialX10B.Serialize = false;
                vbStatDvtFailedSerialX10B.AutoLocation = false;
                vbStatDvtFailedSerialX10B.LocationDetail = "Steuerung";
                vbStatDvtFailedSerialX10B.Location = "Test";
                vbStatDvtFailedSerialX10B.Text = "Test Fehler serielle Kommunikation";
                // X40 takes Id 1017.
                vbStatDvtFailedSerialX40 = new TclValue<bool>();
                AddValue(vbStatDvtFailedSerialX40);
                vbStatDvtFailedSerialX40.Id = 1017;
                vbStatDvtFailedSerialX40.Name = "vbStatDvtFailedSerialX40";
                vbStatDvtFailedSerialX40.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtFailedSerialX40.Translate = false;
                vbStatDvtFailedSerialX40.Serialize = false;
                vbStatDvtFailedSerialX40.AutoLocation = false;
                vbStatDvtFailedSerialX40.LocationDetail = "Steuerung";
                vbStatDvtFailedSerialX40.Location = "Test";
                vbStatDvtFailedSerialX40.Text = "Test Fehler serielle Kommunikation";
                // X42 takes Id 1018, the last of the status values. The next Id, 1019, goes to the
                // first avnCurrentTest slot.
                vbStatDvtFailedSerialX42 = new TclValue<bool>();
                AddValue(vbStatDvtFailedSerialX42);
                vbStatDvtFailedSerialX42.Id = 1018;
                vbStatDvtFailedSerialX42.Name = "vbStatDvtFailedSerialX42";
                vbStatDvtFailedSerialX42.Category = MIDERIX.TclValueBase.ECategory.StatusOperation;
                vbStatDvtFailedSerialX42.Translate = false;
                vbStatDvtFailedSerialX42.Serialize = false;
                vbStatDvtFailedSerialX42.AutoLocation = false;
                vbStatDvtFailedSerialX42.LocationDetail = "Steuerung";
                vbStatDvtFailedSerialX42.Location = "Test";
                vbStatDvtFailedSerialX42.Text = "Test Fehler serielle Kommunikation";
                // The test current parameters set Category to Param and give each slot a Location,
                // but they do not set Serialize or Translate.
                avnCurrentTest[0] = new TclValue<ushort>();
                AddValue(avnCurrentTest[0]);
                avnCurrentTest[0].RecordToHistory = false;
                avnCurrentTest[0].Id = 1019;
                avnCurrentTest[0].Name = "avnCurrentTest[X]";
                // Param is the category shared by avnCurrentTest, vnElfT, avnUksPos, avnUks and
                // vnSmcData. None of them sets Serialize, so each keeps the TclValue default.
                avnCurrentTest[0].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[0].AutoLocation = false;
                avnCurrentTest[0].Location = "X-Achse";
                avnCurrentTest[0].Text = "Test-Strom";
                avnCurrentTest[1] = new TclValue<ushort>();
                AddValue(avnCurrentTest[1]);
                avnCurrentTest[1].RecordToHistory = false;
                avnCurrentTest[1].Id = 1020;
                avnCurrentTest[1].Name = "avnCurrentTest[Y]";
                avnCurrentTest[1].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[1].AutoLocation = false;
                avnCurrentTest[1].Location = "Y-Achse";
                avnCurrentTest[1].Text = "Test-Strom";
                avnCurrentTest[2] = new TclValue<ushort>();
                AddValue(avnCurrentTest[2]);
                avnCurrentTest[2].RecordToHistory = false;
                avnCurrentTest[2].Id = 1021;
                avnCurrentTest[2].Name = "avnCurrentTest[Z]";
                avnCurrentTest[2].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[2].AutoLocation = false;
                avnCurrentTest[2].Location = "Z-Achse";
                avnCurrentTest[2].Text = "Test-Strom";
                // Slot 4 (A) takes Id 1023, ahead of slot 3 (B) with 1022.
                avnCurrentTest[4] = new TclValue<ushort>();
                AddValue(avnCurrentTest[4]);
                avnCurrentTest[4].RecordToHistory = false;
                avnCurrentTest[4].Id = 1023;
                avnCurrentTest[4].Name = "avnCurrentTest[A]";
                avnCurrentTest[4].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[4].AutoLocation = false;
                avnCurrentTest[4].Location = "A-Achse";
                avnCurrentTest[4].Text = "Test-Strom";
                avnCurrentTest[3] = new TclValue<ushort>();
                AddValue(avnCurrentTest[3]);
                avnCurrentTest[3].RecordToHistory = false;
                avnCurrentTest[3].Id = 1022;
                avnCurrentTest[3].Name = "avnCurrentTest[B]";
                avnCurrentTest[3].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[3].AutoLocation = false;
                avnCurrentTest[3].Location = "B-Achse";
                avnCurrentTest[3].Text = "Test-Strom";
                // Slot C takes 1387.
                avnCurrentTest[5] = new TclValue<ushort>();
                AddValue(avnCurrentTest[5]);
                avnCurrentTest[5].RecordToHistory = false;
                avnCurrentTest[5].Id = 1387;
                avnCurrentTest[5].Name = "avnCurrentTest[C]";
                avnCurrentTest[5].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[5].AutoLocation = false;
                avnCurrentTest[5].Location = "C-Achse";
                avnCurrentTest[5].Text = "Test-Strom";
                avnCurrentTest[6] = new TclValue<ushort>();
                AddValue(avnCurrentTest[6]);
                avnCurrentTest[6].RecordToHistory = false;
                avnCurrentTest[6].Id = 1561;
                avnCurrentTest[6].Name = "avnCurrentTest[BCX]";
                avnCurrentTest[6].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[6].AutoLocation = false;
                avnCurrentTest[6].Location = "X-Achse Rohlingswechsler";
                avnCurrentTest[6].Text = "Test-Strom";
                avnCurrentTest[7] = new TclValue<ushort>();
                AddValue(avnCurrentTest[7]);
                avnCurrentTest[7].RecordToHistory = false;
                avnCurrentTest[7].Id = 1562;
                avnCurrentTest[7].Name = "avnCurrentTest[BCY]";
                avnCurrentTest[7].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[7].AutoLocation = false;
                avnCurrentTest[7].Location = "Y-Achse Rohlingswechsler";
                avnCurrentTest[7].Text = "Test-Strom";
                avnCurrentTest[8] = new TclValue<ushort>();
                AddValue(avnCurrentTest[8]);
                avnCurrentTest[8].RecordToHistory = false;
                avnCurrentTest[8].Id = 1563;
                avnCurrentTest[8].Name = "avnCurrentTest[BCZ]";
                avnCurrentTest[8].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[8].AutoLocation = false;
                avnCurrentTest[8].Location = "Z-Achse Rohlingswechsler";
                avnCurrentTest[8].Text = "Test-Strom";
                // RES takes 1564. The BC slots before it took 1561 to 1563.
                avnCurrentTest[9] = new TclValue<ushort>();
                AddValue(avnCurrentTest[9]);
                avnCurrentTest[9].RecordToHistory = false;
                avnCurrentTest[9].Id = 1564;
                avnCurrentTest[9].Name = "avnCurrentTest[RES]";
                avnCurrentTest[9].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnCurrentTest[9].AutoLocation = false;
                avnCurrentTest[9].Location = "Reserve-Achse";
                avnCurrentTest[9].Text = "Test-Strom";
                // Run-in duration is given in seconds and requires the Development user level. Its
                // Translate is false, so the Text is shown as written.
                vnElfT = new TclValue<ushort>();
                // Id 1024 places it between the avnCurrentTest slots (1019 to 1023) and the
                // avnUksPos slots (1025 to 1029).
                AddValue(vnElfT);
                vnElfT.RecordToHistory = false;
                vnElfT.Id = 1024;
                vnElfT.Name = "vnElfT";
                vnElfT.Category = MIDERIX.TclValueBase.ECategory.Param;
                // Of all the values registered here, only vnElfT and vnSmcData set MinUserlevel.
                vnElfT.MinUserlevel = MIDERIX.TclUser.EUserlevel.Development;
                vnElfT.Translate = false;
                // Unit is just the label "s". Since the type is ushort, a stored 90 means 90
                // seconds and no fraction of a second can be held.
                vnElfT.Unit = "s";
                vnElfT.Text = "Einlauf-Dauer";
                // The position parameters add Unit and LocationDetail to the per-axis pattern.
                // Slots 0 to 4 take Ids 1025 to 1029.
                avnUksPos[0] = new TclValue<ushort>();
                AddValue(avnUksPos[0]);
                avnUksPos[0].RecordToHistory = false;
                avnUksPos[0].Id = 1025;
                avnUksPos[0].Name = "avnUksPos[X]";
                avnUksPos[0].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[0].Translate = false;
                avnUksPos[0].AutoLocation = false;
                // The unit is whole degrees, because the type is ushort. A value of 45 is 45°, and
                // 0.5° cannot be stored.
                avnUksPos[0].Unit = "°";
                // Every avnUksPos and avnUks slot shares this LocationDetail, and so does
                // vbStatUksActive. The three are set up together by that shared text.
                avnUksPos[0].LocationDetail = "Umkehrspiel";
                avnUksPos[0].Location = "X-Achse";
                avnUksPos[0].Text = "Position";
                avnUksPos[1] = new TclValue<ushort>();
                AddValue(avnUksPos[1]);
                avnUksPos[1].RecordToHistory = false;
                avnUksPos[1].Id = 1026;
                avnUksPos[1].Name = "avnUksPos[Y]";
                avnUksPos[1].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[1].Translate = false;
                avnUksPos[1].AutoLocation = false;
                avnUksPos[1].Unit = "°";
                avnUksPos[1].LocationDetail = "Umkehrspiel";
                avnUksPos[1].Location = "Y-Achse";
                avnUksPos[1].Text = "Position";
                avnUksPos[2] = new TclValue<ushort>();
                AddValue(avnUksPos[2]);
                avnUksPos[2].RecordToHistory = false;
                avnUksPos[2].Id = 1027;
                avnUksPos[2].Name = "avnUksPos[Z]";
                avnUksPos[2].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[2].Translate = false;
                avnUksPos[2].AutoLocation = false;
                avnUksPos[2].Unit = "°";
                avnUksPos[2].LocationDetail = "Umkehrspiel";
                avnUksPos[2].Location = "Z-Achse";
                avnUksPos[2].Text = "Position";
                // Slot 4 (A) takes 1029, which is base 1025 + 4.
                avnUksPos[4] = new TclValue<ushort>();
                AddValue(avnUksPos[4]);
                avnUksPos[4].RecordToHistory = false;
                avnUksPos[4].Id = 1029;
                avnUksPos[4].Name = "avnUksPos[A]";
                avnUksPos[4].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[4].Translate = false;
                avnUksPos[4].AutoLocation = false;
                avnUksPos[4].Unit = "°";
                avnUksPos[4].LocationDetail = "Umkehrspiel";
                avnUksPos[4].Location = "A-Achse";
                avnUksPos[4].Text = "Position";
                avnUksPos[3] = new TclValue<ushort>();
                AddValue(avnUksPos[3]);
                avnUksPos[3].RecordToHistory = false;
                avnUksPos[3].Id = 1028;
                avnUksPos[3].Name = "avnUksPos[B]";
                avnUksPos[3].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[3].Translate = false;
                avnUksPos[3].AutoLocation = false;
                avnUksPos[3].Unit = "°";
                avnUksPos[3].LocationDetail = "Umkehrspiel";
                avnUksPos[3].Location = "B-Achse";
                avnUksPos[3].Text = "Position";
                // Slot C takes 1388.
                avnUksPos[5] = new TclValue<ushort>();
                AddValue(avnUksPos[5]);
                avnUksPos[5].RecordToHistory = false;
                avnUksPos[5].Id = 1388;
                avnUksPos[5].Name = "avnUksPos[C]";
                avnUksPos[5].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[5].Translate = false;
                avnUksPos[5].AutoLocation = false;
                avnUksPos[5].Unit = "°";
                avnUksPos[5].LocationDetail = "Umkehrspiel";
                avnUksPos[5].Location = "C-Achse";
                avnUksPos[5].Text = "Position";
                avnUksPos[6] = new TclValue<ushort>();
                AddValue(avnUksPos[6]);
                avnUksPos[6].RecordToHistory = false;
                avnUksPos[6].Id = 1565;
                avnUksPos[6].Name = "avnUksPos[BCX]";
                avnUksPos[6].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[6].Translate = false;
                avnUksPos[6].AutoLocation = false;
                avnUksPos[6].Unit = "°";
                avnUksPos[6].LocationDetail = "Umkehrspiel";
                avnUksPos[6].Location = "X-Achse Rohlingswechsler";
                avnUksPos[6].Text = "Position";
                avnUksPos[7] = new TclValue<ushort>();
                AddValue(avnUksPos[7]);
                avnUksPos[7].RecordToHistory = false;
                avnUksPos[7].Id = 1566;
                avnUksPos[7].Name = "avnUksPos[BCY]";
                avnUksPos[7].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[7].Translate = false;
                avnUksPos[7].AutoLocation = false;
                avnUksPos[7].Unit = "°";
                avnUksPos[7].LocationDetail = "Umkehrspiel";
                avnUksPos[7].Location = "Y-Achse Rohlingswechsler";
                avnUksPos[7].Text = "Position";
                avnUksPos[8] = new TclValue<ushort>();
                AddValue(avnUksPos[8]);
                avnUksPos[8].RecordToHistory = false;
                avnUksPos[8].Id = 1567;
                avnUksPos[8].Name = "avnUksPos[BCZ]";
                avnUksPos[8].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[8].Translate = false;
                avnUksPos[8].AutoLocation = false;
                avnUksPos[8].Unit = "°";
                avnUksPos[8].LocationDetail = "Umkehrspiel";
                avnUksPos[8].Location = "Z-Achse Rohlingswechsler";
                avnUksPos[8].Text = "Position";
                // RES takes 1568. The BC slots before it took 1565 to 1567.
                avnUksPos[9] = new TclValue<ushort>();
                AddValue(avnUksPos[9]);
                avnUksPos[9].RecordToHistory = false;
                avnUksPos[9].Id = 1568;
                avnUksPos[9].Name = "avnUksPos[RES]";
                avnUksPos[9].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUksPos[9].Translate = false;
                avnUksPos[9].AutoLocation = false;
                avnUksPos[9].Unit = "°";
                avnUksPos[9].LocationDetail = "Umkehrspiel";
                avnUksPos[9].Location = "Reserve-Achse";
                avnUksPos[9].Text = "Position";
                // Set up like avnUksPos except for the unit and Text. Slots 0 to 4 take Ids 1030
                // to 1034.
                avnUks[0] = new TclValue<ushort>();
                AddValue(avnUks[0]);
                avnUks[0].RecordToHistory = false;
                avnUks[0].Id = 1030;
                avnUks[0].Name = "avnUks[X]";
                avnUks[0].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[0].Translate = false;
                avnUks[0].AutoLocation = false;
                // "m°" is a thousandth of a degree. A stored 1500 here is 1.5°, while the same
                // number in avnUksPos would mean 1500°.
                avnUks[0].Unit = "m°";
                avnUks[0].LocationDetail = "Umkehrspiel";
                avnUks[0].Location = "X-Achse";
                avnUks[0].Text = "Umkehrspiel";
                avnUks[1] = new TclValue<ushort>();
                AddValue(avnUks[1]);
                avnUks[1].RecordToHistory = false;
                avnUks[1].Id = 1031;
                avnUks[1].Name = "avnUks[Y]";
                avnUks[1].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[1].Translate = false;
                avnUks[1].AutoLocation = false;
                avnUks[1].Unit = "m°";
                avnUks[1].LocationDetail = "Umkehrspiel";
                avnUks[1].Location = "Y-Achse";
                avnUks[1].Text = "Umkehrspiel";
                avnUks[2] = new TclValue<ushort>();
                AddValue(avnUks[2]);
                avnUks[2].RecordToHistory = false;
                avnUks[2].Id = 1032;
                avnUks[2].Name = "avnUks[Z]";
                avnUks[2].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[2].Translate = false;
                avnUks[2].AutoLocation = false;
                avnUks[2].Unit = "m°";
                avnUks[2].LocationDetail = "Umkehrspiel";
                avnUks[2].Location = "Z-Achse";
                avnUks[2].Text = "Umkehrspiel";
                // Slot 4 (A) takes 1034 and is registered before slot 3 (B, 1033).
                avnUks[4] = new TclValue<ushort>();
                AddValue(avnUks[4]);
                avnUks[4].RecordToHistory = false;
                avnUks[4].Id = 1034;
                avnUks[4].Name = "avnUks[A]";
                avnUks[4].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[4].Translate = false;
                avnUks[4].AutoLocation = false;
                avnUks[4].Unit = "m°";
                avnUks[4].LocationDetail = "Umkehrspiel";
                avnUks[4].Location = "A-Achse";
                avnUks[4].Text = "Umkehrspiel";
                avnUks[3] = new TclValue<ushort>();
                AddValue(avnUks[3]);
                avnUks[3].RecordToHistory = false;
                avnUks[3].Id = 1033;
                avnUks[3].Name = "avnUks[B]";
                avnUks[3].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[3].Translate = false;
                avnUks[3].AutoLocation = false;
                avnUks[3].Unit = "m°";
                avnUks[3].LocationDetail = "Umkehrspiel";
                avnUks[3].Location = "B-Achse";
                avnUks[3].Text = "Umkehrspiel";
                // Slot C takes 1389, the last Id of the 1383 to 1389 block.
                avnUks[5] = new TclValue<ushort>();
                AddValue(avnUks[5]);
                avnUks[5].RecordToHistory = false;
                avnUks[5].Id = 1389;
                avnUks[5].Name = "avnUks[C]";
                avnUks[5].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[5].Translate = false;
                avnUks[5].AutoLocation = false;
                avnUks[5].Unit = "m°";
                avnUks[5].LocationDetail = "Umkehrspiel";
                avnUks[5].Location = "C-Achse";
                avnUks[5].Text = "Umkehrspiel";
                avnUks[6] = new TclValue<ushort>();
                AddValue(avnUks[6]);
                avnUks[6].RecordToHistory = false;
                avnUks[6].Id = 1569;
                avnUks[6].Name = "avnUks[BCX]";
                avnUks[6].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[6].Translate = false;
                avnUks[6].AutoLocation = false;
                avnUks[6].Unit = "m°";
                avnUks[6].LocationDetail = "Umkehrspiel";
                avnUks[6].Location = "X-Achse Rohlingswechsler";
                avnUks[6].Text = "Umkehrspiel";
                avnUks[7] = new TclValue<ushort>();
                AddValue(avnUks[7]);
                avnUks[7].RecordToHistory = false;
                avnUks[7].Id = 1570;
                avnUks[7].Name = "avnUks[BCY]";
                avnUks[7].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[7].Translate = false;
                avnUks[7].AutoLocation = false;
                avnUks[7].Unit = "m°";
                avnUks[7].LocationDetail = "Umkehrspiel";
                avnUks[7].Location = "Y-Achse Rohlingswechsler";
                avnUks[7].Text = "Umkehrspiel";
                avnUks[8] = new TclValue<ushort>();
                AddValue(avnUks[8]);
                avnUks[8].RecordToHistory = false;
                avnUks[8].Id = 1571;
                avnUks[8].Name = "avnUks[BCZ]";
                avnUks[8].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[8].Translate = false;
                avnUks[8].AutoLocation = false;
                avnUks[8].Unit = "m°";
                avnUks[8].LocationDetail = "Umkehrspiel";
                avnUks[8].Location = "Z-Achse Rohlingswechsler";
                avnUks[8].Text = "Umkehrspiel";
                // RES takes 1572, the highest Id assigned in this constructor. No two items in
                // this constructor share an Id.
                avnUks[9] = new TclValue<ushort>();
                AddValue(avnUks[9]);
                avnUks[9].RecordToHistory = false;
                avnUks[9].Id = 1572;
                avnUks[9].Name = "avnUks[RES]";
                avnUks[9].Category = MIDERIX.TclValueBase.ECategory.Param;
                avnUks[9].Translate = false;
                avnUks[9].AutoLocation = false;
                avnUks[9].Unit = "m°";
                avnUks[9].LocationDetail = "Umkehrspiel";
                avnUks[9].Location = "Reserve-Achse";
                avnUks[9].Text = "Umkehrspiel";
                // vnSmcData has no Text. DecimalPlaces is 0 and it requires the Development user
                // level, so it is shown as an integer only to that level.
                vnSmcData = new TclValue<int>();
                // Registered like the other parameters, but with a different set of properties
                // afterwards. It is given no Text and no Unit.
                AddValue(vnSmcData);
                vnSmcData.RecordToHistory = false;
                vnSmcData.Id = 1189;
                vnSmcData.Name = "vnSmcData";
                vnSmcData.Category = MIDERIX.TclValueBase.ECategory.Param;
                // DecimalPlaces is set only on this item. Every other value keeps the TclValue
                // default.
                vnSmcData.DecimalPlaces = 0;
                vnSmcData.MinUserlevel = MIDERIX.TclUser.EUserlevel.Development;
                vnSmcData.Translate = false;
                // Both LocationDetail and Location are set here, but AutoLocation is not switched
                // off, unlike the other items that set a Location. AutoLocation keeps its TclValue
                // default for this item.
                vnSmcData.LocationDetail = "Schrittmotor-Controller";
                vnSmcData.Location = "Test";
                // The 40 input booleans that follow are identical apart from Name and Id. Each
                // gets Category CreateInService, Translate false, Serialize false, Location "Test"
                // and LocationDetail "Steuerung", and none is given a Text.
                vbDvtDi1_1 = new TclValue<bool>();
                AddValue(vbDvtDi1_1);
                vbDvtDi1_1.RecordToHistory = false;
                vbDvtDi1_1.Id = 1035;
                vbDvtDi1_1.Name = "vbDvtDi1_1";
                // CreateInService is used only by the vbDvtDi and vbDvtS20 items. It sets them
                // apart from both the StatusOperation and the Param values.
                vbDvtDi1_1.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi1_1.Translate = false;
                vbDvtDi1_1.Serialize = false;
                vbDvtDi1_1.AutoLocation = false;
                vbDvtDi1_1.LocationDetail = "Steuerung";
                vbDvtDi1_1.Location = "Test";
                vbDvtDi1_2 = new TclValue<bool>();
                AddValue(vbDvtDi1_2);
                vbDvtDi1_2.RecordToHistory = false;
                vbDvtDi1_2.Id = 1036;
                vbDvtDi1_2.Name = "vbDvtDi1_2";
                vbDvtDi1_2.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi1_2.Translate = false;
                vbDvtDi1_2.Serialize = false;
                vbDvtDi1_2.AutoLocation = false;
                vbDvtDi1_2.LocationDetail = "Steuerung";
                vbDvtDi1_2.Location = "Test";
                vbDvtDi1_3 = new TclValue<bool>();
                AddValue(vbDvtDi1_3);
                vbDvtDi1_3.RecordToHistory = false;
                vbDvtDi1_3.Id = 1037;
                vbDvtDi1_3.Name = "vbDvtDi1_3";
                vbDvtDi1_3.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi1_3.Translate = false;
                vbDvtDi1_3.Serialize = false;
                vbDvtDi1_3.AutoLocation = false;
                vbDvtDi1_3.LocationDetail = "Steuerung";
                vbDvtDi1_3.Location = "Test";
                vbDvtDi1_4 = new TclValue<bool>();
                AddValue(vbDvtDi1_4);
                vbDvtDi1_4.RecordToHistory = false;
                vbDvtDi1_4.Id = 1038;
                vbDvtDi1_4.Name = "vbDvtDi1_4";
                vbDvtDi1_4.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi1_4.Translate = false;
                vbDvtDi1_4.Serialize = false;
                vbDvtDi1_4.AutoLocation = false;
                vbDvtDi1_4.LocationDetail = "Steuerung";
                vbDvtDi1_4.Location = "Test";
                vbDvtDi1_5 = new TclValue<bool>();
                AddValue(vbDvtDi1_5);
                vbDvtDi1_5.RecordToHistory = false;
                vbDvtDi1_5.Id = 1039;
                vbDvtDi1_5.Name = "vbDvtDi1_5";
                vbDvtDi1_5.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi1_5.Translate = false;
                vbDvtDi1_5.Serialize = false;
                vbDvtDi1_5.AutoLocation = false;
                vbDvtDi1_5.LocationDetail = "Steuerung";
                vbDvtDi1_5.Location = "Test";
                vbDvtDi1_6 = new TclValue<bool>();
                AddValue(vbDvtDi1_6);
                vbDvtDi1_6.RecordToHistory = false;
                vbDvtDi1_6.Id = 1040;
                vbDvtDi1_6.Name = "vbDvtDi1_6";
                vbDvtDi1_6.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi1_6.Translate = false;
                vbDvtDi1_6.Serialize = false;
                vbDvtDi1_6.AutoLocation = false;
                vbDvtDi1_6.LocationDetail = "Steuerung";
                vbDvtDi1_6.Location = "Test";
                vbDvtDi1_7 = new TclValue<bool>();
                AddValue(vbDvtDi1_7);
                vbDvtDi1_7.RecordToHistory = false;
                vbDvtDi1_7.Id = 1041;
                vbDvtDi1_7.Name = "vbDvtDi1_7";
                vbDvtDi1_7.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi1_7.Translate = false;
                vbDvtDi1_7.Serialize = false;
                vbDvtDi1_7.AutoLocation = false;
                vbDvtDi1_7.LocationDetail = "Steuerung";
                vbDvtDi1_7.Location = "Test";
                vbDvtDi1_8 = new TclValue<bool>();
                AddValue(vbDvtDi1_8);
                vbDvtDi1_8.RecordToHistory = false;
                vbDvtDi1_8.Id = 1042;
                vbDvtDi1_8.Name = "vbDvtDi1_8";
                vbDvtDi1_8.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi1_8.Translate = false;
                vbDvtDi1_8.Serialize = false;
                vbDvtDi1_8.AutoLocation = false;
                vbDvtDi1_8.LocationDetail = "Steuerung";
                vbDvtDi1_8.Location = "Test";
                // Group 2 starts at 1043, which is 1035 + 8.
                vbDvtDi2_1 = new TclValue<bool>();
                AddValue(vbDvtDi2_1);
                vbDvtDi2_1.RecordToHistory = false;
                vbDvtDi2_1.Id = 1043;
                vbDvtDi2_1.Name = "vbDvtDi2_1";
                vbDvtDi2_1.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi2_1.Translate = false;
                vbDvtDi2_1.Serialize = false;
                vbDvtDi2_1.AutoLocation = false;
                vbDvtDi2_1.LocationDetail = "Steuerung";
                vbDvtDi2_1.Location = "Test";
                vbDvtDi2_2 = new TclValue<bool>();
                AddValue(vbDvtDi2_2);
                vbDvtDi2_2.RecordToHistory = false;
                vbDvtDi2_2.Id = 1044;
                vbDvtDi2_2.Name = "vbDvtDi2_2";
                vbDvtDi2_2.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi2_2.Translate = false;
                vbDvtDi2_2.Serialize = false;
                vbDvtDi2_2.AutoLocation = false;
                vbDvtDi2_2.LocationDetail = "Steuerung";
                vbDvtDi2_2.Location = "Test";
                vbDvtDi2_3 = new TclValue<bool>();
                AddValue(vbDvtDi2_3);
                vbDvtDi2_3.RecordToHistory = false;
                vbDvtDi2_3.Id = 1045;
                vbDvtDi2_3.Name = "vbDvtDi2_3";
                vbDvtDi2_3.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi2_3.Translate = false;
                vbDvtDi2_3.Serialize = false;
                vbDvtDi2_3.AutoLocation = false;
                vbDvtDi2_3.LocationDetail = "Steuerung";
                vbDvtDi2_3.Location = "Test";
                vbDvtDi2_4 = new TclValue<bool>();
                AddValue(vbDvtDi2_4);
                vbDvtDi2_4.RecordToHistory = false;
                vbDvtDi2_4.Id = 1046;
                vbDvtDi2_4.Name = "vbDvtDi2_4";
                vbDvtDi2_4.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi2_4.Translate = false;
                vbDvtDi2_4.Serialize = false;
                vbDvtDi2_4.AutoLocation = false;
                vbDvtDi2_4.LocationDetail = "Steuerung";
                vbDvtDi2_4.Location = "Test";
                vbDvtDi2_5 = new TclValue<bool>();
                AddValue(vbDvtDi2_5);
                vbDvtDi2_5.RecordToHistory = false;
                vbDvtDi2_5.Id = 1047;
                vbDvtDi2_5.Name = "vbDvtDi2_5";
                vbDvtDi2_5.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi2_5.Translate = false;
                vbDvtDi2_5.Serialize = false;
                vbDvtDi2_5.AutoLocation = false;
                vbDvtDi2_5.LocationDetail = "Steuerung";
                vbDvtDi2_5.Location = "Test";
                vbDvtDi2_6 = new TclValue<bool>();
                AddValue(vbDvtDi2_6);
                vbDvtDi2_6.RecordToHistory = false;
                vbDvtDi2_6.Id = 1048;
                vbDvtDi2_6.Name = "vbDvtDi2_6";
                vbDvtDi2_6.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi2_6.Translate = false;
                vbDvtDi2_6.Serialize = false;
                vbDvtDi2_6.AutoLocation = false;
                vbDvtDi2_6.LocationDetail = "Steuerung";
                vbDvtDi2_6.Location = "Test";
                vbDvtDi2_7 = new TclValue<bool>();
                AddValue(vbDvtDi2_7);
                vbDvtDi2_7.RecordToHistory = false;
                vbDvtDi2_7.Id = 1049;
                vbDvtDi2_7.Name = "vbDvtDi2_7";
                vbDvtDi2_7.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi2_7.Translate = false;
                vbDvtDi2_7.Serialize = false;
                vbDvtDi2_7.AutoLocation = false;
                vbDvtDi2_7.LocationDetail = "Steuerung";
                vbDvtDi2_7.Location = "Test";
                vbDvtDi2_8 = new TclValue<bool>();
                AddValue(vbDvtDi2_8);
                vbDvtDi2_8.RecordToHistory = false;
                vbDvtDi2_8.Id = 1050;
                vbDvtDi2_8.Name = "vbDvtDi2_8";
                vbDvtDi2_8.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi2_8.Translate = false;
                vbDvtDi2_8.Serialize = false;
                vbDvtDi2_8.AutoLocation = false;
                vbDvtDi2_8.LocationDetail = "Steuerung";
                vbDvtDi2_8.Location = "Test";
                // Group 3 starts at 1051, which is 1035 + 16.
                vbDvtDi3_1 = new TclValue<bool>();
                AddValue(vbDvtDi3_1);
                vbDvtDi3_1.RecordToHistory = false;
                vbDvtDi3_1.Id = 1051;
                vbDvtDi3_1.Name = "vbDvtDi3_1";
                vbDvtDi3_1.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi3_1.Translate = false;
                vbDvtDi3_1.Serialize = false;
                vbDvtDi3_1.AutoLocation = false;
                vbDvtDi3_1.LocationDetail = "Steuerung";
                vbDvtDi3_1.Location = "Test";
                vbDvtDi3_2 = new TclValue<bool>();
                AddValue(vbDvtDi3_2);
                vbDvtDi3_2.RecordToHistory = false;
                vbDvtDi3_2.Id = 1052;
                vbDvtDi3_2.Name = "vbDvtDi3_2";
                vbDvtDi3_2.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi3_2.Translate = false;
                vbDvtDi3_2.Serialize = false;
                vbDvtDi3_2.AutoLocation = false;
                vbDvtDi3_2.LocationDetail = "Steuerung";
                vbDvtDi3_2.Location = "Test";
                vbDvtDi3_3 = new TclValue<bool>();
                AddValue(vbDvtDi3_3);
                vbDvtDi3_3.RecordToHistory = false;
                vbDvtDi3_3.Id = 1053;
                vbDvtDi3_3.Name = "vbDvtDi3_3";
                vbDvtDi3_3.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi3_3.Translate = false;
                vbDvtDi3_3.Serialize = false;
                vbDvtDi3_3.AutoLocation = false;
                vbDvtDi3_3.LocationDetail = "Steuerung";
                vbDvtDi3_3.Location = "Test";
                vbDvtDi3_4 = new TclValue<bool>();
                AddValue(vbDvtDi3_4);
                vbDvtDi3_4.RecordToHistory = false;
                vbDvtDi3_4.Id = 1054;
                vbDvtDi3_4.Name = "vbDvtDi3_4";
                vbDvtDi3_4.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi3_4.Translate = false;
                vbDvtDi3_4.Serialize = false;
                vbDvtDi3_4.AutoLocation = false;
                vbDvtDi3_4.LocationDetail = "Steuerung";
                vbDvtDi3_4.Location = "Test";
                vbDvtDi3_5 = new TclValue<bool>();
                AddValue(vbDvtDi3_5);
                vbDvtDi3_5.RecordToHistory = false;
                vbDvtDi3_5.Id = 1055;
                vbDvtDi3_5.Name = "vbDvtDi3_5";
                vbDvtDi3_5.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi3_5.Translate = false;
                vbDvtDi3_5.Serialize = false;
                vbDvtDi3_5.AutoLocation = false;
                vbDvtDi3_5.LocationDetail = "Steuerung";
                vbDvtDi3_5.Location = "Test";
                vbDvtDi3_6 = new TclValue<bool>();
                AddValue(vbDvtDi3_6);
                vbDvtDi3_6.RecordToHistory = false;
                vbDvtDi3_6.Id = 1056;
                vbDvtDi3_6.Name = "vbDvtDi3_6";
                vbDvtDi3_6.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi3_6.Translate = false;
                vbDvtDi3_6.Serialize = false;
                vbDvtDi3_6.AutoLocation = false;
                vbDvtDi3_6.LocationDetail = "Steuerung";
                vbDvtDi3_6.Location = "Test";
                vbDvtDi3_7 = new TclValue<bool>();
                AddValue(vbDvtDi3_7);
                vbDvtDi3_7.RecordToHistory = false;
                vbDvtDi3_7.Id = 1057;
                vbDvtDi3_7.Name = "vbDvtDi3_7";
                vbDvtDi3_7.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi3_7.Translate = false;
                vbDvtDi3_7.Serialize = false;
                vbDvtDi3_7.AutoLocation = false;
                vbDvtDi3_7.LocationDetail = "Steuerung";
                vbDvtDi3_7.Location = "Test";
                vbDvtDi3_8 = new TclValue<bool>();
                AddValue(vbDvtDi3_8);
                vbDvtDi3_8.RecordToHistory = false;
                vbDvtDi3_8.Id = 1058;
                vbDvtDi3_8.Name = "vbDvtDi3_8";
                vbDvtDi3_8.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi3_8.Translate = false;
                vbDvtDi3_8.Serialize = false;
                vbDvtDi3_8.AutoLocation = false;
                vbDvtDi3_8.LocationDetail = "Steuerung";
                vbDvtDi3_8.Location = "Test";
                // Group 4 starts at 1059, which is 1035 + 24.
                vbDvtDi4_1 = new TclValue<bool>();
                AddValue(vbDvtDi4_1);
                vbDvtDi4_1.RecordToHistory = false;
                vbDvtDi4_1.Id = 1059;
                vbDvtDi4_1.Name = "vbDvtDi4_1";
                vbDvtDi4_1.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi4_1.Translate = false;
                vbDvtDi4_1.Serialize = false;
                vbDvtDi4_1.AutoLocation = false;
                vbDvtDi4_1.LocationDetail = "Steuerung";
                vbDvtDi4_1.Location = "Test";
                vbDvtDi4_2 = new TclValue<bool>();
                AddValue(vbDvtDi4_2);
                vbDvtDi4_2.RecordToHistory = false;
                vbDvtDi4_2.Id = 1060;
                vbDvtDi4_2.Name = "vbDvtDi4_2";
                vbDvtDi4_2.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi4_2.Translate = false;
                vbDvtDi4_2.Serialize = false;
                vbDvtDi4_2.AutoLocation = false;
                vbDvtDi4_2.LocationDetail = "Steuerung";
                vbDvtDi4_2.Location = "Test";
                vbDvtDi4_3 = new TclValue<bool>();
                AddValue(vbDvtDi4_3);
                vbDvtDi4_3.RecordToHistory = false;
                vbDvtDi4_3.Id = 1061;
                vbDvtDi4_3.Name = "vbDvtDi4_3";
                vbDvtDi4_3.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi4_3.Translate = false;
                vbDvtDi4_3.Serialize = false;
                vbDvtDi4_3.AutoLocation = false;
                vbDvtDi4_3.LocationDetail = "Steuerung";
                vbDvtDi4_3.Location = "Test";
                vbDvtDi4_4 = new TclValue<bool>();
                AddValue(vbDvtDi4_4);
                vbDvtDi4_4.RecordToHistory = false;
                vbDvtDi4_4.Id = 1062;
                vbDvtDi4_4.Name = "vbDvtDi4_4";
                vbDvtDi4_4.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi4_4.Translate = false;
                vbDvtDi4_4.Serialize = false;
                vbDvtDi4_4.AutoLocation = false;
                vbDvtDi4_4.LocationDetail = "Steuerung";
                vbDvtDi4_4.Location = "Test";
                vbDvtDi4_5 = new TclValue<bool>();
                AddValue(vbDvtDi4_5);
                vbDvtDi4_5.RecordToHistory = false;
                vbDvtDi4_5.Id = 1063;
                vbDvtDi4_5.Name = "vbDvtDi4_5";
                vbDvtDi4_5.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi4_5.Translate = false;
                vbDvtDi4_5.Serialize = false;
                vbDvtDi4_5.AutoLocation = false;
                vbDvtDi4_5.LocationDetail = "Steuerung";
                vbDvtDi4_5.Location = "Test";
                vbDvtDi4_6 = new TclValue<bool>();
                AddValue(vbDvtDi4_6);
                vbDvtDi4_6.RecordToHistory = false;
                vbDvtDi4_6.Id = 1064;
                vbDvtDi4_6.Name = "vbDvtDi4_6";
                vbDvtDi4_6.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi4_6.Translate = false;
                vbDvtDi4_6.Serialize = false;
                vbDvtDi4_6.AutoLocation = false;
                vbDvtDi4_6.LocationDetail = "Steuerung";
                vbDvtDi4_6.Location = "Test";
                vbDvtDi4_7 = new TclValue<bool>();
                AddValue(vbDvtDi4_7);
                vbDvtDi4_7.RecordToHistory = false;
                vbDvtDi4_7.Id = 1065;
                vbDvtDi4_7.Name = "vbDvtDi4_7";
                vbDvtDi4_7.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi4_7.Translate = false;
                vbDvtDi4_7.Serialize = false;
                vbDvtDi4_7.AutoLocation = false;
                vbDvtDi4_7.LocationDetail = "Steuerung";
                vbDvtDi4_7.Location = "Test";
                vbDvtDi4_8 = new TclValue<bool>();
                AddValue(vbDvtDi4_8);
                vbDvtDi4_8.RecordToHistory = false;
                vbDvtDi4_8.Id = 1066;
                vbDvtDi4_8.Name = "vbDvtDi4_8";
                vbDvtDi4_8.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi4_8.Translate = false;
                vbDvtDi4_8.Serialize = false;
                vbDvtDi4_8.AutoLocation = false;
                vbDvtDi4_8.LocationDetail = "Steuerung";
                vbDvtDi4_8.Location = "Test";
                // Group 5 starts at 1067, which is 1035 + 32. It ends at 1074 with vbDvtDi5_8.
                vbDvtDi5_1 = new TclValue<bool>();
                AddValue(vbDvtDi5_1);
                vbDvtDi5_1.RecordToHistory = false;
                vbDvtDi5_1.Id = 1067;
                vbDvtDi5_1.Name = "vbDvtDi5_1";
                vbDvtDi5_1.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi5_1.Translate = false;
                vbDvtDi5_1.Serialize = false;
                vbDvtDi5_1.AutoLocation = false;
                vbDvtDi5_1.LocationDetail = "Steuerung";
                vbDvtDi5_1.Location = "Test";
                vbDvtDi5_2 = new TclValue<bool>();
                AddValue(vbDvtDi5_2);
                vbDvtDi5_2.RecordToHistory = false;
                vbDvtDi5_2.Id = 1068;
                vbDvtDi5_2.Name = "vbDvtDi5_2";
                vbDvtDi5_2.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi5_2.Translate = false;
                vbDvtDi5_2.Serialize = false;
                vbDvtDi5_2.AutoLocation = false;
                vbDvtDi5_2.LocationDetail = "Steuerung";
                vbDvtDi5_2.Location = "Test";
                vbDvtDi5_3 = new TclValue<bool>();
                AddValue(vbDvtDi5_3);
                vbDvtDi5_3.RecordToHistory = false;
                vbDvtDi5_3.Id = 1069;
                vbDvtDi5_3.Name = "vbDvtDi5_3";
                vbDvtDi5_3.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi5_3.Translate = false;
                vbDvtDi5_3.Serialize = false;
                vbDvtDi5_3.AutoLocation = false;
                vbDvtDi5_3.LocationDetail = "Steuerung";
                vbDvtDi5_3.Location = "Test";
                vbDvtDi5_4 = new TclValue<bool>();
                AddValue(vbDvtDi5_4);
                vbDvtDi5_4.RecordToHistory = false;
                vbDvtDi5_4.Id = 1070;
                vbDvtDi5_4.Name = "vbDvtDi5_4";
                vbDvtDi5_4.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi5_4.Translate = false;
                vbDvtDi5_4.Serialize = false;
                vbDvtDi5_4.AutoLocation = false;
                vbDvtDi5_4.LocationDetail = "Steuerung";
                vbDvtDi5_4.Location = "Test";
                vbDvtDi5_5 = new TclValue<bool>();
                AddValue(vbDvtDi5_5);
                vbDvtDi5_5.RecordToHistory = false;
                vbDvtDi5_5.Id = 1071;
                vbDvtDi5_5.Name = "vbDvtDi5_5";
                vbDvtDi5_5.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi5_5.Translate = false;
                vbDvtDi5_5.Serialize = false;
                vbDvtDi5_5.AutoLocation = false;
                vbDvtDi5_5.LocationDetail = "Steuerung";
                vbDvtDi5_5.Location = "Test";
                vbDvtDi5_6 = new TclValue<bool>();
                AddValue(vbDvtDi5_6);
                vbDvtDi5_6.RecordToHistory = false;
                vbDvtDi5_6.Id = 1072;
                vbDvtDi5_6.Name = "vbDvtDi5_6";
                vbDvtDi5_6.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi5_6.Translate = false;
                vbDvtDi5_6.Serialize = false;
                vbDvtDi5_6.AutoLocation = false;
                vbDvtDi5_6.LocationDetail = "Steuerung";
                vbDvtDi5_6.Location = "Test";
                vbDvtDi5_7 = new TclValue<bool>();
                AddValue(vbDvtDi5_7);
                vbDvtDi5_7.RecordToHistory = false;
                vbDvtDi5_7.Id = 1073;
                vbDvtDi5_7.Name = "vbDvtDi5_7";
                vbDvtDi5_7.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi5_7.Translate = false;
                vbDvtDi5_7.Serialize = false;
                vbDvtDi5_7.AutoLocation = false;
                vbDvtDi5_7.LocationDetail = "Steuerung";
                vbDvtDi5_7.Location = "Test";
                vbDvtDi5_8 = new TclValue<bool>();
                AddValue(vbDvtDi5_8);
                vbDvtDi5_8.RecordToHistory = false;
                vbDvtDi5_8.Id = 1074;
                vbDvtDi5_8.Name = "vbDvtDi5_8";
                vbDvtDi5_8.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtDi5_8.Translate = false;
                vbDvtDi5_8.Serialize = false;
                vbDvtDi5_8.AutoLocation = false;
                vbDvtDi5_8.LocationDetail = "Steuerung";
                vbDvtDi5_8.Location = "Test";
                // The vbDvtS20 items reuse the Di setup with Ids 1075 and up.
                vbDvtS20_1 = new TclValue<bool>();
                AddValue(vbDvtS20_1);
                vbDvtS20_1.RecordToHistory = false;
                vbDvtS20_1.Id = 1075;
                vbDvtS20_1.Name = "vbDvtS20_1";
                vbDvtS20_1.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtS20_1.Translate = false;
                vbDvtS20_1.Serialize = false;
                vbDvtS20_1.AutoLocation = false;
                vbDvtS20_1.LocationDetail = "Steuerung";
                vbDvtS20_1.Location = "Test";
                vbDvtS20_2 = new TclValue<bool>();
                AddValue(vbDvtS20_2);
                vbDvtS20_2.RecordToHistory = false;
                vbDvtS20_2.Id = 1076;
                vbDvtS20_2.Name = "vbDvtS20_2";
                vbDvtS20_2.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtS20_2.Translate = false;
                vbDvtS20_2.Serialize = false;
                vbDvtS20_2.AutoLocation = false;
                vbDvtS20_2.LocationDetail = "Steuerung";
                vbDvtS20_2.Location = "Test";
                // This item sets no RecordToHistory, unlike vbDvtS20_1 and vbDvtS20_2, so it keeps
                // the TclValue default. Otherwise its setup is the same.
                vbDvtS20_3 = new TclValue<bool>();
                AddValue(vbDvtS20_3);
                vbDvtS20_3.Id = 1077;
                vbDvtS20_3.Name = "vbDvtS20_3";
                vbDvtS20_3.Category = MIDERIX.TclValueBase.ECategory.CreateInService;
                vbDvtS20_3.Translate = false;
                vbDvtS20_3.Serialize = false;
                vbDvtS20_3.AutoLocation = false;
                vbDvtS20_3.LocationDetail = "Steuerung";
                vbDvtS20_3.Location = "Test";
                // GC.KeepAlive(this) keeps the instance reachable to the garbage collector until
                // this call. The object therefore cannot be treated as collectable or finalized
                // before all registrations above have finished.
                GC.KeepAlive(this);
            }
            catch
            {
                // base.Dispose(true) calls the base implementation directly, not through virtual
                // dispatch. This class's own Dispose override and ReleaseManagedResources are
                // skipped. The base cleans up whatever was set up before the failure, including
                // items already passed to AddValue.
                base.Dispose(true);
                // The bare throw rethrows the original exception with its stack trace. The caller
                // never receives a partly built instance.
                throw;
            }
        }

        /// <summary>
        /// Called only from the true branch of Dispose. Its body is empty, so the base dispose in
        /// the finally block does all the work.
        /// </summary>
        private void ReleaseManagedResources()
        {
        }

        /// <summary>
        /// The attribute concerns catching corrupted-state exceptions. This method has a
        /// try/finally and no catch, so any exception still propagates after the finally block
        /// runs. The MarshalAs U1 on the parameter matters only when the method is reached through
        /// interop, where the bool is passed as one byte.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // With true, this class's own cleanup runs first and then the base cleanup. With
            // false, only the base runs and ReleaseManagedResources is skipped.
            if (A_0)
            {
                try
                {
                    // This step sits in the try part so that a throw from it cannot skip the base
                    // disposal in the finally.
                    ReleaseManagedResources();
                }
                finally
                {
                    // The finally block guarantees the base is disposed with true, whether or not
                    // ReleaseManagedResources throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // The false path passes straight to the base. This class adds no work of its own
                // to that path.
                base.Dispose(false);
            }
        }
    }
}
