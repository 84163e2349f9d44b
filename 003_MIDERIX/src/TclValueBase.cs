using System;

namespace MIDERIX
{
	/// <summary>
	/// Value base class.
	/// </summary>
	public class TclValueBase 
	{
		/// <summary>
		/// Value category.
		/// </summary>
		public enum ECategory:ushort
		{   // Process/display categories
			Process = 0,		// Normal process data, not displayable
			Control = 1,		// Normal control data, not displayable
			Status = 2,			// Normal status data, not displayable
			CriticalError = 3,	// Critical error message
			Error = 4,			// Error message
			Stop = 5,			// Stop message
			Warning = 6,		// Warning message
			Info = 7,			// Info message
			Param = 8,			// Parameter
			Config = 9,			// Configuration
			Test = 10,			// Test data
			// Input/Ouput categories
			DigitalInput = 11,
			DigitalOutput = 12,
			AnalogInput = 13,
			AnalogOutput = 14,
			EncoderInput = 15,
			EncoderOutput = 16,
			CounterInput = 17,
			// Categories the transfer objects use besides those above
			Override = 18,
			Bdt = 19,
			StatusOperation = 20,
			CreateInService = 21,
			Eingabe = 22,
			eNone = 23,
		}
		// *** Attributes *******
		protected ECategory m_eCategory;
		protected UInt16 m_nId;				// identification number
		protected bool m_bCommonMessage;	// this is a message (common or detail one)
		protected bool m_bRecordToHistory;	// this is a message valid for History (default is 'true')
		protected TclObject m_pTag;
		protected string m_strName;
		protected string m_strText;
		protected string m_strLocation;
		protected string m_strLocationDetail;
		protected string m_strUnit;			// Measuring unit
		protected bool m_bAutoLocation;
		protected bool m_bReInitAtChange;
		protected bool m_bChangeAtStopOnly;
		protected bool m_bSerialize;
		protected bool m_bTranslate;
		protected bool m_bPassword;
		protected TclUser.EUserlevel m_eMinUserlevel;

		protected TclDataTransferData m_pData;
		protected int m_nDataPos;

		// This is a performance improvement:
		// the message flag is pre-calculated when the category is set
		protected bool m_bIsMessage;


		protected bool m_bUnicodeAsAsciiHex;

		// *** Properties *******

		/// <summary>
		/// Mode getter/setter
		/// </summary>
		public ECategory Category
		{
			// Reading is direct, but setting goes through SetCategory to keep the message flag
			// right.
			get{return m_eCategory;}
			// Keeps the message flag in step with the category, like SetCategory.
			set{SetCategory(value);}
		}
		/// <summary>
		/// Value name getter/setter
		/// </summary>
		public string Name
		{
			get{return m_strName;}
			set{m_strName = value;}
		}
		/// <summary>
		/// Pointer to tag getter/setter
		/// </summary>
		public TclObject Tag
		{
			get{return m_pTag;}
			set{m_pTag = value;}
		}
		/// <summary>
		/// ID number getter/setter
		/// </summary>
		public UInt16 Id
		{
			get{return m_nId;}
			set{m_nId = value;}
		}
        /// <summary>
        /// Common message flag getter/setter
        /// </summary>
        public bool CommonMessage
		{
			get{return m_bCommonMessage;}
			set{m_bCommonMessage = value;}
		}

        /// <summary>
        /// Use in history flag getter/setter
        /// </summary>
        public bool RecordToHistory
        {
			get{return m_bRecordToHistory;}
			set{m_bRecordToHistory = value;}
		}




		/// <summary>
		/// UNICODE as ascii hex coded bytes flag
		/// </summary>
		public bool UnicodeAsAsciiHex
		{
			get{return m_bUnicodeAsAsciiHex;}
			set{m_bUnicodeAsAsciiHex = value;}
		}






