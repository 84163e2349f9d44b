/*
 * Declares a set of boolean data values, one for each German user-interface text, and builds all
 * of them in a single constructor so that a TclDataTransferObject base holds them. The constructor
 * creates 73 TclValue<bool> instances. Of these, 54 sit in single fields and 19 sit in two arrays:
 * avsText_CalState with 11 slots and avsText_StopInfo with 8. Each instance is created, stored,
 * passed to base.AddValue, and only then given its Id, Name, Category and Text, plus three false
 * flags on the first 48. If any step throws, the finally block disposes the base before the
 * exception leaves the constructor. Dispose later forwards to the base after an empty local
 * cleanup step.
 */
namespace EST1275
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using MIDERIX;

    /// <summary>
    /// Keeps the text entries as public fields so callers can reach each one directly, while the
    /// same objects are also handed to the base class through AddValue. The DefaultMember attribute
    /// names Item as the member that reflection-based late binding falls back to when no member
    /// name is given, as with Type.InvokeMember called with an empty name.
    /// </summary>
    [DefaultMember("Item")]
    public class EST1275HM : TclDataTransferObject
    {
        /// <summary>
        /// Static byte that the static constructor sets to 8. That constructor runs before the
        /// first instance is created or any static member is touched. The field is neither const
        /// nor readonly, so any code can overwrite it afterwards. The instance constructor takes
        /// its own nId argument and does not read this field.
        /// </summary>
        public static byte ID;
        /// <summary>
        /// Initialised to 10 during type initialisation, ahead of the static constructor body. It
        /// is neither const nor readonly, so its value can change at run time. The instance
        /// constructor takes its bool count from the nLenBool parameter it passes to the base, not
        /// from this field.
        /// </summary>
        public static int LEN_BOOL = 10;
        /// <summary>
        /// The constructor fixes this array at 11 slots and fills every slot, index 0 through 10.
        /// The bracketed label in each entry's Name, from Idle at 0 to WaitForStart at 10, tells
        /// which slot holds which text. Ids run in step with the index, so index i has Id 0x493 +
        /// i; for example, index 4 gets 0x497. Reading a slot past 10 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public TclValue<bool>[] avsText_CalState;
        /// <summary>
        /// The constructor fixes this array at 8 slots and fills all of them, index 0 through 7.
        /// Unlike avsText_CalState, the Ids do not follow the index: index 1 (CleanWorkspace) gets
        /// 0x48b while index 2 (CleanSpindle) gets 0x484. Mapping an Id back to a slot therefore
        /// needs a lookup, not arithmetic.
        /// </summary>
        public TclValue<bool>[] avsText_StopInfo;
        /// <summary>
        /// Its Text equals that of avsText_CalState[9], so Text alone cannot tell the two apart;
        /// their Ids (0x436 and 0x49c) and their Names differ. Six more pairs in this class share a
        /// Text, so any search for a single entry has to go by Id or Name.
        /// </summary>
        public TclValue<bool> vsText_PleaseWait;
        public TclValue<bool> vsText_Blanks;
        /// <summary>
        /// Shares its Text with vsText_WerkzeugAblegen but not its Id: this entry has 0x4af and the
        /// other has 0x4b8.
        /// </summary>
        public TclValue<bool> vsText_ParkTool;
        /// <summary>
        /// Shares its Text with vsText_WerkzeugAufnehmen. The Ids are adjacent: 0x4bc here and
        /// 0x4bd there.
        /// </summary>
        public TclValue<bool> vsText_TakeTool;
        public TclValue<bool> vsText_ToolCheckChange;
        public TclValue<bool> vsText_ChangeBlankHolder;
        /// <summary>
        /// Pairs with vsText_CleanMachineStart, whose Text asks the same action as a question.
        /// Their Ids, 0x47b and 0x480, are five apart. The Spz, Khl and Calibration pairs sit
        /// exactly one apart, for example 0x488 and 0x489.
        /// </summary>
        public TclValue<bool> vsText_CleanMachine;
        public TclValue<bool> vsText_CleanMachineStart;
        /// <summary>
        /// Shares its Text with avsText_StopInfo[5]. This entry has Id 0x488 and the array slot has
        /// 0x48a, with 0x489 between them going to vsText_CleanSpzStart.
        /// </summary>
        public TclValue<bool> vsText_CleanSpz;
        public TclValue<bool> vsText_CleanSpzStart;
        /// <summary>
        /// Shares its Text with avsText_StopInfo[6]. The Ids are 0x48c here and 0x48f there.
        /// </summary>
        public TclValue<bool> vsText_CleanKhl;
        public TclValue<bool> vsText_CleanKhlStart;
        /// <summary>
        /// Shares its Text with avsText_StopInfo[7]. The Ids are 0x490 and 0x492, with 0x491
        /// between them taken by vsText_CalibrationStart.
        /// </summary>
        public TclValue<bool> vsText_Calibration;
        public TclValue<bool> vsText_CalibrationStart;
        /// <summary>
        /// The ParkTool and TakeTool question pairs differ in Id layout. ParkToolStart (0x4ba) is
        /// eleven above ParkTool (0x4af), while TakeToolStart (0x4bb) sits one below TakeTool
        /// (0x4bc).
        /// </summary>
        public TclValue<bool> vsText_ParkToolStart;
        public TclValue<bool> vsText_TakeToolStart;
        /// <summary>
        /// Shares its Text with vsText_Cleaning, which is created near the end of the constructor.
        /// The Ids are 0x437 here and 0x4db there.
        /// </summary>
        public TclValue<bool> vsText_Reinigung;
        public TclValue<bool> vsText_Kuehlmittel;
        public TclValue<bool> vsText_Absaugung;
        public TclValue<bool> vsText_Sperrluft;
        public TclValue<bool> vsText_Sichtfensterreinigung;
        public TclValue<bool> vsText_Serviceposition;
        public TclValue<bool> vsText_WerkzeugAblegenWerkstueckWenden;
        public TclValue<bool> vsText_WerkzeugAblegen;
        public TclValue<bool> vsText_WerkzeugAufnehmen;
        public TclValue<bool> vsText_WerkzeugWechselpositionen;
        /// <summary>
        /// Its Text is a fixed upper-case marker rather than a sentence like the other entries. Its
        /// Id, 0x438, places it next to vsText_PleaseWait (0x436) and vsText_Reinigung (0x437).
        /// </summary>
        public TclValue<bool> vsText_Test;
        /// <summary>
        /// This entry (0x4bf) and vsText_WirelessNetworkScan (0x4c3) leave 0x4c0 to 0x4c2
        /// unassigned within this class.
        /// </summary>
        public TclValue<bool> vsText_WirelessNetwork;
        public TclValue<bool> vsText_WirelessNetworkScan;
        /// <summary>
        /// First field of the group whose blocks do not set RecordToHistory, Serialize or
        /// AutoLocation. From here to vsText_NetworkSettings, those three keep whatever value a new
        /// TclValue&lt;bool&gt; starts with.
        /// </summary>
        public TclValue<bool> vsText_Scan;
        public TclValue<bool> vsText_SetupAssistant;
        public TclValue<bool> vsText_ChooseLater;
        public TclValue<bool> vsText_Volume;
        public TclValue<bool> vsText_VolumeMuted;
        public TclValue<bool> vsText_VolumeQuiet;
        public TclValue<bool> vsText_VolumeLoud;
        public TclValue<bool> vsText_VolumeMedium;
        public TclValue<bool> vsText_SoundOnStartup;
        public TclValue<bool> vsText_SoundOnMessages;
        public TclValue<bool> vsText_SoundOnJobDone;
        public TclValue<bool> vsText_SoundOnKeyClick;
        public TclValue<bool> vsText_MachineNumber;
        public TclValue<bool> vsText_MachineName;
        public TclValue<bool> vsText_AskJobCancel;
        public TclValue<bool> vsText_AskJobRepeat;
        public TclValue<bool> vsText_Screensaver;
        public TclValue<bool> vsText_ScreensaverWaitTime;
        public TclValue<bool> vsText_FactorySettings;
        public TclValue<bool> vsText_AskResetToFactorySettings;
        public TclValue<bool> vsText_MachineNotInitialized;
        public TclValue<bool> vsText_ServiceDisabled;
        public TclValue<bool> vsText_ToolManagement;
        public TclValue<bool> vsText_Cleaning;
        public TclValue<bool> vsText_NetworkSettings;
        /// <summary>
        /// All four arguments go straight to the base constructor before any field of this class is
        /// assigned; the body then fills every field and slot. The try/finally with the constructed
        /// flag means that a throw anywhere in the body, for example from AddValue or from a
        /// property setter, disposes the base with true before the exception reaches the caller.
        /// That path calls the base implementation directly rather than this class's override, so
        /// ReleaseResources does not run when construction fails.
        /// </summary>
        public EST1275HM(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool) : base(nId, nRxAddr, nTxAddr, nLenBool)
        {
            // Becomes true only after the last step in the try block. The finally block reads it
            // to tell normal completion from an exception.
            bool constructed = false;
            // Every array allocation, AddValue call and property assignment sits inside this try,
            // so the finally block covers a failure at any of them.
            try
            {
                // 0xb is 11, matching the CalState indices 0 to 10 filled below. Both arrays start
                // with null slots. Each slot is assigned just before it is passed to AddValue, so
                // a slot is null only until its own block runs.
                this.avsText_CalState = new TclValue<bool>[0xb];
                this.avsText_StopInfo = new TclValue<bool>[8];
                // Every entry follows the same order: create, store in its field or slot, pass the
                // stored reference to base.AddValue, then set Id, Name, Category, Text and any
                // flags. A new entry written in the same order matches how the other 73 reach the
                // base.
                TclValue<bool> pleaseWait = new TclValue<bool>();
                this.vsText_PleaseWait = pleaseWait;
                base.AddValue(this.vsText_PleaseWait);
                // RecordToHistory, Serialize and AutoLocation are set to false here and on each
                // entry up to vsText_WirelessNetworkScan, 48 entries in all. That count includes
                // the 19 array slots.
                this.vsText_PleaseWait.RecordToHistory = false;
                // 0x436 is 1078, the lowest Id in the class; the highest is 0x4dc, which is 1244.
                // All 73 Ids assigned in this constructor are distinct, while several Texts
                // repeat.
                this.vsText_PleaseWait.Id = 0x436;
                // Name repeats the field name exactly. For array slots it is the array name
                // followed by a bracketed label instead of the numeric index, so the Name gives no
                // index arithmetic to rely on.
                this.vsText_PleaseWait.Name = "vsText_PleaseWait";
                // Category is eNone on every entry in this class; no block assigns any other
                // category.
                this.vsText_PleaseWait.Category = TclValueBase.ECategory.eNone;
                this.vsText_PleaseWait.Serialize = false;
                this.vsText_PleaseWait.AutoLocation = false;
                // Each Text is a literal string set here in code. Entries with the same Text
                // remain separate objects with their own Id.
                this.vsText_PleaseWait.Text = "bitte warten...";
                TclValue<bool> blanks = new TclValue<bool>();
                this.vsText_Blanks = blanks;
                base.AddValue(this.vsText_Blanks);
                this.vsText_Blanks.RecordToHistory = false;
                // Ids are not given in creation order: this second entry gets 0x487, after 0x436
                // for the first, and the third gets 0x4af.
                this.vsText_Blanks.Id = 0x487;
                this.vsText_Blanks.Name = "vsText_Blanks";
                this.vsText_Blanks.Category = TclValueBase.ECategory.eNone;
                this.vsText_Blanks.Serialize = false;
                this.vsText_Blanks.AutoLocation = false;
                this.vsText_Blanks.Text = "Rohling einlegen";
                TclValue<bool> parkTool = new TclValue<bool>();
                this.vsText_ParkTool = parkTool;
                base.AddValue(this.vsText_ParkTool);
                this.vsText_ParkTool.RecordToHistory = false;
                this.vsText_ParkTool.Id = 0x4af;
                this.vsText_ParkTool.Name = "vsText_ParkTool";
                this.vsText_ParkTool.Category = TclValueBase.ECategory.eNone;
                this.vsText_ParkTool.Serialize = false;
                this.vsText_ParkTool.AutoLocation = false;
                this.vsText_ParkTool.Text = "Werkzeug ablegen";
                TclValue<bool> takeTool = new TclValue<bool>();
                this.vsText_TakeTool = takeTool;
                base.AddValue(this.vsText_TakeTool);
                this.vsText_TakeTool.RecordToHistory = false;
                this.vsText_TakeTool.Id = 0x4bc;
                this.vsText_TakeTool.Name = "vsText_TakeTool";
                this.vsText_TakeTool.Category = TclValueBase.ECategory.eNone;
                this.vsText_TakeTool.Serialize = false;
                this.vsText_TakeTool.AutoLocation = false;
                this.vsText_TakeTool.Text = "Werkzeug aufnehmen";
                // Three entries cluster at 0x4ae to 0x4b0: ChangeBlankHolder 0x4ae, ParkTool 0x4af
                // and this one at 0x4b0. They are still created in a different order: ParkTool,
                // TakeTool, this entry, then ChangeBlankHolder.
                TclValue<bool> toolCheckChange = new TclValue<bool>();
                this.vsText_ToolCheckChange = toolCheckChange;
                base.AddValue(this.vsText_ToolCheckChange);
                this.vsText_ToolCheckChange.RecordToHistory = false;
                this.vsText_ToolCheckChange.Id = 0x4b0;
                this.vsText_ToolCheckChange.Name = "vsText_ToolCheckChange";
                this.vsText_ToolCheckChange.Category = TclValueBase.ECategory.eNone;
                this.vsText_ToolCheckChange.Serialize = false;
                this.vsText_ToolCheckChange.AutoLocation = false;
                this.vsText_ToolCheckChange.Text = "Werkzeug prüfen/wechseln";
                TclValue<bool> changeBlankHolder = new TclValue<bool>();
                this.vsText_ChangeBlankHolder = changeBlankHolder;
                base.AddValue(this.vsText_ChangeBlankHolder);
                this.vsText_ChangeBlankHolder.RecordToHistory = false;
                this.vsText_ChangeBlankHolder.Id = 0x4ae;
                this.vsText_ChangeBlankHolder.Name = "vsText_ChangeBlankHolder";
                this.vsText_ChangeBlankHolder.Category = TclValueBase.ECategory.eNone;
                this.vsText_ChangeBlankHolder.Serialize = false;
                this.vsText_ChangeBlankHolder.AutoLocation = false;
                this.vsText_ChangeBlankHolder.Text = "Rohlingshalter wechseln";
                TclValue<bool> cleanMachine = new TclValue<bool>();
                this.vsText_CleanMachine = cleanMachine;
                base.AddValue(this.vsText_CleanMachine);
                this.vsText_CleanMachine.RecordToHistory = false;
                this.vsText_CleanMachine.Id = 0x47b;
                this.vsText_CleanMachine.Name = "vsText_CleanMachine";
                this.vsText_CleanMachine.Category = TclValueBase.ECategory.eNone;
                this.vsText_CleanMachine.Serialize = false;
                this.vsText_CleanMachine.AutoLocation = false;
                this.vsText_CleanMachine.Text = "Maschine reinigen";
                TclValue<bool> cleanMachineStart = new TclValue<bool>();
                this.vsText_CleanMachineStart = cleanMachineStart;
                base.AddValue(this.vsText_CleanMachineStart);
                this.vsText_CleanMachineStart.RecordToHistory = false;
                this.vsText_CleanMachineStart.Id = 0x480;
                this.vsText_CleanMachineStart.Name = "vsText_CleanMachineStart";
                this.vsText_CleanMachineStart.Category = TclValueBase.ECategory.eNone;
                this.vsText_CleanMachineStart.Serialize = false;
                this.vsText_CleanMachineStart.AutoLocation = false;
                this.vsText_CleanMachineStart.Text = "Maschine jetzt reinigen?";
                TclValue<bool> cleanSpz = new TclValue<bool>();
                this.vsText_CleanSpz = cleanSpz;
                base.AddValue(this.vsText_CleanSpz);
                this.vsText_CleanSpz.RecordToHistory = false;
                this.vsText_CleanSpz.Id = 0x488;
                this.vsText_CleanSpz.Name = "vsText_CleanSpz";
                this.vsText_CleanSpz.Category = TclValueBase.ECategory.eNone;
                this.vsText_CleanSpz.Serialize = false;
                this.vsText_CleanSpz.AutoLocation = false;
                this.vsText_CleanSpz.Text = "Spannzange reinigen";
                TclValue<bool> cleanSpzStart = new TclValue<bool>();
                this.vsText_CleanSpzStart = cleanSpzStart;
                base.AddValue(this.vsText_CleanSpzStart);
                this.vsText_CleanSpzStart.RecordToHistory = false;
                this.vsText_CleanSpzStart.Id = 0x489;
                this.vsText_CleanSpzStart.Name = "vsText_CleanSpzStart";
                this.vsText_CleanSpzStart.Category = TclValueBase.ECategory.eNone;
                this.vsText_CleanSpzStart.Serialize = false;
                this.vsText_CleanSpzStart.AutoLocation = false;
                this.vsText_CleanSpzStart.Text = "Spannzange jetzt reinigen?";
                TclValue<bool> cleanKhl = new TclValue<bool>();
                this.vsText_CleanKhl = cleanKhl;
                base.AddValue(this.vsText_CleanKhl);
                this.vsText_CleanKhl.RecordToHistory = false;
                this.vsText_CleanKhl.Id = 0x48c;
                this.vsText_CleanKhl.Name = "vsText_CleanKhl";
                this.vsText_CleanKhl.Category = TclValueBase.ECategory.eNone;
                this.vsText_CleanKhl.Serialize = false;
                this.vsText_CleanKhl.AutoLocation = false;
                this.vsText_CleanKhl.Text = "Wassertank reinigen";
                TclValue<bool> cleanKhlStart = new TclValue<bool>();
                this.vsText_CleanKhlStart = cleanKhlStart;
                base.AddValue(this.vsText_CleanKhlStart);
                this.vsText_CleanKhlStart.RecordToHistory = false;
                this.vsText_CleanKhlStart.Id = 0x48d;
                this.vsText_CleanKhlStart.Name = "vsText_CleanKhlStart";
                this.vsText_CleanKhlStart.Category = TclValueBase.ECategory.eNone;
                this.vsText_CleanKhlStart.Serialize = false;
                this.vsText_CleanKhlStart.AutoLocation = false;
                this.vsText_CleanKhlStart.Text = "Wassertank jetzt reinigen?";
                TclValue<bool> calibration = new TclValue<bool>();
                this.vsText_Calibration = calibration;
                base.AddValue(this.vsText_Calibration);
                this.vsText_Calibration.RecordToHistory = false;
                this.vsText_Calibration.Id = 0x490;
                this.vsText_Calibration.Name = "vsText_Calibration";
                this.vsText_Calibration.Category = TclValueBase.ECategory.eNone;
                this.vsText_Calibration.Serialize = false;
                this.vsText_Calibration.AutoLocation = false;
                this.vsText_Calibration.Text = "Kalibrierung";
                TclValue<bool> calibrationStart = new TclValue<bool>();
                this.vsText_CalibrationStart = calibrationStart;
                base.AddValue(this.vsText_CalibrationStart);
                this.vsText_CalibrationStart.RecordToHistory = false;
                this.vsText_CalibrationStart.Id = 0x491;
                this.vsText_CalibrationStart.Name = "vsText_CalibrationStart";
                this.vsText_CalibrationStart.Category = TclValueBase.ECategory.eNone;
                this.vsText_CalibrationStart.Serialize = false;
                this.vsText_CalibrationStart.AutoLocation = false;
                this.vsText_CalibrationStart.Text = "Maschine jetzt kalibrieren?";
                TclValue<bool> parkToolStart = new TclValue<bool>();
                this.vsText_ParkToolStart = parkToolStart;
                base.AddValue(this.vsText_ParkToolStart);
                this.vsText_ParkToolStart.RecordToHistory = false;
                this.vsText_ParkToolStart.Id = 0x4ba;
                this.vsText_ParkToolStart.Name = "vsText_ParkToolStart";
                this.vsText_ParkToolStart.Category = TclValueBase.ECategory.eNone;
                this.vsText_ParkToolStart.Serialize = false;
                this.vsText_ParkToolStart.AutoLocation = false;
                this.vsText_ParkToolStart.Text = "Werkzeug ablegen?";
                TclValue<bool> takeToolStart = new TclValue<bool>();
                this.vsText_TakeToolStart = takeToolStart;
                base.AddValue(this.vsText_TakeToolStart);
                this.vsText_TakeToolStart.RecordToHistory = false;
                this.vsText_TakeToolStart.Id = 0x4bb;
                this.vsText_TakeToolStart.Name = "vsText_TakeToolStart";
                this.vsText_TakeToolStart.Category = TclValueBase.ECategory.eNone;
                this.vsText_TakeToolStart.Serialize = false;
                this.vsText_TakeToolStart.AutoLocation = false;
                this.vsText_TakeToolStart.Text = "Werkzeug aufnehmen?";
                // The CalState slots are filled in index order 0 to 10 with Ids 0x493 to 0x49d,
                // one higher for each slot.
                TclValue<bool> calStateIdle = new TclValue<bool>();
                this.avsText_CalState[0] = calStateIdle;
                base.AddValue(this.avsText_CalState[0]);
                this.avsText_CalState[0].RecordToHistory = false;
                this.avsText_CalState[0].Id = 0x493;
                this.avsText_CalState[0].Name = "avsText_CalState[Idle]";
                this.avsText_CalState[0].Category = TclValueBase.ECategory.eNone;
                // Translate is set to false only on this slot and on avsText_StopInfo[0]. Those
                // are the two index-0 entries, whose Texts are a code-style label and a numbered
                // placeholder. Every other entry leaves Translate at its initial value.
                this.avsText_CalState[0].Translate = false;
                this.avsText_CalState[0].Serialize = false;
                this.avsText_CalState[0].AutoLocation = false;
                this.avsText_CalState[0].Text = "CalState::Idle";
                TclValue<bool> calStateInfo = new TclValue<bool>();
                this.avsText_CalState[1] = calStateInfo;
                base.AddValue(this.avsText_CalState[1]);
                this.avsText_CalState[1].RecordToHistory = false;
                this.avsText_CalState[1].Id = 0x494;
                this.avsText_CalState[1].Name = "avsText_CalState[Info]";
                this.avsText_CalState[1].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[1].Serialize = false;
                this.avsText_CalState[1].AutoLocation = false;
                this.avsText_CalState[1].Text = "Ihre Maschine kann automatisch kalibriert werden. Dazu benötigen Sie das Kalibrierwerkzeug und den Kalibrierkörper.";
                TclValue<bool> calStateRequestToolCal = new TclValue<bool>();
                this.avsText_CalState[2] = calStateRequestToolCal;
                base.AddValue(this.avsText_CalState[2]);
                this.avsText_CalState[2].RecordToHistory = false;
                this.avsText_CalState[2].Id = 0x495;
                this.avsText_CalState[2].Name = "avsText_CalState[RequestToolCal]";
                this.avsText_CalState[2].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[2].Serialize = false;
                this.avsText_CalState[2].AutoLocation = false;
                this.avsText_CalState[2].Text = "Kalibrierwerkzeug an der Werkzeugposition #1 einlegen.";
                TclValue<bool> calStateRequestBlank = new TclValue<bool>();
                this.avsText_CalState[3] = calStateRequestBlank;
                base.AddValue(this.avsText_CalState[3]);
                this.avsText_CalState[3].RecordToHistory = false;
                this.avsText_CalState[3].Id = 0x496;
                this.avsText_CalState[3].Name = "avsText_CalState[RequestBlank]";
                this.avsText_CalState[3].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[3].Serialize = false;
                this.avsText_CalState[3].AutoLocation = false;
                this.avsText_CalState[3].Text = "Maschine bitte gründlich reinigen und den Kalibrierkörper montieren.";
                TclValue<bool> calStateRun = new TclValue<bool>();
                this.avsText_CalState[4] = calStateRun;
                base.AddValue(this.avsText_CalState[4]);
                this.avsText_CalState[4].RecordToHistory = false;
                this.avsText_CalState[4].Id = 0x497;
                this.avsText_CalState[4].Name = "avsText_CalState[Run]";
                this.avsText_CalState[4].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[4].Serialize = false;
                this.avsText_CalState[4].AutoLocation = false;
                this.avsText_CalState[4].Text = "Kalibrierung aktiv, bitte warten...";
                TclValue<bool> calStateDone = new TclValue<bool>();
                this.avsText_CalState[5] = calStateDone;
                base.AddValue(this.avsText_CalState[5]);
                this.avsText_CalState[5].RecordToHistory = false;
                this.avsText_CalState[5].Id = 0x498;
                this.avsText_CalState[5].Name = "avsText_CalState[Done]";
                this.avsText_CalState[5].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[5].Serialize = false;
                this.avsText_CalState[5].AutoLocation = false;
                this.avsText_CalState[5].Text = "Kalibrierkörper wurde erfolgreich vermessen.";
                TclValue<bool> calStateApplied = new TclValue<bool>();
                this.avsText_CalState[6] = calStateApplied;
                base.AddValue(this.avsText_CalState[6]);
                this.avsText_CalState[6].RecordToHistory = false;
                this.avsText_CalState[6].Id = 0x499;
                this.avsText_CalState[6].Name = "avsText_CalState[Applied]";
                this.avsText_CalState[6].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[6].Serialize = false;
                this.avsText_CalState[6].AutoLocation = false;
                this.avsText_CalState[6].Text = "Ihre Maschine ist nun kalibriert.";
                TclValue<bool> calStateRequestTool1 = new TclValue<bool>();
                this.avsText_CalState[7] = calStateRequestTool1;
                base.AddValue(this.avsText_CalState[7]);
                this.avsText_CalState[7].RecordToHistory = false;
                this.avsText_CalState[7].Id = 0x49a;
                this.avsText_CalState[7].Name = "avsText_CalState[RequestTool1]";
                this.avsText_CalState[7].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[7].Serialize = false;
                this.avsText_CalState[7].AutoLocation = false;
                this.avsText_CalState[7].Text = "Entfernen Sie das Kalibrierwerkzeug und legen Sie stattdessen das ursprüngliche Werkzeug wieder ein.";
                TclValue<bool> calStateRemoveBlank = new TclValue<bool>();
                this.avsText_CalState[8] = calStateRemoveBlank;
                base.AddValue(this.avsText_CalState[8]);
                this.avsText_CalState[8].RecordToHistory = false;
                this.avsText_CalState[8].Id = 0x49b;
                this.avsText_CalState[8].Name = "avsText_CalState[RemoveBlank]";
                this.avsText_CalState[8].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[8].Serialize = false;
                this.avsText_CalState[8].AutoLocation = false;
                this.avsText_CalState[8].Text = "Bitte entfernen Sie den Kalibrierkörper.";
                TclValue<bool> calStateBusy = new TclValue<bool>();
                this.avsText_CalState[9] = calStateBusy;
                base.AddValue(this.avsText_CalState[9]);
                this.avsText_CalState[9].RecordToHistory = false;
                this.avsText_CalState[9].Id = 0x49c;
                this.avsText_CalState[9].Name = "avsText_CalState[Busy]";
                this.avsText_CalState[9].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[9].Serialize = false;
                this.avsText_CalState[9].AutoLocation = false;
                // Busy, index 9, reuses the Text of vsText_PleaseWait, so two different Ids, 0x49c
                // and 0x436, carry the same string.
                this.avsText_CalState[9].Text = "bitte warten...";
                TclValue<bool> calStateWaitForStart = new TclValue<bool>();
                this.avsText_CalState[10] = calStateWaitForStart;
                base.AddValue(this.avsText_CalState[10]);
                this.avsText_CalState[10].RecordToHistory = false;
                this.avsText_CalState[10].Id = 0x49d;
                this.avsText_CalState[10].Name = "avsText_CalState[WaitForStart]";
                this.avsText_CalState[10].Category = TclValueBase.ECategory.eNone;
                this.avsText_CalState[10].Serialize = false;
                this.avsText_CalState[10].AutoLocation = false;
                this.avsText_CalState[10].Text = "Vorbereitungen abgeschlossen, Maschine kann jetzt kalibriert werden.";
                // StopInfo slots are filled in index order, but their Ids are not sequential. For
                // indices 0 to 7 they are 0x483, 0x48b, 0x484, 0x485, 0x486, 0x48a, 0x48f and
                // 0x492.
                TclValue<bool> stopInfoNone = new TclValue<bool>();
                this.avsText_StopInfo[0] = stopInfoNone;
                base.AddValue(this.avsText_StopInfo[0]);
                this.avsText_StopInfo[0].RecordToHistory = false;
                this.avsText_StopInfo[0].Id = 0x483;
                this.avsText_StopInfo[0].Name = "avsText_StopInfo[None]";
                this.avsText_StopInfo[0].Category = TclValueBase.ECategory.eNone;
                // This is the second and last place in the class where Translate is set to false.
                this.avsText_StopInfo[0].Translate = false;
                this.avsText_StopInfo[0].Serialize = false;
                this.avsText_StopInfo[0].AutoLocation = false;
                // Index 0 carries the label None in its Name and a numbered placeholder as its
                // Text, unlike the cleaning and calibration texts in indices 1 to 7.
                this.avsText_StopInfo[0].Text = "Stop-Info 0";
                TclValue<bool> stopInfoCleanWorkspace = new TclValue<bool>();
                this.avsText_StopInfo[1] = stopInfoCleanWorkspace;
                base.AddValue(this.avsText_StopInfo[1]);
                this.avsText_StopInfo[1].RecordToHistory = false;
                this.avsText_StopInfo[1].Id = 0x48b;
                this.avsText_StopInfo[1].Name = "avsText_StopInfo[CleanWorkspace]";
                this.avsText_StopInfo[1].Category = TclValueBase.ECategory.eNone;
                this.avsText_StopInfo[1].Serialize = false;
                this.avsText_StopInfo[1].AutoLocation = false;
                this.avsText_StopInfo[1].Text = "Innenraum reinigen";
                TclValue<bool> stopInfoCleanSpindle = new TclValue<bool>();
                this.avsText_StopInfo[2] = stopInfoCleanSpindle;
                base.AddValue(this.avsText_StopInfo[2]);
                this.avsText_StopInfo[2].RecordToHistory = false;
                this.avsText_StopInfo[2].Id = 0x484;
                this.avsText_StopInfo[2].Name = "avsText_StopInfo[CleanSpindle]";
                this.avsText_StopInfo[2].Category = TclValueBase.ECategory.eNone;
                this.avsText_StopInfo[2].Serialize = false;
                this.avsText_StopInfo[2].AutoLocation = false;
                this.avsText_StopInfo[2].Text = "Spindel reinigen";
                TclValue<bool> stopInfoCleanAxis = new TclValue<bool>();
                this.avsText_StopInfo[3] = stopInfoCleanAxis;
                base.AddValue(this.avsText_StopInfo[3]);
                this.avsText_StopInfo[3].RecordToHistory = false;
                this.avsText_StopInfo[3].Id = 0x485;
                this.avsText_StopInfo[3].Name = "avsText_StopInfo[CleanAxis]";
                this.avsText_StopInfo[3].Category = TclValueBase.ECategory.eNone;
                this.avsText_StopInfo[3].Serialize = false;
                this.avsText_StopInfo[3].AutoLocation = false;
                this.avsText_StopInfo[3].Text = "Achse reinigen";
                TclValue<bool> stopInfoCleanBlankHolder = new TclValue<bool>();
                this.avsText_StopInfo[4] = stopInfoCleanBlankHolder;
                base.AddValue(this.avsText_StopInfo[4]);
                this.avsText_StopInfo[4].RecordToHistory = false;
                this.avsText_StopInfo[4].Id = 0x486;
                this.avsText_StopInfo[4].Name = "avsText_StopInfo[CleanBlankHolder]";
                this.avsText_StopInfo[4].Category = TclValueBase.ECategory.eNone;
                this.avsText_StopInfo[4].Serialize = false;
                this.avsText_StopInfo[4].AutoLocation = false;
                this.avsText_StopInfo[4].Text = "Rohlingshalter reinigen";
                TclValue<bool> stopInfoCleanSpz = new TclValue<bool>();
                this.avsText_StopInfo[5] = stopInfoCleanSpz;
                base.AddValue(this.avsText_StopInfo[5]);
                this.avsText_StopInfo[5].RecordToHistory = false;
                this.avsText_StopInfo[5].Id = 0x48a;
                this.avsText_StopInfo[5].Name = "avsText_StopInfo[CleanSpz]";
                this.avsText_StopInfo[5].Category = TclValueBase.ECategory.eNone;
                this.avsText_StopInfo[5].Serialize = false;
                this.avsText_StopInfo[5].AutoLocation = false;
                this.avsText_StopInfo[5].Text = "Spannzange reinigen";
                TclValue<bool> stopInfoCleanKhl = new TclValue<bool>();
                this.avsText_StopInfo[6] = stopInfoCleanKhl;
                base.AddValue(this.avsText_StopInfo[6]);
                this.avsText_StopInfo[6].RecordToHistory = false;
                this.avsText_StopInfo[6].Id = 0x48f;
                this.avsText_StopInfo[6].Name = "avsText_StopInfo[CleanKhl]";
                this.avsText_StopInfo[6].Category = TclValueBase.ECategory.eNone;
                this.avsText_StopInfo[6].Serialize = false;
                this.avsText_StopInfo[6].AutoLocation = false;
                this.avsText_StopInfo[6].Text = "Wassertank reinigen";
                TclValue<bool> stopInfoCalibration = new TclValue<bool>();
                this.avsText_StopInfo[7] = stopInfoCalibration;
                base.AddValue(this.avsText_StopInfo[7]);
                this.avsText_StopInfo[7].RecordToHistory = false;
                this.avsText_StopInfo[7].Id = 0x492;
                this.avsText_StopInfo[7].Name = "avsText_StopInfo[Calibration]";
                this.avsText_StopInfo[7].Category = TclValueBase.ECategory.eNone;
                this.avsText_StopInfo[7].Serialize = false;
                this.avsText_StopInfo[7].AutoLocation = false;
                this.avsText_StopInfo[7].Text = "Kalibrierung";
                // From here the blocks return to single fields. They still set the three flags to
                // false, through vsText_WirelessNetworkScan.
                TclValue<bool> reinigung = new TclValue<bool>();
                this.vsText_Reinigung = reinigung;
                base.AddValue(this.vsText_Reinigung);
                this.vsText_Reinigung.RecordToHistory = false;
                this.vsText_Reinigung.Id = 0x437;
                this.vsText_Reinigung.Name = "vsText_Reinigung";
                this.vsText_Reinigung.Category = TclValueBase.ECategory.eNone;
                this.vsText_Reinigung.Serialize = false;
                this.vsText_Reinigung.AutoLocation = false;
                this.vsText_Reinigung.Text = "Reinigung";
                // This entry gets 0x43e, the last Id in the low 0x436 to 0x43e range used by this
                // class; the next entry jumps to 0x4b3.
                TclValue<bool> kuehlmittel = new TclValue<bool>();
                this.vsText_Kuehlmittel = kuehlmittel;
                base.AddValue(this.vsText_Kuehlmittel);
                this.vsText_Kuehlmittel.RecordToHistory = false;
                this.vsText_Kuehlmittel.Id = 0x43e;
                this.vsText_Kuehlmittel.Name = "vsText_Kuehlmittel";
                this.vsText_Kuehlmittel.Category = TclValueBase.ECategory.eNone;
                this.vsText_Kuehlmittel.Serialize = false;
                this.vsText_Kuehlmittel.AutoLocation = false;
                this.vsText_Kuehlmittel.Text = "Kühlmittel";
                TclValue<bool> absaugung = new TclValue<bool>();
                this.vsText_Absaugung = absaugung;
                base.AddValue(this.vsText_Absaugung);
                this.vsText_Absaugung.RecordToHistory = false;
                this.vsText_Absaugung.Id = 0x4b3;
                this.vsText_Absaugung.Name = "vsText_Absaugung";
                this.vsText_Absaugung.Category = TclValueBase.ECategory.eNone;
                this.vsText_Absaugung.Serialize = false;
                this.vsText_Absaugung.AutoLocation = false;
                this.vsText_Absaugung.Text = "Absaugung";
                TclValue<bool> sperrluft = new TclValue<bool>();
                this.vsText_Sperrluft = sperrluft;
                base.AddValue(this.vsText_Sperrluft);
                this.vsText_Sperrluft.RecordToHistory = false;
                this.vsText_Sperrluft.Id = 0x4b4;
                this.vsText_Sperrluft.Name = "vsText_Sperrluft";
                this.vsText_Sperrluft.Category = TclValueBase.ECategory.eNone;
                this.vsText_Sperrluft.Serialize = false;
                this.vsText_Sperrluft.AutoLocation = false;
                this.vsText_Sperrluft.Text = "Sperrluft";
                TclValue<bool> sichtfensterreinigung = new TclValue<bool>();
                this.vsText_Sichtfensterreinigung = sichtfensterreinigung;
                base.AddValue(this.vsText_Sichtfensterreinigung);
                this.vsText_Sichtfensterreinigung.RecordToHistory = false;
                this.vsText_Sichtfensterreinigung.Id = 0x4b5;
                this.vsText_Sichtfensterreinigung.Name = "vsText_Sichtfensterreinigung";
                this.vsText_Sichtfensterreinigung.Category = TclValueBase.ECategory.eNone;
                this.vsText_Sichtfensterreinigung.Serialize = false;
                this.vsText_Sichtfensterreinigung.AutoLocation = false;
                this.vsText_Sichtfensterreinigung.Text = "Sichtfenster-Reinigung";
                TclValue<bool> serviceposition = new TclValue<bool>();
                this.vsText_Serviceposition = serviceposition;
                base.AddValue(this.vsText_Serviceposition);
                this.vsText_Serviceposition.RecordToHistory = false;
                this.vsText_Serviceposition.Id = 0x4b6;
                this.vsText_Serviceposition.Name = "vsText_Serviceposition";
                this.vsText_Serviceposition.Category = TclValueBase.ECategory.eNone;
                this.vsText_Serviceposition.Serialize = false;
                this.vsText_Serviceposition.AutoLocation = false;
                this.vsText_Serviceposition.Text = "Serviceposition anfahren";
                // The German-named tool entries that follow take Ids 0x4b7, 0x4b8, 0x4bd and 0x4b9
                // in creation order. These interleave with the English-named ParkToolStart
                // (0x4ba), TakeToolStart (0x4bb) and TakeTool (0x4bc).
                TclValue<bool> werkzeugAblegenWerkstueckWenden = new TclValue<bool>();
                this.vsText_WerkzeugAblegenWerkstueckWenden = werkzeugAblegenWerkstueckWenden;
                base.AddValue(this.vsText_WerkzeugAblegenWerkstueckWenden);
                this.vsText_WerkzeugAblegenWerkstueckWenden.RecordToHistory = false;
                this.vsText_WerkzeugAblegenWerkstueckWenden.Id = 0x4b7;
                this.vsText_WerkzeugAblegenWerkstueckWenden.Name = "vsText_WerkzeugAblegenWerkstueckWenden";
                this.vsText_WerkzeugAblegenWerkstueckWenden.Category = TclValueBase.ECategory.eNone;
                this.vsText_WerkzeugAblegenWerkstueckWenden.Serialize = false;
                this.vsText_WerkzeugAblegenWerkstueckWenden.AutoLocation = false;
                this.vsText_WerkzeugAblegenWerkstueckWenden.Text = "Werkzeug ablegen und Werkstück wenden";
                TclValue<bool> werkzeugAblegen = new TclValue<bool>();
                this.vsText_WerkzeugAblegen = werkzeugAblegen;
                base.AddValue(this.vsText_WerkzeugAblegen);
                this.vsText_WerkzeugAblegen.RecordToHistory = false;
                this.vsText_WerkzeugAblegen.Id = 0x4b8;
                this.vsText_WerkzeugAblegen.Name = "vsText_WerkzeugAblegen";
                this.vsText_WerkzeugAblegen.Category = TclValueBase.ECategory.eNone;
                this.vsText_WerkzeugAblegen.Serialize = false;
                this.vsText_WerkzeugAblegen.AutoLocation = false;
                this.vsText_WerkzeugAblegen.Text = "Werkzeug ablegen";
                TclValue<bool> werkzeugAufnehmen = new TclValue<bool>();
                this.vsText_WerkzeugAufnehmen = werkzeugAufnehmen;
                base.AddValue(this.vsText_WerkzeugAufnehmen);
                this.vsText_WerkzeugAufnehmen.RecordToHistory = false;
                this.vsText_WerkzeugAufnehmen.Id = 0x4bd;
                this.vsText_WerkzeugAufnehmen.Name = "vsText_WerkzeugAufnehmen";
                this.vsText_WerkzeugAufnehmen.Category = TclValueBase.ECategory.eNone;
                this.vsText_WerkzeugAufnehmen.Serialize = false;
                this.vsText_WerkzeugAufnehmen.AutoLocation = false;
                this.vsText_WerkzeugAufnehmen.Text = "Werkzeug aufnehmen";
                TclValue<bool> werkzeugWechselpositionen = new TclValue<bool>();
                this.vsText_WerkzeugWechselpositionen = werkzeugWechselpositionen;
                base.AddValue(this.vsText_WerkzeugWechselpositionen);
                this.vsText_WerkzeugWechselpositionen.RecordToHistory = false;
                this.vsText_WerkzeugWechselpositionen.Id = 0x4b9;
                this.vsText_WerkzeugWechselpositionen.Name = "vsText_WerkzeugWechselpositionen";
                this.vsText_WerkzeugWechselpositionen.Category = TclValueBase.ECategory.eNone;
                this.vsText_WerkzeugWechselpositionen.Serialize = false;
                this.vsText_WerkzeugWechselpositionen.AutoLocation = false;
                this.vsText_WerkzeugWechselpositionen.Text = "Werkzeug-Wechselpositionen anfahren";
                TclValue<bool> test = new TclValue<bool>();
                this.vsText_Test = test;
                base.AddValue(this.vsText_Test);
                this.vsText_Test.RecordToHistory = false;
                this.vsText_Test.Id = 0x438;
                this.vsText_Test.Name = "vsText_Test";
                this.vsText_Test.Category = TclValueBase.ECategory.eNone;
                this.vsText_Test.Serialize = false;
                this.vsText_Test.AutoLocation = false;
                this.vsText_Test.Text = "HM_TEST_TEXT";
                TclValue<bool> wirelessNetwork = new TclValue<bool>();
                this.vsText_WirelessNetwork = wirelessNetwork;
                base.AddValue(this.vsText_WirelessNetwork);
                this.vsText_WirelessNetwork.RecordToHistory = false;
                this.vsText_WirelessNetwork.Id = 0x4bf;
                this.vsText_WirelessNetwork.Name = "vsText_WirelessNetwork";
                this.vsText_WirelessNetwork.Category = TclValueBase.ECategory.eNone;
                this.vsText_WirelessNetwork.Serialize = false;
                this.vsText_WirelessNetwork.AutoLocation = false;
                this.vsText_WirelessNetwork.Text = "Drahtlosnetzwerk";
                TclValue<bool> wirelessNetworkScan = new TclValue<bool>();
                this.vsText_WirelessNetworkScan = wirelessNetworkScan;
                base.AddValue(this.vsText_WirelessNetworkScan);
                this.vsText_WirelessNetworkScan.RecordToHistory = false;
                // This is the last block that sets RecordToHistory, Serialize and AutoLocation to
                // false; the next block uses the shorter pattern.
                this.vsText_WirelessNetworkScan.Id = 0x4c3;
                this.vsText_WirelessNetworkScan.Name = "vsText_WirelessNetworkScan";
                this.vsText_WirelessNetworkScan.Category = TclValueBase.ECategory.eNone;
                this.vsText_WirelessNetworkScan.Serialize = false;
                this.vsText_WirelessNetworkScan.AutoLocation = false;
                this.vsText_WirelessNetworkScan.Text = "Drahtlosnetzwerke suchen";
                // First block that sets only Id, Name, Category and Text. Each of the remaining 25
                // blocks does the same, so these entries differ from the earlier 48 in those three
                // flags unless a new TclValue<bool> already starts with them set to false.
                TclValue<bool> scan = new TclValue<bool>();
                this.vsText_Scan = scan;
                base.AddValue(this.vsText_Scan);
                // From here the Ids rise by exactly one per block: 0x4c4 here, 0x4c5 for
                // vsText_SetupAssistant, and so on to 0x4dc for vsText_NetworkSettings. That makes
                // 25 values with no gaps, matching field declaration order.
                this.vsText_Scan.Id = 0x4c4;
                this.vsText_Scan.Name = "vsText_Scan";
                this.vsText_Scan.Category = TclValueBase.ECategory.eNone;
                this.vsText_Scan.Text = "Scannen";
                TclValue<bool> setupAssistant = new TclValue<bool>();
                this.vsText_SetupAssistant = setupAssistant;
                base.AddValue(this.vsText_SetupAssistant);
                this.vsText_SetupAssistant.Id = 0x4c5;
                this.vsText_SetupAssistant.Name = "vsText_SetupAssistant";
                this.vsText_SetupAssistant.Category = TclValueBase.ECategory.eNone;
                this.vsText_SetupAssistant.Text = "Einrichtungsassistent";
                TclValue<bool> chooseLater = new TclValue<bool>();
                this.vsText_ChooseLater = chooseLater;
                base.AddValue(this.vsText_ChooseLater);
                this.vsText_ChooseLater.Id = 0x4c6;
                this.vsText_ChooseLater.Name = "vsText_ChooseLater";
                this.vsText_ChooseLater.Category = TclValueBase.ECategory.eNone;
                this.vsText_ChooseLater.Text = "später auswählen";
                // The five volume entries, Volume, Muted, Quiet, Loud and Medium, take consecutive
                // Ids 0x4c7 to 0x4cb in that order.
                TclValue<bool> volume = new TclValue<bool>();
                this.vsText_Volume = volume;
                base.AddValue(this.vsText_Volume);
                this.vsText_Volume.Id = 0x4c7;
                this.vsText_Volume.Name = "vsText_Volume";
                this.vsText_Volume.Category = TclValueBase.ECategory.eNone;
                this.vsText_Volume.Text = "Lautstärke";
                TclValue<bool> volumeMuted = new TclValue<bool>();
                this.vsText_VolumeMuted = volumeMuted;
                base.AddValue(this.vsText_VolumeMuted);
                this.vsText_VolumeMuted.Id = 0x4c8;
                this.vsText_VolumeMuted.Name = "vsText_VolumeMuted";
                this.vsText_VolumeMuted.Category = TclValueBase.ECategory.eNone;
                this.vsText_VolumeMuted.Text = "lautlos";
                TclValue<bool> volumeQuiet = new TclValue<bool>();
                this.vsText_VolumeQuiet = volumeQuiet;
                base.AddValue(this.vsText_VolumeQuiet);
                this.vsText_VolumeQuiet.Id = 0x4c9;
                this.vsText_VolumeQuiet.Name = "vsText_VolumeQuiet";
                this.vsText_VolumeQuiet.Category = TclValueBase.ECategory.eNone;
                this.vsText_VolumeQuiet.Text = "leise";
                TclValue<bool> volumeLoud = new TclValue<bool>();
                this.vsText_VolumeLoud = volumeLoud;
                base.AddValue(this.vsText_VolumeLoud);
                this.vsText_VolumeLoud.Id = 0x4ca;
                this.vsText_VolumeLoud.Name = "vsText_VolumeLoud";
                this.vsText_VolumeLoud.Category = TclValueBase.ECategory.eNone;
                this.vsText_VolumeLoud.Text = "mittel";
                TclValue<bool> volumeMedium = new TclValue<bool>();
                this.vsText_VolumeMedium = volumeMedium;
                base.AddValue(this.vsText_VolumeMedium);
                this.vsText_VolumeMedium.Id = 0x4cb;
                this.vsText_VolumeMedium.Name = "vsText_VolumeMedium";
                this.vsText_VolumeMedium.Category = TclValueBase.ECategory.eNone;
                this.vsText_VolumeMedium.Text = "laut";
                TclValue<bool> soundOnStartup = new TclValue<bool>();
                this.vsText_SoundOnStartup = soundOnStartup;
                base.AddValue(this.vsText_SoundOnStartup);
                this.vsText_SoundOnStartup.Id = 0x4cc;
                this.vsText_SoundOnStartup.Name = "vsText_SoundOnStartup";
                this.vsText_SoundOnStartup.Category = TclValueBase.ECategory.eNone;
                this.vsText_SoundOnStartup.Text = "Signal beim Starten";
                TclValue<bool> soundOnMessages = new TclValue<bool>();
                this.vsText_SoundOnMessages = soundOnMessages;
                base.AddValue(this.vsText_SoundOnMessages);
                this.vsText_SoundOnMessages.Id = 0x4cd;
                this.vsText_SoundOnMessages.Name = "vsText_SoundOnMessages";
                this.vsText_SoundOnMessages.Category = TclValueBase.ECategory.eNone;
                this.vsText_SoundOnMessages.Text = "Signal bei Meldungen";
                TclValue<bool> soundOnJobDone = new TclValue<bool>();
                this.vsText_SoundOnJobDone = soundOnJobDone;
                base.AddValue(this.vsText_SoundOnJobDone);
                this.vsText_SoundOnJobDone.Id = 0x4ce;
                this.vsText_SoundOnJobDone.Name = "vsText_SoundOnJobDone";
                this.vsText_SoundOnJobDone.Category = TclValueBase.ECategory.eNone;
                this.vsText_SoundOnJobDone.Text = "Signal bei Auftrag beendet";
                TclValue<bool> soundOnKeyClick = new TclValue<bool>();
                this.vsText_SoundOnKeyClick = soundOnKeyClick;
                base.AddValue(this.vsText_SoundOnKeyClick);
                this.vsText_SoundOnKeyClick.Id = 0x4cf;
                this.vsText_SoundOnKeyClick.Name = "vsText_SoundOnKeyClick";
                this.vsText_SoundOnKeyClick.Category = TclValueBase.ECategory.eNone;
                this.vsText_SoundOnKeyClick.Text = "Tastenton";
                TclValue<bool> machineNumber = new TclValue<bool>();
                this.vsText_MachineNumber = machineNumber;
                base.AddValue(this.vsText_MachineNumber);
                this.vsText_MachineNumber.Id = 0x4d0;
                this.vsText_MachineNumber.Name = "vsText_MachineNumber";
                this.vsText_MachineNumber.Category = TclValueBase.ECategory.eNone;
                this.vsText_MachineNumber.Text = "Maschinen-Nummer";
                TclValue<bool> machineName = new TclValue<bool>();
                this.vsText_MachineName = machineName;
                base.AddValue(this.vsText_MachineName);
                this.vsText_MachineName.Id = 0x4d1;
                this.vsText_MachineName.Name = "vsText_MachineName";
                this.vsText_MachineName.Category = TclValueBase.ECategory.eNone;
                this.vsText_MachineName.Text = "Maschinen-Name";
                // AskJobCancel and AskJobRepeat hold question texts, like the Start entries
                // earlier. They are built with the shorter block, which leaves the three flags
                // untouched.
                TclValue<bool> askJobCancel = new TclValue<bool>();
                this.vsText_AskJobCancel = askJobCancel;
                base.AddValue(this.vsText_AskJobCancel);
                this.vsText_AskJobCancel.Id = 0x4d2;
                this.vsText_AskJobCancel.Name = "vsText_AskJobCancel";
                this.vsText_AskJobCancel.Category = TclValueBase.ECategory.eNone;
                this.vsText_AskJobCancel.Text = "Auftrag abbrechen?";
                TclValue<bool> askJobRepeat = new TclValue<bool>();
                this.vsText_AskJobRepeat = askJobRepeat;
                base.AddValue(this.vsText_AskJobRepeat);
                this.vsText_AskJobRepeat.Id = 0x4d3;
                this.vsText_AskJobRepeat.Name = "vsText_AskJobRepeat";
                this.vsText_AskJobRepeat.Category = TclValueBase.ECategory.eNone;
                this.vsText_AskJobRepeat.Text = "Auftrag wiederholen?";
                TclValue<bool> screensaver = new TclValue<bool>();
                this.vsText_Screensaver = screensaver;
                base.AddValue(this.vsText_Screensaver);
                this.vsText_Screensaver.Id = 0x4d4;
                this.vsText_Screensaver.Name = "vsText_Screensaver";
                this.vsText_Screensaver.Category = TclValueBase.ECategory.eNone;
                this.vsText_Screensaver.Text = "Bildschirmschoner";
                TclValue<bool> screensaverWaitTime = new TclValue<bool>();
                this.vsText_ScreensaverWaitTime = screensaverWaitTime;
                base.AddValue(this.vsText_ScreensaverWaitTime);
                this.vsText_ScreensaverWaitTime.Id = 0x4d5;
                this.vsText_ScreensaverWaitTime.Name = "vsText_ScreensaverWaitTime";
                this.vsText_ScreensaverWaitTime.Category = TclValueBase.ECategory.eNone;
                this.vsText_ScreensaverWaitTime.Text = "Bildschirmschoner Wartezeit";
                TclValue<bool> factorySettings = new TclValue<bool>();
                this.vsText_FactorySettings = factorySettings;
                base.AddValue(this.vsText_FactorySettings);
                this.vsText_FactorySettings.Id = 0x4d6;
                this.vsText_FactorySettings.Name = "vsText_FactorySettings";
                this.vsText_FactorySettings.Category = TclValueBase.ECategory.eNone;
                this.vsText_FactorySettings.Text = "Werkseinstellungen...";
                // Pairs by name with vsText_FactorySettings just above, as a question. The Ids
                // 0x4d6 and 0x4d7 are adjacent.
                TclValue<bool> askResetToFactorySettings = new TclValue<bool>();
                this.vsText_AskResetToFactorySettings = askResetToFactorySettings;
                base.AddValue(this.vsText_AskResetToFactorySettings);
                this.vsText_AskResetToFactorySettings.Id = 0x4d7;
                this.vsText_AskResetToFactorySettings.Name = "vsText_AskResetToFactorySettings";
                this.vsText_AskResetToFactorySettings.Category = TclValueBase.ECategory.eNone;
                this.vsText_AskResetToFactorySettings.Text = "Auf Werkeinstellung rücksetzen?";
                TclValue<bool> machineNotInitialized = new TclValue<bool>();
                this.vsText_MachineNotInitialized = machineNotInitialized;
                base.AddValue(this.vsText_MachineNotInitialized);
                this.vsText_MachineNotInitialized.Id = 0x4d8;
                this.vsText_MachineNotInitialized.Name = "vsText_MachineNotInitialized";
                this.vsText_MachineNotInitialized.Category = TclValueBase.ECategory.eNone;
                this.vsText_MachineNotInitialized.Text = "Maschine nicht initialisiert";
                TclValue<bool> serviceDisabled = new TclValue<bool>();
                this.vsText_ServiceDisabled = serviceDisabled;
                base.AddValue(this.vsText_ServiceDisabled);
                this.vsText_ServiceDisabled.Id = 0x4d9;
                this.vsText_ServiceDisabled.Name = "vsText_ServiceDisabled";
                this.vsText_ServiceDisabled.Category = TclValueBase.ECategory.eNone;
                this.vsText_ServiceDisabled.Text = "Service deaktiviert";
                TclValue<bool> toolManagement = new TclValue<bool>();
                this.vsText_ToolManagement = toolManagement;
                base.AddValue(this.vsText_ToolManagement);
                this.vsText_ToolManagement.Id = 0x4da;
                this.vsText_ToolManagement.Name = "vsText_ToolManagement";
                this.vsText_ToolManagement.Category = TclValueBase.ECategory.eNone;
                this.vsText_ToolManagement.Text = "Werkzeug-Verwaltung";
                TclValue<bool> cleaning = new TclValue<bool>();
                this.vsText_Cleaning = cleaning;
                base.AddValue(this.vsText_Cleaning);
                this.vsText_Cleaning.Id = 0x4db;
                this.vsText_Cleaning.Name = "vsText_Cleaning";
                this.vsText_Cleaning.Category = TclValueBase.ECategory.eNone;
                // Same Text as vsText_Reinigung, but Id 0x4db against 0x437. Unlike that entry,
                // this one does not set the three flags to false.
                this.vsText_Cleaning.Text = "Reinigung";
                TclValue<bool> networkSettings = new TclValue<bool>();
                this.vsText_NetworkSettings = networkSettings;
                base.AddValue(this.vsText_NetworkSettings);
                this.vsText_NetworkSettings.Id = 0x4dc;
                this.vsText_NetworkSettings.Name = "vsText_NetworkSettings";
                this.vsText_NetworkSettings.Category = TclValueBase.ECategory.eNone;
                this.vsText_NetworkSettings.Text = "Netzwerkeinstellungen";
                // GC.KeepAlive keeps this instance reachable at least until this call. The garbage
                // collector therefore cannot treat it as unreachable, and run any finalizer, while
                // the constructor body is still working on it.
                GC.KeepAlive(this);
                // Set only after every entry is built and passed to AddValue. Reaching this point
                // means the finally block leaves the object undisposed.
                constructed = true;
            }
            finally
            {
                // True only when an exception left the try block early. In that case some fields
                // and array slots are still null, and some entries have already gone to AddValue.
                if (!constructed)
                {
                    // Disposes through the base with true rather than through this class's
                    // override, so ReleaseResources is skipped. The pending exception continues to
                    // the caller after this returns, or is replaced if this call itself throws.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Empty body. Dispose(true) calls it before disposing the base, so it is the step for
        /// cleanup owned by this class itself. The constructor's failure path does not call it.
        /// </summary>
        private void ReleaseResources()
        {
        }

        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets a method on .NET Framework catch exceptions
        /// that signal corrupted process state; this method has no catch block of its own.
        /// MarshalAs U1 marks disposing as a one-byte boolean when marshalled.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Under the usual dispose pattern, true comes from an explicit dispose and false from
            // finalization. The false branch skips the local cleanup step entirely.
            if (disposing)
            {
                // The try/finally makes base.Dispose(true) run even if ReleaseResources throws.
                // That exception then propagates after the base has been disposed.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    // Passes the literal true, which equals the parameter on this branch.
                    base.Dispose(true);
                }
            }
            else
            {
                // Only the base is told, with false; ReleaseResources is not called on this
                // branch.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Runs once before the first instance is created or any static member is accessed. Because
        /// the class declares this explicit static constructor, that timing is exact rather than
        /// left to the runtime, and the LEN_BOOL initializer runs just before this body.
        /// </summary>
        static EST1275HM()
        {
            // Fixed at 8 here. Within this class, instances take their id from the nId constructor
            // argument rather than from this field.
            EST1275HM.ID = 8;
        }
    }
}
