/*
 * A plain record for one log entry: a timestamp, the TclObject it concerns, a category, a numeric
 * value and a handled flag. Each field has a property and a matching Get and Set pair that read
 * and write the same field without any checks. CopyFrom copies one entry's fields onto another.
 */
using System.Runtime.InteropServices;
namespace MIDERIX
{
   public class TclLogItem
   {
      /// <summary>
      /// The categories are numbered 0, 1 and 2 in the order listed.
      /// </summary>
      public enum ECategory { CriticalError = 0, Error, Warning }
      /// <summary>
      /// This is 2, the number of the last category, so 0 to MaxCategory covers every ECategory.
      /// </summary>
      public static int MaxCategory = (int)ECategory.Warning;

      private uint m_nTimeStamp;
      private TclObject m_pObject;
      private ECategory m_eCategory;
      private uint m_nValue;

      /// <summary>
      /// The constructor does not set this, so new items start with false.
      /// </summary>
      private bool m_bHandled;

      public uint TimeStamp
      {
         get
         {
            return m_nTimeStamp;
         }

         set
         {
            m_nTimeStamp = value;
         }
      }
      public TclObject Object
      {
         get
         {
            return m_pObject;
         }

         set
         {
            m_pObject = value;
         }
      }
      
      public ECategory Category
      {
         get
         {
            return m_eCategory;
         }

         set
         {
            m_eCategory = value;
         }
      }
      public uint Value
      {
         get
         {
            return m_nValue;
         }

         set
         {
            m_nValue = value;
         }
      }
      
      public bool Handled
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_bHandled;
         }
         [param: MarshalAs(UnmanagedType.U1)]
         set
         {
            m_bHandled = value;
         }
      }
      
      /// <summary>
      /// A new item defaults to the Error category, not to CriticalError, which is the enum's 0.
      /// </summary>
      public TclLogItem()
      {
         m_nTimeStamp = 0;
         m_pObject = null;
         m_eCategory = ECategory.Error;
         m_nValue = 0;
      }      
      public void CopyFrom(TclLogItem pOther)
      {
         m_nTimeStamp = pOther.m_nTimeStamp;
         // Only the reference is copied, so both items point to the same TclObject.
         m_pObject = pOther.m_pObject;
         m_eCategory = pOther.m_eCategory;
         m_nValue = pOther.m_nValue;
         
         m_bHandled = pOther.m_bHandled;
      }
      
      public uint GetTimeStamp()
      {
         return m_nTimeStamp;
      }
      public void SetTimeStamp(uint nTimeStamp)
      {
         m_nTimeStamp = nTimeStamp;
      }
      public TclObject GetObject()
      {
         return m_pObject;
      }
      public void SetObject(TclObject pObject)
      {
         m_pObject = pObject;
      }
      public ECategory GetCategory()
      {
         return m_eCategory;
      }
      public void SetCategory(ECategory eCategory)
      {
         m_eCategory = eCategory;
      }
      public uint GetValue()
      {
         return m_nValue;
      }
      public void SetValue(uint nValue)
      {
         m_nValue = nValue;
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public bool GetHandled()
      {
         return m_bHandled;
      }
      
      public void SetHandled([MarshalAs(UnmanagedType.U1)] bool bHandled)
      {
         m_bHandled = bHandled;
      }
   }
}
