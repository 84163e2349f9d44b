/*
 * A modal keypad dialog for entering one number, either as decimal text with a set number of
 * decimal places or as hexadecimal, inside a working range. A Get overload calls Init to load the
 * value, limits and step, then shows the form with ShowDialog. Button presses and most keys go
 * through DoKey as short codes. DoKey edits the text in m_lblValue, ParseValue turns that text
 * into m_dValue, and UpdateControls refreshes the limit labels and enables or disables the
 * buttons. The text may carry one pending + or - operation, which ParseValue evaluates. When the
 * dialog closes with OK, Get casts m_dValue back into the caller's type.
 */
namespace MIDERIX
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// TclDialogInputNumeric is a dialog for input numeric values.
	/// </summary>
	public partial class TclDialogInputNumeric : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_lblMax;
		private System.Windows.Forms.Label m_lblMin;
		private System.Windows.Forms.Label m_lblUnit;
		/// <summary>
		/// The text being typed is kept only in this label until ParseValue converts it into
		/// m_dValue.
		/// </summary>
		private System.Windows.Forms.Label m_lblValue;
		private TclControlBool m_btn0;
		private TclControlBool m_btn1;
		private TclControlBool m_btn2;
		private TclControlBool m_btn3;
		private TclControlBool m_btn4;
		private TclControlBool m_btn5;
		private TclControlBool m_btn6;
		private TclControlBool m_btn7;
		private TclControlBool m_btn8;
		private TclControlBool m_btn9;
		private TclControlBool m_btnA;
		private TclControlBool m_btnB;
		private TclControlBool m_btnC;
		private TclControlBool m_btnD;
		private TclControlBool m_btnE;
		private TclControlBool m_btnF;
		private TclControlBool m_btnIc;
		private TclControlBool m_btnDc;
		private TclControlBool m_btnAd;
		private TclControlBool m_btnSb;
		private TclControlBool m_btnBs;
		private TclControlBool m_btnDl;
		private TclControlBool m_btnEn;
		private TclControlBool m_btnPt;
		private TclControlBool m_btnCs;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The hex letter buttons A to F sit on the row at y=304, and UpdateControls shows or hides
		/// that row by changing the client height. Digits, letters, sign, step, backspace and
		/// delete act on press (ValueTrue); point, add, subtract and Enter act on release
		/// (ValueFalse). KeyPreview lets the form's KeyDown handler see keys before the child
		/// buttons do. The label texts set here are replaced by UpdateControls(true) when Init
		/// runs.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TclDialogInputNumeric));
            this.m_lblMax = new System.Windows.Forms.Label();
            this.m_lblMin = new System.Windows.Forms.Label();
            this.m_lblUnit = new System.Windows.Forms.Label();
            this.m_lblValue = new System.Windows.Forms.Label();
            this.m_btnSb = new MIDERIX.TclControlBool();
            this.m_btnAd = new MIDERIX.TclControlBool();
            this.m_btnBs = new MIDERIX.TclControlBool();
            this.m_btnEn = new MIDERIX.TclControlBool();
            this.m_btn0 = new MIDERIX.TclControlBool();
            this.m_btnPt = new MIDERIX.TclControlBool();
            this.m_btnDl = new MIDERIX.TclControlBool();
            this.m_btnIc = new MIDERIX.TclControlBool();
            this.m_btnDc = new MIDERIX.TclControlBool();
            this.m_btnCs = new MIDERIX.TclControlBool();
            this.m_btnF = new MIDERIX.TclControlBool();
            this.m_btnE = new MIDERIX.TclControlBool();
            this.m_btnD = new MIDERIX.TclControlBool();
            this.m_btn9 = new MIDERIX.TclControlBool();
            this.m_btn8 = new MIDERIX.TclControlBool();
            this.m_btn6 = new MIDERIX.TclControlBool();
            this.m_btn5 = new MIDERIX.TclControlBool();
            this.m_btn3 = new MIDERIX.TclControlBool();
            this.m_btn7 = new MIDERIX.TclControlBool();
            this.m_btn2 = new MIDERIX.TclControlBool();
            this.m_btn4 = new MIDERIX.TclControlBool();
            this.m_btnC = new MIDERIX.TclControlBool();
            this.m_btn1 = new MIDERIX.TclControlBool();
            this.m_btnB = new MIDERIX.TclControlBool();
            this.m_btnA = new MIDERIX.TclControlBool();
            this.SuspendLayout();
            // 
            // m_lblMax
            // 
            this.m_lblMax.Location = new System.Drawing.Point(304, 4);
            this.m_lblMax.Name = "m_lblMax";
            this.m_lblMax.Size = new System.Drawing.Size(112, 20);
            this.m_lblMax.TabIndex = 12;
            this.m_lblMax.Text = "123,45";
            this.m_lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblMin
            // 
            this.m_lblMin.Location = new System.Drawing.Point(304, 100);
            this.m_lblMin.Name = "m_lblMin";
            this.m_lblMin.Size = new System.Drawing.Size(112, 20);
            this.m_lblMin.TabIndex = 12;
            this.m_lblMin.Text = "-123,45";
            this.m_lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblUnit
            // 
            this.m_lblUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lblUnit.Location = new System.Drawing.Point(304, 44);
            this.m_lblUnit.Name = "m_lblUnit";
            this.m_lblUnit.Size = new System.Drawing.Size(112, 36);
            this.m_lblUnit.TabIndex = 12;
            this.m_lblUnit.Text = "m/min";
            this.m_lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblValue
            // 
            this.m_lblValue.BackColor = System.Drawing.Color.White;
            this.m_lblValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblValue.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lblValue.ForeColor = System.Drawing.Color.Black;
            this.m_lblValue.Location = new System.Drawing.Point(4, 4);
            this.m_lblValue.Name = "m_lblValue";
            this.m_lblValue.Size = new System.Drawing.Size(174, 52);
            this.m_lblValue.TabIndex = 13;
            this.m_lblValue.Text = "123,45";
            this.m_lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_lblValue.TextChanged += new System.EventHandler(this.m_lblValue_TextChanged);
            // 
            // m_btnSb
            // 
            this.m_btnSb.AutoRepeat = true;
            this.m_btnSb.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSb.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnSb.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnSb.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnSb.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnSb.ColorOn = System.Drawing.Color.Orange;
            this.m_btnSb.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnSb.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSb.Image")));
            this.m_btnSb.Location = new System.Drawing.Point(244, 64);
            this.m_btnSb.Name = "m_btnSb";
            this.m_btnSb.OffDelay = ((System.UInt32)(0));
            this.m_btnSb.Size = new System.Drawing.Size(54, 54);
            this.m_btnSb.TabIndex = 15;
            this.m_btnSb.Text = "";
            this.m_btnSb.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnSb.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnSb.TextColorOff = System.Drawing.Color.Navy;
            this.m_btnSb.TextColorOn = System.Drawing.Color.Navy;
            this.m_btnSb.ValueFalse += new System.EventHandler(this.m_btnSb_ValueFalse);
            // 
            // m_btnAd
            // 
            this.m_btnAd.AutoRepeat = true;
            this.m_btnAd.BackColor = System.Drawing.Color.Transparent;
            this.m_btnAd.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnAd.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnAd.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnAd.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnAd.ColorOn = System.Drawing.Color.Orange;
            this.m_btnAd.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnAd.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAd.Image")));
            this.m_btnAd.Location = new System.Drawing.Point(244, 4);
            this.m_btnAd.Name = "m_btnAd";
            this.m_btnAd.OffDelay = ((System.UInt32)(0));
            this.m_btnAd.Size = new System.Drawing.Size(54, 54);
            this.m_btnAd.TabIndex = 14;
            this.m_btnAd.Text = "";
            this.m_btnAd.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnAd.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnAd.TextColorOff = System.Drawing.Color.Navy;
            this.m_btnAd.TextColorOn = System.Drawing.Color.Navy;
            this.m_btnAd.ValueFalse += new System.EventHandler(this.m_btnAd_ValueFalse);
            // 
            // m_btnBs
            // 
            this.m_btnBs.AutoRepeat = true;
            this.m_btnBs.BackColor = System.Drawing.Color.Transparent;
            this.m_btnBs.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnBs.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnBs.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnBs.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnBs.ColorOn = System.Drawing.Color.Orange;
            this.m_btnBs.Image = ((System.Drawing.Image)(resources.GetObject("m_btnBs.Image")));
            this.m_btnBs.Location = new System.Drawing.Point(184, 124);
            this.m_btnBs.Name = "m_btnBs";
            this.m_btnBs.OffDelay = ((System.UInt32)(0));
            this.m_btnBs.Size = new System.Drawing.Size(114, 54);
            this.m_btnBs.TabIndex = 10;
            this.m_btnBs.Text = "";
            this.m_btnBs.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnBs.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnBs.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnBs.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnBs.ValueTrue += new System.EventHandler(this.m_btnBs_ValueTrue);
            // 
            // m_btnEn
            // 
            this.m_btnEn.BackColor = System.Drawing.Color.Transparent;
            this.m_btnEn.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnEn.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnEn.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnEn.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnEn.ColorOn = System.Drawing.Color.Orange;
            this.m_btnEn.Image = ((System.Drawing.Image)(resources.GetObject("m_btnEn.Image")));
            this.m_btnEn.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_btnEn.Location = new System.Drawing.Point(184, 184);
            this.m_btnEn.Name = "m_btnEn";
            this.m_btnEn.OffDelay = ((System.UInt32)(0));
            this.m_btnEn.Size = new System.Drawing.Size(234, 114);
            this.m_btnEn.TabIndex = 9;
            this.m_btnEn.Text = "";
            this.m_btnEn.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnEn.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnEn.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnEn.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnEn.ValueFalse += new System.EventHandler(this.m_btnEn_ValueFalse);
            // 
            // m_btn0
            // 
            this.m_btn0.AutoRepeat = true;
            this.m_btn0.BackColor = System.Drawing.Color.Transparent;
            this.m_btn0.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn0.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn0.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn0.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn0.ColorOn = System.Drawing.Color.Orange;
            this.m_btn0.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn0.Image = null;
            this.m_btn0.Location = new System.Drawing.Point(4, 244);
            this.m_btn0.Name = "m_btn0";
            this.m_btn0.OffDelay = ((System.UInt32)(0));
            this.m_btn0.Size = new System.Drawing.Size(54, 54);
            this.m_btn0.TabIndex = 8;
            this.m_btn0.Text = "0";
            this.m_btn0.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn0.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn0.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn0.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn0.ValueTrue += new System.EventHandler(this.m_btn0_ValueTrue);
            // 
            // m_btnPt
            // 
            this.m_btnPt.BackColor = System.Drawing.Color.Transparent;
            this.m_btnPt.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnPt.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnPt.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnPt.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnPt.ColorOn = System.Drawing.Color.Orange;
            this.m_btnPt.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnPt.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPt.Image")));
            this.m_btnPt.Location = new System.Drawing.Point(64, 244);
            this.m_btnPt.Name = "m_btnPt";
            this.m_btnPt.OffDelay = ((System.UInt32)(0));
            this.m_btnPt.Size = new System.Drawing.Size(54, 54);
            this.m_btnPt.TabIndex = 7;
            this.m_btnPt.Text = "";
            this.m_btnPt.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnPt.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnPt.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnPt.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnPt.ValueFalse += new System.EventHandler(this.m_btnPt_ValueFalse);
            // 
            // m_btnDl
            // 
            this.m_btnDl.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDl.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnDl.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnDl.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnDl.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnDl.ColorOn = System.Drawing.Color.Orange;
            this.m_btnDl.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnDl.Image = ((System.Drawing.Image)(resources.GetObject("m_btnDl.Image")));
            this.m_btnDl.Location = new System.Drawing.Point(304, 124);
            this.m_btnDl.Name = "m_btnDl";
            this.m_btnDl.OffDelay = ((System.UInt32)(0));
            this.m_btnDl.Size = new System.Drawing.Size(114, 54);
            this.m_btnDl.TabIndex = 6;
            this.m_btnDl.Text = "";
            this.m_btnDl.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnDl.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnDl.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnDl.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnDl.ValueTrue += new System.EventHandler(this.m_btnDl_ValueTrue);
            // 
            // m_btnIc
            // 
            this.m_btnIc.AutoRepeat = true;
            this.m_btnIc.BackColor = System.Drawing.Color.Transparent;
            this.m_btnIc.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnIc.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnIc.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnIc.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnIc.ColorOn = System.Drawing.Color.Orange;
            this.m_btnIc.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnIc.Image = ((System.Drawing.Image)(resources.GetObject("m_btnIc.Image")));
            this.m_btnIc.Location = new System.Drawing.Point(184, 4);
            this.m_btnIc.Name = "m_btnIc";
            this.m_btnIc.OffDelay = ((System.UInt32)(0));
            this.m_btnIc.Size = new System.Drawing.Size(54, 54);
            this.m_btnIc.TabIndex = 6;
            this.m_btnIc.Text = "";
            this.m_btnIc.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnIc.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnIc.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnIc.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnIc.ValueTrue += new System.EventHandler(this.m_btnIc_ValueTrue);
            // 
            // m_btnDc
            // 
            this.m_btnDc.AutoRepeat = true;
            this.m_btnDc.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDc.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnDc.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnDc.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnDc.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnDc.ColorOn = System.Drawing.Color.Orange;
            this.m_btnDc.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnDc.Image = ((System.Drawing.Image)(resources.GetObject("m_btnDc.Image")));
            this.m_btnDc.Location = new System.Drawing.Point(184, 64);
            this.m_btnDc.Name = "m_btnDc";
            this.m_btnDc.OffDelay = ((System.UInt32)(0));
            this.m_btnDc.Size = new System.Drawing.Size(54, 54);
            this.m_btnDc.TabIndex = 6;
            this.m_btnDc.Text = "";
            this.m_btnDc.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnDc.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnDc.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnDc.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnDc.ValueTrue += new System.EventHandler(this.m_btnDc_ValueTrue);
            // 
            // m_btnCs
            // 
            this.m_btnCs.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCs.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnCs.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnCs.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnCs.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnCs.ColorOn = System.Drawing.Color.Orange;
            this.m_btnCs.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnCs.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCs.Image")));
            this.m_btnCs.Location = new System.Drawing.Point(124, 244);
            this.m_btnCs.Name = "m_btnCs";
            this.m_btnCs.OffDelay = ((System.UInt32)(0));
            this.m_btnCs.Size = new System.Drawing.Size(54, 54);
            this.m_btnCs.TabIndex = 6;
            this.m_btnCs.Text = "";
            this.m_btnCs.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnCs.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnCs.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnCs.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnCs.ValueTrue += new System.EventHandler(this.m_btnCs_ValueTrue);
            // 
            // m_btnF
            // 
            this.m_btnF.AutoRepeat = true;
            this.m_btnF.BackColor = System.Drawing.Color.Transparent;
            this.m_btnF.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnF.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnF.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnF.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnF.ColorOn = System.Drawing.Color.Orange;
            this.m_btnF.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnF.Image = null;
            this.m_btnF.Location = new System.Drawing.Point(304, 304);
            this.m_btnF.Name = "m_btnF";
            this.m_btnF.OffDelay = ((System.UInt32)(0));
            this.m_btnF.Size = new System.Drawing.Size(54, 54);
            this.m_btnF.TabIndex = 5;
            this.m_btnF.Text = "F";
            this.m_btnF.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnF.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnF.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnF.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnF.ValueTrue += new System.EventHandler(this.m_btnF_ValueTrue);
            // 
            // m_btnE
            // 
            this.m_btnE.AutoRepeat = true;
            this.m_btnE.BackColor = System.Drawing.Color.Transparent;
            this.m_btnE.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnE.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnE.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnE.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnE.ColorOn = System.Drawing.Color.Orange;
            this.m_btnE.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnE.Image = null;
            this.m_btnE.Location = new System.Drawing.Point(244, 304);
            this.m_btnE.Name = "m_btnE";
            this.m_btnE.OffDelay = ((System.UInt32)(0));
            this.m_btnE.Size = new System.Drawing.Size(54, 54);
            this.m_btnE.TabIndex = 4;
            this.m_btnE.Text = "E";
            this.m_btnE.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnE.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnE.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnE.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnE.ValueTrue += new System.EventHandler(this.m_btnE_ValueTrue);
            // 
            // m_btnD
            // 
            this.m_btnD.AutoRepeat = true;
            this.m_btnD.BackColor = System.Drawing.Color.Transparent;
            this.m_btnD.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnD.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnD.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnD.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnD.ColorOn = System.Drawing.Color.Orange;
            this.m_btnD.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnD.Image = null;
            this.m_btnD.Location = new System.Drawing.Point(184, 304);
            this.m_btnD.Name = "m_btnD";
            this.m_btnD.OffDelay = ((System.UInt32)(0));
            this.m_btnD.Size = new System.Drawing.Size(54, 54);
            this.m_btnD.TabIndex = 3;
            this.m_btnD.Text = "D";
            this.m_btnD.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnD.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnD.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnD.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnD.ValueTrue += new System.EventHandler(this.m_btnD_ValueTrue);
            // 
            // m_btn9
            // 
            this.m_btn9.AutoRepeat = true;
            this.m_btn9.BackColor = System.Drawing.Color.Transparent;
            this.m_btn9.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn9.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn9.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn9.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn9.ColorOn = System.Drawing.Color.Orange;
            this.m_btn9.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn9.Image = null;
            this.m_btn9.Location = new System.Drawing.Point(124, 64);
            this.m_btn9.Name = "m_btn9";
            this.m_btn9.OffDelay = ((System.UInt32)(0));
            this.m_btn9.Size = new System.Drawing.Size(54, 54);
            this.m_btn9.TabIndex = 2;
            this.m_btn9.Text = "9";
            this.m_btn9.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn9.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn9.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn9.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn9.ValueTrue += new System.EventHandler(this.m_btn9_ValueTrue);
            // 
            // m_btn8
            // 
            this.m_btn8.AutoRepeat = true;
            this.m_btn8.BackColor = System.Drawing.Color.Transparent;
            this.m_btn8.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn8.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn8.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn8.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn8.ColorOn = System.Drawing.Color.Orange;
            this.m_btn8.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn8.Image = null;
            this.m_btn8.Location = new System.Drawing.Point(64, 64);
            this.m_btn8.Name = "m_btn8";
            this.m_btn8.OffDelay = ((System.UInt32)(0));
            this.m_btn8.Size = new System.Drawing.Size(54, 54);
            this.m_btn8.TabIndex = 1;
            this.m_btn8.Text = "8";
            this.m_btn8.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn8.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn8.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn8.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn8.ValueTrue += new System.EventHandler(this.m_btn8_ValueTrue);
            // 
            // m_btn6
            // 
            this.m_btn6.AutoRepeat = true;
            this.m_btn6.BackColor = System.Drawing.Color.Transparent;
            this.m_btn6.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn6.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn6.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn6.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn6.ColorOn = System.Drawing.Color.Orange;
            this.m_btn6.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn6.Image = null;
            this.m_btn6.Location = new System.Drawing.Point(124, 124);
            this.m_btn6.Name = "m_btn6";
            this.m_btn6.OffDelay = ((System.UInt32)(0));
            this.m_btn6.Size = new System.Drawing.Size(54, 54);
            this.m_btn6.TabIndex = 2;
            this.m_btn6.Text = "6";
            this.m_btn6.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn6.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn6.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn6.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn6.ValueTrue += new System.EventHandler(this.m_btn6_ValueTrue);
            // 
            // m_btn5
            // 
            this.m_btn5.AutoRepeat = true;
            this.m_btn5.BackColor = System.Drawing.Color.Transparent;
            this.m_btn5.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn5.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn5.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn5.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn5.ColorOn = System.Drawing.Color.Orange;
            this.m_btn5.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn5.Image = null;
            this.m_btn5.Location = new System.Drawing.Point(64, 124);
            this.m_btn5.Name = "m_btn5";
            this.m_btn5.OffDelay = ((System.UInt32)(0));
            this.m_btn5.Size = new System.Drawing.Size(54, 54);
            this.m_btn5.TabIndex = 1;
            this.m_btn5.Text = "5";
            this.m_btn5.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn5.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn5.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn5.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn5.ValueTrue += new System.EventHandler(this.m_btn5_ValueTrue);
            // 
            // m_btn3
            // 
            this.m_btn3.AutoRepeat = true;
            this.m_btn3.BackColor = System.Drawing.Color.Transparent;
            this.m_btn3.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn3.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn3.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn3.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn3.ColorOn = System.Drawing.Color.Orange;
            this.m_btn3.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn3.Image = null;
            this.m_btn3.Location = new System.Drawing.Point(124, 184);
            this.m_btn3.Name = "m_btn3";
            this.m_btn3.OffDelay = ((System.UInt32)(0));
            this.m_btn3.Size = new System.Drawing.Size(54, 54);
            this.m_btn3.TabIndex = 2;
            this.m_btn3.Text = "3";
            this.m_btn3.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn3.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn3.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn3.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn3.ValueTrue += new System.EventHandler(this.m_btn3_ValueTrue);
            // 
            // m_btn7
            // 
            this.m_btn7.AutoRepeat = true;
            this.m_btn7.BackColor = System.Drawing.Color.Transparent;
            this.m_btn7.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn7.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn7.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn7.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn7.ColorOn = System.Drawing.Color.Orange;
            this.m_btn7.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn7.Image = null;
            this.m_btn7.Location = new System.Drawing.Point(4, 64);
            this.m_btn7.Name = "m_btn7";
            this.m_btn7.OffDelay = ((System.UInt32)(0));
            this.m_btn7.Size = new System.Drawing.Size(54, 54);
            this.m_btn7.TabIndex = 0;
            this.m_btn7.Text = "7";
            this.m_btn7.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn7.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn7.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn7.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn7.ValueTrue += new System.EventHandler(this.m_btn7_ValueTrue);
            // 
            // m_btn2
            // 
            this.m_btn2.AutoRepeat = true;
            this.m_btn2.BackColor = System.Drawing.Color.Transparent;
            this.m_btn2.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn2.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn2.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn2.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn2.ColorOn = System.Drawing.Color.Orange;
            this.m_btn2.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn2.Image = null;
            this.m_btn2.Location = new System.Drawing.Point(64, 184);
            this.m_btn2.Name = "m_btn2";
            this.m_btn2.OffDelay = ((System.UInt32)(0));
            this.m_btn2.Size = new System.Drawing.Size(54, 54);
            this.m_btn2.TabIndex = 1;
            this.m_btn2.Text = "2";
            this.m_btn2.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn2.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn2.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn2.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn2.ValueTrue += new System.EventHandler(this.m_btn2_ValueTrue);
            // 
            // m_btn4
            // 
            this.m_btn4.AutoRepeat = true;
            this.m_btn4.BackColor = System.Drawing.Color.Transparent;
            this.m_btn4.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn4.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn4.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn4.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn4.ColorOn = System.Drawing.Color.Orange;
            this.m_btn4.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn4.Image = null;
            this.m_btn4.Location = new System.Drawing.Point(4, 124);
            this.m_btn4.Name = "m_btn4";
            this.m_btn4.OffDelay = ((System.UInt32)(0));
            this.m_btn4.Size = new System.Drawing.Size(54, 54);
            this.m_btn4.TabIndex = 0;
            this.m_btn4.Text = "4";
            this.m_btn4.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn4.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn4.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn4.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn4.ValueTrue += new System.EventHandler(this.m_btn4_ValueTrue);
            // 
            // m_btnC
            // 
            this.m_btnC.AutoRepeat = true;
            this.m_btnC.BackColor = System.Drawing.Color.Transparent;
            this.m_btnC.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnC.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnC.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnC.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnC.ColorOn = System.Drawing.Color.Orange;
            this.m_btnC.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnC.Image = null;
            this.m_btnC.Location = new System.Drawing.Point(124, 304);
            this.m_btnC.Name = "m_btnC";
            this.m_btnC.OffDelay = ((System.UInt32)(0));
            this.m_btnC.Size = new System.Drawing.Size(54, 54);
            this.m_btnC.TabIndex = 2;
            this.m_btnC.Text = "C";
            this.m_btnC.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnC.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnC.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnC.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnC.ValueTrue += new System.EventHandler(this.m_btnC_ValueTrue);
            // 
            // m_btn1
            // 
            this.m_btn1.AutoRepeat = true;
            this.m_btn1.BackColor = System.Drawing.Color.Transparent;
            this.m_btn1.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btn1.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btn1.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btn1.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btn1.ColorOn = System.Drawing.Color.Orange;
            this.m_btn1.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btn1.Image = null;
            this.m_btn1.Location = new System.Drawing.Point(4, 184);
            this.m_btn1.Name = "m_btn1";
            this.m_btn1.OffDelay = ((System.UInt32)(0));
            this.m_btn1.Size = new System.Drawing.Size(54, 54);
            this.m_btn1.TabIndex = 0;
            this.m_btn1.Text = "1";
            this.m_btn1.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btn1.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btn1.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btn1.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btn1.ValueTrue += new System.EventHandler(this.m_btn1_ValueTrue);
            // 
            // m_btnB
            // 
            this.m_btnB.AutoRepeat = true;
            this.m_btnB.BackColor = System.Drawing.Color.Transparent;
            this.m_btnB.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnB.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnB.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnB.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnB.ColorOn = System.Drawing.Color.Orange;
            this.m_btnB.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnB.Image = null;
            this.m_btnB.Location = new System.Drawing.Point(64, 304);
            this.m_btnB.Name = "m_btnB";
            this.m_btnB.OffDelay = ((System.UInt32)(0));
            this.m_btnB.Size = new System.Drawing.Size(54, 54);
            this.m_btnB.TabIndex = 1;
            this.m_btnB.Text = "B";
            this.m_btnB.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnB.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnB.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnB.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnB.ValueTrue += new System.EventHandler(this.m_btnB_ValueTrue);
            // 
            // m_btnA
            // 
            this.m_btnA.AutoRepeat = true;
            this.m_btnA.BackColor = System.Drawing.Color.Transparent;
            this.m_btnA.ColorDisabledOff = System.Drawing.Color.LightGray;
            this.m_btnA.ColorDisabledOn = System.Drawing.Color.LightGray;
            this.m_btnA.ColorMouseOverBorder = System.Drawing.Color.Orange;
            this.m_btnA.ColorOff = System.Drawing.SystemColors.Control;
            this.m_btnA.ColorOn = System.Drawing.Color.Orange;
            this.m_btnA.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_btnA.Image = null;
            this.m_btnA.Location = new System.Drawing.Point(4, 304);
            this.m_btnA.Name = "m_btnA";
            this.m_btnA.OffDelay = ((System.UInt32)(0));
            this.m_btnA.Size = new System.Drawing.Size(54, 54);
            this.m_btnA.TabIndex = 0;
            this.m_btnA.Text = "A";
            this.m_btnA.TextColorDisabledOff = System.Drawing.Color.Gray;
            this.m_btnA.TextColorDisabledOn = System.Drawing.Color.Gray;
            this.m_btnA.TextColorOff = System.Drawing.SystemColors.ControlText;
            this.m_btnA.TextColorOn = System.Drawing.SystemColors.ControlText;
            this.m_btnA.ValueTrue += new System.EventHandler(this.m_btnA_ValueTrue);
            // 
            // TclDialogInputNumeric
            // 
            this.ClientSize = new System.Drawing.Size(423, 362);
            this.Controls.Add(this.m_btnSb);
            this.Controls.Add(this.m_btnAd);
            this.Controls.Add(this.m_lblValue);
            this.Controls.Add(this.m_lblUnit);
            this.Controls.Add(this.m_lblMin);
            this.Controls.Add(this.m_lblMax);
            this.Controls.Add(this.m_btnBs);
            this.Controls.Add(this.m_btnEn);
            this.Controls.Add(this.m_btn0);
            this.Controls.Add(this.m_btnPt);
            this.Controls.Add(this.m_btnDl);
            this.Controls.Add(this.m_btnIc);
            this.Controls.Add(this.m_btnDc);
            this.Controls.Add(this.m_btnCs);
            this.Controls.Add(this.m_btnF);
            this.Controls.Add(this.m_btnE);
            this.Controls.Add(this.m_btnD);
            this.Controls.Add(this.m_btn9);
            this.Controls.Add(this.m_btn8);
            this.Controls.Add(this.m_btn6);
            this.Controls.Add(this.m_btn5);
            this.Controls.Add(this.m_btn3);
            this.Controls.Add(this.m_btn7);
            this.Controls.Add(this.m_btn2);
            this.Controls.Add(this.m_btn4);
            this.Controls.Add(this.m_btnC);
            this.Controls.Add(this.m_btn1);
            this.Controls.Add(this.m_btnB);
            this.Controls.Add(this.m_btnA);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TclDialogInputNumeric";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Input Numeric";
            this.Load += new System.EventHandler(this.TclDialogInputNumeric_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TclDialogInputNumeric_KeyDown);
            this.ResumeLayout(false);

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Constructor

		/// <summary>
		/// The defaults set here, such as the ',' separator, last only until Init reads the current
		/// culture's settings.
		/// </summary>
		public TclDialogInputNumeric(): base()
		{
			InitializeComponent();
			m_dValue = 0;
			m_dMin = 0;
			m_dMax = 0;
			m_dMinAbsolute = 0;
			m_dMaxAbsolute = 0;
			m_dIncDec = 0;
			m_nDecimalPlaces = 0;
			m_nDecimalPlacesUsed = 0;
			m_bHexInput = false;
			m_cDecimalSeparator = ',';
			m_cNegativeSign = '-';
			m_bOverwrite = true;
			m_bPointSet = false;
			m_bAddSubSet = false;
		}

		#endregion

		#region Variable
    
		/// <summary>
		/// The value parsed from the current text; it also supplies the value that Get writes back.
		/// </summary>
		double m_dValue;
		/// <summary>
		/// m_dMin and m_dMax are the working range: it decides the red limit labels, the step
		/// clamping and whether Enter is accepted.
		/// </summary>
		double m_dMin;
		double m_dMax;
		/// <summary>
		/// The absolute limits are the full range of the target type. They replace the working
		/// range when min equals max, and they hide a limit label that reaches them.
		/// </summary>
		double m_dMinAbsolute;
		double m_dMaxAbsolute;
		/// <summary>
		/// The step used by IC and DC; Init rejects zero.
		/// </summary>
		double m_dIncDec;
		/// <summary>
		/// The maximum count of digits after the separator; 0 disables the point key.
		/// </summary>
		int m_nDecimalPlaces;
		/// <summary>
		/// Counts the digits typed after the separator in the current operand, so that
		/// m_nDecimalPlaces can be enforced.
		/// </summary>
		int m_nDecimalPlacesUsed;
		bool m_bHexInput;
		char m_cDecimalSeparator;
		char m_cNegativeSign;
		/// <summary>
		/// When true, the next typed character clears the text first, so the first digit replaces
		/// the shown value instead of appending to it.
		/// </summary>
		bool m_bOverwrite;
		/// <summary>
		/// True while the current operand already holds a separator.
		/// </summary>
		bool m_bPointSet;
		/// <summary>
		/// True once a + or - operator has been appended, which allows only one pending operation
		/// at a time.
		/// </summary>
		bool m_bAddSubSet;
		/// <summary>
		/// The label's designed font, captured on the first AdjustFont call.
		/// </summary>
		Font m_fontValue;
    
		#endregion

		#region private Functions

		/// <summary>
		/// Stores the parameters, validates them and resets the editing state, then renders the
		/// value through UpdateControls(true). If min equals max, the absolute range is used
		/// instead; for example, a byte value with Min=Max=0 becomes editable over 0..255. The
		/// check comes after the assignments, so an invalid call throws with the fields already
		/// overwritten.
		/// </summary>
		private void Init(double dValue, string strTitle, string strUnit, double dMin, double dMax, double dMinAbsolute, double dMaxAbsolute, double dIncDec, int nDecimalPlaces, bool bHexInput)
		{
			Text = strTitle;
			m_lblUnit.Text = strUnit;
			m_dValue = dValue;
			m_dMin = dMin;
			m_dMax = dMax;
			m_dMinAbsolute = dMinAbsolute;
			m_dMaxAbsolute = dMaxAbsolute;
			m_dIncDec = dIncDec;
			m_nDecimalPlaces = nDecimalPlaces;
			m_bHexInput = bHexInput;

			if (dMin == dMax)
			{
				m_dMin = dMinAbsolute;
				m_dMax = dMaxAbsolute;
			}
        
			// The separator and minus sign come from the current culture, which matches the
			// culture Double.Parse uses in ParseValue.
			m_cDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0];
			m_cNegativeSign = System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign[0];

			// A zero step or negative decimal places is rejected together with an inverted range.
			if (m_dMin > m_dMax || m_dIncDec == 0 || m_nDecimalPlaces < 0)
			{
				TclException.ThrowArgumentOutOfRange("TclDialogInputNumeric::Get - Invalid Parameter");
			}
        
			m_bOverwrite = true;
			m_bPointSet = false;
			m_bAddSubSet = false;
			m_nDecimalPlacesUsed = 0;

			UpdateControls(true);
		}

		/// <summary>
		/// Splits the text at the first + or - found after index 0: the left part goes into str2
		/// and the rest into str3. The pair is then summed or subtracted. For example, "12,5+3"
		/// with a ',' separator gives str2="12,5" and str3="3", and m_dValue becomes 15.5. Any
		/// parse exception, such as an empty right operand in "12+", returns false and leaves
		/// m_dValue unchanged.
		/// </summary>
		private bool ParseValue()
		{
			try
			{        
				string str1="";    
				string str2=str1;  
				string str3=str1;  
				int i;
				bool bAdd=false;
				bool bSub=false;

				for (i=0; i<m_lblValue.Text.Length; i++)
				{      
					// Position 0 is excluded so that a leading minus stays part of the left
					// operand as its sign.
					if (m_lblValue.Text[i] == '+' && i>0)
					{
						bAdd = true;
					} 
					else if (m_lblValue.Text[i] == '-' && i >0)
					{
						bSub = true; 
					}
					else
					{
						str2 += m_lblValue.Text[i];
					}
					if (bAdd || bSub)
					{
						// Steps past the operator so that the tail loop starts at the right
						// operand; any later + or - is copied into str3.
						i++;
						break;
					}
				}

				if (bAdd || bSub) 
				{
					while (i < m_lblValue.Text.Length)
					{
						str3 += m_lblValue.Text[i];
						i++;
					}
				}
				// Hex operands are parsed as UInt64 hex digits and the result is stored as a
				// double.
				if (m_bHexInput)
				{
					if (bAdd)
					{
						m_dValue = UInt64.Parse(str3, System.Globalization.NumberStyles.HexNumber) + UInt64.Parse(str2, System.Globalization.NumberStyles.HexNumber);
					} 
					else if(bSub) 
					{
						m_dValue = UInt64.Parse(str2, System.Globalization.NumberStyles.HexNumber) - UInt64.Parse(str3, System.Globalization.NumberStyles.HexNumber);
					} 
					else 
					{
						m_dValue = UInt64.Parse(str2, System.Globalization.NumberStyles.HexNumber);
					}
				}
				else 
				{
					if (bAdd) 
					{
						m_dValue = Double.Parse(str3) + Double.Parse(str2);
					} 
					else if (bSub) 
					{
						m_dValue = Double.Parse(str2) - Double.Parse(str3);
					} 
					else 
					{
						m_dValue = Double.Parse(str2);
					}
				}
			}
			catch (Exception) 
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// With bWithValue true, the value and both limits are reformatted from the numbers, which
		/// replaces any typed expression. With false, the typed text stays as it is, and only
		/// colors and button states follow m_dValue.
		/// </summary>
		private void UpdateControls(bool bWithValue)
		{
			string strFormat;
        
			// Height 362 includes the A–F row at y=304; height 302 cuts that row off for decimal
			// input.
			if (m_bHexInput)
			{
				ClientSize = new System.Drawing.Size(ClientSize.Width, 362);
			}
			else
			{							  
				ClientSize = new System.Drawing.Size(ClientSize.Width, 302);
			}

			if (bWithValue)
			{
				if (m_bHexInput)
				{
					strFormat = "{0:X}";
					m_lblValue.Text = FormatHex(strFormat, m_dValue);
					m_lblMin.Text = FormatHex(strFormat, m_dMin);
					m_lblMax.Text = FormatHex(strFormat, m_dMax);
				}
				else
				{
					// Builds a fixed-point format such as "{0:F2}" for two decimal places, so that
					// 3.14159 shows as "3,14" when the culture separator is ','.
					strFormat = "{0:F" + m_nDecimalPlaces + "}";
					m_lblValue.Text = String.Format(strFormat, m_dValue);
					m_lblMin.Text = String.Format(strFormat, m_dMin);
					m_lblMax.Text = String.Format(strFormat, m_dMax);
				}
			}
        
			// A limit equal to the type's own limit is not shown at all.
			if (m_dMax >= m_dMaxAbsolute)
			{
				m_lblMax.Text = "";
			}
			if (m_dMin <= m_dMinAbsolute)
			{
				m_lblMin.Text = "";
			}

			// An out-of-range value is flagged by turning the limit it crosses red.
			if (m_dValue > m_dMax)
			{
				m_lblMax.ForeColor = Color.Red;
			}
			else
			{
				m_lblMax.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
			}

			if (m_dValue < m_dMin)
			{
				m_lblMin.ForeColor = Color.Red;
			}
			else
			{
				m_lblMin.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
			}

			m_btnPt.Enabled = (m_nDecimalPlaces>0 && !m_bPointSet);

			bool isValid = true;

			// Marks incomplete texts ("-", a lone separator, "-" followed by the separator, or
			// empty) as invalid. On empty text, Text[0] throws, and the catch handles that case.
			try
			{
				if ((m_lblValue.Text[0] == '-'    && m_lblValue.Text.Length == 1) ||
					(m_lblValue.Text[0] == m_cDecimalSeparator && m_lblValue.Text.Length == 1) ||
					(m_lblValue.Text[0] == '-'    && m_lblValue.Text[1] == m_cDecimalSeparator && m_lblValue.Text.Length == 2) ||
					 m_lblValue.Text.Length == 0)
				{
					isValid = false;
				}
			}
			catch (Exception)
			{
				isValid = false;
			}

			// Add, subtract and step are blocked while an operation is pending; add and subtract
			// also need a complete number.
			m_btnAd.Enabled = (!m_bAddSubSet && (m_dValue < m_dMax) && isValid);
			m_btnSb.Enabled = (!m_bAddSubSet && (m_dValue > m_dMin) && isValid);
			// The sign key is enabled only when the range allows negative values.
			m_btnCs.Enabled = (m_dMin < 0);
			m_btnIc.Enabled = (!m_bAddSubSet && (m_dValue < m_dMax));
			if (!m_btnIc.Enabled)
			{
				m_btnIc.Value = false;
			}
			m_btnDc.Enabled = (!m_bAddSubSet && (m_dValue > m_dMin));
			if (!m_btnDc.Enabled)
			{
				m_btnDc.Value = false;
			}
			// Enter is enabled only while the parsed value lies within the working range.
			m_btnEn.Enabled = (m_dValue>=m_dMin && m_dValue<=m_dMax);
		}

		/// <summary>
		/// Formats the magnitude as an unsigned integer and puts the culture's minus sign in front;
		/// for example, -255 with "{0:X}" gives "-FF". Magnitudes at or above UInt64.MaxValue (2^64
		/// as a double) are clamped, so the cast stays in range.
		/// </summary>
		private string FormatHex(string strFormat, double dValue)
		{
			double dAbs = Math.Abs(dValue);
			UInt64 nAbs = (dAbs >= UInt64.MaxValue) ? UInt64.MaxValue : (UInt64)dAbs;
			string strHex = String.Format(strFormat, nAbs);
			return (dValue < 0) ? m_cNegativeSign + strHex : strHex;
		}

		/// <summary>
		/// The value label keeps its size: a text too wide for it in the designed font is shown in
		/// the largest smaller font that fits (6 pt at least), and a shorter text gets the designed
		/// font back.
		/// </summary>
		private void AdjustFont()
		{
			// Captured before any shrinking, so each later call measures from the designed size
			// rather than from an already reduced one.
			if (m_fontValue == null)
			{
				m_fontValue = m_lblValue.Font;
			}

			Font font = m_fontValue;
			float fSize = m_fontValue.SizeInPoints;
			int nWidth = m_lblValue.ClientSize.Width;
			// Steps down 1 pt at a time, for example 27.75, 26.75, 25.75, until the measured text
			// width fits the label's client width. Each font created by an earlier step is
			// disposed before it is replaced.
			while (fSize > 6.0f && TextRenderer.MeasureText(m_lblValue.Text, font).Width > nWidth)
			{
				fSize -= 1.0f;
				if (font != m_fontValue)
				{
					font.Dispose();
				}
				font = new Font(m_fontValue.FontFamily, fSize, m_fontValue.Style, GraphicsUnit.Point);
			}

			Font fontOld = m_lblValue.Font;
			m_lblValue.Font = font;
			// The font being replaced is disposed only if this method created it and it is not the
			// one just assigned again.
			if (fontOld != m_fontValue && fontOld != font)
			{
				fontOld.Dispose();
			}
		}

		#endregion

		/// <summary>
		/// Applies one key code to the text and editing state. Digits and hex letters are appended.
		/// PT adds the separator, CS toggles the sign, AD and SB append an operator, IC and DC step
		/// the value, BS and DL erase, and EN tries to accept.
		/// </summary>
		public void DoKey(string strKey)
		{
			if (strKey == "EN")
			{
				// If parsing fails, EN closes with Cancel. If the parsed value is out of range,
				// the dialog stays open and the labels turn red.
				if (ParseValue())
				{
					// A value outside the working range keeps the dialog open, as the OK button does.
					if (m_dValue < m_dMin || m_dValue > m_dMax)
					{
						UpdateControls(false);
						return;
					}
					DialogResult = DialogResult.OK;
				}
				else 
				{
					DialogResult = DialogResult.Cancel;
				}
				Close();
			}
			else if (strKey == "DL")
			{
				// Clears everything. UpdateControls(true) then shows 0 in the current format, and
				// the next digit replaces it.
				m_lblValue.Text = "";
				m_dValue = 0;
				m_bOverwrite = true;
				m_bPointSet = false;
				m_bAddSubSet = false;
				m_nDecimalPlacesUsed = 0;

				UpdateControls(true);
			}
			else if (strKey == "BS")
			{
				int nLen = m_lblValue.Text.Length - 1;
				if (nLen < 0)
				{
					return;
				}
            
				// Clearing m_bPointSet before the decrement check means that removing the
				// separator does not reduce the digit count. Removing a decimal digit does reduce
				// it: "1,25" becomes "1,2" and the count goes from 2 to 1.
				if (m_lblValue.Text[nLen] == m_cDecimalSeparator)
				{
					m_bPointSet = false;
				}
				if (m_lblValue.Text[nLen] == '+')
				{
					m_bAddSubSet = false;
				}
				if (m_lblValue.Text[nLen] == '-')
				{
					m_bAddSubSet = false;
				}
				if (m_bPointSet && m_nDecimalPlaces > 0)
				{
					m_nDecimalPlacesUsed--;
				}

				m_lblValue.Text = m_lblValue.Text.Remove(nLen, 1);
				// An emptied text shows "0", and overwrite mode makes the next digit replace it.
				if (m_lblValue.Text.Length == 0)
				{
					m_lblValue.Text = "0";
					m_bOverwrite = true;
				}
				ParseValue();
				UpdateControls(false);
            
			}
			else if (strKey == "IC")
			{
				// A value below the minimum jumps to the minimum; otherwise the step is added and
				// the result is capped at the maximum. For example, with range 0..10, step 3 and
				// value 9, the sum 12 is capped to 10.
				ParseValue();
				double dValue = m_dValue;
				double dMin = m_dMin;
				if (dValue < dMin)
				{
					m_dValue = dMin;
				}
				else
				{
					double dAdd = m_dIncDec + dValue;
					double dMax = m_dMax;
					if (dAdd < dMax)
					{
						m_dValue = dAdd;
					}
					else
					{
						m_dValue = dMax;
					}
				}

				UpdateControls(true);
				// Set after UpdateControls, so the next digit starts a new number instead of
				// extending the stepped value.
				m_bOverwrite = true;
			}
			else if (strKey == "DC")
			{
				// Mirrors IC: a value above the maximum drops to the maximum; otherwise the step
				// is subtracted and the result is floored at the minimum.
				ParseValue();
				double dValue = m_dValue;
				double dMax = m_dMax;

				if (dValue > dMax) 
				{
					m_dValue = dMax;
				} 
				else 
				{
					double dSub = dValue - m_dIncDec;
					double dMin = m_dMin;
					if (dSub > dMin)
					{
						m_dValue = dSub;
					}
					else
					{
						m_dValue = dMin;
					}
				}
				UpdateControls(true);
				m_bOverwrite = true;
			}
			else if (strKey == "AD")
			{
            
				if (!m_bAddSubSet)
				{
					// The right operand starts with no separator and no decimal digits; overwrite
					// is switched off so the next digits append after the operator.
					if (m_nDecimalPlaces != 0)
					{
						m_bPointSet = false;
					}
					m_nDecimalPlacesUsed = 0;
					m_lblValue.Text = m_lblValue.Text + "+";
					m_bAddSubSet = true;
					m_bOverwrite = false;

					UpdateControls(false);
				}

			}
			else if (strKey == "SB")
			{
				if (!m_bAddSubSet)
				{
					if (m_nDecimalPlaces != 0)
					{
						m_bPointSet = false;
					}
					m_nDecimalPlacesUsed = 0;
					m_lblValue.Text = m_lblValue.Text + "-";
					m_bAddSubSet = true;
					m_bOverwrite = false;

					UpdateControls(false);
				}
		
			}
			else 
			{
 
				// This also runs for CS. Pressing the sign key right after opening therefore
				// empties the text first and leaves "-", which ParseValue cannot parse, so
				// m_dValue keeps the old value.
				if (m_bOverwrite)
				{
					m_lblValue.Text = "";
					m_bOverwrite = false;
				}
			
				if (strKey == "CS") 
				{
					// The sign toggles only at the front of the text, using the culture's minus
					// sign.
					if (m_dMin < 0.0) 
					{
						if (m_lblValue.Text.Length != 0 && m_lblValue.Text[0] == m_cNegativeSign) 
						{
							m_lblValue.Text = m_lblValue.Text.Remove(0, 1);
						}
						else
						{
							m_lblValue.Text = m_cNegativeSign + m_lblValue.Text;
						}
						ParseValue();
						UpdateControls(false);
					}
				} 
				else if (m_lblValue.Text.Length >= 24)
				{
					return;
				}
            
				else if (strKey == "PT") 
				{
					if (m_nDecimalPlaces != 0 && !m_bPointSet)
					{
						m_lblValue.Text = m_lblValue.Text + m_cDecimalSeparator;
						m_bPointSet = true;
						UpdateControls(false);
					}
				}
				else if (m_nDecimalPlaces == 0 || m_nDecimalPlacesUsed < m_nDecimalPlaces)
				{
					if (m_bPointSet && m_nDecimalPlaces != 0)
					{
						m_nDecimalPlacesUsed ++;
					}
					m_lblValue.Text = m_lblValue.Text + strKey;
					ParseValue();
					UpdateControls(false);
				}
			}
		}

		/// <summary>
		/// Passing false keeps the text rendered by Init and only refreshes states; AdjustFont then
		/// fits that initial text.
		/// </summary>
		private void TclDialogInputNumeric_Load(object sender, System.EventArgs e)
		{
			UpdateControls(false);
			AdjustFont();
		}

		/// <summary>
		/// Every text change, including the typing done in DoKey, refits the font.
		/// </summary>
		private void m_lblValue_TextChanged(object sender, System.EventArgs e)
		{
			AdjustFont();	
		}

		/// <summary>
		/// Each button handler below passes its fixed code to DoKey, so the keyboard and on-screen
		/// keys follow the same path.
		/// </summary>
		private void m_btn0_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("0");
		}

		private void m_btn1_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("1");
		}

		private void m_btn2_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("2");
		}

		private void m_btn3_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("3");
		}

		private void m_btn4_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("4");
		}

		private void m_btn5_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("5");
		}

		private void m_btn6_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("6");
		}

		private void m_btn7_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("7");
		}

		private void m_btn8_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("8");
		}

		private void m_btn9_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("9");
		}

		private void m_btnA_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("A");
		}

		private void m_btnB_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("B");
		}

		private void m_btnC_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("C");
		}

		private void m_btnD_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("D");
		}

		private void m_btnE_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("E");
		}

		private void m_btnF_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("F");
		}

		private void m_btnPt_ValueFalse(object sender, System.EventArgs e)
		{
			DoKey("PT");
		}

		private void m_btnCs_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("CS");
		}

		private void m_btnIc_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("IC");
		}

		private void m_btnDc_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("DC");
		}

		private void m_btnAd_ValueFalse(object sender, System.EventArgs e)
		{
			DoKey("AD");
		}

		private void m_btnSb_ValueFalse(object sender, System.EventArgs e)
		{
			DoKey("SB");
		}

		private void m_btnBs_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("BS");
		}

		private void m_btnDl_ValueTrue(object sender, System.EventArgs e)
		{
			DoKey("DL");
		}

		private void m_btnEn_ValueFalse(object sender, System.EventArgs e)
		{
			DoKey("EN");
		}

		/// <summary>
		/// Top-row and numpad digits map to the same codes; letters A–F count only in hex mode.
		/// PageUp and PageDown step the value, minus toggles the sign, and comma, period and numpad
		/// decimal all insert the culture separator. Escape cancels directly without going through
		/// DoKey. Every key is marked handled.
		/// </summary>
		private void TclDialogInputNumeric_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.D0 || e.KeyCode == Keys.NumPad0)
			{
				DoKey("0");
			}
			if (e.KeyCode==Keys.D1 || e.KeyCode == Keys.NumPad1)
			{
				DoKey("1");
			}
			if (e.KeyCode==Keys.D2 || e.KeyCode == Keys.NumPad2)
			{
				DoKey("2");
			}
			if (e.KeyCode==Keys.D3 || e.KeyCode == Keys.NumPad3)
			{
				DoKey("3");
			}
			if (e.KeyCode==Keys.D4 || e.KeyCode == Keys.NumPad4)
			{
				DoKey("4");
			}
			if (e.KeyCode==Keys.D5 || e.KeyCode == Keys.NumPad5)
			{
				DoKey("5");
			}
			if (e.KeyCode==Keys.D6 || e.KeyCode == Keys.NumPad6)
			{
				DoKey("6");
			}
			if (e.KeyCode==Keys.D7 || e.KeyCode == Keys.NumPad7)
			{
				DoKey("7");
			}
			if (e.KeyCode==Keys.D8 || e.KeyCode == Keys.NumPad8)
			{
				DoKey("8");
			}
			if (e.KeyCode==Keys.D9 || e.KeyCode == Keys.NumPad9)
			{
				DoKey("9");
			}
			if (m_bHexInput)
			{
				if (e.KeyCode==Keys.A)
				{
					DoKey("A");
				}
				if (e.KeyCode==Keys.B)
				{
					DoKey("B");
				}
				if (e.KeyCode==Keys.C)
				{
					DoKey("C");
				}
				if (e.KeyCode==Keys.D)
				{
					DoKey("D");
				}
				if (e.KeyCode==Keys.E)
				{
					DoKey("E");
				}
				if (e.KeyCode==Keys.F)
				{
					DoKey("F");
				}
			}
			if (e.KeyCode==Keys.Prior)
			{
				DoKey("IC");
			}
			if (e.KeyCode==Keys.Next)
			{
				DoKey("DC");
			}
			if (e.KeyCode==Keys.Back)
			{
				DoKey("BS");
			}
			if (e.KeyCode==Keys.Delete)
			{
				DoKey("DL");
			}
			if (e.KeyCode==Keys.OemMinus)
			{
				DoKey("CS");
			}
			if (e.KeyCode==Keys.Oemcomma || e.KeyCode==Keys.OemPeriod || e.KeyCode==Keys.Decimal)
			{
				DoKey("PT");
			}
			if (e.KeyCode==Keys.Return)
			{
				DoKey("EN");
			}
			if (e.KeyCode==Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			e.Handled = true;        
		}

		private void m_btnSb_ValueTrue(object sender, System.EventArgs e)
		{
		
		}

		private void m_btnAd_ValueTrue(object sender, System.EventArgs e)
		{
		
		}

		#region Get functions

		/// <summary>
		/// Dispatches on the exact runtime type with GetType()==typeof, so a derived value type
		/// matches no branch and the method returns false. Each branch passes the target type's
		/// limits as the absolute range. Only float and double use DecimalPlaces and never hex;
		/// integer types use 0 decimals. A dialog that ends without OK falls through the remaining
		/// type checks, which cannot match, and returns false.
		/// </summary>
		public bool Get(TclValueBase tValue, string strTitle)
		{
			if (tValue.GetType() == typeof(TclValue<bool>))
			{
				TclValue<bool> tBool = (TclValue<bool>)tValue;
				// A bool is edited as 0 or 1 with step 1. On return, any nonzero value means true.
				Init(tBool.Value?1u:0u, strTitle, tBool.GetUnit(), 0,1,0,1,1,0,false);
				if (ShowDialog() == DialogResult.OK)
				{
					tBool.Value = m_dValue!=0?true:false;
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<byte>))
			{
				TclValue<byte> tByte = (TclValue<byte>)tValue;
				Init(tByte.Value, strTitle, tByte.GetUnit(), tByte.Min, tByte.Max, 0, 255, tByte.IncDec, 0, tByte.Hex);
				if (ShowDialog() == DialogResult.OK)
				{
					// The uint cast and mask keep the low 8 bits of the result.
					tByte.Value = (byte)((uint)(m_dValue)&0xff);
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<sbyte>))
			{
				TclValue<sbyte> tInt8 = (TclValue<sbyte>)tValue;
				Init(tInt8.Value, strTitle, tInt8.GetUnit(), tInt8.Min, tInt8.Max, -128, 127, tInt8.IncDec, 0, tInt8.Hex);
				if (ShowDialog() == DialogResult.OK)
				{
					tInt8.Value = (sbyte)(m_dValue);
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<short>))
			{
				TclValue<short> tInt16 = (TclValue<short>)tValue;
				// -32767-1 equals -32768, the lowest short value.
				Init(tInt16.Value, strTitle, tInt16.GetUnit(), tInt16.Min, tInt16.Max, -32767-1, 32767, tInt16.IncDec, 0, tInt16.Hex);
				if (ShowDialog() == DialogResult.OK)
				{
					tInt16.Value = (short)(m_dValue);
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<ushort>))
			{
				TclValue<ushort> tUInt16 = (TclValue<ushort>)tValue;
				Init(tUInt16.Value, strTitle, tUInt16.GetUnit(), tUInt16.Min, tUInt16.Max, 0, 65535, tUInt16.IncDec, 0, tUInt16.Hex);
				if (ShowDialog() == DialogResult.OK)
				{
					tUInt16.Value = (ushort)((uint)(m_dValue)&0xffff);
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<int>))
			{
				TclValue<int> tInt32 = (TclValue<int>)tValue;
				Init(tInt32.Value, strTitle, tInt32.GetUnit(), tInt32.Min, tInt32.Max, -2147483647-1, 2147483647,  tInt32.IncDec, 0, tInt32.Hex);
				if (ShowDialog() == DialogResult.OK)
				{ 
					tInt32.Value = (int)m_dValue;
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<uint>))
			{
				TclValue<uint> tUInt32 = (TclValue<uint>)tValue;
				Init(tUInt32.Value, strTitle, tUInt32.GetUnit(), tUInt32.Min, tUInt32.Max,0, 4294967295U, tUInt32.IncDec, 0, tUInt32.Hex);
				if (ShowDialog() == DialogResult.OK)
				{ 
					tUInt32.Value = (uint)m_dValue;
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<long>))
			{
				TclValue<long> tInt64 = (TclValue<long>)tValue;
				Init(tInt64.Value, strTitle, tInt64.GetUnit(), tInt64.Min, tInt64.Max, Int64.MinValue, Int64.MaxValue, tInt64.IncDec, 0, tInt64.Hex);
				if (ShowDialog() == DialogResult.OK)
				{ 
					tInt64.Value = (long)m_dValue;
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<ulong>))
			{
				TclValue<ulong> tUInt64 = (TclValue<ulong>)tValue;
				// UInt64.MaxValue becomes 2^64 when passed as a double.
				Init(tUInt64.Value, strTitle, tUInt64.GetUnit(), tUInt64.Min, tUInt64.Max, 0.0, UInt64.MaxValue, tUInt64.IncDec, 0, tUInt64.Hex);
				if (ShowDialog() == DialogResult.OK)
				{ 
					tUInt64.Value = (ulong)m_dValue;
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<float>))
			{
				TclValue<float> tSingle = (TclValue<float>)tValue;
				Init(tSingle.Value, strTitle, tSingle.GetUnit(), tSingle.Min, tSingle.Max, -Single.MaxValue, Single.MaxValue, tSingle.IncDec, tSingle.DecimalPlaces, false);
				if (ShowDialog() == DialogResult.OK)
				{
					tSingle.Value = (float)m_dValue;
					GC.KeepAlive(this);
					return true;
				}
			}
			if (tValue.GetType() == typeof(TclValue<double>))
			{
				TclValue<double> tDouble = (TclValue<double>)tValue;
				Init(tDouble.Value, strTitle, tDouble.GetUnit(), tDouble.Min, tDouble.Max, Double.MinValue, Double.MaxValue, tDouble.IncDec, tDouble.DecimalPlaces, false);
				if (ShowDialog() == DialogResult.OK)
				{
					tDouble.Value = m_dValue;
					GC.KeepAlive(this);
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Uses the value's text as the title, falling back to its name when that text is empty.
		/// </summary>
		public bool Get(TclValueBase tValue)
		{			
			if (tValue.GetText().Length != 0)
			{
				bool ret  = Get(tValue, tValue.GetText());
				GC.KeepAlive(this);
				return ret;
			}
			else
			{
				string strTitle = tValue.GetName();
				bool ret = Get(tValue, strTitle);
				GC.KeepAlive(this);
				return ret;
			}
		}

		/// <summary>
		/// The typed overloads pass the parameter type's full range as the absolute limits, so min
		/// equal to max allows that whole range. The ref value changes only on OK.
		/// </summary>
		public bool Get(ref double dValue, string strTitle, string strUnit, double dMin, double dMax, double dIncDec, int nDecimalPlaces)
		{
			Init(dValue, strTitle, strUnit, dMin, dMax, Double.MinValue, Double.MaxValue, dIncDec, nDecimalPlaces, false);
			
			if (ShowDialog() == DialogResult.OK)
			{
				dValue = m_dValue;
				return true;
			}

			return false;
		}

		public bool Get(ref float fValue, string strTitle, string strUnit, float fMin, float fMax, float fIncDec, int nDecimalPlaces) 
		{
			Init(fValue, strTitle, strUnit, fMin, fMax, -Single.MaxValue, Single.MaxValue, fIncDec, nDecimalPlaces, false);

			if (ShowDialog() == DialogResult.OK)
			{
				fValue = (float)m_dValue;
				return true;
			}

			return false;
		}


		/// <summary>
		/// The integer overloads use 0 decimal places and may switch on hex input. The result is
		/// cast back to the parameter type after the dialog closes.
		/// </summary>
		public bool Get(ref UInt64 nValue, string strTitle, string strUnit, UInt64 nMin, UInt64 nMax, UInt64 nIncDec, bool bHexInput) 
		{
			Init(nValue, strTitle, strUnit, nMin, nMax, 0, UInt64.MaxValue, nIncDec, 0, bHexInput);

			if (ShowDialog() == DialogResult.OK)
			{
				nValue = (UInt64)m_dValue;
				return true;
			}

			return false;
		}

		public bool Get(ref Int64 nValue, string strTitle, string strUnit, Int64 nMin, Int64 nMax, Int64 nIncDec, bool bHexInput) 
		{
			Init(nValue, strTitle, strUnit, nMin, nMax, Int64.MinValue, Int64.MaxValue, nIncDec, 0, bHexInput);

			if (ShowDialog() == DialogResult.OK)
			{
				nValue = (Int64)m_dValue;
				return true;
			}

			return false;
		}

		public bool Get(ref UInt32 nValue, string strTitle, string strUnit, UInt32 nMin, UInt32 nMax, UInt32 nIncDec, bool bHexInput) 
		{
			Init(nValue, strTitle, strUnit, nMin, nMax, 0, UInt32.MaxValue, nIncDec, 0, bHexInput);
			
			if (ShowDialog() == DialogResult.OK)
			{
				nValue = (UInt32)m_dValue;
				return true;
			}

			return false;
		}

		public bool Get(ref Int32 nValue, string strTitle, string strUnit, Int32 nMin, Int32 nMax, Int32 nIncDec, bool bHexInput) 
		{
			Init(nValue, strTitle, strUnit, nMin, nMax, Int32.MinValue, Int32.MaxValue, nIncDec, 0, bHexInput);

			if (ShowDialog() == DialogResult.OK)
			{
				nValue = (Int32)m_dValue;
				return true;
			}

			return false;
		}

		public bool Get(ref UInt16 nValue, string strTitle, string strUnit, UInt16 nMin, UInt16 nMax, UInt16 nIncDec, bool bHexInput) 
		{
			Init(nValue, strTitle, strUnit, nMin, nMax,  0, UInt16.MaxValue, nIncDec, 0, bHexInput);
			
			if (ShowDialog() == DialogResult.OK)
			{
				// The uint cast and 0xffff mask keep the low 16 bits of the result.
				nValue = (UInt16)((uint)(m_dValue)&0xffff);
				return true;
			}

			return false;
		}

		public bool Get(ref Int16 nValue, string strTitle, string strUnit, Int16 nMin, Int16 nMax, Int16 nIncDec, bool bHexInput) 
		{
			Init(nValue, strTitle, strUnit, nMin, nMax, Int16.MinValue, Int16.MaxValue, nIncDec, 0, bHexInput);

			if (ShowDialog() == DialogResult.OK)
			{
				nValue = (Int16)(m_dValue);
				return true;
			}

			return false;
		}

		public bool Get(ref byte nValue, string strTitle, string strUnit, byte nMin, byte nMax, byte nIncDec, bool bHexInput) 
		{
			Init(nValue, strTitle, strUnit, nMin, nMax, Byte.MinValue, Byte.MaxValue, nIncDec, 0, bHexInput);

			if (ShowDialog() == DialogResult.OK)
			{
				nValue = (byte)((uint)(m_dValue)&0xff);
				return true;
			}

			return false;
		}

		public bool Get(ref sbyte nValue, string strTitle, string strUnit, sbyte nMin, sbyte nMax, sbyte nIncDec, bool bHexInput) 
		{
			Init(nValue, strTitle, strUnit, nMin, nMax, SByte.MinValue, SByte.MaxValue, nIncDec, 0, bHexInput);

			if (ShowDialog() == DialogResult.OK)
			{
				nValue = (sbyte)(m_dValue);
				return true;
			}

			return false;
		}

		#endregion		
	}
}
