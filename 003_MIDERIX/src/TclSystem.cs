/*
 * TclValue<Type> holds one setting of a numeric, bool or string type together with its default,
 * limits, step, decimal places, hex flag, bit position and an old snapshot. SetValue clamps
 * numeric values into Min..Max. Once AssignData binds the object to a TclDataTransferData slot,
 * GetValue and SetValue read and write through that slot. UpdateOld must run before Changing,
 * Rising or Falling can report anything, and they compare against that snapshot until it runs
 * again. ToString, FromString and the byte-array methods turn the value into text or raw bytes and
 * back. TclMonitorItem describes a watched location by type and address and moves its bytes
 * through TclSystem memory calls unless it is flagged as a TclValue.
 */
#pragma warning disable 0168, 0169, 0219, 0414

using System;

namespace MIDERIX {
	//=============================================================================
	//-- New implementation of <Type> = <bool, signed char, unsigned char, short, unsigned short, int, unsigned int, float, double, etc> --//
	//-- TclValue Class Header --//
	public class TclValue<Type> : TclValueBase {
		/// <summary>
		/// Cached value. When a data slot is bound, GetValue refreshes this field from the slot, so
		/// code that reads the field directly sees whatever was last cached.
		/// </summary>
		private Type m_tValue; //-- Value.
		/// <summary>
		/// Snapshot taken by UpdateOld; Changing, Rising and Falling compare the current value
		/// against it.
		/// </summary>
		private Type m_tValueOld; //-- Old Value.
		private Type m_tValueDefault; //-- Default Value.
		/// <summary>
		/// Min and Max start as default(Type), for example 0 and 0 for an int. SetValue clamps only
		/// while Min is strictly below Max, so a fresh object stores any value until real limits
		/// are set.
		/// </summary>
		private Type m_tValueMin; //-- Minimum Value.
		private Type m_tValueMax; //-- Maximum Value.
		/// <summary>
		/// Step size; Init sets it to one unit of Type (true for bool, "" for string). No
		/// arithmetic in this class uses it.
		/// </summary>
		private Type m_tValueIncDec; //-- Value increment or decrement.
		/// <summary>
		/// Kept within 0..10 by SetDecimalPlaces; Init starts it at 2.
		/// </summary>
		private int m_nDecimalPlaces; //-- Number of digits after a decimal point.
		/// <summary>
		/// Only stored and returned; ToString does not consult it.
		/// </summary>
		private bool m_bHex; //-- Hex mode.
		/// <summary>
		/// Returned by GetBit while a bool value is true.
		/// </summary>
		private ushort m_nBitPos; //-- Bit position.
		public Type Value {
			get {
				return GetValue();
			}
			set {
				SetValue(value);
			}
		}

		public Type Default {
			get {
				return m_tValueDefault;
			}
			set {
				m_tValueDefault = value;
			}
		}

		public Type Min {
			get {
				return m_tValueMin;
			}
			set {
				m_tValueMin = value;
			}
		}

		public Type Max {
			get {
				return m_tValueMax;
			}
			set {
				m_tValueMax = value;
			}
		}

		public Type IncDec {
			get {
				return m_tValueIncDec;
			}
			set {
				m_tValueIncDec = value;
			}
		}

		public int DecimalPlaces {
			get {
				return m_nDecimalPlaces;
			}
			set {
				SetDecimalPlaces(value);
			}
		}

