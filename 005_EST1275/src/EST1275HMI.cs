/*
 * Declares a fixed set of typed values for one data-transfer object and gives each one its numeric
 * Id, Name, category, display text and flags when the object is built. Flags are declared first:
 * critical errors, then Info-category ones, then Error-category ones. Three int test values, four
 * status flags and three editable settings with units, limits and minimum user levels follow. The
 * constructor creates each value, passes it to AddValue and then sets its properties in one long
 * sequence. If any step throws, the finally block disposes the partly built object through the
 * base class. Dispose runs an empty ReleaseResources step before the base Dispose.
 */
using System;
using MIDERIX;

namespace EST1275
{
    /// <summary>
    /// Holds 55 public value fields: 49 of type bool, three int, two byte and one uint. Each field
    /// is assigned once in the constructor and never reassigned in the code shown. Every Id set
    /// below is distinct. They form the block 702 to 753 with no gaps, plus 1141, 1904 and 1905.
    /// </summary>
    public class EST1275HMI : TclDataTransferObject
    {
        /// <summary>
        /// Static and publicly writable. The static constructor sets it to 7. The instance
        /// constructor does not read it; it takes its own nId argument for the base constructor.
        /// </summary>
        public static byte ID;
        /// <summary>
        /// Static and publicly writable, set to 7 in the static constructor. The instance
        /// constructor uses its nLenBool parameter, not this field.
        /// </summary>
        public static int LEN_BOOL;

        /// <summary>
        /// These six flags get Ids 702 to 707 and the CriticalError category in the constructor.
        /// </summary>
        public TclValue<bool> vbCErrGeneral;
        public TclValue<bool> vbCErrFileNotFound;
        public TclValue<bool> vbCErrHwInit;
        public TclValue<bool> vbCErrSwException;
        public TclValue<bool> vbCErrParseFailed;
        public TclValue<bool> vbCErrUndefined;
        /// <summary>
        /// Despite the prefix, these eleven flags (Ids 708 to 718) are given the Info category, not
        /// a warning category.
        /// </summary>
        public TclValue<bool> vbWarGeneral;
        public TclValue<bool> vbWarFileNotFound;
        public TclValue<bool> vbWarBatteryDown;
        public TclValue<bool> vbWarRxChkSum;
        public TclValue<bool> vbWarRxParity;
        public TclValue<bool> vbWarRxFraming;
        public TclValue<bool> vbWarRxUsb;
        public TclValue<bool> vbWarCanLimit;
        public TclValue<bool> vbWarCanBusOff;
        public TclValue<bool> vbWarUndefined;
        public TclValue<bool> vbWarRemoteControl;
        /// <summary>
        /// These flags get the Error category. Their Ids run from 719 upward, apart from
        /// vbErrFileAccess, which gets 1905.
        /// </summary>
        public TclValue<bool> vbErrGeneral;
        public TclValue<bool> vbErrFileNotFound;
        public TclValue<bool> vbErrHwAccess;
        public TclValue<bool> vbErrSwAccess;
        public TclValue<bool> vbErrFileAccess;
        public TclValue<bool> vbErrSwBufOverrunRx;
        public TclValue<bool> vbErrSwBufOverrunTx;
        public TclValue<bool> vbErrHwBufOverrunRx;
        public TclValue<bool> vbErrHwBufOverrunTx;
        public TclValue<bool> vbErrTimeoutRx;
        public TclValue<bool> vbErrTimeoutTx;
        public TclValue<bool> vbErrUndefined;
        public TclValue<bool> vbErrCanOverrun;
        /// <summary>
        /// vbErrTransferTimeoutRx, vbErrConnection, vbErrConnectionBusy and vbErrTransferTimeoutTx
        /// are the only Error-category flags that set RecordToHistory to false.
        /// </summary>
        public TclValue<bool> vbErrTransferTimeoutRx;
        public TclValue<bool> vbErrConnection;
        public TclValue<bool> vbErrConnectionBusy;
        public TclValue<bool> vbErrTransferOverrunTx;
        public TclValue<bool> vbErrTransferOverrunRx;
        public TclValue<bool> vbErrTimeoutInit;
        public TclValue<bool> vbErrTransferTimeoutTx;
        public TclValue<bool> vbErrPrgVerify;
        public TclValue<bool> vbErrSwUpdate;
        public TclValue<bool> vbErrCfgPar;
        /// <summary>
        /// This flag and the next both set AutoLocation to false and carry the same Text. They
        /// differ in Id, Category, Location and RecordToHistory.
        /// </summary>
        public TclValue<bool> vbErrAgLiveAreaDecrement;
        public TclValue<bool> vbWarAgLiveAreaDecrement;
        public TclValue<bool> vbWarAgLiveNotOk;
        /// <summary>
        /// Gets Id 1904, outside the 702 to 753 block. It sets AutoLocation to false but never
        /// assigns a Location.
        /// </summary>
        public TclValue<bool> vbWarItemNbrNotDefined;
        public TclValue<bool> vbErrAccessComDevice;
        /// <summary>
        /// The three int test values share the same Text. They never set a Category, and they turn
        /// off Translate, Serialize and RecordToHistory.
        /// </summary>
        public TclValue<int> vnTestVar1;
        public TclValue<int> vnTestVar2;
        public TclValue<int> vnTestVar3;
        /// <summary>
        /// vbInfInit and vbInfReady get the Status category. vbStatInitOk and vbStatCommOk get
        /// Info, with Translate turned off.
        /// </summary>
        public TclValue<bool> vbInfInit;
        public TclValue<bool> vbInfReady;
        public TclValue<bool> vbStatInitOk;
        public TclValue<bool> vbStatCommOk;
        /// <summary>
        /// These three settings are the only values with the Eingabe category, a Value, a Default,
        /// a Max, a Unit and a MinUserlevel. They are also the only values that leave Serialize
        /// unset.
        /// </summary>
        public TclValue<byte> vnOverrideVMin;
        public TclValue<byte> vnDvtVibration;
        /// <summary>
        /// Unlike the two byte settings, this uint is also given a Min of 10.
        /// </summary>
        public TclValue<uint> vnDvtDuration;