		/// <summary>
		/// Text getter/setter
		/// </summary>
		public string Text
		{
			get{return m_strText;}
			set{m_strText = value;}
		}
		/// <summary>
		/// Location getter/setter
		/// </summary>
		public string Location
		{
			get{return m_strLocation;}
			set{m_strLocation = value;}
		}
		/// <summary>
		/// Location detail getter/setter
		/// </summary>
		public string LocationDetail
		{
			get{return m_strLocationDetail;}
			set{m_strLocationDetail = value;}
		}
		/// <summary>
		/// Unit getter/setter
		/// </summary>
		public string Unit
		{
			get{return m_strUnit;}
			set{m_strUnit = value;}
		}
		/// <summary>
		/// Location flag getter/setter
		/// </summary>
		public bool AutoLocation
		{
			get{return m_bAutoLocation;}
			set{m_bAutoLocation = value;}
		}
		/// <summary>
		/// Re-init at change flag getter/setter
		/// </summary>
		public bool ReInitAtChange
		{
			get{return m_bReInitAtChange;}
			set{m_bReInitAtChange = value;}
		}
		/// <summary>
		/// Change at stop only flag getter/setter
		/// </summary>
		public bool ChangeAtStopOnly
		{
			get{return m_bChangeAtStopOnly;}
			set{m_bChangeAtStopOnly = value;}
		}
		/// <summary>
		/// Serialize flag getter/setter
		/// </summary>
		public bool Serialize
		{
			get{return m_bSerialize;}
			set{m_bSerialize = value;}
		}
		/// <summary>
		/// Translate flag getter/setter
		/// </summary>
		public bool Translate
		{
			get{return m_bTranslate;}
			set{m_bTranslate = value;}
		}
		/// <summary>
		/// Password flag getter/setter
		/// </summary>
		public bool Password
		{
			get{return m_bPassword;}
			set{m_bPassword = value;}
		}
		/// <summary>
		/// Minimum user level getter/setter
		/// </summary>
		public TclUser.EUserlevel MinUserlevel
		{
			get{return m_eMinUserlevel;}
			set{m_eMinUserlevel = value;}
		}






	// *** Operations ********

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="eCategory">Category of the value.</param>
		/// <param name="strName">Name of the value.</param>
		public TclValueBase(TclValueBase.ECategory eCategory, string strName) 
		{   // Standard constructor: only sets Name
			// Runs through SetCategory so the message flag is set together with the category.
			SetCategory(eCategory);
			m_strName = strName;
			m_pTag = null;
			m_nId = 0;
			m_bCommonMessage = false;
			// Values record to history unless this is switched off.
			m_bRecordToHistory = true;
			// Strings start empty rather than null, so text, location and unit can be used without
			// null checks.
			m_strText = "";
			m_strLocation = "";
			m_strLocationDetail = "";
			m_strUnit = "";
			// Automatic location, serialization and translation are on by default; re-init,
			// change-at-stop-only and password are off.
			m_bAutoLocation = true;
			m_bReInitAtChange = false;
			m_bChangeAtStopOnly = false;
			m_bSerialize = true;
			m_bTranslate = true;
			m_bPassword = false;
			// The lowest level needed to change the value defaults to Customer.
			m_eMinUserlevel = TclUser.EUserlevel.Customer;

			// No data is attached until AssignData is called; derived classes must handle a null
			// m_pData.
			m_pData = null;
			m_nDataPos = 0;

			m_bUnicodeAsAsciiHex = false;
		}

		/// <summary>
		/// Assign the array of data bytes.
		/// </summary>
		/// <param name="pData">The data</param>
		public virtual void AssignData(TclDataTransferData pData)
		{   // Assign the array of data bytes.
			// Only the reference is stored, so later changes by the holder of pData are seen here.
			m_pData = pData;
		}
		/// <summary>
		/// Get the current data position.
		/// </summary>
		public int GetDataPos()
		{
			return m_nDataPos;
		}
		/// <summary>
		/// Set the value to default.
		/// </summary>
		public virtual void SetValueToDefault()
		{   // Set the value to default
		}

        /// <summary>
        /// Determines if the described diagnostic function is a message.
        /// </summary>
        public virtual bool IsMessage()
        {
            // performance improvement
            return m_bIsMessage;

        }

		/// <summary>
		/// Update of "old" value.
		/// </summary>
		public virtual void UpdateOld()
		{   // Update of old value after receive of all repeats
		}
		/// <summary>
		/// Determine if a value is changing (delay time).
		/// </summary>
		public virtual bool Changing()
		{   // Returns true when the value is changing since the delay time has
			// not been expired.
			return false;
		}
		/// <summary>
		/// Copy all values from other value.
		/// </summary>
		/// <param name="pOther">The other value to copy from.</param>
		public virtual void CopyFrom(TclValueBase pOther)
		{   // Copy all values from other value
			// Goes through SetCategory so the copy also gets the matching message flag.
			SetCategory(pOther.m_eCategory);
			m_strName = pOther.m_strName;
			// The tag is shared by reference, not duplicated.
			m_pTag = pOther.m_pTag;

			m_bUnicodeAsAsciiHex = pOther.m_bUnicodeAsAsciiHex;

			m_bCommonMessage = pOther.m_bCommonMessage;
			m_bRecordToHistory = pOther.m_bRecordToHistory;
			m_strText = pOther.m_strText;
			m_strLocation = pOther.m_strLocation;
			m_strLocationDetail = pOther.m_strLocationDetail;
			m_strUnit = pOther.m_strUnit;
			m_nId = pOther.m_nId;
			m_bAutoLocation = pOther.m_bAutoLocation;
			m_bReInitAtChange = pOther.m_bReInitAtChange;
			m_bChangeAtStopOnly = pOther.m_bChangeAtStopOnly;
			m_bSerialize = pOther.m_bSerialize;
			m_bTranslate = pOther.m_bTranslate;
			m_bPassword = pOther.m_bPassword;
			m_eMinUserlevel = pOther.m_eMinUserlevel;
		}
		/// <summary>
		/// Copy all values from other value.
		/// This is the overloaded pure virtual function.
		/// It is used to provide polymorphous copy of vectors and loss of data and time
		/// by using GetValue(TclValueBase) on a reference value to a base value
		/// which is in reality of the derived class.
		/// </summary>
		/// <param name="pOther"></param>
		public virtual void CopyValueFrom(TclValueBase pOther)
		{   // Copies only one value from other
			// Overloaded pure virtual function, mus be overloaded in each derived class
		}

