/*
 * Builds a fixed catalogue of typed, named values and registers each one with its
 * MIDERIX.TclDataTransferObject base. The instance constructor hands its four arguments straight
 * to the base and allocates four arrays. It then repeats one pattern for every value: create a
 * TclValue<T>, pass it to AddValue, and set its Id, Name and Category, plus range, unit, default,
 * minimum user level, location and display text where needed. The static constructor sets ID to 2
 * and LEN_BOOL to 14 before the type is first used. Disposal runs one private step and then always
 * hands off to the base Dispose with the same flag.
 */
namespace EST1275
{
    /// <summary>
    /// Names Item as the default member for reflection-based late binding, such as
    /// Type.InvokeMember called with an empty member name. No member called Item is declared in
    /// this class, so such a lookup must find it on the base type.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class EST1275H2CX : MIDERIX.TclDataTransferObject
    {
        /// <summary>
        /// Byte identifier for the type, set to 2 by the static constructor. It is public and
        /// writable, and the instance constructor takes its own nId argument instead of reading
        /// this field. The id a new instance hands to its base is therefore whatever the caller
        /// passes, which need not equal this number.
        /// </summary>
        public static byte ID;
        /// <summary>
        /// Set to 14 by the static constructor. The instance constructor forwards its nLenBool
        /// parameter to the base unchanged and does not consult this field. A caller that wants the
        /// two to agree must pass LEN_BOOL itself.
        /// </summary>
        public static int LEN_BOOL;

        /// <summary>
        /// Ten bool slots, each tied to one axis label, and the constructor fills every index from
        /// 0 to 9. Index 3 carries the label [B] and index 4 the label [A]. The slot order is
        /// therefore X, Y, Z, B, A, C, BCX, BCY, BCZ, RES. Code that picks a slot by axis letter
        /// must follow this order, not the alphabet.
        /// </summary>
        public MIDERIX.TclValue<bool>[] avbCtrlAdv1;
        /// <summary>
        /// Second set of ten per-axis bools with exactly the slot layout of avbCtrlAdv1, including
        /// B at index 3 and A at index 4. The two arrays differ only in Ids, Names and the trailing
        /// digit of their Text. A given index therefore names the same axis in both.
        /// </summary>
        public MIDERIX.TclValue<bool>[] avbCtrlAdv2;
        /// <summary>
        /// Ten per-axis bools laid out slot for slot like the two manual adjustment arrays. Every
        /// slot here is given Inspector as its minimum user level, whereas the adjustment slots set
        /// none. An index keeps its axis meaning across all three arrays only while their layouts
        /// stay identical.
        /// </summary>
        public MIDERIX.TclValue<bool>[] avbCtrlSmcSetup;
        /// <summary>
        /// One ushort percentage per tool, indexed by tool number. The array has 11 elements, but
        /// the constructor fills only indices 1 to 10, named T1 to T10. Element 0 stays null, so a
        /// loop from index 0 must test for null before touching an element.
        /// </summary>
        public MIDERIX.TclValue<ushort>[] avnToolAbrasion;
        /// <summary>
        /// The four vbStatActive* flags, the AgLive values, the three vbStatPrg* flags, vnUserLevel
        /// and vbDomainAG are the only members placed in the Status category. Every other value is
        /// Control, Override or Bdt.
        /// </summary>
        public MIDERIX.TclValue<bool> vbStatActiveSrvCtrl;
        public MIDERIX.TclValue<bool> vbStatActivePrgSelect;
        public MIDERIX.TclValue<bool> vbStatActivePrgInfo;
        public MIDERIX.TclValue<bool> vbStatActiveTestRotative;
        /// <summary>
        /// First of the Control-category command bools. Like most command bools here it gets no
        /// explicit Value, so its starting state is whatever a fresh TclValue&lt;bool&gt; holds.
        /// </summary>
        public MIDERIX.TclValue<bool> vbCtrlInit;
        public MIDERIX.TclValue<bool> vbCtrlClearErrWarStpInf;
        public MIDERIX.TclValue<bool> vbCtrlLampTest;
        public MIDERIX.TclValue<bool> vbCtrlShowSwId;
        /// <summary>
        /// Byte mode number whose Value and Default are both set to 0. The constructor gives it no
        /// Min or Max, and it is the only value in the early Control group that leaves Serialize
        /// unset.
        /// </summary>
        public MIDERIX.TclValue<byte> vnMode;
        public MIDERIX.TclValue<byte> vnS1S2;
        /// <summary>
        /// Byte command selector with Value and Default of 0. It shares its display Text with
        /// vnSrvCtrlCmdParam, so only Name and Id distinguish the two.
        /// </summary>
        public MIDERIX.TclValue<byte> vnSrvCtrlCmd;
        /// <summary>
        /// Signed 32-bit companion to vnSrvCtrlCmd. Being an int, it can carry negative numbers and
        /// values beyond 65535. The constructor sets no Value, Default, Min or Max for it.
        /// </summary>
        public MIDERIX.TclValue<int> vnSrvCtrlCmdParam;
        public MIDERIX.TclValue<bool> vbCtrlCfgParInitAfterChange;
        public MIDERIX.TclValue<bool> vbCtrlResetRef;
        public MIDERIX.TclValue<bool> vbCtrlClearMsgHst;
        public MIDERIX.TclValue<bool> vbCtrlClearEventLog;
        /// <summary>
        /// First of the Toggle bools, which run down to vbCtrlToggleClnBtm. None of them sets a
        /// Text, so any display of them has only Name, Id and the TclValue defaults to go by.
        /// </summary>
        public MIDERIX.TclValue<bool> vbCtrlToggleRun;
        public MIDERIX.TclValue<bool> vbCtrlToggleSpl;
        public MIDERIX.TclValue<bool> vbCtrlToggleSpz;
        public MIDERIX.TclValue<bool> vbCtrlToggleSfr;
        public MIDERIX.TclValue<bool> vbCtrlToggleAbs;
        public MIDERIX.TclValue<bool> vbCtrlToggleSlf;
        public MIDERIX.TclValue<bool> vbCtrlToggleKhl;
        public MIDERIX.TclValue<bool> vbCtrlToggleTmz;
        public MIDERIX.TclValue<bool> vbCtrlToggleDoor;
        public MIDERIX.TclValue<bool> vbCtrlToggleBarrier;
        public MIDERIX.TclValue<bool> vbCtrlToggleArmMgz;
        public MIDERIX.TclValue<bool> vbCtrlToggleArmExp;
        public MIDERIX.TclValue<bool> vbCtrlToggleTmzUnlock;
        public MIDERIX.TclValue<bool> vbCtrlToggleHcUnlock;
        public MIDERIX.TclValue<bool> vbCtrlToggleHcSlf;
        public MIDERIX.TclValue<bool> vbCtrlToggleClnModeDry;
        public MIDERIX.TclValue<bool> vbCtrlToggleClnModeWet;
        public MIDERIX.TclValue<bool> vbCtrlToggleClnSpl;
        public MIDERIX.TclValue<bool> vbCtrlToggleClnTop;
        public MIDERIX.TclValue<bool> vbCtrlToggleClnBtm;
        /// <summary>
        /// Bool with Id 1882 that, like the Toggle values above it, has no Text, no Location and no
        /// user level.
        /// </summary>
        public MIDERIX.TclValue<bool> vbCtrlStrOpen;
        public MIDERIX.TclValue<bool> vbCtrlSrvCtrlAbort;
        public MIDERIX.TclValue<bool> vbCtrlScDataExecute;
        public MIDERIX.TclValue<bool> vbCtrlPrgDelete;
        public MIDERIX.TclValue<bool> vbCtrlPrgReset;
        public MIDERIX.TclValue<bool> vbCtrlPrgGoTo;
        /// <summary>
        /// Bool whose Text, "Verstellweg", matches the Text of the int vnAdvPosDelta. That shared
        /// word is the only link between them in this class; their Ids are 799 and 831.
        /// </summary>
        public MIDERIX.TclValue<bool> vbCtrlRefMscSet;
        public MIDERIX.TclValue<bool> vbCtrlRefMscHoming;
        /// <summary>
        /// Ushort selector shown in hex. Its Value, Max and Default are all 65535, the largest
        /// ushort, which reads as 0xFFFF with all sixteen bits set.
        /// </summary>
        public MIDERIX.TclValue<ushort> vnCtrlRefSelAxis;
        public MIDERIX.TclValue<bool> vbCtrlRefBlankHolderPosPlacement;
        /// <summary>
        /// Byte counterpart to vnCtrlRefSelAxis, also shown in hex. Value, Max and Default are 255,
        /// the largest byte, which reads as 0xFF with all eight bits set.
        /// </summary>
        public MIDERIX.TclValue<byte> vnCtrlCalSelAxis;
        public MIDERIX.TclValue<bool> vbCtrlMoveToPosPrg;
        public MIDERIX.TclValue<bool> vbCtrlMoveToPosMscRef;
        public MIDERIX.TclValue<bool> vbCtrlMoveToPosWksRef;
        public MIDERIX.TclValue<bool> vbCtrlMoveToPosService;
        public MIDERIX.TclValue<bool> vbCtrlAdvPosDelta;
        public MIDERIX.TclValue<bool> vbCtrlTiltCorrection;
        /// <summary>
        /// The only bool in the constructor that starts as true; both its Value and its Default are
        /// set to true.
        /// </summary>
        public MIDERIX.TclValue<bool> vbCtrlCheckPosLimits;
        public MIDERIX.TclValue<bool> vbCtrlSplOn;
        public MIDERIX.TclValue<bool> vbCtrlAbsOn;
        public MIDERIX.TclValue<bool> vbCtrlResetMtncSpl;
        public MIDERIX.TclValue<bool> vbCtrlResetMtncAbs;
        public MIDERIX.TclValue<bool> vbCtrlAssignBlank0;
        public MIDERIX.TclValue<bool> vbCtrlAssignTool0;
        public MIDERIX.TclValue<bool> vbCtrlChangeTool;
        public MIDERIX.TclValue<bool> vbCtrlChangeBlank;
        public MIDERIX.TclValue<bool> vbCtrlToolSSet;
        public MIDERIX.TclValue<bool> vbCtrlTmzDisengage;
        public MIDERIX.TclValue<bool> vbCtrlManTestStart;
        public MIDERIX.TclValue<bool> vbCtrlWizardPrev;
        public MIDERIX.TclValue<bool> vbCtrlWizardNext;
        public MIDERIX.TclValue<bool> vbCtrlWizardCancel;
        public MIDERIX.TclValue<bool> vbCtrlWizardRepeat;
        public MIDERIX.TclValue<bool> vbCtrlWlanNetScan;
        public MIDERIX.TclValue<bool> vbCtrlWlanReset;
        /// <summary>
        /// Bool in the Override category that, unlike most bools, never sets Serialize. Its
        /// Location is the same "Bahn" string used by the four vnOverride* percentages.
        /// </summary>
        public MIDERIX.TclValue<bool> vbOverrideVLimit;
        /// <summary>
        /// First of four byte percentages, V, N, A and S. Each starts and defaults at 100 and caps
        /// at 150, well within a byte's 255. Only N, A and S set a floor (50, 10 and 50), so V has
        /// no Min set.
        /// </summary>
        public MIDERIX.TclValue<byte> vnOverrideV;
        public MIDERIX.TclValue<byte> vnOverrideN;
        public MIDERIX.TclValue<byte> vnOverrideA;
        public MIDERIX.TclValue<byte> vnOverrideS;
        /// <summary>
        /// Uint target for vbCtrlPrgGoTo. The two share the LocationDetail "Programm", and the
        /// unsigned 32-bit type holds 0 to 4294967295.
        /// </summary>
        public MIDERIX.TclValue<uint> vnPrgLineNbrGoTo;
        /// <summary>
        /// Signed int step value. Its Max of 720000 is larger than a ushort's 65535, so a 16-bit
        /// type could not hold the top of its range.
        /// </summary>
        public MIDERIX.TclValue<int> vnAdvPosDelta;
        /// <summary>
        /// Uint rate that starts at its Min of 10000 and may rise to its Max of 100000. Both limits
        /// exceed 65535, so a ushort could not hold either.
        /// </summary>
        public MIDERIX.TclValue<uint> vnSplN;
        /// <summary>
        /// The only sbyte in the class, so it can go negative. Its range of -100 to 100 sits inside
        /// the sbyte limits of -128 to 127.
        /// </summary>
        public MIDERIX.TclValue<sbyte> vnSuKhlPMan;
        /// <summary>
        /// Byte preselection paired by Text with vnBlankHolder. Both carry the same display string,
        /// so Name or Id must be used to tell them apart.
        /// </summary>
        public MIDERIX.TclValue<byte> vnBlankHolderPreselect;
        public MIDERIX.TclValue<byte> vnBlankHolder;
        public MIDERIX.TclValue<bool> vbBlankHolderDataApply;
        /// <summary>
        /// Byte tool number limited to the range 0 to 10. Its Max equals the highest filled index
        /// of avnToolAbrasion.
        /// </summary>
        public MIDERIX.TclValue<byte> vnTool;
        public MIDERIX.TclValue<byte> vnToolSetPreselect;
        public MIDERIX.TclValue<byte> vnToolSet;
        /// <summary>
        /// Byte blank number limited to 1 through 36, starting and defaulting at 1. It needs
        /// Inspector level, where its neighbours need Co_inspector.
        /// </summary>
        public MIDERIX.TclValue<byte> vnBlank;
        public MIDERIX.TclValue<bool> vbToolDataApply;
        public MIDERIX.TclValue<byte> vnToolS;
        /// <summary>
        /// Ushort capped at 10000 with Unit "m". It shares the Location "Werkzeug" with vnToolS and
        /// vbCtrlToolSSet.
        /// </summary>
        public MIDERIX.TclValue<ushort> vnToolSValue;
        /// <summary>
        /// Uint control word with the strictest access of the class: it is the only value given the
        /// Service user level.
        /// </summary>
        public MIDERIX.TclValue<uint> vnScDataControl;
        /// <summary>
        /// Int coordinates set in µm for X, Y and Z and in m° for B and A. Declared order is X, Y,
        /// Z, B, A and the Ids 854 to 858 follow it. None sets a range, so negative numbers fit the
        /// type.
        /// </summary>
        public MIDERIX.TclValue<int> vnScDataX;
        public MIDERIX.TclValue<int> vnScDataY;
        public MIDERIX.TclValue<int> vnScDataZ;
        public MIDERIX.TclValue<int> vnScDataB;
        public MIDERIX.TclValue<int> vnScDataA;
        public MIDERIX.TclValue<ushort> vnScDataV;
        /// <summary>
        /// Ushort thickness in µm, so at most 65535 µm fits. The constructor sets no range.
        /// </summary>
        public MIDERIX.TclValue<ushort> vnBlankDimensionZ;
        /// <summary>
        /// Uint interval in h, starting and defaulting at 1500 within Min 100 and Max 1000000.
        /// </summary>
        public MIDERIX.TclValue<uint> vnMtncNext;
        public MIDERIX.TclValue<bool> vbMtncNextApply;
        public MIDERIX.TclValue<ushort> vnMtncNextKhl;
        public MIDERIX.TclValue<ushort> vnMtncNextKhlClean;
        /// <summary>
        /// Ushort count with no Text, Unit or range. Translate and Serialize are off, and it holds
        /// 0 to 65535.
        /// </summary>
        public MIDERIX.TclValue<ushort> vnDaysSince01Jan2011;
        public MIDERIX.TclValue<byte> vnManTestAxis;
        /// <summary>
        /// Three short heights in µm, starting at 10000, 11000 and 12000. Each may vary by 1000
        /// either way, and 13000, the largest Max, is well below the short limit of 32767.
        /// </summary>
        public MIDERIX.TclValue<short> vnCalObjectZ_Nom10;
        public MIDERIX.TclValue<short> vnCalObjectZ_Nom11;
        public MIDERIX.TclValue<short> vnCalObjectZ_Nom12;
        /// <summary>
        /// Byte status starting and defaulting at 0. With the three AgLive bools that follow, it is
        /// one of four AgLive values that are Status-category, untranslated and need Co_inspector.
        /// </summary>
        public MIDERIX.TclValue<byte> vnAgLiveStatus;
        public MIDERIX.TclValue<bool> vbAgLiveMachineActivated;
        public MIDERIX.TclValue<bool> vbAgLiveBdtVoluntary;
        public MIDERIX.TclValue<bool> vbAgLiveValid;
        public MIDERIX.TclValue<bool> vbStatPrgDownload;
        public MIDERIX.TclValue<bool> vbStatPrgTransfer;
        public MIDERIX.TclValue<bool> vbStatPrgFlex;
        /// <summary>
        /// Byte in the Status category holding a level number. It is separate from the MinUserlevel
        /// property, which is set on other values from the TclUser.EUserlevel enum.
        /// </summary>
        public MIDERIX.TclValue<byte> vnUserLevel;
        public MIDERIX.TclValue<bool> vbDomainAG;

        // constructor, destructor
        public EST1275H2CX(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool)
            :  base(nId, nRxAddr, nTxAddr, nLenBool)
        {   
            // The four arrays are allocated before any block writes to their slots. Writing a slot
            // while its array was still null would throw NullReferenceException, so these
            // allocations must stay first. The length of 10 gives avbCtrlAdv1 indices 0 to 9.
            this.avbCtrlAdv1      = new MIDERIX.TclValue<bool>[10];
            // Same length of 10 as avbCtrlAdv1. The two are filled slot for slot with matching
            // labels, so their lengths must change together to keep indices aligned.
            this.avbCtrlAdv2      = new MIDERIX.TclValue<bool>[10];
            // Ten slots, filled below in the order 0, 1, 2, 4, 3, then 5 to 9, just as the two
            // adjustment arrays are.
            this.avbCtrlSmcSetup  = new MIDERIX.TclValue<bool>[10];
            // A length of 11 gives indices 0 to 10, but only 1 to 10 are filled, so each index
            // equals the number in its Name. For example, avnToolAbrasion[7] is named
            // avnToolAbrasion[T7] and has Id 846, while index 0 remains null.
            this.avnToolAbrasion  = new MIDERIX.TclValue<ushort>[11];

            // Stat

            this.vbStatActiveSrvCtrl                                          = new MIDERIX.TclValue<bool>();
            // Registers the new value with the base immediately after creating it and before any
            // property is set. Every value below follows this create, AddValue, configure order. A
            // value that is created but never passed to AddValue is reachable only through its
            // field.
            this.AddValue(this.vbStatActiveSrvCtrl);                          
            // RecordToHistory is set false here and on every other value this constructor builds.
            // A value meant to be recorded would need true assigned explicitly.
            this.vbStatActiveSrvCtrl.RecordToHistory                          = false;
            // Ids are written explicitly, and no two values in this constructor share one. They do
            // not follow declaration order: vnSrvCtrlCmd takes 1100 between 763 and 764, and the
            // Toggle group jumps from 772 to 1391. Any new Id must be checked against the whole
            // list.
            this.vbStatActiveSrvCtrl.Id                                       = 754;
            // Name repeats the field name as a string literal, so renaming the field does not
            // change it. For array slots the Name holds a bracketed label, such as avbCtrlAdv1[X]
            // for slot 0, rather than the numeric index.
            this.vbStatActiveSrvCtrl.Name                                     = "vbStatActiveSrvCtrl";
            // Category comes from the nested TclValueBase.ECategory enum. Values of one category
            // are scattered through the constructor, so registration order does not group them by
            // category.
            this.vbStatActiveSrvCtrl.Category                                 = MIDERIX.TclValueBase.ECategory.Status;
            // Most values set Serialize false. vnMode, vbCtrlRefBlankHolderPosPlacement,
            // vbCtrlAdvPosDelta, vbOverrideVLimit, the four vnOverride* bytes, vnAdvPosDelta,
            // vnSplN, vnSuKhlPMan and the three vnCalObjectZ_Nom* values never set it and keep the
            // TclValue default.
            this.vbStatActiveSrvCtrl.Serialize                                = false;
            // Text holds the German display label. It is not unique: vnSrvCtrlCmd and
            // vnSrvCtrlCmdParam share one, as do the two blank holder bytes, the two tool set
            // bytes, vbStatPrgDownload and vbStatPrgTransfer, the two maintenance resets, and the
            // slots within each array. Text therefore cannot serve as a key.
            this.vbStatActiveSrvCtrl.Text                                     = "Service-/Kontroll-Funktion aktiv";

            // Second Status flag. The four vbStatActive* blocks take Ids 754 to 757 in declaration
            // order and differ only in Name, Id and Text.
            this.vbStatActivePrgSelect                                        = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbStatActivePrgSelect);                        
            this.vbStatActivePrgSelect.RecordToHistory                        = false;
            this.vbStatActivePrgSelect.Id                                     = 755;
            this.vbStatActivePrgSelect.Name                                   = "vbStatActivePrgSelect";
            this.vbStatActivePrgSelect.Category                               = MIDERIX.TclValueBase.ECategory.Status;
            this.vbStatActivePrgSelect.Serialize                              = false;
            this.vbStatActivePrgSelect.Text                                   = "Programm-Auswahl aktiv";

            this.vbStatActivePrgInfo                                          = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbStatActivePrgInfo);                          
            this.vbStatActivePrgInfo.RecordToHistory                          = false;
            this.vbStatActivePrgInfo.Id                                       = 756;
            this.vbStatActivePrgInfo.Name                                     = "vbStatActivePrgInfo";
            this.vbStatActivePrgInfo.Category                                 = MIDERIX.TclValueBase.ECategory.Status;
            this.vbStatActivePrgInfo.Serialize                                = false;
            this.vbStatActivePrgInfo.Text                                     = "Programm-Information aktiv";