        /// <summary>
        /// Runs once before the type is first used and fills both static fields with 7. Any later
        /// write to them is shared by all instances.
        /// </summary>
        static EST1275HMI()
        {
            LEN_BOOL = 7;
            ID = 7;
        }

        #region Constructor

        /// <summary>
        /// Constructor. This constructor initialises the TclData container.
        /// </summary>
        /// <param name="nId"> ID. </param> 
        /// <param name="nRxAddr"> Rx Address. </param> 
        /// <param name="nTxAddr"> Tx Address. </param> 
        /// <param name="nLenBool"> Bool Variable Length. </param> 
        public EST1275HMI(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool)
            : base(nId, nRxAddr, nTxAddr, nLenBool)
        {
            // Becomes true only after every value has been created and configured. The finally
            // block below uses it to tell a completed constructor from one that threw partway.
            bool initialised = false;
            // Any exception from a value's creation, AddValue or a property setter leaves this
            // block with initialised still false, so disposal below runs before the exception
            // reaches the caller.
            try
            {
                // Constructor initialisation
                vbCErrGeneral = new TclValue<bool>();
                // Each line follows the same order: create the value, pass it to AddValue, then
                // set Id, Name, Category, Serialize and Text on that same object. AddValue
                // therefore receives the object before its properties are assigned. Moving an
                // assignment ahead of AddValue would only matter if AddValue reads that property.
                AddValue(vbCErrGeneral); vbCErrGeneral.Id = 702; vbCErrGeneral.Name = "vbCErrGeneral"; vbCErrGeneral.Category = TclValueBase.ECategory.CriticalError; vbCErrGeneral.Serialize = false; vbCErrGeneral.Text = "Allgemein";
                vbCErrFileNotFound = new TclValue<bool>();
                AddValue(vbCErrFileNotFound); vbCErrFileNotFound.Id = 703; vbCErrFileNotFound.Name = "vbCErrFileNotFound"; vbCErrFileNotFound.Category = TclValueBase.ECategory.CriticalError; vbCErrFileNotFound.Serialize = false; vbCErrFileNotFound.Text = "Datei nicht gefunden";
                vbCErrHwInit = new TclValue<bool>();
                AddValue(vbCErrHwInit); vbCErrHwInit.Id = 704; vbCErrHwInit.Name = "vbCErrHwInit"; vbCErrHwInit.Category = TclValueBase.ECategory.CriticalError; vbCErrHwInit.Serialize = false; vbCErrHwInit.Text = "Hardware kann nicht initialisiert werden";
                vbCErrSwException = new TclValue<bool>();
                AddValue(vbCErrSwException); vbCErrSwException.Id = 705; vbCErrSwException.Name = "vbCErrSwException"; vbCErrSwException.Category = TclValueBase.ECategory.CriticalError; vbCErrSwException.Serialize = false; vbCErrSwException.Text = "Software Exception";
                vbCErrParseFailed = new TclValue<bool>();
                AddValue(vbCErrParseFailed); vbCErrParseFailed.Id = 706; vbCErrParseFailed.Name = "vbCErrParseFailed"; vbCErrParseFailed.Category = TclValueBase.ECategory.CriticalError; vbCErrParseFailed.Serialize = false; vbCErrParseFailed.Text = "Parsing fehlgeschlagen";
                vbCErrUndefined = new TclValue<bool>();
                AddValue(vbCErrUndefined); vbCErrUndefined.Id = 707; vbCErrUndefined.Name = "vbCErrUndefined"; vbCErrUndefined.Category = TclValueBase.ECategory.CriticalError; vbCErrUndefined.Serialize = false; vbCErrUndefined.Text = "Nicht definiert";
                // Uses the same Text as vbCErrGeneral and vbErrGeneral. Only Id and Category tell
                // these three apart.
                vbWarGeneral = new TclValue<bool>();
                AddValue(vbWarGeneral); vbWarGeneral.Id = 708; vbWarGeneral.Name = "vbWarGeneral"; vbWarGeneral.Category = TclValueBase.ECategory.Info; vbWarGeneral.Serialize = false; vbWarGeneral.Text = "Allgemein";
                vbWarFileNotFound = new TclValue<bool>();
                AddValue(vbWarFileNotFound); vbWarFileNotFound.Id = 709; vbWarFileNotFound.Name = "vbWarFileNotFound"; vbWarFileNotFound.Category = TclValueBase.ECategory.Info; vbWarFileNotFound.Serialize = false; vbWarFileNotFound.Text = "Datei nicht gefunden";
                vbWarBatteryDown = new TclValue<bool>();
                AddValue(vbWarBatteryDown); vbWarBatteryDown.Id = 710; vbWarBatteryDown.Name = "vbWarBatteryDown"; vbWarBatteryDown.Category = TclValueBase.ECategory.Info; vbWarBatteryDown.Serialize = false; vbWarBatteryDown.Text = "Batterie leer";
                vbWarRxChkSum = new TclValue<bool>();
                AddValue(vbWarRxChkSum); vbWarRxChkSum.Id = 711; vbWarRxChkSum.Name = "vbWarRxChkSum"; vbWarRxChkSum.Category = TclValueBase.ECategory.Info; vbWarRxChkSum.Serialize = false; vbWarRxChkSum.Text = "Fehlerhafte Prüfsumme";
                vbWarRxParity = new TclValue<bool>();
                AddValue(vbWarRxParity); vbWarRxParity.Id = 712; vbWarRxParity.Name = "vbWarRxParity"; vbWarRxParity.Category = TclValueBase.ECategory.Info; vbWarRxParity.Serialize = false; vbWarRxParity.Text = "Fehlerhafte Parität";
                vbWarRxFraming = new TclValue<bool>();
                AddValue(vbWarRxFraming); vbWarRxFraming.Id = 713; vbWarRxFraming.Name = "vbWarRxFraming"; vbWarRxFraming.Category = TclValueBase.ECategory.Info; vbWarRxFraming.Serialize = false; vbWarRxFraming.Text = "Fehlerhafter Empfangsframe";
                vbWarRxUsb = new TclValue<bool>();
                AddValue(vbWarRxUsb); vbWarRxUsb.Id = 714; vbWarRxUsb.Name = "vbWarRxUsb"; vbWarRxUsb.Category = TclValueBase.ECategory.Info; vbWarRxUsb.Serialize = false; vbWarRxUsb.Text = "Fehlerhafter USB-Empfang";
                vbWarCanLimit = new TclValue<bool>();
                AddValue(vbWarCanLimit); vbWarCanLimit.Id = 715; vbWarCanLimit.Name = "vbWarCanLimit"; vbWarCanLimit.Category = TclValueBase.ECategory.Info; vbWarCanLimit.Serialize = false; vbWarCanLimit.Text = "CAN Übertragungsfehler (Limit überschritten)";
                vbWarCanBusOff = new TclValue<bool>();
                AddValue(vbWarCanBusOff); vbWarCanBusOff.Id = 716; vbWarCanBusOff.Name = "vbWarCanBusOff"; vbWarCanBusOff.Category = TclValueBase.ECategory.Info; vbWarCanBusOff.Serialize = false; vbWarCanBusOff.Text = "CAN Bus-Off";
                vbWarUndefined = new TclValue<bool>();
                AddValue(vbWarUndefined); vbWarUndefined.Id = 717; vbWarUndefined.Name = "vbWarUndefined"; vbWarUndefined.Category = TclValueBase.ECategory.Info; vbWarUndefined.Serialize = false; vbWarUndefined.Text = "Nicht definiert";
                vbWarRemoteControl = new TclValue<bool>();
                AddValue(vbWarRemoteControl); vbWarRemoteControl.Id = 718; vbWarRemoteControl.Name = "vbWarRemoteControl"; vbWarRemoteControl.Category = TclValueBase.ECategory.Info; vbWarRemoteControl.Serialize = false; vbWarRemoteControl.Text = "CAD/CAM-Kommunikation konnte nicht gestartet werden";
                // First of the Error-category flags. Like the others in this run it keeps
                // Serialize false and leaves RecordToHistory at its default.
                vbErrGeneral = new TclValue<bool>();
                AddValue(vbErrGeneral); vbErrGeneral.Id = 719; vbErrGeneral.Name = "vbErrGeneral"; vbErrGeneral.Category = TclValueBase.ECategory.Error; vbErrGeneral.Serialize = false; vbErrGeneral.Text = "Allgemein";
                vbErrFileNotFound = new TclValue<bool>();
                AddValue(vbErrFileNotFound); vbErrFileNotFound.Id = 720; vbErrFileNotFound.Name = "vbErrFileNotFound"; vbErrFileNotFound.Category = TclValueBase.ECategory.Error; vbErrFileNotFound.Serialize = false; vbErrFileNotFound.Text = "Datei nicht gefunden";
                vbErrHwAccess = new TclValue<bool>();
                AddValue(vbErrHwAccess); vbErrHwAccess.Id = 721; vbErrHwAccess.Name = "vbErrHwAccess"; vbErrHwAccess.Category = TclValueBase.ECategory.Error; vbErrHwAccess.Serialize = false; vbErrHwAccess.Text = "Hardware-Zugriff fehlgeschlagen";
                vbErrSwAccess = new TclValue<bool>();
                AddValue(vbErrSwAccess); vbErrSwAccess.Id = 722; vbErrSwAccess.Name = "vbErrSwAccess"; vbErrSwAccess.Category = TclValueBase.ECategory.Error; vbErrSwAccess.Serialize = false; vbErrSwAccess.Text = "Software-Zugriff fehlgeschlagen";
                vbErrFileAccess = new TclValue<bool>();
                // Its Id 1905 breaks the sequence. The next flag continues at 723, so the
                // contiguous Id block is not disturbed.
                AddValue(vbErrFileAccess); vbErrFileAccess.Id = 1905; vbErrFileAccess.Name = "vbErrFileAccess"; vbErrFileAccess.Category = TclValueBase.ECategory.Error; vbErrFileAccess.Serialize = false; vbErrFileAccess.Text = "Datei-Zugriff fehlgeschlagen";
                vbErrSwBufOverrunRx = new TclValue<bool>();
                AddValue(vbErrSwBufOverrunRx); vbErrSwBufOverrunRx.Id = 723; vbErrSwBufOverrunRx.Name = "vbErrSwBufOverrunRx"; vbErrSwBufOverrunRx.Category = TclValueBase.ECategory.Error; vbErrSwBufOverrunRx.Serialize = false; vbErrSwBufOverrunRx.Text = "Überlauf Empfangspuffer (Software)";
                vbErrSwBufOverrunTx = new TclValue<bool>();
                AddValue(vbErrSwBufOverrunTx); vbErrSwBufOverrunTx.Id = 724; vbErrSwBufOverrunTx.Name = "vbErrSwBufOverrunTx"; vbErrSwBufOverrunTx.Category = TclValueBase.ECategory.Error; vbErrSwBufOverrunTx.Serialize = false; vbErrSwBufOverrunTx.Text = "Überlauf Sendepuffer (Software)";
                vbErrHwBufOverrunRx = new TclValue<bool>();
                AddValue(vbErrHwBufOverrunRx); vbErrHwBufOverrunRx.Id = 725; vbErrHwBufOverrunRx.Name = "vbErrHwBufOverrunRx"; vbErrHwBufOverrunRx.Category = TclValueBase.ECategory.Error; vbErrHwBufOverrunRx.Serialize = false; vbErrHwBufOverrunRx.Text = "Überlauf Empfangspuffer (Hardware)";
                vbErrHwBufOverrunTx = new TclValue<bool>();
                AddValue(vbErrHwBufOverrunTx); vbErrHwBufOverrunTx.Id = 726; vbErrHwBufOverrunTx.Name = "vbErrHwBufOverrunTx"; vbErrHwBufOverrunTx.Category = TclValueBase.ECategory.Error; vbErrHwBufOverrunTx.Serialize = false; vbErrHwBufOverrunTx.Text = "Überlauf Sendepuffer (Hardware)";
                vbErrTimeoutRx = new TclValue<bool>();
                AddValue(vbErrTimeoutRx); vbErrTimeoutRx.Id = 727; vbErrTimeoutRx.Name = "vbErrTimeoutRx"; vbErrTimeoutRx.Category = TclValueBase.ECategory.Error; vbErrTimeoutRx.Serialize = false; vbErrTimeoutRx.Text = "Timeout Empfang";
                vbErrTimeoutTx = new TclValue<bool>();
                AddValue(vbErrTimeoutTx); vbErrTimeoutTx.Id = 728; vbErrTimeoutTx.Name = "vbErrTimeoutTx"; vbErrTimeoutTx.Category = TclValueBase.ECategory.Error; vbErrTimeoutTx.Serialize = false; vbErrTimeoutTx.Text = "Timeout Senden";
                vbErrUndefined = new TclValue<bool>();
                AddValue(vbErrUndefined); vbErrUndefined.Id = 729; vbErrUndefined.Name = "vbErrUndefined"; vbErrUndefined.Category = TclValueBase.ECategory.Error; vbErrUndefined.Serialize = false; vbErrUndefined.Text = "Nicht definiert";
                vbErrCanOverrun = new TclValue<bool>();
                AddValue(vbErrCanOverrun); vbErrCanOverrun.Id = 730; vbErrCanOverrun.Name = "vbErrCanOverrun"; vbErrCanOverrun.Category = TclValueBase.ECategory.Error; vbErrCanOverrun.Serialize = false; vbErrCanOverrun.Text = "CAN Empfangsüberlauf";
                vbErrTransferTimeoutRx = new TclValue<bool>();
                // Turns off RecordToHistory on this value, as on vbErrConnection,
                // vbErrConnectionBusy and vbErrTransferTimeoutTx. The other Error-category flags
                // leave it at the default.
                AddValue(vbErrTransferTimeoutRx); vbErrTransferTimeoutRx.RecordToHistory = false; vbErrTransferTimeoutRx.Id = 731; vbErrTransferTimeoutRx.Name = "vbErrTransferTimeoutRx"; vbErrTransferTimeoutRx.Category = TclValueBase.ECategory.Error; vbErrTransferTimeoutRx.Serialize = false; vbErrTransferTimeoutRx.Text = "Verbindung mit der Maschine unterbrochen";
                vbErrConnection = new TclValue<bool>();
                AddValue(vbErrConnection); vbErrConnection.RecordToHistory = false; vbErrConnection.Id = 732; vbErrConnection.Name = "vbErrConnection"; vbErrConnection.Category = TclValueBase.ECategory.Error; vbErrConnection.Serialize = false; vbErrConnection.Text = "Keine Verbindung mit der Maschine";
                vbErrConnectionBusy = new TclValue<bool>();
                AddValue(vbErrConnectionBusy); vbErrConnectionBusy.RecordToHistory = false; vbErrConnectionBusy.Id = 733; vbErrConnectionBusy.Name = "vbErrConnectionBusy"; vbErrConnectionBusy.Category = TclValueBase.ECategory.Error; vbErrConnectionBusy.Serialize = false; vbErrConnectionBusy.Text = "Keine Verbindung mit der Maschine möglich (Maschine wird bereits verwendet)";
                vbErrTransferOverrunTx = new TclValue<bool>();
                AddValue(vbErrTransferOverrunTx); vbErrTransferOverrunTx.Id = 734; vbErrTransferOverrunTx.Name = "vbErrTransferOverrunTx"; vbErrTransferOverrunTx.Category = TclValueBase.ECategory.Error; vbErrTransferOverrunTx.Serialize = false; vbErrTransferOverrunTx.Text = "Überlauf Sendepuffer (Datentransfer)";
                vbErrTransferOverrunRx = new TclValue<bool>();
                AddValue(vbErrTransferOverrunRx); vbErrTransferOverrunRx.Id = 735; vbErrTransferOverrunRx.Name = "vbErrTransferOverrunRx"; vbErrTransferOverrunRx.Category = TclValueBase.ECategory.Error; vbErrTransferOverrunRx.Serialize = false; vbErrTransferOverrunRx.Text = "Überlauf Empfangspuffer (Datentransfer)";
                vbErrTimeoutInit = new TclValue<bool>();
                AddValue(vbErrTimeoutInit); vbErrTimeoutInit.Id = 736; vbErrTimeoutInit.Name = "vbErrTimeoutInit"; vbErrTimeoutInit.Category = TclValueBase.ECategory.Error; vbErrTimeoutInit.Serialize = false; vbErrTimeoutInit.Text = "Maximale Initialisierungszeit überschritten";
                vbErrTransferTimeoutTx = new TclValue<bool>();
                // Its Text matches vbErrTimeoutTx (Id 728). Only the Id (737) and the
                // RecordToHistory setting separate the two.
                AddValue(vbErrTransferTimeoutTx); vbErrTransferTimeoutTx.RecordToHistory = false; vbErrTransferTimeoutTx.Id = 737; vbErrTransferTimeoutTx.Name = "vbErrTransferTimeoutTx"; vbErrTransferTimeoutTx.Category = TclValueBase.ECategory.Error; vbErrTransferTimeoutTx.Serialize = false; vbErrTransferTimeoutTx.Text = "Timeout Senden";
                vbErrPrgVerify = new TclValue<bool>();
                AddValue(vbErrPrgVerify); vbErrPrgVerify.Id = 738; vbErrPrgVerify.Name = "vbErrPrgVerify"; vbErrPrgVerify.Category = TclValueBase.ECategory.Error; vbErrPrgVerify.Serialize = false; vbErrPrgVerify.Text = "Fehler Verifizierung (Programm)";
                vbErrSwUpdate = new TclValue<bool>();
                AddValue(vbErrSwUpdate); vbErrSwUpdate.Id = 739; vbErrSwUpdate.Name = "vbErrSwUpdate"; vbErrSwUpdate.Category = TclValueBase.ECategory.Error; vbErrSwUpdate.Serialize = false; vbErrSwUpdate.Text = "Fehler Software-Aktualisierung";
                vbErrCfgPar = new TclValue<bool>();
                AddValue(vbErrCfgPar); vbErrCfgPar.Id = 740; vbErrCfgPar.Name = "vbErrCfgPar"; vbErrCfgPar.Category = TclValueBase.ECategory.Error; vbErrCfgPar.Serialize = false; vbErrCfgPar.Text = "Konfiguration/Parameter konnten nicht gelesen werden";
                vbErrAgLiveAreaDecrement = new TclValue<bool>();
                // Sets AutoLocation to false and then gives a fixed Location string. The flag
                // keeps RecordToHistory at its default, unlike its Info-category counterpart that
                // follows.
                AddValue(vbErrAgLiveAreaDecrement); vbErrAgLiveAreaDecrement.Id = 741; vbErrAgLiveAreaDecrement.Name = "vbErrAgLiveAreaDecrement"; vbErrAgLiveAreaDecrement.Category = TclValueBase.ECategory.Error; vbErrAgLiveAreaDecrement.Serialize = false; vbErrAgLiveAreaDecrement.AutoLocation = false; vbErrAgLiveAreaDecrement.Location = "Online Datenbank"; vbErrAgLiveAreaDecrement.Text = "Rohlingsfläche konnte nicht aktualisiert werden";
                vbWarAgLiveAreaDecrement = new TclValue<bool>();
                // Same Text as vbErrAgLiveAreaDecrement, but Category Info, a different
                // Location and no history entry. The two are told apart by Id and Category, not by
                // their message.
                AddValue(vbWarAgLiveAreaDecrement); vbWarAgLiveAreaDecrement.RecordToHistory = false; vbWarAgLiveAreaDecrement.Id = 742; vbWarAgLiveAreaDecrement.Name = "vbWarAgLiveAreaDecrement"; vbWarAgLiveAreaDecrement.Category = TclValueBase.ECategory.Info; vbWarAgLiveAreaDecrement.Serialize = false; vbWarAgLiveAreaDecrement.AutoLocation = false; vbWarAgLiveAreaDecrement.Location = "AG.LIVE"; vbWarAgLiveAreaDecrement.Text = "Rohlingsfläche konnte nicht aktualisiert werden";
                vbWarAgLiveNotOk = new TclValue<bool>();
                // Info-category flag with a fixed Location, AutoLocation turned off and no history
                // entry, matching the settings of vbWarAgLiveAreaDecrement above.
                AddValue(vbWarAgLiveNotOk); vbWarAgLiveNotOk.RecordToHistory = false; vbWarAgLiveNotOk.Id = 743; vbWarAgLiveNotOk.Name = "vbWarAgLiveNotOk"; vbWarAgLiveNotOk.Category = TclValueBase.ECategory.Info; vbWarAgLiveNotOk.Serialize = false; vbWarAgLiveNotOk.AutoLocation = false; vbWarAgLiveNotOk.Location = "AG.LIVE"; vbWarAgLiveNotOk.Text = "Momentan können keine Programme an die Maschine übertragen werden";
                vbWarItemNbrNotDefined = new TclValue<bool>();
                // Uses Id 1904, one below vbErrFileAccess's 1905. AutoLocation is false, yet no
                // Location is assigned here.
                AddValue(vbWarItemNbrNotDefined); vbWarItemNbrNotDefined.RecordToHistory = false; vbWarItemNbrNotDefined.Id = 1904; vbWarItemNbrNotDefined.Name = "vbWarItemNbrNotDefined"; vbWarItemNbrNotDefined.Category = TclValueBase.ECategory.Info; vbWarItemNbrNotDefined.Serialize = false; vbWarItemNbrNotDefined.AutoLocation = false; vbWarItemNbrNotDefined.Text = "Artikelnummer der Maschine nicht definiert - bitte in den Maschinenparametern korrekt eintragen";
                vbErrAccessComDevice = new TclValue<bool>();
                // Id 744 resumes the sequence after the out-of-range 1904 above.
                AddValue(vbErrAccessComDevice); vbErrAccessComDevice.Id = 744; vbErrAccessComDevice.Name = "vbErrAccessComDevice"; vbErrAccessComDevice.Category = TclValueBase.ECategory.Error; vbErrAccessComDevice.Serialize = false; vbErrAccessComDevice.Text = "Kommunikations-Schnittstelle nicht verfügbar";
                vnTestVar1 = new TclValue<int>();
                // No Category is assigned, so each test value keeps whatever default TclValue
                // provides. Translate is turned off, so its Text is set but marked not to be
                // translated.
                AddValue(vnTestVar1); vnTestVar1.RecordToHistory = false; vnTestVar1.Id = 745; vnTestVar1.Name = "vnTestVar1"; vnTestVar1.Translate = false; vnTestVar1.Serialize = false; vnTestVar1.Text = "Test-Variable";
                vnTestVar2 = new TclValue<int>();
                AddValue(vnTestVar2); vnTestVar2.RecordToHistory = false; vnTestVar2.Id = 746; vnTestVar2.Name = "vnTestVar2"; vnTestVar2.Translate = false; vnTestVar2.Serialize = false; vnTestVar2.Text = "Test-Variable";
                vnTestVar3 = new TclValue<int>();
                AddValue(vnTestVar3); vnTestVar3.RecordToHistory = false; vnTestVar3.Id = 747; vnTestVar3.Name = "vnTestVar3"; vnTestVar3.Translate = false; vnTestVar3.Serialize = false; vnTestVar3.Text = "Test-Variable";
                vbInfInit = new TclValue<bool>();
                // One of only two values with the Status category; the other is vbInfReady.
                AddValue(vbInfInit); vbInfInit.RecordToHistory = false; vbInfInit.Id = 748; vbInfInit.Name = "vbInfInit"; vbInfInit.Category = TclValueBase.ECategory.Status; vbInfInit.Serialize = false; vbInfInit.Text = "Initialisierung...";
                vbInfReady = new TclValue<bool>();
                // Gets Id 1141, outside the 702 to 753 block, so vbStatInitOk continues at 749.
                AddValue(vbInfReady); vbInfReady.RecordToHistory = false; vbInfReady.Id = 1141; vbInfReady.Name = "vbInfReady"; vbInfReady.Category = TclValueBase.ECategory.Status; vbInfReady.Serialize = false; vbInfReady.Text = "Bereit";
                vbStatInitOk = new TclValue<bool>();
                // Both Stat flags are Info-category and set Translate to false, so their Text is
                // marked not to be translated.
                AddValue(vbStatInitOk); vbStatInitOk.RecordToHistory = false; vbStatInitOk.Id = 749; vbStatInitOk.Name = "vbStatInitOk"; vbStatInitOk.Category = TclValueBase.ECategory.Info; vbStatInitOk.Translate = false; vbStatInitOk.Serialize = false; vbStatInitOk.Text = "Initialisierung abgeschlossen";
                vbStatCommOk = new TclValue<bool>();
                AddValue(vbStatCommOk); vbStatCommOk.RecordToHistory = false; vbStatCommOk.Id = 750; vbStatCommOk.Name = "vbStatCommOk"; vbStatCommOk.Category = TclValueBase.ECategory.Info; vbStatCommOk.Translate = false; vbStatCommOk.Serialize = false; vbStatCommOk.Text = "Kummunikation ok";
                vnOverrideVMin = new TclValue<byte>();
                // Value and Default are both 1, with Max 10 and Unit "%". No Min is set, so the
                // only lower bound in this code is the byte type's 0. Editing requires the
                // Maschinenhersteller user level, the only value here that uses that level. Unlike
                // the two settings after it, it leaves Translate at its default.
                AddValue(vnOverrideVMin); vnOverrideVMin.RecordToHistory = false; vnOverrideVMin.Id = 751; vnOverrideVMin.Name = "vnOverrideVMin"; vnOverrideVMin.Value = 1; vnOverrideVMin.Category = TclValueBase.ECategory.Eingabe; vnOverrideVMin.Max = 10; vnOverrideVMin.MinUserlevel = TclUser.EUserlevel.Maschinenhersteller; vnOverrideVMin.Unit = "%"; vnOverrideVMin.Text = "v Override Minimum"; vnOverrideVMin.Default = 1;
                vnDvtVibration = new TclValue<byte>();
                // This setting is a byte with Value and Default both 30 and Max 100 in "%". No Min
                // and no Text are set. Editing requires at least the Programmer user level.
                AddValue(vnDvtVibration); vnDvtVibration.RecordToHistory = false; vnDvtVibration.Id = 752; vnDvtVibration.Name = "vnDvtVibration"; vnDvtVibration.Value = 30; vnDvtVibration.Category = TclValueBase.ECategory.Eingabe; vnDvtVibration.Max = 100; vnDvtVibration.MinUserlevel = TclUser.EUserlevel.Programmer; vnDvtVibration.Translate = false; vnDvtVibration.Unit = "%"; vnDvtVibration.Default = 30;
                vnDvtDuration = new TclValue<uint>();
                // Value and Default are both 60 seconds, inside the range Min 10 to Max 100000.
                // For example, 60 meets the lower bound by 50 and is well under the upper one.
                // Uses the uint type and the same Programmer user level as vnDvtVibration.
                AddValue(vnDvtDuration); vnDvtDuration.RecordToHistory = false; vnDvtDuration.Id = 753; vnDvtDuration.Name = "vnDvtDuration"; vnDvtDuration.Value = 60; vnDvtDuration.Category = TclValueBase.ECategory.Eingabe; vnDvtDuration.Max = 100000; vnDvtDuration.Min = 10; vnDvtDuration.MinUserlevel = TclUser.EUserlevel.Programmer; vnDvtDuration.Translate = false; vnDvtDuration.Unit = "s"; vnDvtDuration.Default = 60;
                // Keeps this instance reachable for the garbage collector at least until this
                // point, after the last value has been configured.
                GC.KeepAlive(this);
                // Set only after every assignment above has succeeded. Anything placed after this
                // line would run without disposal protection if it threw.
                initialised = true;
            }
            finally
            {
                // True only when an exception left the try block early. On normal completion
                // nothing is disposed.
                if (!initialised)
                {
                    // Calls the base Dispose directly, not the override in this class, so
                    // ReleaseResources is not called on this failure path. The exception then
                    // continues to the caller, and no reference to the object is returned.
                    base.Dispose(true);
                }
            }
        }

        #endregion

        /// <summary>
        /// Has an empty body, so the disposing path in Dispose only reaches the base Dispose.
        /// </summary>
        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Overrides the base Dispose. With disposing true it runs ReleaseResources, then the base
        /// Dispose. With false it goes straight to the base Dispose.
        /// </summary>
        protected override void Dispose ( bool disposing )
		{
			// Only the true branch calls ReleaseResources. The false branch passes false on to the
			// base Dispose and skips this class's own step.
			if (disposing)
			{
				// The try/finally makes base.Dispose(true) run even if ReleaseResources throws.
				// The exception still propagates after the base release.
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Passes false through so the base class gets the same disposing flag this method
				// received.
				base.Dispose(false);
			}
		}
    }
}