		// Access functions

		/// <summary>
		/// Return the category.
		/// </summary>
		public ECategory GetCategory()
        {
            return m_eCategory;
        }
        /// <summary>
        /// Set the category.
        /// </summary>
        /// <param name="eCategory">The category</param>
        public void SetCategory(ECategory eCategory)
        {   // Set the category
            // Every change of category must go through here so that m_bIsMessage stays in line
            // with it. Writing m_eCategory directly would leave IsMessage returning the old
            // answer.
            m_eCategory = eCategory;

            // critical error, error, stop, warning and info categories are messages
            switch(eCategory)
            {
                case ECategory.CriticalError:
                case ECategory.Error:
                case ECategory.Stop:
                case ECategory.Warning:
                case ECategory.Info:
                    // it's a message
                    m_bIsMessage = true;
                    break;

                default:
                    m_bIsMessage = false;
                    break;
            }
        }
        /// <summary>
        /// Get the value name.
        /// </summary>
        /// <returns>The value name.</returns>
        public string GetName()
        {   // Get the value name
            return m_strName;
        }
        /// <summary>
        /// Set the value name.
        /// </summary>
        /// <param name="strName">The new value name</param>
        public void SetName(string strName)
        {   // Set the value name
            m_strName = strName;
        }
        /// <summary>
        /// Return the I.D.
        /// </summary>
        public UInt16 GetId()
		{
			return m_nId;
		}
		/// <summary>
		/// Sets the I.D.
		/// </summary>
		public void SetId(UInt16 nId)
		{
			m_nId = nId;
		}
		/// <summary>
		/// Return the message flag.
		/// </summary>
		public bool GetCommonMessage()
		{
			return m_bCommonMessage;
		}
		/// <summary>
		/// Set the message flag.
		/// </summary>
		public void SetCommonMessage(bool bCommonMessage)
		{
			m_bCommonMessage = bCommonMessage;
		}
		/// <summary>
		/// Return the record to history flag.
		/// </summary>
		public bool GetRecordToHistory()
		{
			return m_bRecordToHistory;
		}
		/// <summary>
		/// Set the record to history flag.
		/// </summary>
		public void SetRecordToHistory(bool bRecordToHistory)
		{
			m_bRecordToHistory = bRecordToHistory;
		}