            this.vbStatActiveTestRotative                                     = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbStatActiveTestRotative);                     
            this.vbStatActiveTestRotative.RecordToHistory                     = false;
            this.vbStatActiveTestRotative.Id                                  = 757;
            this.vbStatActiveTestRotative.Name                                = "vbStatActiveTestRotative";
            this.vbStatActiveTestRotative.Category                            = MIDERIX.TclValueBase.ECategory.Status;
            this.vbStatActiveTestRotative.Serialize                           = false;
            this.vbStatActiveTestRotative.Text                                = "Test rotative Achsen aktiv";

            // Ctrl
            this.vbCtrlInit                                                   = new MIDERIX.TclValue<bool>();
            // Start of the Control bools. Init, the error clear, the lamp test and the software id
            // request take consecutive Ids 758 to 761, and none sets Value or MinUserlevel.
            this.AddValue(this.vbCtrlInit);                                   
            this.vbCtrlInit.RecordToHistory                                   = false;
            this.vbCtrlInit.Id                                                = 758;
            this.vbCtrlInit.Name                                              = "vbCtrlInit";
            this.vbCtrlInit.Category                                          = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlInit.Serialize                                         = false;
            this.vbCtrlInit.Text                                              = "Initialisierung";

            this.vbCtrlClearErrWarStpInf                                      = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlClearErrWarStpInf);                      
            this.vbCtrlClearErrWarStpInf.RecordToHistory                      = false;
            this.vbCtrlClearErrWarStpInf.Id                                   = 759;
            this.vbCtrlClearErrWarStpInf.Name                                 = "vbCtrlClearErrWarStpInf";
            this.vbCtrlClearErrWarStpInf.Category                             = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlClearErrWarStpInf.Serialize                            = false;
            this.vbCtrlClearErrWarStpInf.Text                                 = "Fehler, Warnungen... rücksetzen";

            this.vbCtrlLampTest                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlLampTest);                               
            this.vbCtrlLampTest.RecordToHistory                               = false;
            this.vbCtrlLampTest.Id                                            = 760;
            this.vbCtrlLampTest.Name                                          = "vbCtrlLampTest";
            this.vbCtrlLampTest.Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlLampTest.Serialize                                     = false;
            this.vbCtrlLampTest.Text                                          = "Lampentest";

            this.vbCtrlShowSwId                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlShowSwId);                               
            this.vbCtrlShowSwId.RecordToHistory                               = false;
            this.vbCtrlShowSwId.Id                                            = 761;
            this.vbCtrlShowSwId.Name                                          = "vbCtrlShowSwId";
            this.vbCtrlShowSwId.Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlShowSwId.Serialize                                     = false;
            this.vbCtrlShowSwId.Text                                          = "Software-Id anzeigen";

            // First non-bool value. Unlike every block around it, it leaves Serialize unset, so it
            // keeps the TclValue default.
            this.vnMode                                                       = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnMode);                                       
            this.vnMode.RecordToHistory                                       = false;
            this.vnMode.Id                                                    = 762;
            this.vnMode.Name                                                  = "vnMode";
            // Value is assigned here and Default a few lines below, both to 0. Keeping them equal
            // keeps the starting value and the declared default in step, so a change to one should
            // be mirrored in the other.
            this.vnMode.Value                                                 = 0;
            this.vnMode.Category                                              = MIDERIX.TclValueBase.ECategory.Control;
            this.vnMode.Text                                                  = "Betriebsart";
            this.vnMode.Default                                               = 0;

            // Byte with Value and Default of 0 like vnMode, but it also turns Translate and
            // Serialize off.
            this.vnS1S2                                                       = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnS1S2);                                       
            this.vnS1S2.RecordToHistory                                       = false;
            this.vnS1S2.Id                                                    = 763;
            this.vnS1S2.Name                                                  = "vnS1S2";
            this.vnS1S2.Value                                                 = 0;
            this.vnS1S2.Category                                              = MIDERIX.TclValueBase.ECategory.Control;
            // Translate is turned off here and on vnSrvCtrlCmd, vnSrvCtrlCmdParam,
            // vbCtrlClearMsgHst, vbCtrlClearEventLog, the two WLAN commands, vnDaysSince01Jan2011,
            // the four AgLive values and vbDomainAG. All other values keep the TclValue setting.
            this.vnS1S2.Translate                                             = false;
            this.vnS1S2.Serialize                                             = false;
            this.vnS1S2.Text                                                  = "S1S2 Mode";
            this.vnS1S2.Default                                               = 0;

            this.vnSrvCtrlCmd                                                 = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnSrvCtrlCmd);                                 
            this.vnSrvCtrlCmd.RecordToHistory                                 = false;
            // Id 1100 breaks the 75x–76x run around it, and the next value, vnSrvCtrlCmdParam,
            // takes 1193. Neither can be inferred from its neighbours.
            this.vnSrvCtrlCmd.Id                                              = 1100;
            this.vnSrvCtrlCmd.Name                                            = "vnSrvCtrlCmd";
            this.vnSrvCtrlCmd.Value                                           = 0;
            this.vnSrvCtrlCmd.Category                                        = MIDERIX.TclValueBase.ECategory.Control;
            this.vnSrvCtrlCmd.Translate                                       = false;
            this.vnSrvCtrlCmd.Serialize                                       = false;
            this.vnSrvCtrlCmd.Text                                            = "Service- und Kontrollfunktionen";
            this.vnSrvCtrlCmd.Default                                         = 0;

            // No Value or Default is set, unlike vnSrvCtrlCmd, so this int starts at whatever a
            // fresh TclValue<int> holds.
            this.vnSrvCtrlCmdParam                                            = new MIDERIX.TclValue<int>();
            this.AddValue(this.vnSrvCtrlCmdParam);                            
            this.vnSrvCtrlCmdParam.RecordToHistory                            = false;
            this.vnSrvCtrlCmdParam.Id                                         = 1193;
            this.vnSrvCtrlCmdParam.Name                                       = "vnSrvCtrlCmdParam";
            this.vnSrvCtrlCmdParam.Category                                   = MIDERIX.TclValueBase.ECategory.Control;
            this.vnSrvCtrlCmdParam.Translate                                  = false;
            this.vnSrvCtrlCmdParam.Serialize                                  = false;
            this.vnSrvCtrlCmdParam.Text                                       = "Service- und Kontrollfunktionen";

            // Id 764 resumes the run that vnS1S2 left at 763. vbCtrlResetRef then takes 765.
            this.vbCtrlCfgParInitAfterChange                                  = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlCfgParInitAfterChange);                  
            this.vbCtrlCfgParInitAfterChange.RecordToHistory                  = false;
            this.vbCtrlCfgParInitAfterChange.Id                               = 764;
            this.vbCtrlCfgParInitAfterChange.Name                             = "vbCtrlCfgParInitAfterChange";
            this.vbCtrlCfgParInitAfterChange.Category                         = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlCfgParInitAfterChange.Serialize                        = false;
            this.vbCtrlCfgParInitAfterChange.Text                             = "Initialisierung nach Änderung Konfiguration/Parameter";

            this.vbCtrlResetRef                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlResetRef);                               
            this.vbCtrlResetRef.RecordToHistory                               = false;
            this.vbCtrlResetRef.Id                                            = 765;
            this.vbCtrlResetRef.Name                                          = "vbCtrlResetRef";
            this.vbCtrlResetRef.Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlResetRef.Serialize                                     = false;
            this.vbCtrlResetRef.Text                                          = "Maschine neu referenzieren";

            // No Text is set for this bool or for vbCtrlClearEventLog below. Both turn Translate
            // off, and their Ids, 1081 and 1312, lie outside the surrounding run.
            this.vbCtrlClearMsgHst                                            = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlClearMsgHst);                            
            this.vbCtrlClearMsgHst.RecordToHistory                            = false;
            this.vbCtrlClearMsgHst.Id                                         = 1081;
            this.vbCtrlClearMsgHst.Name                                       = "vbCtrlClearMsgHst";
            this.vbCtrlClearMsgHst.Category                                   = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlClearMsgHst.Translate                                  = false;
            this.vbCtrlClearMsgHst.Serialize                                  = false;

            this.vbCtrlClearEventLog                                          = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlClearEventLog);                          
            this.vbCtrlClearEventLog.RecordToHistory                          = false;
            this.vbCtrlClearEventLog.Id                                       = 1312;
            this.vbCtrlClearEventLog.Name                                     = "vbCtrlClearEventLog";
            this.vbCtrlClearEventLog.Category                                 = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlClearEventLog.Translate                                = false;
            this.vbCtrlClearEventLog.Serialize                                = false;

            //
            // Maschine Ctrl / Steuerung -> EST, EST_Ctrl
            // ==========================================
            //

            // Bahn
            this.vbCtrlToggleRun = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleRun);
            this.vbCtrlToggleRun.RecordToHistory = false;
            // Run, Spl, Spz, Sfr, Abs, Slf and Khl take consecutive Ids 766 to 772 in declaration
            // order. After that the toggles jump to 1391 and above.
            this.vbCtrlToggleRun.Id = 766;
            this.vbCtrlToggleRun.Name = "vbCtrlToggleRun";
            this.vbCtrlToggleRun.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleRun.Serialize = false;

            // Spindeln
            this.vbCtrlToggleSpl = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleSpl);
            this.vbCtrlToggleSpl.RecordToHistory = false;
            this.vbCtrlToggleSpl.Id = 767;
            this.vbCtrlToggleSpl.Name = "vbCtrlToggleSpl";
            this.vbCtrlToggleSpl.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleSpl.Serialize = false;

            this.vbCtrlToggleSpz = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleSpz);
            this.vbCtrlToggleSpz.RecordToHistory = false;
            this.vbCtrlToggleSpz.Id = 768;
            this.vbCtrlToggleSpz.Name = "vbCtrlToggleSpz";
            this.vbCtrlToggleSpz.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleSpz.Serialize = false;

            this.vbCtrlToggleSfr = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleSfr);
            this.vbCtrlToggleSfr.RecordToHistory = false;
            this.vbCtrlToggleSfr.Id = 769;
            this.vbCtrlToggleSfr.Name = "vbCtrlToggleSfr";
            this.vbCtrlToggleSfr.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleSfr.Serialize = false;

            // Absaugung
            this.vbCtrlToggleAbs = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleAbs);
            this.vbCtrlToggleAbs.RecordToHistory = false;
            this.vbCtrlToggleAbs.Id = 770;
            this.vbCtrlToggleAbs.Name = "vbCtrlToggleAbs";
            this.vbCtrlToggleAbs.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleAbs.Serialize = false;

            // Arbeitsraum
            this.vbCtrlToggleSlf = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleSlf);
            this.vbCtrlToggleSlf.RecordToHistory = false;
            this.vbCtrlToggleSlf.Id = 771;
            this.vbCtrlToggleSlf.Name = "vbCtrlToggleSlf";
            this.vbCtrlToggleSlf.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleSlf.Serialize = false;

            this.vbCtrlToggleKhl = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleKhl);
            this.vbCtrlToggleKhl.RecordToHistory = false;
            this.vbCtrlToggleKhl.Id = 772;
            this.vbCtrlToggleKhl.Name = "vbCtrlToggleKhl";
            this.vbCtrlToggleKhl.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleKhl.Serialize = false;

            this.vbCtrlToggleTmz = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleTmz);
            this.vbCtrlToggleTmz.RecordToHistory = false;
            // Tmz takes 1391 and TmzUnlock 1392, while vbCtrlTmzDisengage further down takes 1395.
            // The numbers in this range are not contiguous.
            this.vbCtrlToggleTmz.Id = 1391;
            this.vbCtrlToggleTmz.Name = "vbCtrlToggleTmz";
            this.vbCtrlToggleTmz.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleTmz.Serialize = false;

            this.vbCtrlToggleDoor = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleDoor);
            this.vbCtrlToggleDoor.RecordToHistory = false;
            // Door has 1739, Barrier 1766, ArmMgz 1740 and ArmExp 1743. Declaration order and Id
            // order differ here, so the list cannot be sorted by one to get the other.
            this.vbCtrlToggleDoor.Id = 1739;
            this.vbCtrlToggleDoor.Name = "vbCtrlToggleDoor";
            this.vbCtrlToggleDoor.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleDoor.Serialize = false;

            this.vbCtrlToggleBarrier = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleBarrier);
            this.vbCtrlToggleBarrier.RecordToHistory = false;
            this.vbCtrlToggleBarrier.Id = 1766;
            this.vbCtrlToggleBarrier.Name = "vbCtrlToggleBarrier";
            this.vbCtrlToggleBarrier.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleBarrier.Serialize = false;

            this.vbCtrlToggleArmMgz = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleArmMgz);
            this.vbCtrlToggleArmMgz.RecordToHistory = false;
            this.vbCtrlToggleArmMgz.Id = 1740;
            this.vbCtrlToggleArmMgz.Name = "vbCtrlToggleArmMgz";
            this.vbCtrlToggleArmMgz.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleArmMgz.Serialize = false;

            this.vbCtrlToggleArmExp = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleArmExp);
            this.vbCtrlToggleArmExp.RecordToHistory = false;
            this.vbCtrlToggleArmExp.Id = 1743;
            this.vbCtrlToggleArmExp.Name = "vbCtrlToggleArmExp";
            this.vbCtrlToggleArmExp.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleArmExp.Serialize = false;

            this.vbCtrlToggleTmzUnlock = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleTmzUnlock);
            this.vbCtrlToggleTmzUnlock.RecordToHistory = false;
            this.vbCtrlToggleTmzUnlock.Id = 1392;
            this.vbCtrlToggleTmzUnlock.Name = "vbCtrlToggleTmzUnlock";
            this.vbCtrlToggleTmzUnlock.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleTmzUnlock.Serialize = false;

            this.vbCtrlToggleHcUnlock = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleHcUnlock);
            this.vbCtrlToggleHcUnlock.RecordToHistory = false;
            // HcUnlock takes 1413 and HcSlf, declared right after it, takes 1754.
            this.vbCtrlToggleHcUnlock.Id = 1413;
            this.vbCtrlToggleHcUnlock.Name = "vbCtrlToggleHcUnlock";
            this.vbCtrlToggleHcUnlock.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleHcUnlock.Serialize = false;

            this.vbCtrlToggleHcSlf = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleHcSlf);
            this.vbCtrlToggleHcSlf.RecordToHistory = false;
            this.vbCtrlToggleHcSlf.Id = 1754;
            this.vbCtrlToggleHcSlf.Name = "vbCtrlToggleHcSlf";
            this.vbCtrlToggleHcSlf.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleHcSlf.Serialize = false;


            // Wasch-/Poliermaschine - Anlage
            this.vbCtrlToggleClnModeDry = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleClnModeDry);
            this.vbCtrlToggleClnModeDry.RecordToHistory = false;
            // The five cleaning toggles, ModeDry, ModeWet, Spl, Top and Btm, take consecutive Ids
            // 1783 to 1787 in declaration order.
            this.vbCtrlToggleClnModeDry.Id = 1783;
            this.vbCtrlToggleClnModeDry.Name = "vbCtrlToggleClnModeDry";
            this.vbCtrlToggleClnModeDry.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleClnModeDry.Serialize = false;

            this.vbCtrlToggleClnModeWet = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleClnModeWet);
            this.vbCtrlToggleClnModeWet.RecordToHistory = false;
            this.vbCtrlToggleClnModeWet.Id = 1784;
            this.vbCtrlToggleClnModeWet.Name = "vbCtrlToggleClnModeWet";
            this.vbCtrlToggleClnModeWet.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleClnModeWet.Serialize = false;

            this.vbCtrlToggleClnSpl = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleClnSpl);
            this.vbCtrlToggleClnSpl.RecordToHistory = false;
            this.vbCtrlToggleClnSpl.Id = 1785;
            this.vbCtrlToggleClnSpl.Name = "vbCtrlToggleClnSpl";
            this.vbCtrlToggleClnSpl.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleClnSpl.Serialize = false;

            this.vbCtrlToggleClnTop = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleClnTop);
            this.vbCtrlToggleClnTop.RecordToHistory = false;
            this.vbCtrlToggleClnTop.Id = 1786;
            this.vbCtrlToggleClnTop.Name = "vbCtrlToggleClnTop";
            this.vbCtrlToggleClnTop.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleClnTop.Serialize = false;

            this.vbCtrlToggleClnBtm = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToggleClnBtm);
            this.vbCtrlToggleClnBtm.RecordToHistory = false;
            this.vbCtrlToggleClnBtm.Id = 1787;
            this.vbCtrlToggleClnBtm.Name = "vbCtrlToggleClnBtm";
            this.vbCtrlToggleClnBtm.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToggleClnBtm.Serialize = false;


            this.vbCtrlStrOpen                                                = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlStrOpen);                                
            this.vbCtrlStrOpen.RecordToHistory                                = false;
            // Id 1882 sits apart from the cleaning group above. Like the Toggle values, this bool
            // has no Text.
            this.vbCtrlStrOpen.Id                                             = 1882;
            this.vbCtrlStrOpen.Name                                           = "vbCtrlStrOpen";
            this.vbCtrlStrOpen.Category                                       = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlStrOpen.Serialize                                      = false;


            //
            // Serviceanwendung -> EST, EST_Service
            // ====================================
            //

            this.vbCtrlSrvCtrlAbort = new MIDERIX.TclValue<bool>();
            // First value with a user level. It has no Text, and its Id 776 follows the 772 of
            // vbCtrlToggleKhl after a gap.
            this.AddValue(this.vbCtrlSrvCtrlAbort);
            this.vbCtrlSrvCtrlAbort.RecordToHistory = false;
            this.vbCtrlSrvCtrlAbort.Id = 776;
            this.vbCtrlSrvCtrlAbort.Name = "vbCtrlSrvCtrlAbort";
            this.vbCtrlSrvCtrlAbort.Category = MIDERIX.TclValueBase.ECategory.Control;
            // MinUserlevel takes a TclUser.EUserlevel member. The constructor uses Co_inspector,
            // Inspector and, for vnScDataControl alone, Service. Values that set none, such as
            // vbCtrlScDataExecute just below, keep the TclValue default.
            this.vbCtrlSrvCtrlAbort.MinUserlevel = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbCtrlSrvCtrlAbort.Serialize = false;

            // Programm

            this.vbCtrlScDataExecute = new MIDERIX.TclValue<bool>();
            // Bool with Id 777 and no Text or user level. The vnScData* values further down each
            // carry a user level, while this bool carries none.
            this.AddValue(this.vbCtrlScDataExecute);
            this.vbCtrlScDataExecute.RecordToHistory = false;
            this.vbCtrlScDataExecute.Id = 777;
            this.vbCtrlScDataExecute.Name = "vbCtrlScDataExecute";
            this.vbCtrlScDataExecute.Category = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlScDataExecute.Serialize = false;

            // PrgDelete, PrgReset and PrgGoTo take Ids 778 to 780, each with a Text and without a
            // user level.
            this.vbCtrlPrgDelete                                              = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlPrgDelete);                              
            this.vbCtrlPrgDelete.RecordToHistory                              = false;
            this.vbCtrlPrgDelete.Id                                           = 778;
            this.vbCtrlPrgDelete.Name                                         = "vbCtrlPrgDelete";
            this.vbCtrlPrgDelete.Category                                     = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlPrgDelete.Serialize                                    = false;
            this.vbCtrlPrgDelete.Text                                         = "Programm löschen";

            this.vbCtrlPrgReset                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlPrgReset);                               
            this.vbCtrlPrgReset.RecordToHistory                               = false;
            this.vbCtrlPrgReset.Id                                            = 779;
            this.vbCtrlPrgReset.Name                                          = "vbCtrlPrgReset";
            this.vbCtrlPrgReset.Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlPrgReset.Serialize                                     = false;
            this.vbCtrlPrgReset.Text                                          = "Programm rücksetzen";

            this.vbCtrlPrgGoTo                                                = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlPrgGoTo);                                
            this.vbCtrlPrgGoTo.RecordToHistory                                = false;
            this.vbCtrlPrgGoTo.Id                                             = 780;
            this.vbCtrlPrgGoTo.Name                                           = "vbCtrlPrgGoTo";
            this.vbCtrlPrgGoTo.Category                                       = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlPrgGoTo.Serialize                                      = false;
            // LocationDetail "Programm" is also given to vnPrgLineNbrGoTo, the uint that holds the
            // line number. Those two are the only values with this detail string.
            this.vbCtrlPrgGoTo.LocationDetail                                 = "Programm";
            this.vbCtrlPrgGoTo.Text                                           = "Programm positionieren";

            // Service

            this.vbCtrlRefMscSet                                              = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlRefMscSet);                              
            this.vbCtrlRefMscSet.RecordToHistory                              = false;
            this.vbCtrlRefMscSet.Id                                           = 781;
            this.vbCtrlRefMscSet.Name                                         = "vbCtrlRefMscSet";
            this.vbCtrlRefMscSet.Category                                     = MIDERIX.TclValueBase.ECategory.Control;
            // Co_inspector level is set on this reference command, while vbCtrlRefMscHoming, the
            // next block, sets none.
            this.vbCtrlRefMscSet.MinUserlevel                                 = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbCtrlRefMscSet.Serialize                                    = false;
            this.vbCtrlRefMscSet.Text                                         = "Momentane Position als Referenzposition übernehmen";

            this.vbCtrlRefMscHoming                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlRefMscHoming);                           
            this.vbCtrlRefMscHoming.RecordToHistory                           = false;
            this.vbCtrlRefMscHoming.Id                                        = 782;
            this.vbCtrlRefMscHoming.Name                                      = "vbCtrlRefMscHoming";
            this.vbCtrlRefMscHoming.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlRefMscHoming.Serialize                                 = false;
            this.vbCtrlRefMscHoming.Text                                      = "Maschinen-Referenzposition anfahren (referenzieren)";

            // Ushort selector, Id 783. Its Value, Max and Default are all set to 65535.
            this.vnCtrlRefSelAxis                                             = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.vnCtrlRefSelAxis);                             
            this.vnCtrlRefSelAxis.RecordToHistory                             = false;
            this.vnCtrlRefSelAxis.Id                                          = 783;
            this.vnCtrlRefSelAxis.Name                                        = "vnCtrlRefSelAxis";
            // 65535 is the largest ushort. With Max at the same number, the upper bound excludes
            // no value the type can hold.
            this.vnCtrlRefSelAxis.Value                                       = (ushort)65535;
            this.vnCtrlRefSelAxis.Category                                    = MIDERIX.TclValueBase.ECategory.Control;
            // Hex is set true only here and on vnCtrlCalSelAxis. In hex, 65535 reads 0xFFFF, with
            // all sixteen bits set.
            this.vnCtrlRefSelAxis.Hex                                         = true;
            this.vnCtrlRefSelAxis.Max                                         = (ushort)65535;
            this.vnCtrlRefSelAxis.MinUserlevel                                = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnCtrlRefSelAxis.Serialize                                   = false;
            this.vnCtrlRefSelAxis.Default                                     = (ushort)65535;

            // Bool with Id 784 that sets no Serialize and no user level. It is one of the few
            // Control values that leaves Serialize at the TclValue default.
            this.vbCtrlRefBlankHolderPosPlacement                             = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlRefBlankHolderPosPlacement);             
            this.vbCtrlRefBlankHolderPosPlacement.RecordToHistory             = false;
            this.vbCtrlRefBlankHolderPosPlacement.Id                          = 784;
            this.vbCtrlRefBlankHolderPosPlacement.Name                        = "vbCtrlRefBlankHolderPosPlacement";
            this.vbCtrlRefBlankHolderPosPlacement.Category                    = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlRefBlankHolderPosPlacement.Text                        = "Rohlingshalter auf Bestückungsposition drehen";

            // Byte selector with Id 1121, well outside the 78x run around it. Value, Max and
            // Default are 255, which reads 0xFF in hex.
            this.vnCtrlCalSelAxis                                             = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnCtrlCalSelAxis);                             
            this.vnCtrlCalSelAxis.RecordToHistory                             = false;
            this.vnCtrlCalSelAxis.Id                                          = 1121;
            this.vnCtrlCalSelAxis.Name                                        = "vnCtrlCalSelAxis";
            this.vnCtrlCalSelAxis.Value                                       = (byte)255;
            this.vnCtrlCalSelAxis.Category                                    = MIDERIX.TclValueBase.ECategory.Control;
            this.vnCtrlCalSelAxis.Hex                                         = true;
            this.vnCtrlCalSelAxis.Max                                         = (byte)255;
            this.vnCtrlCalSelAxis.MinUserlevel                                = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnCtrlCalSelAxis.Serialize                                   = false;
            this.vnCtrlCalSelAxis.Default                                     = (byte)255;

            // The four MoveToPos* bools take Ids 785 to 788 in declaration order, each with
            // Serialize off and no user level.
            this.vbCtrlMoveToPosPrg                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlMoveToPosPrg);                           
            this.vbCtrlMoveToPosPrg.RecordToHistory                           = false;
            this.vbCtrlMoveToPosPrg.Id                                        = 785;
            this.vbCtrlMoveToPosPrg.Name                                      = "vbCtrlMoveToPosPrg";
            this.vbCtrlMoveToPosPrg.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlMoveToPosPrg.Serialize                                 = false;
            this.vbCtrlMoveToPosPrg.Text                                      = "Programm-Position anfahren";

            this.vbCtrlMoveToPosMscRef                                        = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlMoveToPosMscRef);                        
            this.vbCtrlMoveToPosMscRef.RecordToHistory                        = false;
            this.vbCtrlMoveToPosMscRef.Id                                     = 786;
            this.vbCtrlMoveToPosMscRef.Name                                   = "vbCtrlMoveToPosMscRef";
            this.vbCtrlMoveToPosMscRef.Category                               = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlMoveToPosMscRef.Serialize                              = false;
            this.vbCtrlMoveToPosMscRef.Text                                   = "Maschinen-Referenzposition anfahren";

            this.vbCtrlMoveToPosWksRef                                        = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlMoveToPosWksRef);                        
            this.vbCtrlMoveToPosWksRef.RecordToHistory                        = false;
            this.vbCtrlMoveToPosWksRef.Id                                     = 787;
            this.vbCtrlMoveToPosWksRef.Name                                   = "vbCtrlMoveToPosWksRef";
            this.vbCtrlMoveToPosWksRef.Category                               = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlMoveToPosWksRef.Serialize                              = false;
            this.vbCtrlMoveToPosWksRef.Text                                   = "Werkstück-Nullpunkt anfahren";

            this.vbCtrlMoveToPosService                                       = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlMoveToPosService);                       
            this.vbCtrlMoveToPosService.RecordToHistory                       = false;
            this.vbCtrlMoveToPosService.Id                                    = 788;
            this.vbCtrlMoveToPosService.Name                                  = "vbCtrlMoveToPosService";
            this.vbCtrlMoveToPosService.Category                              = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlMoveToPosService.Serialize                             = false;
            this.vbCtrlMoveToPosService.Text                                  = "Serviceposition anfahren";

            // Id 799 follows a gap after 788. This bool leaves Serialize unset, unlike
            // vbCtrlTiltCorrection (800) and vbCtrlCheckPosLimits (801) after it.
            this.vbCtrlAdvPosDelta                                            = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlAdvPosDelta);                            
            this.vbCtrlAdvPosDelta.RecordToHistory                            = false;
            this.vbCtrlAdvPosDelta.Id                                         = 799;
            this.vbCtrlAdvPosDelta.Name                                       = "vbCtrlAdvPosDelta";
            this.vbCtrlAdvPosDelta.Category                                   = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlAdvPosDelta.Text                                       = "Vorrücken um Verstellweg (ansonsten kontinuierlich)";

            this.vbCtrlTiltCorrection                                         = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlTiltCorrection);                         
            this.vbCtrlTiltCorrection.RecordToHistory                         = false;
            this.vbCtrlTiltCorrection.Id                                      = 800;
            this.vbCtrlTiltCorrection.Name                                    = "vbCtrlTiltCorrection";
            this.vbCtrlTiltCorrection.Category                                = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlTiltCorrection.Serialize                               = false;
            this.vbCtrlTiltCorrection.Text                                    = "Schräglage korrigieren";

            this.vbCtrlCheckPosLimits                                         = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlCheckPosLimits);                         
            this.vbCtrlCheckPosLimits.RecordToHistory                         = false;
            this.vbCtrlCheckPosLimits.Id                                      = 801;
            this.vbCtrlCheckPosLimits.Name                                    = "vbCtrlCheckPosLimits";
            // Value true together with Default true makes this the only bool in the constructor
            // that starts true.
            this.vbCtrlCheckPosLimits.Value                                   = true;
            this.vbCtrlCheckPosLimits.Category                                = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlCheckPosLimits.Serialize                               = false;
            this.vbCtrlCheckPosLimits.Text                                    = "Endlagen überprüfen";
            this.vbCtrlCheckPosLimits.Default                                 = true;

            // First slot of avbCtrlAdv1, with Id 802. Slots 0 to 4 take 802 to 806 by index, but
            // registration runs 0, 1, 2, 4, 3. The base sees slot 4 before slot 3.
            this.avbCtrlAdv1[0]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[0]);                               
            this.avbCtrlAdv1[0].RecordToHistory                               = false;
            this.avbCtrlAdv1[0].Id                                            = 802;
            // The bracket holds the axis label, not the index. Looking up avbCtrlAdv1[0] by Name
            // therefore means using "avbCtrlAdv1[X]".
            this.avbCtrlAdv1[0].Name                                          = "avbCtrlAdv1[X]";
            this.avbCtrlAdv1[0].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[0].Serialize                                     = false;
            // AutoLocation is turned off before Location is given an explicit string. Every value
            // here that sets Location sets AutoLocation false first. A few, like the WLAN
            // commands, turn it off without any Location.
            this.avbCtrlAdv1[0].AutoLocation                                  = false;
            this.avbCtrlAdv1[0].Location                                      = "X-Achse";
            this.avbCtrlAdv1[0].Text                                          = "Manuelle Verstellung 1";

            this.avbCtrlAdv1[1]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[1]);                               
            this.avbCtrlAdv1[1].RecordToHistory                               = false;
            this.avbCtrlAdv1[1].Id                                            = 803;
            this.avbCtrlAdv1[1].Name                                          = "avbCtrlAdv1[Y]";
            this.avbCtrlAdv1[1].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[1].Serialize                                     = false;
            this.avbCtrlAdv1[1].AutoLocation                                  = false;
            this.avbCtrlAdv1[1].Location                                      = "Y-Achse";
            this.avbCtrlAdv1[1].Text                                          = "Manuelle Verstellung 1";

            this.avbCtrlAdv1[2]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[2]);                               
            this.avbCtrlAdv1[2].RecordToHistory                               = false;
            this.avbCtrlAdv1[2].Id                                            = 804;
            this.avbCtrlAdv1[2].Name                                          = "avbCtrlAdv1[Z]";
            this.avbCtrlAdv1[2].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[2].Serialize                                     = false;
            this.avbCtrlAdv1[2].AutoLocation                                  = false;
            this.avbCtrlAdv1[2].Location                                      = "Z-Achse";
            this.avbCtrlAdv1[2].Text                                          = "Manuelle Verstellung 1";

            // Slot 4 is registered before slot 3. It carries label [A] and Id 806, so Ids follow
            // index order while registration does not.
            this.avbCtrlAdv1[4]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[4]);                               
            this.avbCtrlAdv1[4].RecordToHistory                               = false;
            this.avbCtrlAdv1[4].Id                                            = 806;
            this.avbCtrlAdv1[4].Name                                          = "avbCtrlAdv1[A]";
            this.avbCtrlAdv1[4].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[4].Serialize                                     = false;
            this.avbCtrlAdv1[4].AutoLocation                                  = false;
            this.avbCtrlAdv1[4].Location                                      = "A-Achse";
            this.avbCtrlAdv1[4].Text                                          = "Manuelle Verstellung 1";

            // Slot 3 carries label [B] and Id 805. An axis-letter lookup must map B to 3 and A to
            // 4.
            this.avbCtrlAdv1[3]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[3]);                               
            this.avbCtrlAdv1[3].RecordToHistory                               = false;
            this.avbCtrlAdv1[3].Id                                            = 805;
            this.avbCtrlAdv1[3].Name                                          = "avbCtrlAdv1[B]";
            this.avbCtrlAdv1[3].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[3].Serialize                                     = false;
            this.avbCtrlAdv1[3].AutoLocation                                  = false;
            this.avbCtrlAdv1[3].Location                                      = "B-Achse";
            this.avbCtrlAdv1[3].Text                                          = "Manuelle Verstellung 1";

            this.avbCtrlAdv1[5]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[5]);                               
            this.avbCtrlAdv1[5].RecordToHistory                               = false;
            // Slot 5, label [C], takes Id 1344. The C slots of the three per-axis arrays take
            // 1344, 1345 and 1346.
            this.avbCtrlAdv1[5].Id                                            = 1344;
            this.avbCtrlAdv1[5].Name                                          = "avbCtrlAdv1[C]";
            this.avbCtrlAdv1[5].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[5].Serialize                                     = false;
            this.avbCtrlAdv1[5].AutoLocation                                  = false;
            this.avbCtrlAdv1[5].Location                                      = "C-Achse";
            this.avbCtrlAdv1[5].Text                                          = "Manuelle Verstellung 1";

            this.avbCtrlAdv1[6]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[6]);                               
            this.avbCtrlAdv1[6].RecordToHistory                               = false;
            // Slots 6 to 9 take consecutive Ids 1713 to 1716. Their Locations add
            // "Rohlingswechsler" to the X, Y and Z axis names, and slot 9 is "Reserve-Achse".
            this.avbCtrlAdv1[6].Id                                            = 1713;
            this.avbCtrlAdv1[6].Name                                          = "avbCtrlAdv1[BCX]";
            this.avbCtrlAdv1[6].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[6].Serialize                                     = false;
            this.avbCtrlAdv1[6].AutoLocation                                  = false;
            this.avbCtrlAdv1[6].Location                                      = "X-Achse Rohlingswechsler";
            this.avbCtrlAdv1[6].Text                                          = "Manuelle Verstellung 1";

            this.avbCtrlAdv1[7]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[7]);                               
            this.avbCtrlAdv1[7].RecordToHistory                               = false;
            this.avbCtrlAdv1[7].Id                                            = 1714;
            this.avbCtrlAdv1[7].Name                                          = "avbCtrlAdv1[BCY]";
            this.avbCtrlAdv1[7].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[7].Serialize                                     = false;
            this.avbCtrlAdv1[7].AutoLocation                                  = false;
            this.avbCtrlAdv1[7].Location                                      = "Y-Achse Rohlingswechsler";
            this.avbCtrlAdv1[7].Text                                          = "Manuelle Verstellung 1";

            this.avbCtrlAdv1[8]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[8]);                               
            this.avbCtrlAdv1[8].RecordToHistory                               = false;
            this.avbCtrlAdv1[8].Id                                            = 1715;
            this.avbCtrlAdv1[8].Name                                          = "avbCtrlAdv1[BCZ]";
            this.avbCtrlAdv1[8].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[8].Serialize                                     = false;
            this.avbCtrlAdv1[8].AutoLocation                                  = false;
            this.avbCtrlAdv1[8].Location                                      = "Z-Achse Rohlingswechsler";
            this.avbCtrlAdv1[8].Text                                          = "Manuelle Verstellung 1";

            this.avbCtrlAdv1[9]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv1[9]);                               
            this.avbCtrlAdv1[9].RecordToHistory                               = false;
            this.avbCtrlAdv1[9].Id                                            = 1716;
            this.avbCtrlAdv1[9].Name                                          = "avbCtrlAdv1[RES]";
            this.avbCtrlAdv1[9].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv1[9].Serialize                                     = false;
            this.avbCtrlAdv1[9].AutoLocation                                  = false;
            this.avbCtrlAdv1[9].Location                                      = "Reserve-Achse";
            this.avbCtrlAdv1[9].Text                                          = "Manuelle Verstellung 1";

            // avbCtrlAdv2 repeats the avbCtrlAdv1 pattern with Ids 807 to 811 for slots 0 to 4.
            // Its Text ends in 2 instead of 1.
            this.avbCtrlAdv2[0]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[0]);                               
            this.avbCtrlAdv2[0].RecordToHistory                               = false;
            this.avbCtrlAdv2[0].Id                                            = 807;
            this.avbCtrlAdv2[0].Name                                          = "avbCtrlAdv2[X]";
            this.avbCtrlAdv2[0].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[0].Serialize                                     = false;
            this.avbCtrlAdv2[0].AutoLocation                                  = false;
            this.avbCtrlAdv2[0].Location                                      = "X-Achse";
            this.avbCtrlAdv2[0].Text                                          = "Manuelle Verstellung 2";

            this.avbCtrlAdv2[1]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[1]);                               
            this.avbCtrlAdv2[1].RecordToHistory                               = false;
            this.avbCtrlAdv2[1].Id                                            = 808;
            this.avbCtrlAdv2[1].Name                                          = "avbCtrlAdv2[Y]";
            this.avbCtrlAdv2[1].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[1].Serialize                                     = false;
            this.avbCtrlAdv2[1].AutoLocation                                  = false;
            this.avbCtrlAdv2[1].Location                                      = "Y-Achse";
            this.avbCtrlAdv2[1].Text                                          = "Manuelle Verstellung 2";

            this.avbCtrlAdv2[2]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[2]);                               
            this.avbCtrlAdv2[2].RecordToHistory                               = false;
            this.avbCtrlAdv2[2].Id                                            = 809;
            this.avbCtrlAdv2[2].Name                                          = "avbCtrlAdv2[Z]";
            this.avbCtrlAdv2[2].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[2].Serialize                                     = false;
            this.avbCtrlAdv2[2].AutoLocation                                  = false;
            this.avbCtrlAdv2[2].Location                                      = "Z-Achse";
            this.avbCtrlAdv2[2].Text                                          = "Manuelle Verstellung 2";

            // As in avbCtrlAdv1, slot 4 (label [A], Id 811) is registered before slot 3 (label
            // [B], Id 810).
            this.avbCtrlAdv2[4]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[4]);                               
            this.avbCtrlAdv2[4].RecordToHistory                               = false;
            this.avbCtrlAdv2[4].Id                                            = 811;
            this.avbCtrlAdv2[4].Name                                          = "avbCtrlAdv2[A]";
            this.avbCtrlAdv2[4].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[4].Serialize                                     = false;
            this.avbCtrlAdv2[4].AutoLocation                                  = false;
            this.avbCtrlAdv2[4].Location                                      = "A-Achse";
            this.avbCtrlAdv2[4].Text                                          = "Manuelle Verstellung 2";

            this.avbCtrlAdv2[3]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[3]);                               
            this.avbCtrlAdv2[3].RecordToHistory                               = false;
            this.avbCtrlAdv2[3].Id                                            = 810;
            this.avbCtrlAdv2[3].Name                                          = "avbCtrlAdv2[B]";
            this.avbCtrlAdv2[3].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[3].Serialize                                     = false;
            this.avbCtrlAdv2[3].AutoLocation                                  = false;
            this.avbCtrlAdv2[3].Location                                      = "B-Achse";
            this.avbCtrlAdv2[3].Text                                          = "Manuelle Verstellung 2";

            this.avbCtrlAdv2[5]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[5]);                               
            this.avbCtrlAdv2[5].RecordToHistory                               = false;
            // The C slot takes 1345, one above avbCtrlAdv1[5] and one below avbCtrlSmcSetup[5].
            this.avbCtrlAdv2[5].Id                                            = 1345;
            this.avbCtrlAdv2[5].Name                                          = "avbCtrlAdv2[C]";
            this.avbCtrlAdv2[5].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[5].Serialize                                     = false;
            this.avbCtrlAdv2[5].AutoLocation                                  = false;
            this.avbCtrlAdv2[5].Location                                      = "C-Achse";
            this.avbCtrlAdv2[5].Text                                          = "Manuelle Verstellung 2";

            this.avbCtrlAdv2[6]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[6]);                               
            this.avbCtrlAdv2[6].RecordToHistory                               = false;
            // Slots 6 to 9 take 1717 to 1720, directly after the 1713 to 1716 used by avbCtrlAdv1.
            this.avbCtrlAdv2[6].Id                                            = 1717;
            this.avbCtrlAdv2[6].Name                                          = "avbCtrlAdv2[BCX]";
            this.avbCtrlAdv2[6].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[6].Serialize                                     = false;
            this.avbCtrlAdv2[6].AutoLocation                                  = false;
            this.avbCtrlAdv2[6].Location                                      = "X-Achse Rohlingswechsler";
            this.avbCtrlAdv2[6].Text                                          = "Manuelle Verstellung 2";

            this.avbCtrlAdv2[7]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[7]);                               
            this.avbCtrlAdv2[7].RecordToHistory                               = false;
            this.avbCtrlAdv2[7].Id                                            = 1718;
            this.avbCtrlAdv2[7].Name                                          = "avbCtrlAdv2[BCY]";
            this.avbCtrlAdv2[7].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[7].Serialize                                     = false;
            this.avbCtrlAdv2[7].AutoLocation                                  = false;
            this.avbCtrlAdv2[7].Location                                      = "Y-Achse Rohlingswechsler";
            this.avbCtrlAdv2[7].Text                                          = "Manuelle Verstellung 2";

            this.avbCtrlAdv2[8]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[8]);                               
            this.avbCtrlAdv2[8].RecordToHistory                               = false;
            this.avbCtrlAdv2[8].Id                                            = 1719;
            this.avbCtrlAdv2[8].Name                                          = "avbCtrlAdv2[BCZ]";
            this.avbCtrlAdv2[8].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[8].Serialize                                     = false;
            this.avbCtrlAdv2[8].AutoLocation                                  = false;
            this.avbCtrlAdv2[8].Location                                      = "Z-Achse Rohlingswechsler";
            this.avbCtrlAdv2[8].Text                                          = "Manuelle Verstellung 2";

            this.avbCtrlAdv2[9]                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlAdv2[9]);                               
            this.avbCtrlAdv2[9].RecordToHistory                               = false;
            this.avbCtrlAdv2[9].Id                                            = 1720;
            this.avbCtrlAdv2[9].Name                                          = "avbCtrlAdv2[RES]";
            this.avbCtrlAdv2[9].Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlAdv2[9].Serialize                                     = false;
            this.avbCtrlAdv2[9].AutoLocation                                  = false;
            this.avbCtrlAdv2[9].Location                                      = "Reserve-Achse";
            this.avbCtrlAdv2[9].Text                                          = "Manuelle Verstellung 2";

            // SplOn (812) and AbsOn (813) set Location to "Spindel" and "Absaugung". The
            // maintenance reset pair below reuses those two strings.
            this.vbCtrlSplOn                                                  = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlSplOn);                                  
            this.vbCtrlSplOn.RecordToHistory                                  = false;
            this.vbCtrlSplOn.Id                                               = 812;
            this.vbCtrlSplOn.Name                                             = "vbCtrlSplOn";
            this.vbCtrlSplOn.Category                                         = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlSplOn.Serialize                                        = false;
            this.vbCtrlSplOn.AutoLocation                                     = false;
            this.vbCtrlSplOn.Location                                         = "Spindel";
            this.vbCtrlSplOn.Text                                             = "Spindelantrieb ein";

            this.vbCtrlAbsOn                                                  = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlAbsOn);                                  
            this.vbCtrlAbsOn.RecordToHistory                                  = false;
            this.vbCtrlAbsOn.Id                                               = 813;
            this.vbCtrlAbsOn.Name                                             = "vbCtrlAbsOn";
            this.vbCtrlAbsOn.Category                                         = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlAbsOn.Serialize                                        = false;
            this.vbCtrlAbsOn.AutoLocation                                     = false;
            this.vbCtrlAbsOn.Location                                         = "Absaugung";
            this.vbCtrlAbsOn.Text                                             = "Absaugung ein";

            // Both maintenance resets need Inspector level and share the same Text. Only their
            // Location, "Spindel" or "Absaugung", tells them apart in a display built from Text
            // and Location.
            this.vbCtrlResetMtncSpl                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlResetMtncSpl);                           
            this.vbCtrlResetMtncSpl.RecordToHistory                           = false;
            this.vbCtrlResetMtncSpl.Id                                        = 814;
            this.vbCtrlResetMtncSpl.Name                                      = "vbCtrlResetMtncSpl";
            this.vbCtrlResetMtncSpl.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlResetMtncSpl.MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.vbCtrlResetMtncSpl.Serialize                                 = false;
            this.vbCtrlResetMtncSpl.AutoLocation                              = false;
            this.vbCtrlResetMtncSpl.Location                                  = "Spindel";
            this.vbCtrlResetMtncSpl.Text                                      = "Wartungsintervall rücksetzen";

            this.vbCtrlResetMtncAbs                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlResetMtncAbs);                           
            this.vbCtrlResetMtncAbs.RecordToHistory                           = false;
            this.vbCtrlResetMtncAbs.Id                                        = 815;
            this.vbCtrlResetMtncAbs.Name                                      = "vbCtrlResetMtncAbs";
            this.vbCtrlResetMtncAbs.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlResetMtncAbs.MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.vbCtrlResetMtncAbs.Serialize                                 = false;
            this.vbCtrlResetMtncAbs.AutoLocation                              = false;
            this.vbCtrlResetMtncAbs.Location                                  = "Absaugung";
            this.vbCtrlResetMtncAbs.Text                                      = "Wartungsintervall rücksetzen";

            // Id 1769, far from the 816 of vbCtrlAssignTool0 that follows. This bool sets Location
            // "Rohlingswechsler", while the tool variant sets no Location.
            this.vbCtrlAssignBlank0                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlAssignBlank0);                           
            this.vbCtrlAssignBlank0.RecordToHistory                           = false;
            this.vbCtrlAssignBlank0.Id                                        = 1769;
            this.vbCtrlAssignBlank0.Name                                      = "vbCtrlAssignBlank0";
            this.vbCtrlAssignBlank0.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlAssignBlank0.Serialize                                 = false;
            this.vbCtrlAssignBlank0.AutoLocation                              = false;
            this.vbCtrlAssignBlank0.Location                                  = "Rohlingswechsler";
            this.vbCtrlAssignBlank0.Text                                      = "Kein Rohling aktiv";

            this.vbCtrlAssignTool0                                            = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlAssignTool0);                            
            this.vbCtrlAssignTool0.RecordToHistory                            = false;
            this.vbCtrlAssignTool0.Id                                         = 816;
            this.vbCtrlAssignTool0.Name                                       = "vbCtrlAssignTool0";
            this.vbCtrlAssignTool0.Category                                   = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlAssignTool0.Serialize                                  = false;
            this.vbCtrlAssignTool0.Text                                       = "Kein Werkzeug aktiv";

            // ChangeTool takes 817 and ChangeBlank, declared next, takes 1750.
            this.vbCtrlChangeTool                                             = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlChangeTool);                             
            this.vbCtrlChangeTool.RecordToHistory                             = false;
            this.vbCtrlChangeTool.Id                                          = 817;
            this.vbCtrlChangeTool.Name                                        = "vbCtrlChangeTool";
            this.vbCtrlChangeTool.Category                                    = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlChangeTool.Serialize                                   = false;
            this.vbCtrlChangeTool.Text                                        = "Werkzeug wechseln";

            this.vbCtrlChangeBlank                                            = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlChangeBlank);                            
            this.vbCtrlChangeBlank.RecordToHistory                            = false;
            this.vbCtrlChangeBlank.Id                                         = 1750;
            this.vbCtrlChangeBlank.Name                                       = "vbCtrlChangeBlank";
            this.vbCtrlChangeBlank.Category                                   = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlChangeBlank.Serialize                                  = false;
            this.vbCtrlChangeBlank.Text                                       = "Rohling wechseln";

            // Id 818. It shares Location "Werkzeug" with vnToolS and vnToolSValue, whose Texts
            // both mention the same "Verschleissweg setzen" action.
            this.vbCtrlToolSSet                                               = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlToolSSet);                               
            this.vbCtrlToolSSet.RecordToHistory                               = false;
            this.vbCtrlToolSSet.Id                                            = 818;
            this.vbCtrlToolSSet.Name                                          = "vbCtrlToolSSet";
            this.vbCtrlToolSSet.Category                                      = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlToolSSet.Serialize                                     = false;
            this.vbCtrlToolSSet.AutoLocation                                  = false;
            this.vbCtrlToolSSet.Location                                      = "Werkzeug";
            this.vbCtrlToolSSet.Text                                          = "Verschleissweg setzen";

            // Id 1395, three above vbCtrlToggleTmzUnlock's 1392. This bool sets Location
            // "Werkzeug".
            this.vbCtrlTmzDisengage                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlTmzDisengage);                           
            this.vbCtrlTmzDisengage.RecordToHistory                           = false;
            this.vbCtrlTmzDisengage.Id                                        = 1395;
            this.vbCtrlTmzDisengage.Name                                      = "vbCtrlTmzDisengage";
            this.vbCtrlTmzDisengage.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlTmzDisengage.Serialize                                 = false;
            this.vbCtrlTmzDisengage.AutoLocation                              = false;
            this.vbCtrlTmzDisengage.Location                                  = "Werkzeug";
            this.vbCtrlTmzDisengage.Text                                      = "Freilauf bei geöffnetem Werkzeugmagazin";

            // Start command with Id 819. The byte vnManTestAxis, further down with Id 866, is the
            // only other value whose Text is "Test".
            this.vbCtrlManTestStart                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlManTestStart);                           
            this.vbCtrlManTestStart.RecordToHistory                           = false;
            this.vbCtrlManTestStart.Id                                        = 819;
            this.vbCtrlManTestStart.Name                                      = "vbCtrlManTestStart";
            this.vbCtrlManTestStart.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlManTestStart.Serialize                                 = false;
            this.vbCtrlManTestStart.Text                                      = "Test starten";

            // The four Wizard bools take Ids 1108 to 1111 in order Prev, Next, Cancel, Repeat.
            // None sets Text or a user level.
            this.vbCtrlWizardPrev                                             = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlWizardPrev);                             
            this.vbCtrlWizardPrev.RecordToHistory                             = false;
            this.vbCtrlWizardPrev.Id                                          = 1108;
            this.vbCtrlWizardPrev.Name                                        = "vbCtrlWizardPrev";
            this.vbCtrlWizardPrev.Category                                    = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlWizardPrev.Serialize                                   = false;

            this.vbCtrlWizardNext                                             = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlWizardNext);                             
            this.vbCtrlWizardNext.RecordToHistory                             = false;
            this.vbCtrlWizardNext.Id                                          = 1109;
            this.vbCtrlWizardNext.Name                                        = "vbCtrlWizardNext";
            this.vbCtrlWizardNext.Category                                    = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlWizardNext.Serialize                                   = false;

            this.vbCtrlWizardCancel                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlWizardCancel);                           
            this.vbCtrlWizardCancel.RecordToHistory                           = false;
            this.vbCtrlWizardCancel.Id                                        = 1110;
            this.vbCtrlWizardCancel.Name                                      = "vbCtrlWizardCancel";
            this.vbCtrlWizardCancel.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlWizardCancel.Serialize                                 = false;

            this.vbCtrlWizardRepeat                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlWizardRepeat);                           
            this.vbCtrlWizardRepeat.RecordToHistory                           = false;
            this.vbCtrlWizardRepeat.Id                                        = 1111;
            this.vbCtrlWizardRepeat.Name                                      = "vbCtrlWizardRepeat";
            this.vbCtrlWizardRepeat.Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlWizardRepeat.Serialize                                 = false;

            // avbCtrlSmcSetup follows the per-axis layout, with Ids 820 to 824 for slots 0 to 4.
            this.avbCtrlSmcSetup[0]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[0]);                           
            this.avbCtrlSmcSetup[0].RecordToHistory                           = false;
            this.avbCtrlSmcSetup[0].Id                                        = 820;
            this.avbCtrlSmcSetup[0].Name                                      = "avbCtrlSmcSetup[X]";
            this.avbCtrlSmcSetup[0].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            // Inspector is set on every slot of this array. Access is therefore stricter than for
            // the two adjustment arrays, which set no user level.
            this.avbCtrlSmcSetup[0].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[0].Serialize                                 = false;
            this.avbCtrlSmcSetup[0].AutoLocation                              = false;
            this.avbCtrlSmcSetup[0].Location                                  = "X-Achse";
            this.avbCtrlSmcSetup[0].Text                                      = "Motor/Drehgeber-Anpassung";

            this.avbCtrlSmcSetup[1]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[1]);                           
            this.avbCtrlSmcSetup[1].RecordToHistory                           = false;
            this.avbCtrlSmcSetup[1].Id                                        = 821;
            this.avbCtrlSmcSetup[1].Name                                      = "avbCtrlSmcSetup[Y]";
            this.avbCtrlSmcSetup[1].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[1].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[1].Serialize                                 = false;
            this.avbCtrlSmcSetup[1].AutoLocation                              = false;
            this.avbCtrlSmcSetup[1].Location                                  = "Y-Achse";
            this.avbCtrlSmcSetup[1].Text                                      = "Motor/Drehgeber-Anpassung";

            this.avbCtrlSmcSetup[2]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[2]);                           
            this.avbCtrlSmcSetup[2].RecordToHistory                           = false;
            this.avbCtrlSmcSetup[2].Id                                        = 822;
            this.avbCtrlSmcSetup[2].Name                                      = "avbCtrlSmcSetup[Z]";
            this.avbCtrlSmcSetup[2].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[2].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[2].Serialize                                 = false;
            this.avbCtrlSmcSetup[2].AutoLocation                              = false;
            this.avbCtrlSmcSetup[2].Location                                  = "Z-Achse";
            this.avbCtrlSmcSetup[2].Text                                      = "Motor/Drehgeber-Anpassung";

            // Slot 4 (label [A], Id 824) is registered before slot 3 (label [B], Id 823), matching
            // the other per-axis arrays.
            this.avbCtrlSmcSetup[4]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[4]);                           
            this.avbCtrlSmcSetup[4].RecordToHistory                           = false;
            this.avbCtrlSmcSetup[4].Id                                        = 824;
            this.avbCtrlSmcSetup[4].Name                                      = "avbCtrlSmcSetup[A]";
            this.avbCtrlSmcSetup[4].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[4].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[4].Serialize                                 = false;
            this.avbCtrlSmcSetup[4].AutoLocation                              = false;
            this.avbCtrlSmcSetup[4].Location                                  = "A-Achse";
            this.avbCtrlSmcSetup[4].Text                                      = "Motor/Drehgeber-Anpassung";

            this.avbCtrlSmcSetup[3]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[3]);                           
            this.avbCtrlSmcSetup[3].RecordToHistory                           = false;
            this.avbCtrlSmcSetup[3].Id                                        = 823;
            this.avbCtrlSmcSetup[3].Name                                      = "avbCtrlSmcSetup[B]";
            this.avbCtrlSmcSetup[3].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[3].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[3].Serialize                                 = false;
            this.avbCtrlSmcSetup[3].AutoLocation                              = false;
            this.avbCtrlSmcSetup[3].Location                                  = "B-Achse";
            this.avbCtrlSmcSetup[3].Text                                      = "Motor/Drehgeber-Anpassung";

            this.avbCtrlSmcSetup[5]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[5]);                           
            this.avbCtrlSmcSetup[5].RecordToHistory                           = false;
            // Id 1346 completes the C-slot trio 1344, 1345, 1346 across the three arrays.
            this.avbCtrlSmcSetup[5].Id                                        = 1346;
            this.avbCtrlSmcSetup[5].Name                                      = "avbCtrlSmcSetup[C]";
            this.avbCtrlSmcSetup[5].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[5].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[5].Serialize                                 = false;
            this.avbCtrlSmcSetup[5].AutoLocation                              = false;
            this.avbCtrlSmcSetup[5].Location                                  = "C-Achse";
            this.avbCtrlSmcSetup[5].Text                                      = "Motor/Drehgeber-Anpassung";

            this.avbCtrlSmcSetup[6]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[6]);                           
            this.avbCtrlSmcSetup[6].RecordToHistory                           = false;
            // Slots 6 to 9 take 1527 to 1530, lower than the 1713 to 1720 used for the same slots
            // in the adjustment arrays.
            this.avbCtrlSmcSetup[6].Id                                        = 1527;
            this.avbCtrlSmcSetup[6].Name                                      = "avbCtrlSmcSetup[BCX]";
            this.avbCtrlSmcSetup[6].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[6].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[6].Serialize                                 = false;
            this.avbCtrlSmcSetup[6].AutoLocation                              = false;
            this.avbCtrlSmcSetup[6].Location                                  = "X-Achse Rohlingswechsler";
            this.avbCtrlSmcSetup[6].Text                                      = "Motor/Drehgeber-Anpassung";

            this.avbCtrlSmcSetup[7]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[7]);                           
            this.avbCtrlSmcSetup[7].RecordToHistory                           = false;
            this.avbCtrlSmcSetup[7].Id                                        = 1528;
            this.avbCtrlSmcSetup[7].Name                                      = "avbCtrlSmcSetup[BCY]";
            this.avbCtrlSmcSetup[7].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[7].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[7].Serialize                                 = false;
            this.avbCtrlSmcSetup[7].AutoLocation                              = false;
            this.avbCtrlSmcSetup[7].Location                                  = "Y-Achse Rohlingswechsler";
            this.avbCtrlSmcSetup[7].Text                                      = "Motor/Drehgeber-Anpassung";

            this.avbCtrlSmcSetup[8]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[8]);                           
            this.avbCtrlSmcSetup[8].RecordToHistory                           = false;
            this.avbCtrlSmcSetup[8].Id                                        = 1529;
            this.avbCtrlSmcSetup[8].Name                                      = "avbCtrlSmcSetup[BCZ]";
            this.avbCtrlSmcSetup[8].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[8].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[8].Serialize                                 = false;
            this.avbCtrlSmcSetup[8].AutoLocation                              = false;
            this.avbCtrlSmcSetup[8].Location                                  = "Z-Achse Rohlingswechsler";
            this.avbCtrlSmcSetup[8].Text                                      = "Motor/Drehgeber-Anpassung";

            this.avbCtrlSmcSetup[9]                                           = new MIDERIX.TclValue<bool>();
            this.AddValue(this.avbCtrlSmcSetup[9]);                           
            this.avbCtrlSmcSetup[9].RecordToHistory                           = false;
            this.avbCtrlSmcSetup[9].Id                                        = 1530;
            this.avbCtrlSmcSetup[9].Name                                      = "avbCtrlSmcSetup[RES]";
            this.avbCtrlSmcSetup[9].Category                                  = MIDERIX.TclValueBase.ECategory.Control;
            this.avbCtrlSmcSetup[9].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Inspector;
            this.avbCtrlSmcSetup[9].Serialize                                 = false;
            this.avbCtrlSmcSetup[9].AutoLocation                              = false;
            this.avbCtrlSmcSetup[9].Location                                  = "Reserve-Achse";
            this.avbCtrlSmcSetup[9].Text                                      = "Motor/Drehgeber-Anpassung";

            // WLAN scan (1263) and WLAN reset (1268) need Co_inspector and turn Translate off.
            // Their Text is in English, unlike the German strings elsewhere.
            this.vbCtrlWlanNetScan                                            = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlWlanNetScan);                            
            this.vbCtrlWlanNetScan.RecordToHistory                            = false;
            this.vbCtrlWlanNetScan.Id                                         = 1263;
            this.vbCtrlWlanNetScan.Name                                       = "vbCtrlWlanNetScan";
            this.vbCtrlWlanNetScan.Category                                   = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlWlanNetScan.MinUserlevel                               = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbCtrlWlanNetScan.Translate                                  = false;
            this.vbCtrlWlanNetScan.Serialize                                  = false;
            // AutoLocation is turned off here, but no Location string is assigned.
            this.vbCtrlWlanNetScan.AutoLocation                               = false;
            this.vbCtrlWlanNetScan.Text                                       = "WLAN Network Scan";

            this.vbCtrlWlanReset                                              = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbCtrlWlanReset);                              
            this.vbCtrlWlanReset.RecordToHistory                              = false;
            this.vbCtrlWlanReset.Id                                           = 1268;
            this.vbCtrlWlanReset.Name                                         = "vbCtrlWlanReset";
            this.vbCtrlWlanReset.Category                                     = MIDERIX.TclValueBase.ECategory.Control;
            this.vbCtrlWlanReset.MinUserlevel                                 = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbCtrlWlanReset.Translate                                    = false;
            this.vbCtrlWlanReset.Serialize                                    = false;
            this.vbCtrlWlanReset.AutoLocation                                 = false;
            this.vbCtrlWlanReset.Text                                         = "WLAN Reset";

            this.vbOverrideVLimit                                             = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbOverrideVLimit);                             
            this.vbOverrideVLimit.RecordToHistory                             = false;
            this.vbOverrideVLimit.Id                                          = 825;
            this.vbOverrideVLimit.Name                                        = "vbOverrideVLimit";
            // Start of the Override category, which runs through vnManTestAxis. This bool sets
            // Location "Bahn" and leaves Serialize at the TclValue default.
            this.vbOverrideVLimit.Category                                    = MIDERIX.TclValueBase.ECategory.Override;
            this.vbOverrideVLimit.AutoLocation                                = false;
            this.vbOverrideVLimit.Location                                    = "Bahn";
            this.vbOverrideVLimit.Text                                        = "Vmax nie überschreiten";

            // Byte percentage with Value and Default 100 and Max 150. It sets no Min and no user
            // level, unlike N, A and S below.
            this.vnOverrideV                                                  = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnOverrideV);                                  
            this.vnOverrideV.RecordToHistory                                  = false;
            this.vnOverrideV.Id                                               = 826;
            this.vnOverrideV.Name                                             = "vnOverrideV";
            this.vnOverrideV.Value                                            = 100;
            this.vnOverrideV.Category                                         = MIDERIX.TclValueBase.ECategory.Override;
            // 150 fits in a byte, whose top is 255. Raising this Max above 255 would not fit the
            // type.
            this.vnOverrideV.Max                                              = 150;
            this.vnOverrideV.AutoLocation                                     = false;
            this.vnOverrideV.Unit                                             = "%";
            this.vnOverrideV.Location                                         = "Bahn";
            this.vnOverrideV.Text                                             = "Override Geschwindigkeit";
            this.vnOverrideV.Default                                          = 100;

            // Floor of 50 and ceiling of 150 around a start of 100, so the allowed change is 50
            // either way. Co_inspector is required.
            this.vnOverrideN                                                  = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnOverrideN);                                  
            this.vnOverrideN.RecordToHistory                                  = false;
            this.vnOverrideN.Id                                               = 827;
            this.vnOverrideN.Name                                             = "vnOverrideN";
            this.vnOverrideN.Value                                            = 100;
            this.vnOverrideN.Category                                         = MIDERIX.TclValueBase.ECategory.Override;
            this.vnOverrideN.Max                                              = 150;
            // With Min 50 and Max 150, a setting of 40 or 160 lies outside the declared range. For
            // a byte, this Min is the only bound that lies above zero.
            this.vnOverrideN.Min                                              = 50;
            this.vnOverrideN.MinUserlevel                                     = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnOverrideN.AutoLocation                                     = false;
            this.vnOverrideN.Unit                                             = "%";
            this.vnOverrideN.Location                                         = "Bahn";
            this.vnOverrideN.Text                                             = "Override Spindeldrehzahl";
            this.vnOverrideN.Default                                          = 100;

            // The acceleration percentage allows the widest span of the four, from 10 to 150. That
            // is 90 below its start of 100 and 50 above.
            this.vnOverrideA                                                  = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnOverrideA);                                  
            this.vnOverrideA.RecordToHistory                                  = false;
            this.vnOverrideA.Id                                               = 828;
            this.vnOverrideA.Name                                             = "vnOverrideA";
            this.vnOverrideA.Value                                            = 100;
            this.vnOverrideA.Category                                         = MIDERIX.TclValueBase.ECategory.Override;
            this.vnOverrideA.Max                                              = 150;
            this.vnOverrideA.Min                                              = 10;
            this.vnOverrideA.MinUserlevel                                     = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnOverrideA.AutoLocation                                     = false;
            this.vnOverrideA.Unit                                             = "%";
            this.vnOverrideA.Location                                         = "Bahn";
            this.vnOverrideA.Text                                             = "Override Beschleunigung";
            this.vnOverrideA.Default                                          = 100;

            // Same 50 to 150 span and Co_inspector level as vnOverrideN. It differs only in Id 829
            // and Text.
            this.vnOverrideS                                                  = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnOverrideS);                                  
            this.vnOverrideS.RecordToHistory                                  = false;
            this.vnOverrideS.Id                                               = 829;
            this.vnOverrideS.Name                                             = "vnOverrideS";
            this.vnOverrideS.Value                                            = 100;
            this.vnOverrideS.Category                                         = MIDERIX.TclValueBase.ECategory.Override;
            this.vnOverrideS.Max                                              = 150;
            this.vnOverrideS.Min                                              = 50;
            this.vnOverrideS.MinUserlevel                                     = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnOverrideS.AutoLocation                                     = false;
            this.vnOverrideS.Unit                                             = "%";
            this.vnOverrideS.Location                                         = "Bahn";
            this.vnOverrideS.Text                                             = "Override Bahnabweichung";
            this.vnOverrideS.Default                                          = 100;

            // Uint line number in the Override category, although vbCtrlPrgGoTo, which shares its
            // LocationDetail, is Control. It sets no range.
            this.vnPrgLineNbrGoTo                                             = new MIDERIX.TclValue<uint>();
            this.AddValue(this.vnPrgLineNbrGoTo);                             
            this.vnPrgLineNbrGoTo.RecordToHistory                             = false;
            this.vnPrgLineNbrGoTo.Id                                          = 830;
            this.vnPrgLineNbrGoTo.Name                                        = "vnPrgLineNbrGoTo";
            this.vnPrgLineNbrGoTo.Category                                    = MIDERIX.TclValueBase.ECategory.Override;
            this.vnPrgLineNbrGoTo.MinUserlevel                                = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnPrgLineNbrGoTo.Serialize                                   = false;
            this.vnPrgLineNbrGoTo.LocationDetail                              = "Programm";
            this.vnPrgLineNbrGoTo.Text                                        = "Position Programm-Zeile";

            // Int with Value and Default 10, inside its Min of 1 and Max of 720000. It needs
            // Inspector level and leaves Serialize unset.
            this.vnAdvPosDelta                                                = new MIDERIX.TclValue<int>();
            this.AddValue(this.vnAdvPosDelta);                                
            this.vnAdvPosDelta.RecordToHistory                                = false;
            this.vnAdvPosDelta.Id                                             = 831;
            this.vnAdvPosDelta.Name                                           = "vnAdvPosDelta";
            this.vnAdvPosDelta.Value                                          = 10;
            this.vnAdvPosDelta.Category                                       = MIDERIX.TclValueBase.ECategory.Override;
            // DecimalPlaces is set on no other value in the constructor. The Unit string "µm, m°"
            // names two units, so one number serves both linear and angular steps.
            this.vnAdvPosDelta.DecimalPlaces                                  = 3;
            // 720000 needs more than 16 bits, since a ushort stops at 65535, which is why this
            // field is an int. Its Min of 1 excludes zero and negatives.
            this.vnAdvPosDelta.Max                                            = 720000;
            this.vnAdvPosDelta.Min                                            = 1;
            this.vnAdvPosDelta.MinUserlevel                                   = MIDERIX.TclUser.EUserlevel.Inspector;
            this.vnAdvPosDelta.Unit                                           = "µm, m°";
            this.vnAdvPosDelta.Text                                           = "Verstellweg";
            this.vnAdvPosDelta.Default                                        = 10;

            // Uint rate that starts and defaults at its Min of 10000. It needs Inspector level and
            // leaves Serialize unset.
            this.vnSplN                                                       = new MIDERIX.TclValue<uint>();
            this.AddValue(this.vnSplN);                                       
            this.vnSplN.RecordToHistory                                       = false;
            this.vnSplN.Id                                                    = 832;
            this.vnSplN.Name                                                  = "vnSplN";
            this.vnSplN.Value                                                 = 10000;
            this.vnSplN.Category                                              = MIDERIX.TclValueBase.ECategory.Override;
            // IncDec is set on no other value. The range of 10000 to 100000 spans 90000, which is
            // exactly 90 multiples of this 1000.
            this.vnSplN.IncDec                                                = 1000;
            this.vnSplN.Max                                                   = 100000;
            this.vnSplN.Min                                                   = 10000;
            this.vnSplN.MinUserlevel                                          = MIDERIX.TclUser.EUserlevel.Inspector;
            this.vnSplN.AutoLocation                                          = false;
            this.vnSplN.Unit                                                  = "1/min";
            this.vnSplN.Location                                              = "Spindel";
            this.vnSplN.Text                                                  = "Spindel-Drehzahl";
            this.vnSplN.Default                                               = 10000;

            // The only sbyte, starting and defaulting at 25 with Unit "%". Its Location
            // "Versorgungseinheit" appears nowhere else.
            this.vnSuKhlPMan                                                  = new MIDERIX.TclValue<sbyte>();
            this.AddValue(this.vnSuKhlPMan);                                  
            this.vnSuKhlPMan.RecordToHistory                                  = false;
            this.vnSuKhlPMan.Id                                               = 833;
            this.vnSuKhlPMan.Name                                             = "vnSuKhlPMan";
            this.vnSuKhlPMan.Value                                            = 25;
            this.vnSuKhlPMan.Category                                         = MIDERIX.TclValueBase.ECategory.Override;
            this.vnSuKhlPMan.Max                                              = 100;
            // -(100) is the negated int literal, assigned into the sbyte's Min. Together with Max
            // 100 it spans 200 steps, within the sbyte range of -128 to 127.
            this.vnSuKhlPMan.Min                                              = -(100);
            this.vnSuKhlPMan.MinUserlevel                                     = MIDERIX.TclUser.EUserlevel.Inspector;
            this.vnSuKhlPMan.AutoLocation                                     = false;
            this.vnSuKhlPMan.Unit                                             = "%";
            this.vnSuKhlPMan.Location                                         = "Versorgungseinheit";
            this.vnSuKhlPMan.Text                                             = "Förderleistung Kühlmittelpumpe";
            this.vnSuKhlPMan.Default                                          = 25;
 
            // Preselect byte, Id 834, followed by vnBlankHolder, Id 835. Both have the same Text
            // and Co_inspector level, and neither sets a range.
            this.vnBlankHolderPreselect                                       = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnBlankHolderPreselect);                       
            this.vnBlankHolderPreselect.RecordToHistory                       = false;
            this.vnBlankHolderPreselect.Id                                    = 834;
            this.vnBlankHolderPreselect.Name                                  = "vnBlankHolderPreselect";
            this.vnBlankHolderPreselect.Category                              = MIDERIX.TclValueBase.ECategory.Override;
            this.vnBlankHolderPreselect.MinUserlevel                          = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnBlankHolderPreselect.Serialize                             = false;
            this.vnBlankHolderPreselect.Text                                  = "Angeforderter Rohlingshalter";

            this.vnBlankHolder                                                = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnBlankHolder);                                
            this.vnBlankHolder.RecordToHistory                                = false;
            this.vnBlankHolder.Id                                             = 835;
            this.vnBlankHolder.Name                                           = "vnBlankHolder";
            this.vnBlankHolder.Category                                       = MIDERIX.TclValueBase.ECategory.Override;
            this.vnBlankHolder.MinUserlevel                                   = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnBlankHolder.Serialize                                      = false;
            this.vnBlankHolder.Text                                           = "Angeforderter Rohlingshalter";

            // Apply bool for the blank holder, Id 836. It sets Location "Werkzeug", the same
            // string the tool values use.
            this.vbBlankHolderDataApply                                       = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbBlankHolderDataApply);                       
            this.vbBlankHolderDataApply.RecordToHistory                       = false;
            this.vbBlankHolderDataApply.Id                                    = 836;
            this.vbBlankHolderDataApply.Name                                  = "vbBlankHolderDataApply";
            this.vbBlankHolderDataApply.Category                              = MIDERIX.TclValueBase.ECategory.Override;
            this.vbBlankHolderDataApply.MinUserlevel                          = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbBlankHolderDataApply.Serialize                             = false;
            this.vbBlankHolderDataApply.AutoLocation                          = false;
            this.vbBlankHolderDataApply.Location                              = "Werkzeug";
            this.vbBlankHolderDataApply.Text                                  = "Rohlingshalterdaten zuweisen";

            // Byte tool number, Id 837. It sets no Value or Default, so it starts at whatever a
            // fresh TclValue<byte> holds.
            this.vnTool                                                       = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnTool);                                       
            this.vnTool.RecordToHistory                                       = false;
            this.vnTool.Id                                                    = 837;
            this.vnTool.Name                                                  = "vnTool";
            this.vnTool.Category                                              = MIDERIX.TclValueBase.ECategory.Override;
            // Max 10 matches the highest tool slot in avnToolAbrasion. Min 0 allows a value with
            // no matching slot there, since element 0 is null.
            this.vnTool.Max                                                   = 10;
            this.vnTool.Min                                                   = 0;
            this.vnTool.MinUserlevel                                          = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnTool.Serialize                                             = false;
            this.vnTool.AutoLocation                                          = false;
            this.vnTool.Location                                              = "Werkzeug";
            this.vnTool.Text                                                  = "Angefordertes Werkzeug";

            // Preselect byte (838) and vnToolSet (839) share the Text "Werkzeugsatz" and the
            // Location "Werkzeug". Only Name and Id separate them.
            this.vnToolSetPreselect                                           = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnToolSetPreselect);                           
            this.vnToolSetPreselect.RecordToHistory                           = false;
            this.vnToolSetPreselect.Id                                        = 838;
            this.vnToolSetPreselect.Name                                      = "vnToolSetPreselect";
            this.vnToolSetPreselect.Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.vnToolSetPreselect.MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnToolSetPreselect.Serialize                                 = false;
            this.vnToolSetPreselect.AutoLocation                              = false;
            this.vnToolSetPreselect.Location                                  = "Werkzeug";
            this.vnToolSetPreselect.Text                                      = "Werkzeugsatz";

            this.vnToolSet                                                    = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnToolSet);                                    
            this.vnToolSet.RecordToHistory                                    = false;
            this.vnToolSet.Id                                                 = 839;
            this.vnToolSet.Name                                               = "vnToolSet";
            this.vnToolSet.Category                                           = MIDERIX.TclValueBase.ECategory.Override;
            this.vnToolSet.MinUserlevel                                       = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnToolSet.Serialize                                          = false;
            this.vnToolSet.AutoLocation                                       = false;
            this.vnToolSet.Location                                           = "Werkzeug";
            this.vnToolSet.Text                                               = "Werkzeugsatz";

            // Blank number with Id 1749, limited to 1 through 36. It is the only byte here with a
            // Min above zero apart from the override percentages.
            this.vnBlank                                                      = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnBlank);                                      
            this.vnBlank.RecordToHistory                                      = false;
            this.vnBlank.Id                                                   = 1749;
            this.vnBlank.Name                                                 = "vnBlank";
            this.vnBlank.Value                                                = 1;
            this.vnBlank.Category                                             = MIDERIX.TclValueBase.ECategory.Override;
            // A Max of 36 on a byte leaves 219 representable numbers above it outside the declared
            // range.
            this.vnBlank.Max                                                  = 36;
            this.vnBlank.Min                                                  = 1;
            this.vnBlank.MinUserlevel                                         = MIDERIX.TclUser.EUserlevel.Inspector;
            this.vnBlank.Serialize                                            = false;
            this.vnBlank.AutoLocation                                         = false;
            this.vnBlank.Location                                             = "Rohlingsverwaltung";
            this.vnBlank.Text                                                 = "Angeforderter Rohling";
            this.vnBlank.Default                                              = 1;

            // Slot 1 of the tool array, Id 840. Slots 1 to 10 take 840 to 849 in index order, and
            // registration follows that same order.
            this.avnToolAbrasion[1]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[1]);                           
            this.avnToolAbrasion[1].RecordToHistory                           = false;
            this.avnToolAbrasion[1].Id                                        = 840;
            // The Name label is T followed by the slot index, so T1 sits at index 1. No slot is
            // named T0.
            this.avnToolAbrasion[1].Name                                      = "avnToolAbrasion[T1]";
            // Each tool slot starts and defaults at 100 with Unit "%". No Min or Max is set, so
            // any ushort from 0 to 65535 fits the type.
            this.avnToolAbrasion[1].Value                                     = 100;
            this.avnToolAbrasion[1].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[1].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[1].Serialize                                 = false;
            this.avnToolAbrasion[1].AutoLocation                              = false;
            this.avnToolAbrasion[1].Unit                                      = "%";
            this.avnToolAbrasion[1].Location                                  = "Werkzeug";
            this.avnToolAbrasion[1].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[1].Default                                   = 100;

            this.avnToolAbrasion[2]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[2]);                           
            this.avnToolAbrasion[2].RecordToHistory                           = false;
            this.avnToolAbrasion[2].Id                                        = 841;
            this.avnToolAbrasion[2].Name                                      = "avnToolAbrasion[T2]";
            this.avnToolAbrasion[2].Value                                     = 100;
            this.avnToolAbrasion[2].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[2].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[2].Serialize                                 = false;
            this.avnToolAbrasion[2].AutoLocation                              = false;
            this.avnToolAbrasion[2].Unit                                      = "%";
            this.avnToolAbrasion[2].Location                                  = "Werkzeug";
            this.avnToolAbrasion[2].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[2].Default                                   = 100;

            this.avnToolAbrasion[3]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[3]);                           
            this.avnToolAbrasion[3].RecordToHistory                           = false;
            this.avnToolAbrasion[3].Id                                        = 842;
            this.avnToolAbrasion[3].Name                                      = "avnToolAbrasion[T3]";
            this.avnToolAbrasion[3].Value                                     = 100;
            this.avnToolAbrasion[3].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[3].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[3].Serialize                                 = false;
            this.avnToolAbrasion[3].AutoLocation                              = false;
            this.avnToolAbrasion[3].Unit                                      = "%";
            this.avnToolAbrasion[3].Location                                  = "Werkzeug";
            this.avnToolAbrasion[3].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[3].Default                                   = 100;

            this.avnToolAbrasion[4]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[4]);                           
            this.avnToolAbrasion[4].RecordToHistory                           = false;
            this.avnToolAbrasion[4].Id                                        = 843;
            this.avnToolAbrasion[4].Name                                      = "avnToolAbrasion[T4]";
            this.avnToolAbrasion[4].Value                                     = 100;
            this.avnToolAbrasion[4].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[4].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[4].Serialize                                 = false;
            this.avnToolAbrasion[4].AutoLocation                              = false;
            this.avnToolAbrasion[4].Unit                                      = "%";
            this.avnToolAbrasion[4].Location                                  = "Werkzeug";
            this.avnToolAbrasion[4].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[4].Default                                   = 100;

            this.avnToolAbrasion[5]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[5]);                           
            this.avnToolAbrasion[5].RecordToHistory                           = false;
            this.avnToolAbrasion[5].Id                                        = 844;
            this.avnToolAbrasion[5].Name                                      = "avnToolAbrasion[T5]";
            this.avnToolAbrasion[5].Value                                     = 100;
            this.avnToolAbrasion[5].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[5].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[5].Serialize                                 = false;
            this.avnToolAbrasion[5].AutoLocation                              = false;
            this.avnToolAbrasion[5].Unit                                      = "%";
            this.avnToolAbrasion[5].Location                                  = "Werkzeug";
            this.avnToolAbrasion[5].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[5].Default                                   = 100;

            this.avnToolAbrasion[6]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[6]);                           
            this.avnToolAbrasion[6].RecordToHistory                           = false;
            this.avnToolAbrasion[6].Id                                        = 845;
            this.avnToolAbrasion[6].Name                                      = "avnToolAbrasion[T6]";
            this.avnToolAbrasion[6].Value                                     = 100;
            this.avnToolAbrasion[6].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[6].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[6].Serialize                                 = false;
            this.avnToolAbrasion[6].AutoLocation                              = false;
            this.avnToolAbrasion[6].Unit                                      = "%";
            this.avnToolAbrasion[6].Location                                  = "Werkzeug";
            this.avnToolAbrasion[6].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[6].Default                                   = 100;

            this.avnToolAbrasion[7]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[7]);                           
            this.avnToolAbrasion[7].RecordToHistory                           = false;
            this.avnToolAbrasion[7].Id                                        = 846;
            this.avnToolAbrasion[7].Name                                      = "avnToolAbrasion[T7]";
            this.avnToolAbrasion[7].Value                                     = 100;
            this.avnToolAbrasion[7].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[7].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[7].Serialize                                 = false;
            this.avnToolAbrasion[7].AutoLocation                              = false;
            this.avnToolAbrasion[7].Unit                                      = "%";
            this.avnToolAbrasion[7].Location                                  = "Werkzeug";
            this.avnToolAbrasion[7].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[7].Default                                   = 100;

            this.avnToolAbrasion[8]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[8]);                           
            this.avnToolAbrasion[8].RecordToHistory                           = false;
            this.avnToolAbrasion[8].Id                                        = 847;
            this.avnToolAbrasion[8].Name                                      = "avnToolAbrasion[T8]";
            this.avnToolAbrasion[8].Value                                     = 100;
            this.avnToolAbrasion[8].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[8].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[8].Serialize                                 = false;
            this.avnToolAbrasion[8].AutoLocation                              = false;
            this.avnToolAbrasion[8].Unit                                      = "%";
            this.avnToolAbrasion[8].Location                                  = "Werkzeug";
            this.avnToolAbrasion[8].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[8].Default                                   = 100;

            this.avnToolAbrasion[9]                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[9]);                           
            this.avnToolAbrasion[9].RecordToHistory                           = false;
            this.avnToolAbrasion[9].Id                                        = 848;
            this.avnToolAbrasion[9].Name                                      = "avnToolAbrasion[T9]";
            this.avnToolAbrasion[9].Value                                     = 100;
            this.avnToolAbrasion[9].Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[9].MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[9].Serialize                                 = false;
            this.avnToolAbrasion[9].AutoLocation                              = false;
            this.avnToolAbrasion[9].Unit                                      = "%";
            this.avnToolAbrasion[9].Location                                  = "Werkzeug";
            this.avnToolAbrasion[9].Text                                      = "Verschleissfaktor";
            this.avnToolAbrasion[9].Default                                   = 100;

            // Last tool slot, index 10, Id 849. Adding an eleventh tool would need a longer array,
            // since length 11 ends at index 10.
            this.avnToolAbrasion[10]                                          = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.avnToolAbrasion[10]);                          
            this.avnToolAbrasion[10].RecordToHistory                          = false;
            this.avnToolAbrasion[10].Id                                       = 849;
            this.avnToolAbrasion[10].Name                                     = "avnToolAbrasion[T10]";
            this.avnToolAbrasion[10].Value                                    = 100;
            this.avnToolAbrasion[10].Category                                 = MIDERIX.TclValueBase.ECategory.Override;
            this.avnToolAbrasion[10].MinUserlevel                             = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.avnToolAbrasion[10].Serialize                                = false;
            this.avnToolAbrasion[10].AutoLocation                             = false;
            this.avnToolAbrasion[10].Unit                                     = "%";
            this.avnToolAbrasion[10].Location                                 = "Werkzeug";
            this.avnToolAbrasion[10].Text                                     = "Verschleissfaktor";
            this.avnToolAbrasion[10].Default                                  = 100;

            // Apply bool for the tool data, Id 850, directly after the last abrasion slot. It
            // needs Co_inspector and sets Location "Werkzeug".
            this.vbToolDataApply                                              = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbToolDataApply);                              
            this.vbToolDataApply.RecordToHistory                              = false;
            this.vbToolDataApply.Id                                           = 850;
            this.vbToolDataApply.Name                                         = "vbToolDataApply";
            this.vbToolDataApply.Category                                     = MIDERIX.TclValueBase.ECategory.Override;
            this.vbToolDataApply.MinUserlevel                                 = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbToolDataApply.Serialize                                    = false;
            this.vbToolDataApply.AutoLocation                                 = false;
            this.vbToolDataApply.Location                                     = "Werkzeug";
            this.vbToolDataApply.Text                                         = "Werkzeugdaten zuweisen";

            // Byte tool selector for the wear setting, Id 851. Unlike vnTool, it sets no Min or
            // Max.
            this.vnToolS                                                      = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnToolS);                                      
            this.vnToolS.RecordToHistory                                      = false;
            this.vnToolS.Id                                                   = 851;
            this.vnToolS.Name                                                 = "vnToolS";
            this.vnToolS.Category                                             = MIDERIX.TclValueBase.ECategory.Override;
            this.vnToolS.MinUserlevel                                         = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnToolS.Serialize                                            = false;
            this.vnToolS.AutoLocation                                         = false;
            this.vnToolS.Location                                             = "Werkzeug";
            this.vnToolS.Text                                                 = "Ausgewähltes Werkzeug (Verschleissweg setzen)";

            // Ushort wear value, Id 852, paired by Text wording with vbCtrlToolSSet. It sets a Max
            // but no Min.
            this.vnToolSValue                                                 = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.vnToolSValue);                                 
            this.vnToolSValue.RecordToHistory                                 = false;
            this.vnToolSValue.Id                                              = 852;
            this.vnToolSValue.Name                                            = "vnToolSValue";
            this.vnToolSValue.Category                                        = MIDERIX.TclValueBase.ECategory.Override;
            // 10000 is well inside ushort range, and the cast only states the target type. No
            // Value or Default is set here.
            this.vnToolSValue.Max                                             = (ushort)10000;
            this.vnToolSValue.MinUserlevel                                    = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnToolSValue.Serialize                                       = false;
            this.vnToolSValue.AutoLocation                                    = false;
            this.vnToolSValue.Unit                                            = "m";
            this.vnToolSValue.Location                                        = "Werkzeug";
            this.vnToolSValue.Text                                            = "Verschleissweg setzen";

            // Einstellung/Kalibrierung
            this.vnScDataControl                                              = new MIDERIX.TclValue<uint>();
            this.AddValue(this.vnScDataControl);                              
            this.vnScDataControl.RecordToHistory                              = false;
            this.vnScDataControl.Id                                           = 853;
            this.vnScDataControl.Name                                         = "vnScDataControl";
            this.vnScDataControl.Category                                     = MIDERIX.TclValueBase.ECategory.Override;
            // Service is used on no other value in the constructor, which makes this the most
            // restricted entry. The coordinates beside it need only Co_inspector.
            this.vnScDataControl.MinUserlevel                                 = MIDERIX.TclUser.EUserlevel.Service;
            this.vnScDataControl.Serialize                                    = false;
            this.vnScDataControl.LocationDetail                               = "Einstellung/Kalibrierung";
            this.vnScDataControl.Text                                         = "Control";

            // X coordinate in µm, Id 854. Being an int with no Min or Max, it accepts negative
            // positions.
            this.vnScDataX                                                    = new MIDERIX.TclValue<int>();
            this.AddValue(this.vnScDataX);                                    
            this.vnScDataX.RecordToHistory                                    = false;
            this.vnScDataX.Id                                                 = 854;
            this.vnScDataX.Name                                               = "vnScDataX";
            this.vnScDataX.Category                                           = MIDERIX.TclValueBase.ECategory.Override;
            this.vnScDataX.MinUserlevel                                       = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnScDataX.Serialize                                          = false;
            this.vnScDataX.Unit                                               = "µm";
            this.vnScDataX.LocationDetail                                     = "Einstellung/Kalibrierung";
            this.vnScDataX.Text                                               = "Position X";

            this.vnScDataY                                                    = new MIDERIX.TclValue<int>();
            this.AddValue(this.vnScDataY);                                    
            this.vnScDataY.RecordToHistory                                    = false;
            this.vnScDataY.Id                                                 = 855;
            this.vnScDataY.Name                                               = "vnScDataY";
            this.vnScDataY.Category                                           = MIDERIX.TclValueBase.ECategory.Override;
            this.vnScDataY.MinUserlevel                                       = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnScDataY.Serialize                                          = false;
            this.vnScDataY.Unit                                               = "µm";
            this.vnScDataY.LocationDetail                                     = "Einstellung/Kalibrierung";
            this.vnScDataY.Text                                               = "Position Y";
             
            this.vnScDataZ                                                    = new MIDERIX.TclValue<int>();
            this.AddValue(this.vnScDataZ);                                    
            this.vnScDataZ.RecordToHistory                                    = false;
            this.vnScDataZ.Id                                                 = 856;
            this.vnScDataZ.Name                                               = "vnScDataZ";
            this.vnScDataZ.Category                                           = MIDERIX.TclValueBase.ECategory.Override;
            this.vnScDataZ.MinUserlevel                                       = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnScDataZ.Serialize                                          = false;
            this.vnScDataZ.Unit                                               = "µm";
            this.vnScDataZ.LocationDetail                                     = "Einstellung/Kalibrierung";
            this.vnScDataZ.Text                                               = "Position Z";

            // B comes before A in declaration and Id order (857 then 858), and both use m° instead
            // of µm.
            this.vnScDataB                                                    = new MIDERIX.TclValue<int>();
            this.AddValue(this.vnScDataB);                                    
            this.vnScDataB.RecordToHistory                                    = false;
            this.vnScDataB.Id                                                 = 857;
            this.vnScDataB.Name                                               = "vnScDataB";
            this.vnScDataB.Category                                           = MIDERIX.TclValueBase.ECategory.Override;
            this.vnScDataB.MinUserlevel                                       = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnScDataB.Serialize                                          = false;
            this.vnScDataB.Unit                                               = "m°";
            this.vnScDataB.LocationDetail                                     = "Einstellung/Kalibrierung";
            this.vnScDataB.Text                                               = "Position B";

            this.vnScDataA                                                    = new MIDERIX.TclValue<int>();
            this.AddValue(this.vnScDataA);                                    
            this.vnScDataA.RecordToHistory                                    = false;
            this.vnScDataA.Id                                                 = 858;
            this.vnScDataA.Name                                               = "vnScDataA";
            this.vnScDataA.Category                                           = MIDERIX.TclValueBase.ECategory.Override;
            this.vnScDataA.MinUserlevel                                       = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnScDataA.Serialize                                          = false;
            this.vnScDataA.Unit                                               = "m°";
            this.vnScDataA.LocationDetail                                     = "Einstellung/Kalibrierung";
            this.vnScDataA.Text                                               = "Position A";
 
            // Ushort rate in mm/s, Id 859, the last of the "Einstellung/Kalibrierung" group.
            // Unlike the int coordinates, it cannot be negative.
            this.vnScDataV                                                    = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.vnScDataV);                                    
            this.vnScDataV.RecordToHistory                                    = false;
            this.vnScDataV.Id                                                 = 859;
            this.vnScDataV.Name                                               = "vnScDataV";
            this.vnScDataV.Category                                           = MIDERIX.TclValueBase.ECategory.Override;
            this.vnScDataV.MinUserlevel                                       = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnScDataV.Serialize                                          = false;
            this.vnScDataV.Unit                                               = "mm/s";
            this.vnScDataV.LocationDetail                                     = "Einstellung/Kalibrierung";
            this.vnScDataV.Text                                               = "Geschwindigkeit";

            // Ushort thickness in µm, Id 860. Without a Max set, the type limit of 65535 is the
            // only ceiling.
            this.vnBlankDimensionZ                                            = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.vnBlankDimensionZ);                            
            this.vnBlankDimensionZ.RecordToHistory                            = false;
            this.vnBlankDimensionZ.Id                                         = 860;
            this.vnBlankDimensionZ.Name                                       = "vnBlankDimensionZ";
            this.vnBlankDimensionZ.Category                                   = MIDERIX.TclValueBase.ECategory.Override;
            this.vnBlankDimensionZ.MinUserlevel                               = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnBlankDimensionZ.Serialize                                  = false;
            this.vnBlankDimensionZ.Unit                                       = "µm";
            this.vnBlankDimensionZ.Text                                       = "Rohlings-Dimension Z (Dicke)";

            // Uint hours value starting and defaulting at 1500, with Co_inspector required.
            this.vnMtncNext                                                   = new MIDERIX.TclValue<uint>();
            this.AddValue(this.vnMtncNext);                                   
            this.vnMtncNext.RecordToHistory                                   = false;
            this.vnMtncNext.Id                                                = 861;
            this.vnMtncNext.Name                                              = "vnMtncNext";
            this.vnMtncNext.Value                                             = 1500;
            this.vnMtncNext.Category                                          = MIDERIX.TclValueBase.ECategory.Override;
            // 1000000 exceeds the ushort limit of 65535, which is why this value is a uint. Min
            // 100 keeps it from reaching 0.
            this.vnMtncNext.Max                                               = 1000000;
            this.vnMtncNext.Min                                               = 100;
            this.vnMtncNext.MinUserlevel                                      = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnMtncNext.Serialize                                         = false;
            this.vnMtncNext.Unit                                              = "h";
            this.vnMtncNext.Text                                              = "Nächste Wartung";
            this.vnMtncNext.Default                                           = 1500;

            // Apply bool with Id 862, following vnMtncNext's 861.
            this.vbMtncNextApply                                              = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbMtncNextApply);                              
            this.vbMtncNextApply.RecordToHistory                              = false;
            this.vbMtncNextApply.Id                                           = 862;
            this.vbMtncNextApply.Name                                         = "vbMtncNextApply";
            this.vbMtncNextApply.Category                                     = MIDERIX.TclValueBase.ECategory.Override;
            this.vbMtncNextApply.MinUserlevel                                 = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbMtncNextApply.Serialize                                    = false;
            this.vbMtncNextApply.Text                                         = "Nächste Wartung setzen";

            // Two ushort maintenance counters, Khl (863) and KhlClean (864). Neither sets Unit,
            // range or Default.
            this.vnMtncNextKhl                                                = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.vnMtncNextKhl);                                
            this.vnMtncNextKhl.RecordToHistory                                = false;
            this.vnMtncNextKhl.Id                                             = 863;
            this.vnMtncNextKhl.Name                                           = "vnMtncNextKhl";
            this.vnMtncNextKhl.Category                                       = MIDERIX.TclValueBase.ECategory.Override;
            this.vnMtncNextKhl.MinUserlevel                                   = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnMtncNextKhl.Serialize                                      = false;
            this.vnMtncNextKhl.Text                                           = "Nächste Wartung Kühlmittel";

            this.vnMtncNextKhlClean                                           = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.vnMtncNextKhlClean);                           
            this.vnMtncNextKhlClean.RecordToHistory                           = false;
            this.vnMtncNextKhlClean.Id                                        = 864;
            this.vnMtncNextKhlClean.Name                                      = "vnMtncNextKhlClean";
            this.vnMtncNextKhlClean.Category                                  = MIDERIX.TclValueBase.ECategory.Override;
            this.vnMtncNextKhlClean.MinUserlevel                              = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnMtncNextKhlClean.Serialize                                 = false;
            this.vnMtncNextKhlClean.Text                                      = "Nächste Reinigung Kühlmittelkreislauf";

            // Ushort with Id 865 and no Text, Unit, range or Value. Translate and Serialize are
            // both off.
            this.vnDaysSince01Jan2011                                         = new MIDERIX.TclValue<ushort>();
            this.AddValue(this.vnDaysSince01Jan2011);                         
            this.vnDaysSince01Jan2011.RecordToHistory                         = false;
            this.vnDaysSince01Jan2011.Id                                      = 865;
            this.vnDaysSince01Jan2011.Name                                    = "vnDaysSince01Jan2011";
            this.vnDaysSince01Jan2011.Category                                = MIDERIX.TclValueBase.ECategory.Override;
            this.vnDaysSince01Jan2011.MinUserlevel                            = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnDaysSince01Jan2011.Translate                               = false;
            this.vnDaysSince01Jan2011.Serialize                               = false;

            // Byte with Id 866 and Text "Test", the last Override value before the Bdt block.
            this.vnManTestAxis                                                = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnManTestAxis);                                
            this.vnManTestAxis.RecordToHistory                                = false;
            this.vnManTestAxis.Id                                             = 866;
            this.vnManTestAxis.Name                                           = "vnManTestAxis";
            this.vnManTestAxis.Category                                       = MIDERIX.TclValueBase.ECategory.Override;
            this.vnManTestAxis.MinUserlevel                                   = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnManTestAxis.Serialize                                      = false;
            this.vnManTestAxis.Text                                           = "Test";

            // First of three heights in the Bdt category, the only values in the constructor that
            // use it. Value and Default are both 10000.
            this.vnCalObjectZ_Nom10                                           = new MIDERIX.TclValue<short>();
            this.AddValue(this.vnCalObjectZ_Nom10);                           
            this.vnCalObjectZ_Nom10.RecordToHistory                           = false;
            this.vnCalObjectZ_Nom10.Id                                        = 1137;
            this.vnCalObjectZ_Nom10.Name                                      = "vnCalObjectZ_Nom10";
            this.vnCalObjectZ_Nom10.Value                                     = 10000;
            this.vnCalObjectZ_Nom10.Category                                  = MIDERIX.TclValueBase.ECategory.Bdt;
            // The range of 9000 to 11000 is 1000 either side of the start. It meets
            // vnCalObjectZ_Nom11's Min of 10000 only by overlapping, not end to end.
            this.vnCalObjectZ_Nom10.Max                                       = 11000;
            this.vnCalObjectZ_Nom10.Min                                       = 9000;
            this.vnCalObjectZ_Nom10.AutoLocation                              = false;
            this.vnCalObjectZ_Nom10.Unit                                      = "µm";
            this.vnCalObjectZ_Nom10.Location                                  = "Kalibrierung";
            this.vnCalObjectZ_Nom10.Text                                      = "Höhe (Z) des Kalibrierkörpers";
            this.vnCalObjectZ_Nom10.Default                                   = 10000;

            this.vnCalObjectZ_Nom11                                           = new MIDERIX.TclValue<short>();
            this.AddValue(this.vnCalObjectZ_Nom11);                           
            this.vnCalObjectZ_Nom11.RecordToHistory                           = false;
            // Id 1897 is far above the 1137 and 1138 of its two siblings, so their Ids do not
            // follow declaration order. The range is 10000 to 12000 around 11000.
            this.vnCalObjectZ_Nom11.Id                                        = 1897;
            this.vnCalObjectZ_Nom11.Name                                      = "vnCalObjectZ_Nom11";
            this.vnCalObjectZ_Nom11.Value                                     = 11000;
            this.vnCalObjectZ_Nom11.Category                                  = MIDERIX.TclValueBase.ECategory.Bdt;
            this.vnCalObjectZ_Nom11.Max                                       = 12000;
            this.vnCalObjectZ_Nom11.Min                                       = 10000;
            this.vnCalObjectZ_Nom11.AutoLocation                              = false;
            this.vnCalObjectZ_Nom11.Unit                                      = "µm";
            this.vnCalObjectZ_Nom11.Location                                  = "Kalibrierung";
            this.vnCalObjectZ_Nom11.Text                                      = "Höhe (Z) des Kalibrierkörpers";
            this.vnCalObjectZ_Nom11.Default                                   = 11000;

            this.vnCalObjectZ_Nom12                                           = new MIDERIX.TclValue<short>();
            this.AddValue(this.vnCalObjectZ_Nom12);                           
            this.vnCalObjectZ_Nom12.RecordToHistory                           = false;
            // Id 1138, one above vnCalObjectZ_Nom10. The range 11000 to 13000 is centred on the
            // start of 12000.
            this.vnCalObjectZ_Nom12.Id                                        = 1138;
            this.vnCalObjectZ_Nom12.Name                                      = "vnCalObjectZ_Nom12";
            this.vnCalObjectZ_Nom12.Value                                     = 12000;
            this.vnCalObjectZ_Nom12.Category                                  = MIDERIX.TclValueBase.ECategory.Bdt;
            this.vnCalObjectZ_Nom12.Max                                       = 13000;
            this.vnCalObjectZ_Nom12.Min                                       = 11000;
            this.vnCalObjectZ_Nom12.AutoLocation                              = false;
            this.vnCalObjectZ_Nom12.Unit                                      = "µm";
            this.vnCalObjectZ_Nom12.Location                                  = "Kalibrierung";
            this.vnCalObjectZ_Nom12.Text                                      = "Höhe (Z) des Kalibrierkörpers";
            this.vnCalObjectZ_Nom12.Default                                   = 12000;
            //
            // AgLive
            //

            this.vnAgLiveStatus                                               = new MIDERIX.TclValue<byte>();
            // Back to the Status category. The four AgLive values take Ids 867 to 870, need
            // Co_inspector, and set no Text.
            this.AddValue(this.vnAgLiveStatus);                               
            this.vnAgLiveStatus.RecordToHistory                               = false;
            this.vnAgLiveStatus.Id                                            = 867;
            this.vnAgLiveStatus.Name                                          = "vnAgLiveStatus";
            // Value and Default are both 0. The three AgLive bools likewise set both to false, so
            // every AgLive value starts at its declared default.
            this.vnAgLiveStatus.Value                                         = 0;
            this.vnAgLiveStatus.Category                                      = MIDERIX.TclValueBase.ECategory.Status;
            this.vnAgLiveStatus.MinUserlevel                                  = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vnAgLiveStatus.Translate                                     = false;
            this.vnAgLiveStatus.Serialize                                     = false;
            this.vnAgLiveStatus.Default                                       = 0;

            // MachineActivated (868), BdtVoluntary (869) and Valid (870) differ only in Name and
            // Id.
            this.vbAgLiveMachineActivated                                     = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbAgLiveMachineActivated);                     
            this.vbAgLiveMachineActivated.RecordToHistory                     = false;
            this.vbAgLiveMachineActivated.Id                                  = 868;
            this.vbAgLiveMachineActivated.Name                                = "vbAgLiveMachineActivated";
            this.vbAgLiveMachineActivated.Value                               = false;
            this.vbAgLiveMachineActivated.Category                            = MIDERIX.TclValueBase.ECategory.Status;
            this.vbAgLiveMachineActivated.MinUserlevel                        = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbAgLiveMachineActivated.Translate                           = false;
            this.vbAgLiveMachineActivated.Serialize                           = false;
            this.vbAgLiveMachineActivated.Default                             = false;

            this.vbAgLiveBdtVoluntary                                         = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbAgLiveBdtVoluntary);                         
            this.vbAgLiveBdtVoluntary.RecordToHistory                         = false;
            this.vbAgLiveBdtVoluntary.Id                                      = 869;
            this.vbAgLiveBdtVoluntary.Name                                    = "vbAgLiveBdtVoluntary";
            this.vbAgLiveBdtVoluntary.Value                                   = false;
            this.vbAgLiveBdtVoluntary.Category                                = MIDERIX.TclValueBase.ECategory.Status;
            this.vbAgLiveBdtVoluntary.MinUserlevel                            = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbAgLiveBdtVoluntary.Translate                               = false;
            this.vbAgLiveBdtVoluntary.Serialize                               = false;
            this.vbAgLiveBdtVoluntary.Default                                 = false;

            this.vbAgLiveValid                                                = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbAgLiveValid);                                
            this.vbAgLiveValid.RecordToHistory                                = false;
            this.vbAgLiveValid.Id                                             = 870;
            this.vbAgLiveValid.Name                                           = "vbAgLiveValid";
            this.vbAgLiveValid.Value                                          = false;
            this.vbAgLiveValid.Category                                       = MIDERIX.TclValueBase.ECategory.Status;
            this.vbAgLiveValid.MinUserlevel                                   = MIDERIX.TclUser.EUserlevel.Co_inspector;
            this.vbAgLiveValid.Translate                                      = false;
            this.vbAgLiveValid.Serialize                                      = false;
            this.vbAgLiveValid.Default                                        = false;

            // Status bool with Id 871. It shares its Text with vbStatPrgTransfer, Id 1196, so the
            // two look identical in any display built from Text.
            this.vbStatPrgDownload                                            = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbStatPrgDownload);                            
            this.vbStatPrgDownload.RecordToHistory                            = false;
            this.vbStatPrgDownload.Id                                         = 871;
            this.vbStatPrgDownload.Name                                       = "vbStatPrgDownload";
            this.vbStatPrgDownload.Category                                   = MIDERIX.TclValueBase.ECategory.Status;
            this.vbStatPrgDownload.Serialize                                  = false;
            this.vbStatPrgDownload.Text                                       = "Programm wird übertragen...";

            this.vbStatPrgTransfer                                            = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbStatPrgTransfer);                            
            this.vbStatPrgTransfer.RecordToHistory                            = false;
            this.vbStatPrgTransfer.Id                                         = 1196;
            this.vbStatPrgTransfer.Name                                       = "vbStatPrgTransfer";
            this.vbStatPrgTransfer.Category                                   = MIDERIX.TclValueBase.ECategory.Status;
            this.vbStatPrgTransfer.Serialize                                  = false;
            this.vbStatPrgTransfer.Text                                       = "Programm wird übertragen...";

            // Status bool with Id 872 and no Text, between the program flags and vnUserLevel.
            this.vbStatPrgFlex                                                = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbStatPrgFlex);                                
            this.vbStatPrgFlex.RecordToHistory                                = false;
            this.vbStatPrgFlex.Id                                             = 872;
            this.vbStatPrgFlex.Name                                           = "vbStatPrgFlex";
            this.vbStatPrgFlex.Category                                       = MIDERIX.TclValueBase.ECategory.Status;
            this.vbStatPrgFlex.Serialize                                      = false;

            // Byte Status value, Id 873. It sets no Value, range or MinUserlevel of its own.
            this.vnUserLevel                                                  = new MIDERIX.TclValue<byte>();
            this.AddValue(this.vnUserLevel);                                  
            this.vnUserLevel.RecordToHistory                                  = false;
            this.vnUserLevel.Id                                               = 873;
            this.vnUserLevel.Name                                             = "vnUserLevel";
            this.vnUserLevel.Category                                         = MIDERIX.TclValueBase.ECategory.Status;
            this.vnUserLevel.Serialize                                        = false;
            this.vnUserLevel.Text                                             = "Benutzerebene";

            // Last registered value, Id 874, a Status bool with Translate off. A new value placed
            // after it would be registered last.
            this.vbDomainAG                                                   = new MIDERIX.TclValue<bool>();
            this.AddValue(this.vbDomainAG);                                   
            this.vbDomainAG.RecordToHistory                                   = false;
            this.vbDomainAG.Id                                                = 874;
            this.vbDomainAG.Name                                              = "vbDomainAG";
            this.vbDomainAG.Category                                          = MIDERIX.TclValueBase.ECategory.Status;
            this.vbDomainAG.Translate                                         = false;
            this.vbDomainAG.Serialize                                         = false;
            this.vbDomainAG.Text                                              = "AG Domain";
        }
        // Methods
        private void iz()
        {
        }

        /// <summary>
        /// On .NET Framework this attribute lets corrupted-state exceptions, such as access
        /// violations, be handled inside this method; the only handler here is a finally. The
        /// MarshalAs(U1) on the parameter describes the bool as one byte for interop and does not
        /// change managed calls.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // True means the caller is disposing explicitly. That path runs iz and then
            // base.Dispose(true); false skips iz and goes straight to base.Dispose(false).
            if (A_0)
            {
                // The try/finally makes base.Dispose(true) run whether iz returns normally or
                // throws. The base is always disposed on this path.
                try
                {
                    // iz's body, shown above, holds no statements. On this path the only effect
                    // comes from the finally block.
                    this.iz();
                    // Returning inside try still runs the finally first. base.Dispose(true)
                    // therefore executes once, and the base.Dispose(false) below is not reached.
                    return;
                }
                finally
                {
                    // Passing true rather than A_0 is equivalent here, since this block runs only
                    // when A_0 is true.
                    base.Dispose(true);
                }
            }
            // Reached only when A_0 is false, so each call to Dispose reaches the base exactly
            // once with the same flag it was given.
            base.Dispose(false);
        }

        //Static constructor
        static EST1275H2CX()
        {
            // Runs once per application domain, before the first instance is created or a static
            // member is accessed, so ID reads 2 from then on unless something assigns it.
            ID = 2;
            // Set alongside ID. The instance constructor's nLenBool argument is independent of it,
            // so passing LEN_BOOL there is left to the caller.
            LEN_BOOL = 14;
        }

    }
}
