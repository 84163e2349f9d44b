/*
 * Holds one user's name, short name, password and access level. Each field has a property and a
 * matching Get and Set pair that store the value exactly as given, null included, without checks.
 * CopyFrom copies all four fields from another user.
 */
using System;

namespace MIDERIX
{
   public class TclUser : TclObject	//the testbench user currently being logged in
   {
      /// <summary>
      /// None is -1 and Customer is 0; the levels from Customer to Development increase with access,
      /// so they can be compared numerically. The roles after Development (Inspector above
      /// Co_inspector) follow it so that the levels before keep their numbers.
      /// </summary>
      public enum EUserlevel { None = -1, Customer = 0, L1, L2, L3, Development, Co_inspector, Inspector, Setup, Programmer, Service, Maschinenhersteller }
  
      private String m_strName;
      private String m_strNameShort;
      private String m_strPassword;
      /// <summary>
      /// An access level from EUserlevel; new users start at Customer.
      /// </summary>
      private EUserlevel m_eUserlevel;

      public string Name
      {
         get
         {
            return m_strName;
         }
         set
         {
            m_strName = value;
         }
      }
      
      public string NameShort
      {
         get
         {
            return m_strNameShort;
         }
         set
            {
               m_strNameShort = value;
            }
      }
      
      public string Password
      {
         get
         {
            return m_strPassword;
         }
         set
            {
               m_strPassword = value;
            }
      }
      public EUserlevel Userlevel
      {
         get
         {
            return m_eUserlevel;
         }
         set
            {
               m_eUserlevel = value;
            }
      }

      public TclUser()
      {
         // A new user starts with empty strings rather than nulls, so string calls on the fields
         // work before any are set.
         m_strName = "";
         m_strNameShort = "";
         m_strPassword = "";
         // The default is Customer (0), not None (-1).
         m_eUserlevel = EUserlevel.Customer;
         
      }
      /// <summary>
      /// Strings are immutable, so copying their references leaves the two users independent;
      /// setting a field on one does not change the other.
      /// </summary>
      public void CopyFrom(TclUser pOther)
      {
         m_strName = pOther.m_strName;
         m_strNameShort = pOther.m_strNameShort;
         m_strPassword = pOther.m_strPassword;
         m_eUserlevel = pOther.m_eUserlevel;
      }
      
      public String GetName()
      {
         return m_strName;
      }
      public void SetName(String strName)
      {
         m_strName = strName;
      }
      
      public String GetNameShort()
      {
         return m_strNameShort;
      }
      public void SetNameShort(String strNameShort)
      {
         m_strNameShort = strNameShort;
      }

      public String GetPassword()
      {
         return m_strPassword;
      }
      public void SetPassword(String strPassword)
      {
         // The password is stored as given, with no transformation.
         m_strPassword = strPassword;
      }

      public EUserlevel GetUserlevel()
      {
         return m_eUserlevel;
      }
      /// <summary>
      /// Any EUserlevel value is accepted, including None.
      /// </summary>
      public void SetUserlevel(EUserlevel eUserlevel)
      {
         m_eUserlevel = eUserlevel;
      }

   }
}
