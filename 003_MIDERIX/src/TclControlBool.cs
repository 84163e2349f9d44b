/*
 * A WinForms user control that shows one boolean as a push button, a toggle button or an LED,
 * painted as a square, a rounded square or an ellipse with an optional image and text. Mouse
 * handlers change Value, and each real change raises ValueTrue or ValueFalse and then
 * ValueChanged. After Load, a 50 ms timer calls UpdateValue to keep Value in step with an assigned
 * TclValue<bool>: Led and ToggleButton read from it, Button writes to it, and an off-delay timer
 * holds back the false. An optional repeat timer raises ValueTrue again and again while the button
 * is held. OnPaint draws the button, border, image and text in that order, so each layer lies on
 * top of the one before.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Data;

using System.ComponentModel;

namespace MIDERIX
{
	[DefaultProperty("Image")]
	[DefaultEvent("ValueChanged")]
	[ToolboxBitmap(typeof(TclControlBool))]
	[DesignerAttribute(typeof(TclControlBoolDesigner))]

	public class TclControlBool : UserControl
	{
		public enum EStyle
		{
			Square,
			SquareRounded,
			Round
		}

		public enum EMode
		{
			Button,
			ToggleButton,
			Led
		}

		public enum EImageStretch
		{
			None,
			Uniform,
			UniformEnlarge
		}

		/// <summary>
		/// These flags are static, so they are shared by every instance and set only through the
		/// static Enable methods; changing one does not repaint existing controls until each is
		/// next invalidated.
		/// </summary>
		private static bool m_bMouseOverEffects = false;
		private static bool m_b3DEffects = false;
		private static bool m_bAutoDisableColors = true;

		private System.ComponentModel.Container components = null;

		private EStyle m_eStyle;
		private EMode m_eMode;

		private bool m_bButtonVisible;
		private bool m_bMouseOverBorderVisible;
		private bool m_bTranslateable;

		private int m_nSquareRoundedRadius;

		private bool m_bInvert;
		private bool m_bValue;
		private bool m_bMouseOver;
		private Image m_pImage;
		/// <summary>
		/// Holds the image for the current paint only: a cropped clone or m_pImage itself.
		/// DrawImage resets it to null before returning.
		/// </summary>
		private Image m_pImageDraw = null;

		private ContentAlignment m_ImageAlign;
		private EImageStretch m_eImageStretch;

		private int m_nImageMargin;
		private int m_nTextMargin;
		private ContentAlignment m_TextAlign;

		private Color m_colorMouseOverBorder;
		private Color m_colorOn;
		private Color m_colorOff;
		private Color m_colorTextOn;
		private Color m_colorTextOff;
		private Color m_colorDisabledOn;
		private Color m_colorDisabledOff;
		private Color m_colorTextDisabledOn;
		private Color m_colorTextDisabledOff;

		private bool m_bAutoRepeat;
		private int m_nAutoRepeatInterval;
		private int m_nAutoRepeatDelay;

		/// <summary>
		/// Re-armed with AutoRepeatDelay on every repeat tick while the value is false; repeats
		/// fire only once it reads zero.
		/// </summary>
		readonly TclTimer m_timerDelay;

		readonly System.Windows.Forms.Timer m_timerRepeat;
		/// <summary>
		/// Set after each toggle in ToggleButton mode; further presses do not toggle while it reads
		/// nonzero.
		/// </summary>
		readonly TclTimer m_timerDblClk;

		/// <summary>
		/// External value kept in step by UpdateValue; null means the control only keeps its own
		/// state.
		/// </summary>
		private TclValue<bool> m_pValue;
		readonly System.Windows.Forms.Timer m_timerValue;
		private bool m_bAutoUpdateValue;

		/// <summary>
		/// In Button mode it is re-armed with m_nOffDelay while Value is true, and the false is
		/// written to m_pValue only once it reads zero.
		/// </summary>
		readonly TclTimer m_timerOffDelay;
		private uint m_nOffDelay;

		private bool m_bOffRequest;
		private bool m_bAutoButtonFalseAtDisable;

		private System.Drawing.Drawing2D.SmoothingMode m_SmoothingMode;

		public event System.EventHandler Clicked;
		public event System.EventHandler ValueChanged;
		public event System.EventHandler ValueTrue;
		public event System.EventHandler ValueFalse;

		/// <summary>
		/// Inside this class the plain name EventHandler resolves to this nested delegate, which is
		/// why the events and the Load and Mouse handlers spell out System.EventHandler.
		/// </summary>
		public delegate void EventHandler(object sender, EventArgs e);

		/// <summary>
		/// Copying the event to a local means a handler removed between the null check and the call
		/// cannot cause a null call. Handlers of all four events receive e as null from this
		/// control.
		/// </summary>
		protected void OnClicked(object sender, EventArgs e)
		{
			System.EventHandler handler = Clicked;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		protected void OnValueChanged(object sender, EventArgs e)
		{
			System.EventHandler handler = ValueChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		protected void OnValueTrue(object sender, EventArgs e)
		{
			System.EventHandler handler = ValueTrue;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		protected void OnValueFalse(object sender, EventArgs e)
		{
			System.EventHandler handler = ValueFalse;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		[
				Category("Appearance"),
				DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
				Browsable(true),
				DefaultValue("Bool"),
				Description("The text contained in the control")
				]

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				Invalidate();
			}
		}

		[DefaultValue(ContentAlignment.MiddleCenter)]
		[Category("Appearance")]
		[Description("Text alignment")]
		public ContentAlignment TextAlign
		{
			get
			{
				return this.m_TextAlign;
			}
			set
			{
				this.m_TextAlign = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Button visibility")]
		public bool ButtonVisible
		{
			get
			{
				return this.m_bButtonVisible;
			}
			set
			{
				this.m_bButtonVisible = value;
				this.Invalidate();
			}
		}

		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("MouseOverBorder visibility")]
		public bool MouseOverBorderVisible
		{
			get
			{
				return this.m_bMouseOverBorderVisible;
			}
			set
			{
				this.m_bMouseOverBorderVisible = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Style of the control")]
		[DefaultValue(EStyle.Square)]
		public EStyle Style
		{
			get
			{
				return this.m_eStyle;
			}
			set
			{
				this.m_eStyle = value;
				this.Invalidate();
			}
		}

		[Category("Behavior")]
		[DefaultValue(EMode.Button)]
		[Description("Mode of the control")]
		public EMode Mode
		{
			get
			{
				return this.m_eMode;
			}
			set
			{
				this.m_eMode = value;
				this.Invalidate();
			}
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Invert image state")]
		public bool Invert
		{
			get
			{
				return this.m_bInvert;
			}
			set
			{
				this.m_bInvert = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(false)]
		[Description("Value")]
		public bool Value
		{
			get
			{
				return this.m_bValue;
			}
			set
			{
				// The control repaints on every set, but raises events only when the stored value
				// actually changes. From false to true it raises ValueTrue and then ValueChanged;
				// setting true again raises nothing. Setting from UpdateValue, the mouse handlers
				// or outside code all go through here.
				bool oldValue = this.m_bValue;
				this.m_bValue = value;
				this.Invalidate();
				if (this.m_bValue != oldValue)
				{
					if (this.m_bValue == true)
					{
						this.OnValueTrue(this, null);
					}
					else
					{
						this.OnValueFalse(this, null);
					}
					this.OnValueChanged(this, null);
				}
			}
		}

		[Category("Appearance")]
		[Description("Image inside the button")]
		public Image Image
		{
			get
			{
				return this.m_pImage;
			}
			set
			{
				this.m_pImage = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		[Description("Image alignment")]
		public ContentAlignment ImageAlign
		{
			get
			{
				return this.m_ImageAlign;
			}
			set
			{
				this.m_ImageAlign = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(EImageStretch.None)]
		[Description("Image Stretch Mode")]
		public EImageStretch ImageStretch
		{
			get
			{
				return this.m_eImageStretch;
			}
			set
			{
				this.m_eImageStretch = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(5)]
		[Description("Image Margin")]
		public int ImageMargin
		{
			get
			{
				return this.m_nImageMargin;
			}
			set
			{
				// Negative margins are clamped, so -3 is stored as 0; the same rule holds for
				// TextMargin and SquareRoundedRadius.
				if (value >= 0)
				{
					this.m_nImageMargin = value;
				}
				else
				{
					this.m_nImageMargin = 0;
				}
				this.Invalidate();
			}
		}

		[DefaultValue(5)]
		[Description("Text Margin")]
		[Category("Appearance")]
		public int TextMargin
		{
			get
			{
				return this.m_nTextMargin;
			}
			set
			{
				if (value >= 0)
				{
					this.m_nTextMargin = value;
				}
				else
				{
					this.m_nTextMargin = 0;
				}
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(0)]
		[Description("Corner Radius in Style SquareRounded")]
		public int SquareRoundedRadius
		{
			get
			{
				return this.m_nSquareRoundedRadius;
			}
			set
			{
				if (value >= 0)
				{
					this.m_nSquareRoundedRadius = value;
				}
				else
				{
					this.m_nSquareRoundedRadius = 0;
				}
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Color of the MouseOverBorder")]
		public Color ColorMouseOverBorder
		{
			get
			{
				return this.m_colorMouseOverBorder;
			}
			set
			{
				this.m_colorMouseOverBorder = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Color when the button is active")]
		public Color ColorOn
		{
			get
			{
				return this.m_colorOn;
			}
			set
			{
				this.m_colorOn = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Color when the button is inactive")]
		public Color ColorOff
		{
			get
			{
				return this.m_colorOff;
			}
			set
			{
				this.m_colorOff = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Color when the button is on and disabled")]
		public Color ColorDisabledOn
		{
			get
			{
				return this.m_colorDisabledOn;
			}
			set
			{
				this.m_colorDisabledOn = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Color when the button is off and disabled")]
		public Color ColorDisabledOff
		{
			get
			{
				return this.m_colorDisabledOff;
			}
			set
			{
				this.m_colorDisabledOff = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Text color when the button is active")]
		public Color TextColorOn
		{
			get
			{
				return this.m_colorTextOn;
			}
			set
			{
				this.m_colorTextOn = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Text color when the button is inactive")]
		public Color TextColorOff
		{
			get
			{
				return this.m_colorTextOff;
			}
			set
			{
				this.m_colorTextOff = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Text color when the button is on and disabled")]
		public Color TextColorDisabledOn
		{
			get
			{
				return this.m_colorTextDisabledOn;
			}
			set
			{
				this.m_colorTextDisabledOn = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Text color when the button is off and disabled")]
		public Color TextColorDisabledOff
		{
			get
			{
				return this.m_colorTextDisabledOff;
			}
			set
			{
				this.m_colorTextDisabledOff = value;
				this.Invalidate();
			}
		}

		[DefaultValue(false)]
		[Category("Behavior")]
		[Description("Auto repeat for event ValueTrue")]
		public bool AutoRepeat
		{
			get
			{
				return this.m_bAutoRepeat;
			}
			set
			{
				this.m_bAutoRepeat = value;
			}
		}

		[DefaultValue(100)]
		[Category("Behavior")]
		[Description("Auto repeat interval time")]
		public int AutoRepeatInterval
		{
			get
			{
				return this.m_nAutoRepeatInterval;
			}
			set
			{
				this.m_nAutoRepeatInterval = value;
				// The timer interval changes at once, so a new interval takes effect on a running
				// repeat timer.
				m_timerRepeat.Interval = value;
			}
		}

		[DefaultValue(1000)]
		[Description("Auto repeat delay time")]
		[Category("Behavior")]
		public int AutoRepeatDelay
		{
			get
			{
				return this.m_nAutoRepeatDelay;
			}
			set
			{
				this.m_nAutoRepeatDelay = value;
			}
		}

		[Category("Behavior")]
		[Description("Auto update of value")]
		[DefaultValue(true)]
		public bool AutoUpdateValue
		{
			get
			{
				return this.m_bAutoUpdateValue;
			}
			set
			{
				// Read only in OnLoad, so it must be set before Load; changing it afterwards
				// neither starts nor stops the value timer.
				this.m_bAutoUpdateValue = value;
			}
		}

		[Description("Auto set false at disable")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool AutoButtonFalseAtDisable
		{
			get
			{
				return this.m_bAutoButtonFalseAtDisable;
			}
			set
			{
				// When true, UpdateValue forces Value to false in Button mode while the control is
				// disabled.
				this.m_bAutoButtonFalseAtDisable = value;
			}
		}

		[Category("Behavior")]
		[DefaultValue(0)]
		[Description("Delay time to off-state of assigned value in mode Button")]
		public uint OffDelay
		{
			get
			{
				return this.m_nOffDelay;
			}
			set
			{
				// Passed to m_timerOffDelay.SetTime on each poll while Value is true in Button
				// mode.
				this.m_nOffDelay = value;
			}
		}

		[Description("Specifies if the text in the control is translatable")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool Translateable
		{
			get
			{
				return this.m_bTranslateable;
			}
			set
			{
				this.m_bTranslateable = value;
			}
		}

		/// <summary>
		/// Creates the timers and sets every property to its DefaultValue; the value and repeat
		/// timers are started in OnLoad. The control paints itself double-buffered.
		/// </summary>
		public TclControlBool()
		{
			m_timerDelay = new TclTimer();
			m_timerRepeat = new System.Windows.Forms.Timer();
			m_timerDblClk = new TclTimer();
			m_timerValue = new System.Windows.Forms.Timer();
			m_timerOffDelay = new TclTimer();

			// With UserPaint and AllPaintingInWmPaint, OnPaint does all the drawing; DoubleBuffer
			// avoids flicker and ResizeRedraw repaints the whole control on every resize.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);

			m_eStyle = EStyle.Square;
			m_eMode = EMode.Button;
			m_bButtonVisible = true;
			m_bMouseOverBorderVisible = true;
			m_bTranslateable = true;
			m_nSquareRoundedRadius = 0;
			m_bInvert = false;
			m_bValue = false;
			m_ImageAlign = ContentAlignment.MiddleCenter;
			m_eImageStretch = EImageStretch.None;
			m_nImageMargin = 5;
			m_nTextMargin = 5;
			m_TextAlign = ContentAlignment.MiddleCenter;

			m_colorMouseOverBorder = Color.Orange;
			m_colorOn = Color.Orange;
			m_colorOff = SystemColors.Control;
			m_colorTextOn = SystemColors.ControlText;
			m_colorTextOff = SystemColors.ControlText;
			m_colorDisabledOn = Color.LightGray;
			m_colorDisabledOff = Color.LightGray;
			m_colorTextDisabledOn = Color.Gray;
			m_colorTextDisabledOff = Color.Gray;

			m_bAutoRepeat = false;
			m_nAutoRepeatInterval = 100;
			m_timerRepeat.Interval = m_nAutoRepeatInterval;
			m_nAutoRepeatDelay = 1000;
			m_bAutoUpdateValue = true;
			m_nOffDelay = 0;
			m_bAutoButtonFalseAtDisable = true;
			m_SmoothingMode = SmoothingMode.AntiAlias;

			// InitializeComponent sets the 54 by 54 size. The text is then written to base.Text
			// directly, which bypasses the Text override and its Invalidate.
			InitializeComponent();
			base.Text = "Bool";

			// Only Load is subscribed here for the timers; their Tick handlers are subscribed in
			// OnLoad.
			this.Load += new System.EventHandler(OnLoad);
			this.MouseDown += new MouseEventHandler(OnMouseDown);
			this.MouseUp += new MouseEventHandler(OnMouseUp);
			this.MouseEnter += new System.EventHandler(OnMouseEnter);
			this.MouseLeave += new System.EventHandler(OnMouseLeave);
		}

		/// <summary>
		/// AutoScaleMode None keeps the 54 by 54 size from being scaled by font or DPI.
		/// </summary>
		public void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.Name = "TclControlBool";
			Size size = new Size(54, 54);
			this.Size = size;
			this.ResumeLayout(false);

		}
		

		/// <summary>
		/// Stops both WinForms timers first so no Tick reaches UpdateValue or the repeat logic
		/// during or after disposal.
		/// </summary>
		void CleanUp()
		{
			m_timerRepeat.Enabled = false;
			m_timerValue.Enabled = false;

			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}

		public static void EnableMouseOverEffects(bool bEnable)
		{
			m_bMouseOverEffects = bEnable;
		}

		public static void Enable3DEffects(bool bEnable)
		{
			m_b3DEffects = bEnable;
		}

		public static void EnableAutoDisableColors(bool bEnable)
		{
			m_bAutoDisableColors = bEnable;
		}

		/// <summary>
		/// Passing null detaches the control from any external value; the next poll then skips
		/// synchronisation.
		/// </summary>
		public void AssignValue(TclValue<bool> pValue)
		{
			m_pValue = pValue;
		}

		/// <summary>
		/// Polled every 50 ms by the value timer and also called directly from OnMouseDown. It
		/// first forces a held Button to false when disabled, then syncs with m_pValue only while
		/// visible.
		/// </summary>
		private void UpdateValue()
		{
			if ((m_eMode == EMode.Button) && !this.Enabled && Value && m_bAutoButtonFalseAtDisable)
			{
				Value = false;
			}

			if (this.Visible && (m_pValue != null))
			{
				switch (m_eMode)
				{
					// Led and ToggleButton take the external value through the Value property, so
					// a change made outside raises ValueTrue or ValueFalse and ValueChanged here.
					case EMode.Led:
					case EMode.ToggleButton:
						Value = m_pValue.GetValue();
						break;

					default:
						// In Button mode the control is the source. Each poll while pressed writes
						// true and re-arms the off-delay, so after release the external value
						// stays true until the off-delay reads zero; the first poll after that
						// writes false.
						if (m_bValue)
						{
							m_pValue.SetValue(true);
							m_timerOffDelay.SetTime(m_nOffDelay);
						}
						else
						{
							// set value false only if offdelay is false
							if (m_timerOffDelay.GetTime() == 0)
							{
								m_pValue.SetValue(false);
							}
						}

						break;
				}

				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the top-left point of an item of size nItemW by nItemH within the control.
		/// Example with Width 54, item width 20 and margin 5: TopRight gives X = 54 - 20 - 5 = 29,
		/// and the center alignments ignore the margin, giving X = (54 - 20) / 2 = 17 by integer
		/// division. An item larger than the control gives negative coordinates.
		/// </summary>
		void GetXY(ContentAlignment Alignment, int nItemW, int nItemH, ref int nX, ref int nY, int nMargin)
		{
			nX = 0; nY = 0;
			switch (Alignment)
			{
				case ContentAlignment.TopLeft:
					nX = nMargin;
					nY = nMargin;
					break;
				case ContentAlignment.TopCenter:
					nX = (Width - nItemW) / 2;
					nY = nMargin;
					break;
				case ContentAlignment.TopRight:
					nX = Width - nItemW - nMargin;
					nY = nMargin;
					break;
				case ContentAlignment.MiddleLeft:
					nX = nMargin;
					nY = (Height - nItemH) / 2;
					break;
				case ContentAlignment.MiddleCenter:
					nX = (Width - nItemW) / 2;
					nY = (Height - nItemH) / 2;
					break;
				case ContentAlignment.MiddleRight:
					nX = Width - nItemW - nMargin;
					nY = (Height - nItemH) / 2;
					break;
				case ContentAlignment.BottomLeft:
					nX = nMargin;
					nY = Height - nItemH - nMargin;
					break;
				case ContentAlignment.BottomCenter:
					nX = (Width - nItemW) / 2;
					nY = Height - nItemH - nMargin;
					break;
				case ContentAlignment.BottomRight:
					nX = Width - nItemW - nMargin;
					nY = Height - nItemH - nMargin;
					break;
				default:
					nX = (Width - nItemW) / 2;
					nY = (Height - nItemH) / 2;
					break;

			}
		}

		/// <summary>
		/// A radius of 0 means automatic: one tenth of the height. The result is then clamped to
		/// half the height, or else to half the width. Example: W 100, H 40 and radius 0 gives 4;
		/// radius 30 gives 20. W 20, H 60 and radius 15 is below 30 but not below 10, so it gives
		/// 10.
		/// </summary>
		float GetSquareRoundedRadius(float W, float H)
		{
			float Radius = m_nSquareRoundedRadius;

			if (Radius == 0)
			{
				Radius = H / 10;
			}

			if (Radius >= (H * 0.5))
			{
				Radius = (H * 0.5f);
			}
			else if (Radius >= (W * 0.5))
			{
				Radius = (W * 0.5f);
			}

			return Radius;
		}

		void DrawButton(PaintEventArgs e)
		{
			float WIDTH;
			float HEIGHT;

			if (m_bButtonVisible == false) return;

			Graphics g = e.Graphics;
			g.SmoothingMode = m_SmoothingMode;
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			HEIGHT = Height;
			WIDTH = Width;

			// Non-square shapes do not cover the corners, so the whole area is first filled with
			// BackColor to give the corners that color.
			if (m_eStyle != EStyle.Square)
			{
				RectangleF Rect = new RectangleF(0, 0, WIDTH, HEIGHT);
				Color bg = BackColor;
				g.FillRectangle(new SolidBrush(bg), Rect);
			}


			bool bValue = m_bValue;

			// Invert changes only what is drawn; Value and the events keep the real state.
			if (m_bInvert)
			{
				bValue = (bValue == false);
			}

			Color myColor = new Color();

			if (bValue)
			{
				myColor = ColorOn;
			}
			else
			{
				myColor = ColorOff;
			}

			// When disabled, a Transparent color is kept as is. Otherwise, with the static auto
			// flag it is a much lighter shade of the on or off color, and without it the
			// configured disabled color is used.
			if (!this.Enabled)
			{
				if (myColor != Color.Transparent)
				{
					if (m_bAutoDisableColors)
					{
						myColor = ControlPaint.LightLight(myColor);
					}
					else
					{
						if (bValue)
						{
							myColor = m_colorDisabledOn;
						}
						else
						{
							myColor = m_colorDisabledOff;
						}
					}
				}

			}

			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

			// squared

			if (m_eStyle == EStyle.Square)
			{
				RectangleF Rect = new RectangleF(0, 0, WIDTH, HEIGHT);
				gp.AddRectangle(Rect);
			}

			// rounded

			if (m_eStyle == EStyle.Round)

			{
				RectangleF Rect = new RectangleF(0, 0, WIDTH, HEIGHT);
				gp.AddEllipse(Rect);
			}

			// rounded square

			if (m_eStyle == EStyle.SquareRounded)
			{
				float X = WIDTH;
				float Y = HEIGHT;

				float Radius = GetSquareRoundedRadius(X, Y);
				float Diam = Radius * 2.0f;

				// Builds the outline clockwise from the top edge: four straight edges joined by
				// four quarter arcs. If any call throws, the path keeps whatever was added before
				// the throw.
				try
				{
					gp.AddLine(Radius, 0, X - Radius, 0);
					gp.AddArc(X - Diam, 0, Diam, Diam, 270, 90);
					gp.AddLine(X, Radius, X, Y - Radius);
					gp.AddArc(X - Diam, Y - Diam, Diam, Diam, 0, 90);
					gp.AddLine(X - Radius, Y, Radius, Y);
					gp.AddArc(0, Y - Diam, Diam, Diam, 90, 90);
					gp.AddLine(0, Y - Radius, 0, Radius);
					gp.AddArc(0, 0, Diam, Diam, 180, 90);
					gp.CloseFigure();
				}
				catch (Exception)
				{
				}


			}

			Region rgn = new Region(gp);

			// The gradient goes from myColor at one third of the width and height to a darker
			// shade at the edge. It is used only when 3D effects are on. Example for a 54 by 54
			// button: the focus scale is 50/54 by 50/54 as an LED, 50/54 by 49/54 when on, and
			// 46/54 by 44/54 when off.
			PathGradientBrush brush = new PathGradientBrush(gp);
			brush.CenterColor = myColor;
			Color[] borders = new Color[] { ControlPaint.Dark(myColor) };
			brush.SurroundColors = borders;

			if (m_eMode == EMode.Led)
			{
				brush.CenterPoint = new PointF((WIDTH / 3), (HEIGHT / 3));
				brush.FocusScales = new PointF((float)((WIDTH - 4) / WIDTH), (float)((HEIGHT - 4) / HEIGHT));
			}
			else
			{
				brush.CenterPoint = new PointF((WIDTH / 3), (HEIGHT / 3));
				if (bValue)
				{
					brush.FocusScales = new PointF((float)((WIDTH - 4) / WIDTH), (float)((HEIGHT - 5) / HEIGHT));
				}
				else
				{
					brush.FocusScales = new PointF((float)((WIDTH - 8) / WIDTH), (float)((HEIGHT - 10) / HEIGHT));
				}
			}

			if (m_b3DEffects)
			{
				g.FillRegion(brush, rgn);
			}
			else
			{
				g.FillRegion(new SolidBrush(myColor), rgn);
			}

			GC.KeepAlive(this);
		}

		void DrawBorder(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = m_SmoothingMode;
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			Pen pen = null;

			// The pen is chosen in priority order: a 1 px black rim for a visible LED; a 3 px
			// ColorMouseOverBorder while the mouse is over an enabled control; otherwise a 1 px
			// DimGray when the button is visible. If none applies, no border is drawn.
			if ((m_eMode == EMode.Led) && (m_bButtonVisible))
			{
				pen = new Pen(Color.Black, 1);
			}
			else
							if ((m_bMouseOver) && (this.Enabled) && (m_bMouseOverBorderVisible))
			{
				pen = new Pen(m_colorMouseOverBorder, 3);
			}
			else
								if (m_bButtonVisible)
			{
				pen = new Pen(Color.DimGray, 1);
			}

			if (pen == null)
			{
				GC.KeepAlive(this);
				return;
			}

			// GDI+ outlines a rectangle of width W across W + 1 pixels, so one pixel less keeps
			// the right and bottom edges inside the control.
			int X = Width - 1;
			int Y = Height - 1;

			if (m_eStyle == EStyle.Square)

			{
				g.DrawRectangle(pen, 0, 0, X, Y);
			}

			if (m_eStyle == EStyle.Round)

			{
				g.DrawEllipse(pen, 0, 0, X, Y);
			}

			if (m_eStyle == EStyle.SquareRounded)
			{
				int W = X;
				int H = Y;
				// Same corner geometry as DrawButton, but based on the reduced X and Y so the arcs
				// meet the inset edges.
				float Radius = GetSquareRoundedRadius(W, H);
				float Diam = Radius * 2.0f;

				try
				{
					g.DrawLine(pen, Radius, 0, W - Radius, 0);
					g.DrawArc(pen, (W - Diam), 0, Diam, Diam, 270, 90);
					g.DrawLine(pen, W, Radius, W, H - Radius);
					g.DrawArc(pen, (W - Diam), (H - Diam), Diam, Diam, 0, 90);
					g.DrawLine(pen, W - Radius, H, Radius, H);
					g.DrawArc(pen, 0, (H - Diam), Diam, Diam, 90, 90);
					g.DrawLine(pen, 0, H - Radius, 0, Radius);
					g.DrawArc(pen, 0, 0, Diam, Diam, 180, 90);
				}
				catch (Exception)
				{
				}
			}

			GC.KeepAlive(this);
		}

		void DrawImage(PaintEventArgs e)
		{
			if (m_pImage == null) return;

			Graphics g = e.Graphics;
			g.SmoothingMode = m_SmoothingMode;
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			// get the image

			double W = m_pImage.Width;
			double H = m_pImage.Height;

			// remove image margin

			int Margin = (m_nImageMargin);
			// MiddleCenter ignores the image margin, so a centered image may use the full control
			// size.
			if (m_ImageAlign == ContentAlignment.MiddleCenter) Margin = 0;

			double localW = Width - (Margin << 1);
			double localH = Height - (Margin << 1);

			// image stretch

			EImageStretch eImageStretch = (EImageStretch)this.m_eImageStretch;
			// None keeps the pixel scale and shrinks the drawn area to fit, which crops the image
			// further down rather than scaling it.
			if (eImageStretch == EImageStretch.None)
			{
				if (W > localW) W = localW;
				if (H > localH) H = localH;
			}
			else
			{
				// scale image uniformly
				double R1 = localW / W;
				double R2 = localH / H;
				double F = R1;
				if (R2 < R1) F = R2;
				if ((eImageStretch == EImageStretch.UniformEnlarge) || (F < 1))
				{
					W = F * W;
					H = F * H;
				}
			}

			// image align

			int nImgW = (int)W;
			int nImgH = (int)H;
			int X = 0;
			int Y = 0;

			GetXY(this.m_ImageAlign, nImgW, nImgH, ref X, ref Y, Margin);

			bool bValue = m_bValue;

			if (m_bInvert)
			{
				bValue = (bValue == false);
			}

			// A shown-true state shifts the image by one pixel right and down to suggest a pressed
			// button, except in Led mode; DrawText applies the same shift.
			if (bValue)
				if (m_eMode != EMode.Led)
				{
					X++;
					Y++;
				}

			// clone image cropped to the drawing size

			if (eImageStretch == EImageStretch.None)
			{
				// Copies only the top-left nImgW by nImgH part of the image. If copying throws,
				// the full image is drawn into the same rectangle instead.
				try
				{
					using (Bitmap imgSrc = new Bitmap(m_pImage))
					{
						Rectangle Rect = new Rectangle(0, 0, nImgW, nImgH);
						m_pImageDraw = imgSrc.Clone(Rect, imgSrc.PixelFormat);
					}
				}
				catch (Exception)
				{
					m_pImageDraw = m_pImage;
				}
			}
			else
				m_pImageDraw = m_pImage;

			// draw image
			if (this.Enabled)
			{
				Rectangle myRect = new Rectangle(X, Y, nImgW, nImgH);

				g.DrawImage(m_pImageDraw, myRect);
			}
			else
			{
				// The disabled look is drawn from a copy resized to the target size, using the on
				// or off color as background; the copy is disposed right after.
				Image imgDsp = new Bitmap(m_pImageDraw, nImgW, nImgH);
				if (bValue)
				{
					ControlPaint.DrawImageDisabled(g, imgDsp, X, Y, m_colorOn);
				}
				else
				{
					ControlPaint.DrawImageDisabled(g, imgDsp, X, Y, m_colorOff);
				}
				imgDsp.Dispose();
			}

			// Only a clone made in this method is disposed; the caller's Image is never disposed
			// here.
			if (m_pImageDraw != m_pImage)
			{
				m_pImageDraw.Dispose();
			}
			m_pImageDraw = null;

			GC.KeepAlive(this);
		}

		void DrawText(PaintEventArgs e)
		{
			int W; // text
			int H; // text

			Graphics g = e.Graphics;
			g.SmoothingMode = m_SmoothingMode;
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			int X, Y; // start point
			int localW, localH;

			bool bValue = m_bValue;
			if (m_bInvert)
			{
				bValue = (bValue == false);
			}

			// Get text size

			System.Drawing.SizeF fTextSize = g.MeasureString(Text, Font);
			Y = 0;
			X = 0;

			// The measured text size is clipped to the control minus twice the text margin. Unlike
			// the image margin, this applies even to MiddleCenter. The clipped rectangle then
			// bounds the DrawString calls.
			W = (int)(fTextSize.Width);
			H = (int)(fTextSize.Height);
			localW = this.Width - (m_nTextMargin << 1);
			int Margin = m_nTextMargin;
			localH = this.Height - (Margin << 1);
			W = (W <= localW) ? W : localW;
			H = (H <= localH) ? H : localH;
			W += 1;

			GetXY(this.m_TextAlign, W, H, ref X, ref Y, Margin);

			if (bValue)
				if (m_eMode != EMode.Led)
				{
					X++;
					Y++;
				}

			// draw string

			if (this.Enabled)
			{
				if (bValue)
				{
					Rectangle Rect = new Rectangle(X, Y, W, H);
					RectangleF RectF = (RectangleF)Rect;

					Color myColor = this.TextColorOn;
					g.DrawString(Text, this.Font, new SolidBrush(myColor), RectF);
				}
				else
				{
					Rectangle Rect = new Rectangle(X, Y, W, H);
					RectangleF RectF = (RectangleF)Rect;

					Color myColor = this.TextColorOff;
					g.DrawString(Text, this.Font, new SolidBrush(myColor), RectF);
				}
			}
			else
				if (m_bAutoDisableColors)
			{
				Rectangle Rect = new Rectangle(X, Y, W, H);
				RectangleF RectF = (RectangleF)Rect;

				Color myColor = Color.Transparent;
				ControlPaint.DrawStringDisabled(g, Text, this.Font, myColor, RectF, StringFormat.GenericDefault);
			}
			else
			{
				Font myFont = new Font(this.Font, FontStyle.Italic);

				if (bValue)
				{
					Rectangle Rect = new Rectangle(X, Y, W, H);
					RectangleF RectF = (RectangleF)Rect;

					g.DrawString(Text, myFont, new SolidBrush(this.m_colorTextDisabledOn), RectF);
				}
				else
				{
					Rectangle Rect = new Rectangle(X, Y, W, H);
					RectangleF RectF = (RectangleF)Rect;

					g.DrawString(Text, myFont, new SolidBrush(this.m_colorTextDisabledOff), RectF);
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// The Tick handlers are subscribed only here, so AutoRepeat and AutoUpdateValue must be
		/// true before Load for the timers to run; the value poll interval is fixed at 50 ms.
		/// </summary>
		void OnLoad(object sender, EventArgs e)
		{
			if (m_bAutoRepeat)
			{
				m_timerRepeat.Tick += new System.EventHandler(OnRepeatTimerTick);
				m_timerRepeat.Interval = m_nAutoRepeatInterval;
				m_timerRepeat.Enabled = true;
			}

			if (m_bAutoUpdateValue)
			{
				m_timerValue.Tick += new System.EventHandler(OnValueTimerTick);
				m_timerValue.Interval = 50;
				m_timerValue.Enabled = true;
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// The order matters: the fill first, then border, image and text on top. A 3 px mouse-over
		/// border can therefore be covered by an image that reaches the edge.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// button

			DrawButton(e);

			// border
			DrawBorder(e);

			// image

			DrawImage(e);

			// text

			DrawText(e);
		}

		void OnMouseDown(object sender, MouseEventArgs e)

		{
			// Led ignores the mouse entirely and returns before Clicked. ToggleButton flips Value
			// only while the double-click timer reads zero, and writes the new state to m_pValue
			// at once; Clicked is still raised for a blocked press. Button sets true and calls
			// UpdateValue so the external value turns true without waiting for the next poll.
			switch (Mode)
			{
				case EMode.Led:
					return;

				case EMode.ToggleButton:
					if (m_timerDblClk.GetTime() == 0)
					{
						byte bNegValue = (byte)((Value == false) ? 1 : 0);
						Value = (bNegValue != 0);
						m_timerDblClk.SetTime(500);   // 0.5 sec
						if (m_pValue != null)
						{
							m_pValue.SetValue(Value);
						}
					}
					break;

				default:
					Value = true;
					break;
			}

			UpdateValue();
			Invalidate();
			OnClicked(this, null);
		}


		void OnMouseEnter(object sender, EventArgs e)
		{
			if (m_bMouseOverEffects)
			{
				m_bMouseOver = true;
				Invalidate();
			}
		}

		void OnMouseLeave(object sender, EventArgs e)
		{
			if (m_bMouseOverEffects)
			{
				m_bMouseOver = false;
				Invalidate();
			}
		}

		void OnMouseUp(object sender, MouseEventArgs e)
		{
			// Only Button mode releases on mouse up; the external value follows on a later poll,
			// after any off-delay.
			switch (Mode)
			{
				case EMode.Led:
				case EMode.ToggleButton:
					break;

				default:
					Value = false;
					Invalidate();
					break;
			}
		}

		/// <summary>
		/// While released, each tick re-arms the delay timer, so the delay counts from the moment
		/// of pressing. While held, ValueTrue is raised on every tick once the delay reads zero,
		/// which with the defaults means once every 100 ms. AutoRepeat is checked again here, so
		/// clearing it after Load stops repeats.
		/// </summary>
		void OnRepeatTimerTick(object sender, EventArgs e)
		{
			if (Visible && (m_eMode != EMode.Led))
			{
				if (m_bValue == false)
				{
					m_timerDelay.SetTime((uint)m_nAutoRepeatDelay);
					GC.KeepAlive(this);
				}
				else
					if (m_bAutoRepeat)
				{
					if (m_timerDelay.GetTime() == 0)
					{
						OnValueTrue(this, null);
					}
					else
					{
						GC.KeepAlive(this);
					}
				}
			}
		}

		void OnValueTimerTick(object sender, EventArgs e)
		{
			UpdateValue();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The nested finally blocks make each step run even if an earlier one throws: CleanUp,
			// then base.Dispose, then disposal of the two WinForms timers.
			if (disposing)
			{
				try
				{
					CleanUp();
				}
				finally
				{
					try
					{
						base.Dispose(disposing);
					}
					finally
					{
						try
						{
							m_timerValue.Dispose();
						}
						finally
						{
							m_timerRepeat.Dispose();
						}
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