		/// <summary>
		/// Return the pointer to tag.
		/// </summary>
		public TclObject GetTag()
		{   // Get  tag
			return m_pTag;
		}
		/// <summary>
		/// Set the pointer to tag.
		/// </summary>
		public void SetTag(TclObject pTag)
		{
			m_pTag = pTag;
		}
		/// <summary>
		/// Get the UNICODE as ascii hex coded bytes flag.
		/// </summary>
		public bool GetUnicodeAsAsciiHex()
		{
			return m_bUnicodeAsAsciiHex;
		}
		/// <summary>
		/// Set the UNICODE as ascii hex coded bytes flag.
		/// </summary>
		public void SetUnicodeAsAsciiHex(bool bUnicodeAsAsciiHex)
		{
			m_bUnicodeAsAsciiHex = bUnicodeAsAsciiHex;
		}
		/// <summary>
		/// Return the text.
		/// </summary>
		public string GetText()
		{   // Get the text
			return m_strText;
		}
		/// <summary>
		/// Set the text
		/// </summary>
		public void SetText(string strText)
		{   // Set the text
			m_strText = strText;
		}
		/// <summary>
		/// Return the location.
		/// </summary>
		public string GetLocation()
		{   // Get the location
			return m_strLocation;
		}
		/// <summary>
		/// Set the location
		/// </summary>
		public void SetLocation(string strLocation)
		{   // Set the location
			m_strLocation = strLocation;
		}
		/// <summary>
		/// Return the location detail.
		/// </summary>
		public string GetLocationDetail()
		{   // Get the location detail
			return m_strLocationDetail;
		}
		/// <summary>
		/// Set the location detail
		/// </summary>
		public void SetLocationDetail(string strLocationDetail)
		{   // Set the location detail
			m_strLocationDetail = strLocationDetail;
		}
		/// <summary>
		/// Return the unit.
		/// </summary>
		public string GetUnit()
		{
			return m_strUnit;
		}
		/// <summary>
		/// Set the unit
		/// </summary>
		public void SetUnit(string strUnit)
		{
			m_strUnit = strUnit;
		}
		/// <summary>
		/// Return the auto location flag.
		/// </summary>
		public bool GetAutoLocation()
		{   // Get the location flag
			return m_bAutoLocation;
		}
		/// <summary>
		/// Set the auto location flag
		/// </summary>
		public void SetAutoLocation(bool bAutoLocation)
		{   // Set the location flag
			m_bAutoLocation = bAutoLocation;
		}
		/// <summary>
		/// Return the re-init at change flag.
		/// </summary>
		public bool GetReInitAtChange()
		{   // Get the re-init at change flag
			return m_bReInitAtChange;
		}
		/// <summary>
		/// Set the re-init at change flag
		/// </summary>
		public void SetReInitAtChange(bool bReInitAtChange)
		{   // Set the re-init at change flag
			m_bReInitAtChange = bReInitAtChange;
		}
		/// <summary>
		/// Return the change at stop only flag.
		/// </summary>
		public bool GetChangeAtStopOnly()
		{   // Get the change at stop only flag
			return m_bChangeAtStopOnly;
		}
		/// <summary>
		/// Set the change at stop only flag.
		/// </summary>
		public void SetChangeAtStopOnly(bool bChangeAtStopOnly)
		{   // Set the change at stop only flag
			m_bChangeAtStopOnly = bChangeAtStopOnly;
		}
		/// <summary>
		/// Return the serialize flag.
		/// </summary>
		public bool GetSerialize()
		{   // Get serialize flag
			return m_bSerialize;
		}
		/// <summary>
		/// Set the serialize flag
		/// </summary>
		public void SetSerialize(bool bSerialize)
		{   // Set serialize flag
			m_bSerialize = bSerialize;
		}
		/// <summary>
		/// Return the translate flag.
		/// </summary>
		public bool GetTranslate()
		{   // Get translate flag
			return m_bTranslate;
		}
		/// <summary>
		/// Set the translate flag
		/// </summary>
		public void SetTranslate(bool bTranslate)
		{   // Set translate flag
			m_bTranslate = bTranslate;
		}
		/// <summary>
		/// Return the password flag.
		/// </summary>
		public bool GetPassword()
		{   // Get password flag
			return m_bPassword;
		}
		/// <summary>
		/// Set the password flag
		/// </summary>
		public void SetPassword(bool bPassword)
		{   // Set password flag
			m_bPassword = bPassword;
		}
		/// <summary>
		/// Return the mimimum user level.
		/// </summary>
		/// <returns></returns>
		public TclUser.EUserlevel GetMinUserlevel()
		{
			return m_eMinUserlevel;
		}
		/// <summary>
		/// Set the minimum user level
		/// </summary>
		/// <param name="eMinUserlevel">The minimum user level.</param>
		public void SetMinUserlevel(TclUser.EUserlevel eMinUserlevel)
		{
			m_eMinUserlevel = eMinUserlevel;
		}

		/// <summary>
		/// Catenate the value to a string.
		/// </summary>
		/// <returns>The string.</returns>
		public virtual string ToWString()
		{   // Converts an value string into a wstring.
			// <value> <text> <del> <unit> <del> <location> <del> <location detail> <del> <name>
			return "";
		}
		/// <summary>
		/// Assigns this value from a string.
		/// </summary>
		/// <param name="strValue">The new value.</param>
		/// <returns>True if sucessful, false if not.</returns>
		public virtual bool FromString(string strValue)
		{   // Assigns this value from a string.
			// The base cannot parse anything, so it always reports failure.
			return false;
		}
		/// <summary>
		/// Assigns this value from a string.
		/// </summary>
		/// <param name="strValue">The new value.</param>
		public virtual bool FromWString(string strValue)
		{
			// Same as FromString in the base: always false until overridden.
			return false;
		}
		/// <summary>
		/// Assign this value to a character array.
		/// </summary>
		/// <param name="anByteArray">The new value.</param>
		public virtual void ToByteArray(byte[] anByteArray)
		{
		}

		/// <summary>
		/// Assign this value from a character array.
		/// </summary>
		/// <param name="anByteArray">The new value</param>
		public virtual void FromByteArray(byte[] anByteArray)
		{
		}

	}
}