		public bool Hex {
            
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				return m_bHex;
			}
            
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				m_bHex = value;
			}
		}

		public ushort Bit {
			get {
				return m_nBitPos;
			}
			set {
				m_nBitPos = value;
			}
		}

        /// <summary>
        /// Converts both operands to the concrete type and compares them; bool compares as 1/0, so
        /// true &gt;= false. Any other Type, string included, yields false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	    private bool IsGreaterEqual(Type tValue1, Type tValue2)
	    {
	        if (typeof(Type)==typeof(bool))
	        {
	            return ((Convert.ToBoolean(tValue1) ? 1 : 0) >= (Convert.ToBoolean(tValue2) ? 1 : 0));
	        }
	        else if (typeof(Type)==typeof(sbyte))
	        {
	            return (Convert.ToSByte(tValue1) >= Convert.ToSByte(tValue2));
	        }
	        else if (typeof(Type)==typeof(byte))
	        {
	            return (Convert.ToByte(tValue1) >= Convert.ToByte(tValue2));
	        }
	        else if (typeof(Type)==typeof(short))
	        {
	            return (Convert.ToInt16(tValue1) >= Convert.ToInt16(tValue2));
	        }
	        else if (typeof(Type)==typeof(ushort))
	        {
	            return (Convert.ToUInt16(tValue1) >= Convert.ToUInt16(tValue2));
	        }
	        else if (typeof(Type)==typeof(int))
	        {
	            return (Convert.ToInt32(tValue1) >= Convert.ToInt32(tValue2));
	        }
	        else if (typeof(Type)==typeof(uint))
	        {
	            return (Convert.ToUInt32(tValue1) >= Convert.ToUInt32(tValue2));
	        }
	        else if (typeof(Type)==typeof(long))
	        {
	            return (Convert.ToInt64(tValue1) >= Convert.ToInt64(tValue2));
	        }
	        else if (typeof(Type)==typeof(ulong))
	        {
	            return (Convert.ToUInt64(tValue1) >= Convert.ToUInt64(tValue2));
	        }
	        else if (typeof(Type)==typeof(float))
	        {
	            return (Convert.ToSingle(tValue1) >= Convert.ToSingle(tValue2));
	        }
	        else if (typeof(Type)==typeof(double))
	        {
	            return (Convert.ToDouble(tValue1) >= Convert.ToDouble(tValue2));
	        }

	        return false;
	    }
        
        
        /// <summary>
        /// Same dispatch with a strict comparison. Unsupported types give false, so Rising and
        /// Falling never fire for them.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	    private bool IsGreater(Type tValue1, Type tValue2) // tValue1 > tValue2
	    {
	        if (typeof(Type)==typeof(bool))
	        {
	            return (Convert.ToBoolean(tValue1) ? 1 : 0) > (Convert.ToBoolean(tValue2) ? 1 : 0);
	        }
	        else if (typeof(Type)==typeof(sbyte))
	        {
	            return (Convert.ToSByte(tValue1) > Convert.ToSByte(tValue2));
	        }
	        else if (typeof(Type)==typeof(byte))
	        {
	            return (Convert.ToByte(tValue1) > Convert.ToByte(tValue2));
	        }
	        else if (typeof(Type)==typeof(short))
	        {
	            return (Convert.ToInt16(tValue1) > Convert.ToInt16(tValue2));
	        }
	        else if (typeof(Type)==typeof(ushort))
	        {
	            return (Convert.ToUInt16(tValue1) > Convert.ToUInt16(tValue2));
	        }
	        else if (typeof(Type)==typeof(int))
	        {
	            return (Convert.ToInt32(tValue1) > Convert.ToInt32(tValue2));
	        }
	        else if (typeof(Type)==typeof(uint))
	        {
	            return (Convert.ToUInt32(tValue1) > Convert.ToUInt32(tValue2));
	        }
	        else if (typeof(Type)==typeof(long))
	        {
	            return (Convert.ToInt64(tValue1) > Convert.ToInt64(tValue2));
	        }
	        else if (typeof(Type)==typeof(ulong))
	        {
	            return (Convert.ToUInt64(tValue1) > Convert.ToUInt64(tValue2));
	        }
	        else if (typeof(Type)==typeof(float))
	        {
	            return (Convert.ToSingle(tValue1) > Convert.ToSingle(tValue2));
	        }
	        else if (typeof(Type)==typeof(double))
	        {
	            return (Convert.ToDouble(tValue1) > Convert.ToDouble(tValue2));
	        }

	        return false;
	    }
        
        
        /// <summary>
        /// Unlike the ordering helpers, this one also handles string; both operands are typed
        /// string, so the comparison is by content. Unsupported types give false, which makes
        /// Changing report no change.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	    private bool IsNotEqual(Type tValue1, Type tValue2) // tValue1 != tValue2
	    {
	        if (typeof(Type)==typeof(bool))
	        {
	            return (Convert.ToBoolean(tValue1) != Convert.ToBoolean(tValue2));
	        }
	        else if (typeof(Type)==typeof(sbyte))
	        {
	            return (Convert.ToSByte(tValue1) != Convert.ToSByte(tValue2));
	        }
	        else if (typeof(Type)==typeof(byte))
	        {
	            return (Convert.ToByte(tValue1) != Convert.ToByte(tValue2));
	        }
	        else if (typeof(Type)==typeof(short))
	        {
	            return (Convert.ToInt16(tValue1) != Convert.ToInt16(tValue2));
	        }
	        else if (typeof(Type)==typeof(ushort))
	        {
	            return (Convert.ToUInt16(tValue1) != Convert.ToUInt16(tValue2));
	        }
	        else if (typeof(Type)==typeof(int))
	        {
	            return (Convert.ToInt32(tValue1) != Convert.ToInt32(tValue2));
	        }
	        else if (typeof(Type)==typeof(uint))
	        {
	            return (Convert.ToUInt32(tValue1) != Convert.ToUInt32(tValue2));
	        }
	        else if (typeof(Type)==typeof(long))
	        {
	            return (Convert.ToInt64(tValue1) != Convert.ToInt64(tValue2));
	        }
	        else if (typeof(Type)==typeof(ulong))
	        {
	            return (Convert.ToUInt64(tValue1) != Convert.ToUInt64(tValue2));
	        }
	        else if (typeof(Type)==typeof(float))
	        {
	            return (Convert.ToSingle(tValue1) != Convert.ToSingle(tValue2));
	        }
	        else if (typeof(Type)==typeof(double))
	        {
	            return (Convert.ToDouble(tValue1) != Convert.ToDouble(tValue2));
	        }
	        else if (typeof(Type)==typeof(string))
            { 
                return ((tValue1 as string) != (tValue2 as string));
            }

	        return false;
	    }
        /// <summary>
        /// For string, the null default(Type) is replaced with "" so value, default and snapshot
        /// all start empty. UpdateOld runs last so that Changing is false right after construction.
        /// </summary>
        public TclValue() : base(TclValueBase.ECategory.Test, "TclValue") {
			this.Init();

			if (typeof(Type) == typeof(string)) {
				Type tEmptyValue = (Type)(object)"";
				m_tValueDefault = tEmptyValue;
				this.SetValue(tEmptyValue);
			}

			this.UpdateOld();
		}

		/// <summary>
		/// Init runs first. Min and Max are still default(Type) when SetValue stores tDefault, so
		/// no clamping applies here.
		/// </summary>
		public TclValue(ECategory eCategory, string strName, Type tDefault)
			: base(eCategory, strName) {
			this.Init();

			m_tValueDefault = tDefault;
			this.SetValue(tDefault);

			this.UpdateOld();
		}

		/// <summary>
		/// Value, limits and step may be given in another type (an int for a bool, a uint for a
		/// byte); each is converted to Type, and one beyond Type's range becomes Type's own limit
		/// (5999 for a byte gives 255).
		/// </summary>
		public TclValue(IConvertible tDefault, IConvertible tMin, IConvertible tMax, IConvertible tIncDec, bool bHex, bool bSerialize)
			: this() {
			// Limits are set before SetValue so the default is clamped while the stored default is
			// not. For an int with default 300, min 0 and max 255, Value becomes 255 and Default
			// stays 300.
			m_tValueMin = ToType(tMin);
			m_tValueMax = ToType(tMax);
			m_tValueIncDec = ToType(tIncDec);
			m_bHex = bHex;
			m_bSerialize = bSerialize;

			m_tValueDefault = ToType(tDefault);
			this.SetValue(m_tValueDefault);

			this.UpdateOld();
		}

		/// <summary>
		/// Convert.ChangeType throws OverflowException when the value is out of Type's range; the
		/// fallback reads Type's public static MinValue or MaxValue by the sign of the input, so -5
		/// for a byte gives 0. Other conversion exceptions are not caught and reach the caller.
		/// </summary>
		private static Type ToType(IConvertible tValue) {
			try {
				return (Type)Convert.ChangeType(tValue, typeof(Type));
			} catch (OverflowException) {
				return (Type)typeof(Type).GetField(tValue.ToDouble(null) < 0 ? "MinValue" : "MaxValue").GetValue(null);
			}
		}

		/// <summary>
		/// Sets only step, decimal places, hex flag and bit position; value, default and limits
		/// keep whatever the constructor gives them.
		/// </summary>
		private void Init() {
			if (typeof(Type) == typeof(bool)) m_tValueIncDec = (Type)(object)true;
			else if (typeof(Type) == typeof(sbyte)) m_tValueIncDec = (Type)(object)(sbyte)1;
			else if (typeof(Type) == typeof(byte)) m_tValueIncDec = (Type)(object)(byte)1;
			else if (typeof(Type) == typeof(short)) m_tValueIncDec = (Type)(object)(short)1;
			else if (typeof(Type) == typeof(ushort)) m_tValueIncDec = (Type)(object)(ushort)1;
			else if (typeof(Type) == typeof(int)) m_tValueIncDec = (Type)(object)1;
			else if (typeof(Type) == typeof(uint)) m_tValueIncDec = (Type)(object)1u;
			else if (typeof(Type) == typeof(long)) m_tValueIncDec = (Type)(object)1L;
			else if (typeof(Type) == typeof(ulong)) m_tValueIncDec = (Type)(object)1ul;
			else if (typeof(Type) == typeof(float)) m_tValueIncDec = (Type)(object)1.0f;
			else if (typeof(Type) == typeof(double)) m_tValueIncDec = (Type)(object)1.0;
			else if (typeof(Type) == typeof(string)) m_tValueIncDec = (Type)(object)"";

			m_nDecimalPlaces = 2;

			m_bHex = false;
			m_nBitPos = Convert.ToUInt16(0);
		}

        /// <summary>
        /// String values are never bound. For other types, AssignVariable registers the current
        /// value and returns the slot position that GetVariable and SetVariable use afterwards.
        /// </summary>
        public override void AssignData(TclDataTransferData pData) {
			if ((typeof(Type) != typeof(string)) && (typeof(Type) != typeof(string))) {
				m_pData = pData;
				m_nDataPos = pData.AssignVariable(m_tValue);
			}

			return;
		}

		/// <summary>
		/// The slot is read by ref into m_tValue, so the cached field is updated as a side effect
		/// of every read.
		/// </summary>
		public Type GetValue()
		{
			TclDataTransferData pData = m_pData;

			if (pData != null)
			{
				pData.GetVariable(m_nDataPos, ref m_tValue);
			}

			return m_tValue;
		}

		/// <summary>
		/// Clamping applies only when Min &lt; Max and Type is neither bool nor string. With min 0
		/// and max 100, 150 stores 100, -3 stores 0 and 50 stores 50. For a float NaN every
		/// comparison is false, so neither bound branch runs and the previous value stays.
		/// </summary>
		public void SetValue(Type tValue)
		{
			//-- << Security Check of min, max >> --//
			//-- Case: (Type != bool || Type != String) //
			if ((this.IsGreaterEqual(m_tValueMin, m_tValueMax) == false) &&
			    (typeof(Type) != typeof(bool)) &&
			    (typeof(Type) != typeof(string)) && (typeof(Type) != typeof(string))) {
				if ((this.IsGreaterEqual(tValue, m_tValueMin) == true) &&
				    (this.IsGreaterEqual(m_tValueMax, tValue) == true)) {
					//-- Normal Case --//
					m_tValue = tValue;
				} else {
					//-- Fail Case --//
					if (this.IsGreaterEqual(tValue, m_tValueMax) == true) {
						//-- Very Important: Make a protect to a buffer overflow problem. --//
						m_tValue = m_tValueMax;
					}

					// Both bound checks run independently; with Min below Max an out-of-range
					// value matches only one of them.
					if (this.IsGreaterEqual(m_tValueMin, tValue) == true) {
						//-- Very Important: Make a protect to a buffer overflow problem. --//
						m_tValue = m_tValueMin;
					}
				}
			} else {
				//-- Note: the min, max check will not have to be needed. --//

				m_tValue = tValue;
			}

			// The write to the slot comes after clamping, so the bound slot only ever receives the
			// stored, possibly clamped value.
			TclDataTransferData pData = m_pData;
			if (pData != null) {
				pData.SetVariable(m_nDataPos, m_tValue);
			}
		}

        /// <summary>
        /// The default goes through SetValue, so it is clamped by the current limits and written to
        /// the bound slot like any other value.
        /// </summary>
        public override void SetValueToDefault() {
			this.SetValue(m_tValueDefault);
		}

        public Type GetDefault()
		{
			return m_tValueDefault;
		}

		/// <summary>
		/// Changing the default does not change the current value; only a later SetValueToDefault
		/// applies it.
		/// </summary>
		public void SetDefault(Type tDefault)
		{
			m_tValueDefault = tDefault;
		}

		public Type GetMin()
		{
			return m_tValueMin;
		}

		/// <summary>
		/// New limits are not applied to the current value; only the next SetValue clamps against
		/// them.
		/// </summary>
		public void SetMin(Type tMin)
		{
			m_tValueMin = tMin;
		}

		public Type GetMax()
		{
			return m_tValueMax;
		}

		public void SetMax(Type tMax)
		{
			m_tValueMax = tMax;
		}

		public Type GetIncDec()
		{
			return m_tValueIncDec;
		}

		public void SetIncDec(Type tIncDec)
		{
			m_tValueIncDec = tIncDec;
		}

		public int GetDecimalPlaces()
		{
			return m_nDecimalPlaces;
		}

		/// <summary>
		/// The value is stored first and then bounded, so 12 becomes 10 and -1 becomes 0.
		/// </summary>
		public void SetDecimalPlaces(int nDecimalPlaces)
		{
			m_nDecimalPlaces = nDecimalPlaces;

			if(nDecimalPlaces > 10) m_nDecimalPlaces = 10;
			if(nDecimalPlaces < 0) m_nDecimalPlaces = 0;
		}
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetHex()
		{
			return m_bHex;
		}
        
        public void SetHex([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bHex)
		{
			m_bHex = bHex;
		}

        public ushort GetBitPos()
		{
			return m_nBitPos;
		}

		public void SetBitPos(ushort nBitPos)
		{
			m_nBitPos = nBitPos;
		}

        /// <summary>
        /// Reads the cached m_tValue rather than GetValue, so a bound slot is not refreshed here. A
        /// true bool returns the bit position, and every other case returns 0.
        /// </summary>
        public ushort GetBit() // get an unsigned int value by Bit value
		{
            if (typeof(Type)==typeof(bool))
            {
                bool bValue = Convert.ToBoolean(m_tValue);

                if( bValue == true ) return (ushort)m_nBitPos;
                else return Convert.ToUInt16(0);
            } else
            {
            
				//-- Error 405: Not Support!! Error --//
				return Convert.ToUInt16(0);
			}
        }

		//-- Very Important: Make a function copy all variable values into old variables. --//
		public override void UpdateOld() {
			// Goes through GetValue so the snapshot matches the bound slot rather than a stale
			// cache.
			m_tValueOld = this.GetValue();
		}
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		//-- You can change the following functions by Sample Code or something. --//
		public override bool Changing() // (m_tValueOld != m_tValue)
		{
			// Remains true after a change until UpdateOld takes a new snapshot.
			return (this.IsNotEqual(this.GetValue(), m_tValueOld));
		}
        
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        // (m_tValueOld < m_tValue)
        public bool Rising()
		{
			// True when the current value exceeds the snapshot, such as an int going from 5 to 7,
			// or a bool going from false to true because bools compare as 1/0.
			return IsGreater(this.GetValue(), m_tValueOld); // m_tValue > m_tValueOld
		}
        
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        // (GetValue < m_tValueOld)
        public bool Falling()
		{
			// Mirror of Rising: true when the snapshot exceeds the current value, such as 7 then
			// 5.
			return IsGreater(m_tValueOld, this.GetValue()); // m_tValueOld > m_tValue
		}

        /// <summary>
        /// pOther must be a TclValue of the same Type or the cast throws InvalidCastException. The
        /// value is set through SetValue, and so clamped, before the other object's limits are
        /// copied, so this object's previous Min and Max decide the clamp. It reads the other
        /// object's cached field, not its slot.
        /// </summary>
        public override void CopyFrom(TclValueBase pOther) {
		    base.CopyFrom(pOther);
			
		    this.SetValue(((TclValue<Type>)pOther).m_tValue);
			
		    m_tValueOld = ((TclValue<Type>)pOther).m_tValueOld;
			m_tValueDefault = ((TclValue<Type>)pOther).m_tValueDefault;
			m_tValueMin = ((TclValue<Type>)pOther).m_tValueMin;
			m_tValueMax = ((TclValue<Type>)pOther).m_tValueMax;
			m_tValueIncDec = ((TclValue<Type>)pOther).m_tValueIncDec;
			
		    m_nDecimalPlaces = ((TclValue<Type>)pOther).m_nDecimalPlaces;
			
		    m_bHex = ((TclValue<Type>)pOther).m_bHex;
			
		    m_nBitPos = ((TclValue<Type>)pOther).m_nBitPos;
		}

		/// <summary>
		/// Copies only the value; this object's limits clamp it and this object's slot receives it.
		/// </summary>
		public override void CopyValueFrom(TclValueBase pOther) {
		    this.SetValue(((TclValue<Type>)pOther).m_tValue);
		}

		//-- Public Functions for C#, CAPL --//
        public override String ToWString() {
			//-- Note: Make a support for Unicode --//
		    String strResult = MIDERIX.TclTools.StringToWString(this.ToString());
		
		    return strResult;
		}
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool FromWString(String strValue) {
			//-- Note: Make a support for Unicode --//
		    bool bResult = this.FromString(TclTools.WStringToString(strValue));
		
		    return bResult;
		}
		/// <summary>
		/// The value as written after "Name=" in a file: numbers invariant (floating point
		/// round-trip), bool as 1/0, a string as it is or, with UnicodeAsAsciiHex, as four hex
		/// digits a character.
		/// </summary>
		public override String ToString() {
			// Read through GetValue, so a bound slot supplies the text.
			Type tValue = this.GetValue();
			if (typeof(Type) == typeof(bool)) {
				return Convert.ToBoolean(tValue) ? "1" : "0";
			}
			if (typeof(Type) == typeof(string)) {
				String strValue = (tValue as string) ?? "";
				if (!m_bUnicodeAsAsciiHex) {
					return strValue;
				}
				// Each UTF-16 code unit becomes four uppercase hex digits, so "Ab" gives
				// "00410062" and a surrogate pair gives two groups.
				System.Text.StringBuilder sbHex = new System.Text.StringBuilder();
				foreach (char cChar in strValue) {
					sbHex.Append(((ushort)cChar).ToString("X4"));
				}
				return sbHex.ToString();
			}
			if (typeof(Type) == typeof(float)) {
				// "R" with the invariant culture writes a '.' decimal point and text that
				// FromString parses back to the same float.
				return Convert.ToSingle(tValue).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
			}
			if (typeof(Type) == typeof(double)) {
				return Convert.ToDouble(tValue).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Integer types land here and are written with the invariant culture, for example -12
			// or 255.
			return Convert.ToString(tValue, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads what ToString writes (bool also as true/false) and stores it through SetValue;
		/// text that is no value of the type leaves the value alone and returns false.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool FromString(String strValue) {
			// A null strValue throws from Trim on the bool and numeric paths instead of returning
			// false.
			object oValue;
			try {
				if (typeof(Type) == typeof(bool)) {
					String strBool = strValue.Trim();
					// Surrounding whitespace is ignored, and "TRUE" counts as true; any other word
					// returns false before anything is stored.
					if (strBool == "1" || strBool.Equals("true", StringComparison.OrdinalIgnoreCase)) oValue = true;
					else if (strBool == "0" || strBool.Equals("false", StringComparison.OrdinalIgnoreCase)) oValue = false;
					else return false;
				} else if (typeof(Type) == typeof(string)) {
					if (m_bUnicodeAsAsciiHex) {
						// Needs whole four-digit groups, so a 7-character text is rejected. A
						// group with a non-hex digit raises FormatException, which is caught
						// below.
						if (strValue.Length % 4 != 0) return false;
						char[] acChars = new char[strValue.Length / 4];
						for (int i = 0; i < acChars.Length; ++i) {
							acChars[i] = (char)Convert.ToUInt16(strValue.Substring(i * 4, 4), 16);
						}
						oValue = new String(acChars);
					} else {
						// Plain string mode keeps the text exactly as given, untrimmed.
						oValue = strValue;
					}
				} else {
					// Numbers are trimmed and parsed with the invariant culture. "300" for a byte
					// raises OverflowException and "abc" raises FormatException; both are caught
					// and return false.
					oValue = Convert.ChangeType(strValue.Trim(), typeof(Type), System.Globalization.CultureInfo.InvariantCulture);
				}
			} catch (FormatException) {
				return false;
			} catch (OverflowException) {
				return false;
			} catch (InvalidCastException) {
				return false;
			}
			// Parsed values still go through SetValue, so "500" for an int with max 100 stores 100
			// and still returns true.
			this.SetValue((Type)oValue);
			return true;
		}
			//-- Public Functions for DLL Interface to CAPL --//
            public override void ToByteArray(byte[] anByteArray) {
			// Copies the native bytes into the caller's array from index 0. The array must be at
			// least that long or indexing throws. For strings the array is left untouched.
			if ((typeof(Type) != typeof(string)) && (typeof(Type) != typeof(string))) {
				byte[] anManagedByteArray = TclTools.NativeToByteArray(this.GetValue());
				for (int i = 0; i < anManagedByteArray.Length; ++i) {
					anByteArray[i] = anManagedByteArray[i];
				}
			}
		}

		public override void FromByteArray(byte[] anByteArray) {
			if ((typeof(Type) != typeof(string)) && (typeof(Type) != typeof(string))) {
				// Decodes from offset 0 and stores through SetValue, so decoded numbers are
				// clamped like any other assignment.
				Type tValue = TclTools.ByteArrayToNative<Type>(anByteArray, 0);
				this.SetValue(tValue);
			}
		}
	} //-- end of class TclValue<Type> --//
	//-----------------------------------------------------------------------------
} //-- end of namespace MIDERIX --//

namespace MIDERIX {
	//=============================================================================
	//-- TclMonitorItem Class Header --//
	public class TclMonitorItem {
		/// <summary>
		/// Only stored and returned; nothing in this class reads it.
		/// </summary>
		public enum EBase {
			Dec = 0,
			Hex,
			Bin
		};
		/// <summary>
		/// Each member is mapped to a byte size by GetSize, RdValue and WrValue.
		/// </summary>
		public enum EType {
			_bool = 0,
			_SByte,
			_Byte,
			_Int16,
			_UInt16,
			_Int32,
			_UInt32,
			_Int64,
			_UInt64,
			_float,
			_double
		};

		protected byte m_nId;
		/// <summary>
		/// When true, RdValue and WrValue skip memory access. The constructor leaves it at false.
		/// </summary>
		protected bool m_bIsTclValue;
		protected bool m_bWatch;
		protected TclMonitorItem.EType m_eType;
		protected TclMonitorItem.EBase m_eBase;
		/// <summary>
		/// Address handed to TclSystem.RdMemory and WrMemory.
		/// </summary>
		protected uint m_nAddress;
		protected string m_strName;
		/// <summary>
		/// Eight bytes, the size of the largest EType (Int64, UInt64, double), so every type's
		/// bytes fit.
		/// </summary>
		protected byte[] m_anValueData;

		public byte Id {
			get {
				return m_nId;
			}
			set {
				m_nId = value;
			}
		}

		public bool IsTclValue {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				return m_bIsTclValue;
			}
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				m_bIsTclValue = value;
			}
		}

		public bool Watch {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				return m_bWatch;
			}
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				m_bWatch = value;
			}
		}

		public TclMonitorItem.EType Type {
			get {
				return m_eType;
			}
			set {
				m_eType = value;
			}
		}

		public TclMonitorItem.EBase Base {
			get {
				return m_eBase;
			}
			set {
				m_eBase = value;
			}
		}

		public uint Address {
			get {
				return m_nAddress;
			}
			set {
				m_nAddress = value;
			}
		}

		public string Name {
			get {
				return m_strName;
			}
			set {
				m_strName = value;
			}
		}

		/// <summary>
		/// Returns the buffer itself, so changes made through it are what WrValue writes out.
		/// </summary>
		public byte[] ValueData {
			get {
				return m_anValueData;
			}
		}

		//-- Constructor/Destructor --//
		public TclMonitorItem() {
			m_nId = 0;
			m_bWatch = false;

			m_eType = TclMonitorItem.EType._bool;
			m_eBase = TclMonitorItem.EBase.Dec;

			m_nAddress = 0;
			m_strName = "";

			m_anValueData = new byte[8];
		}
        
        /// <summary>
        /// Turning the item into text yields just its name.
        /// </summary>
        public override string ToString() {
			return m_strName;
		}

		public byte GetId() {
			return m_nId;
		}

		public void SetId(byte nId) {
			m_nId = nId;
		}
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool GetIsTclValue() {
			return m_bIsTclValue;
		}
		public void SetIsTclValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsTclValue){
			m_bIsTclValue = bIsTclValue;
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool GetWatch() {
			return m_bWatch;
		}
		public void SetWatch([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bWatch){
			m_bWatch = bWatch;
		}

		/// <summary>
		/// Hides object.GetType. Through a TclMonitorItem reference this returns the EType; through
		/// an object reference it returns the System.Type.
		/// </summary>
		public TclMonitorItem.EType GetType() {
			return m_eType;
		}

		public void SetType(TclMonitorItem.EType eType) {
			m_eType = eType;
		}

		public TclMonitorItem.EBase GetBase() {
			return m_eBase;
		}

		public void SetBase(TclMonitorItem.EBase eBase)
		{
			m_eBase = eBase;
		}

		public uint GetAddress() {
			return m_nAddress;
		}

		public void SetAddress(uint nAddress)
		{
			m_nAddress = nAddress;
		}

		public string GetName() {
			return m_strName;
		}

		public void SetName(string strName)
		{
			m_strName = strName;
		}

		public byte[] GetValueData() {
			return m_anValueData;
		}

		/// <summary>
		/// For example, _Int32 gives 4, _double gives 8 and _bool gives 1. Values outside the enum
		/// give 0.
		/// </summary>
		public int GetSize() // get a memory size
		{
			switch (m_eType)
			{
				case TclMonitorItem.EType._bool: return sizeof(bool);
				case TclMonitorItem.EType._SByte: return sizeof(sbyte);
				case TclMonitorItem.EType._Byte: return sizeof(byte);
				case TclMonitorItem.EType._Int16: return sizeof(short);
				case TclMonitorItem.EType._UInt16: return sizeof(ushort);
				case TclMonitorItem.EType._Int32: return sizeof(int);
				case TclMonitorItem.EType._UInt32: return sizeof(uint);
				case TclMonitorItem.EType._Int64: return sizeof(long);
				case TclMonitorItem.EType._UInt64: return sizeof(ulong);
				case TclMonitorItem.EType._float: return sizeof(float);
				case TclMonitorItem.EType._double: return sizeof(double);
				default: return 0;
			}
		}

		/// <summary>
		/// Fills the first nSize bytes of m_anValueData from m_nAddress. The size is returned even
		/// when IsTclValue skips the read, so the buffer may then be unchanged.
		/// </summary>
		public int RdValue() // read a value from a memory
		{
			int nSize;
			switch (m_eType)
			{
				case TclMonitorItem.EType._bool: nSize = sizeof(bool); break;
				case TclMonitorItem.EType._SByte: nSize = sizeof(sbyte); break;
				case TclMonitorItem.EType._Byte: nSize = sizeof(byte); break;
				case TclMonitorItem.EType._Int16: nSize = sizeof(short); break;
				case TclMonitorItem.EType._UInt16: nSize = sizeof(ushort); break;
				case TclMonitorItem.EType._Int32: nSize = sizeof(int); break;
				case TclMonitorItem.EType._UInt32: nSize = sizeof(uint); break;
				case TclMonitorItem.EType._Int64: nSize = sizeof(long); break;
				case TclMonitorItem.EType._UInt64: nSize = sizeof(ulong); break;
				case TclMonitorItem.EType._float: nSize = sizeof(float); break;
				case TclMonitorItem.EType._double: nSize = sizeof(double); break;
				default: nSize = 0; break;
			}

			if (m_bIsTclValue == false) {
				TclSystem.RdMemory(m_nAddress, m_anValueData, nSize);
			}

			return nSize;
		}

		/// <summary>
		/// Writes the first nSize bytes of m_anValueData to m_nAddress. Nothing is written for
		/// TclValue items, and an unknown type writes 0 bytes.
		/// </summary>
		public void WrValue() // write a value into a memory
		{
			if (m_bIsTclValue == false)
			{
				int nSize;
				switch (m_eType)
				{
					case TclMonitorItem.EType._bool: nSize = sizeof(bool); break;
					case TclMonitorItem.EType._SByte: nSize = sizeof(sbyte); break;
					case TclMonitorItem.EType._Byte: nSize = sizeof(byte); break;
					case TclMonitorItem.EType._Int16: nSize = sizeof(short); break;
					case TclMonitorItem.EType._UInt16: nSize = sizeof(ushort); break;
					case TclMonitorItem.EType._Int32: nSize = sizeof(int); break;
					case TclMonitorItem.EType._UInt32: nSize = sizeof(uint); break;
					case TclMonitorItem.EType._Int64: nSize = sizeof(long); break;
					case TclMonitorItem.EType._UInt64: nSize = sizeof(ulong); break;
					case TclMonitorItem.EType._float: nSize = sizeof(float); break;
					case TclMonitorItem.EType._double: nSize = sizeof(double); break;
					default: nSize = 0; break;
				}

				TclSystem.WrMemory(m_nAddress, m_anValueData, nSize);
			}
		}
	} //-- End of TclMonitorItem --//
} //-- end of namespace
