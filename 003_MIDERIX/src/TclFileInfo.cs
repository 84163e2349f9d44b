/*
 * Holds one directory entry's name, size, last-write date and attribute flags, and orders entries
 * by name ignoring case. The date object belongs to the instance: setters copy into it and getters
 * hand out that same object.
 */
using System;
using System.Collections;

namespace MIDERIX
{
  public class TclFileInfo : TclObject, IComparable
  {
    /// <summary>
    /// Values must stay equal to TclFileIo.EAttributes, because entries are filled by casting from
    /// that enum.
    /// </summary>
    public enum EAttributes
    {
      Normal = 1,
      Archive = 2,
      Hidden = 4,
      ReadOnly = 8,
      System = 16,
      Directory = 32
    }

    private string m_strName;

    private readonly TclDateTime m_DateTime = new TclDateTime();

    private uint m_nSize;

    private EAttributes m_eAttributes;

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

    public uint Size
    {
      get
      {
        return m_nSize;
      }
      set
      {
        m_nSize = value;
      }
    }

    /// <summary>
    /// The getter returns the owned object, so editing the result changes this entry; the setter
    /// copies the fields instead of keeping the reference.
    /// </summary>
    public TclDateTime DateTime
    {
      get
      {
        return m_DateTime;
      }
      set
      {
        m_DateTime.CopyFrom(value);
        GC.KeepAlive(this);
      }
    }

    public EAttributes Attributes
    {
      get
      {
        return m_eAttributes;
      }
      set
      {
        m_eAttributes = value;
      }
    }

    public TclFileInfo()
    {
      m_strName = "";
      m_nSize = 0U;
      // No flag is set, not even Normal.
      m_eAttributes = (EAttributes) 0;
    }

    /// <summary>
    /// Uses CaseInsensitiveComparer, so "a.txt" and "A.TXT" compare equal; an argument that is not
    /// a TclFileInfo throws InvalidCastException, and null throws when its name is read.
    /// </summary>
    public virtual int CompareTo(object pOtherFileInfo)
    {
      string strThis;
      string strOther = ((TclFileInfo) pOtherFileInfo).m_strName;
      strThis = m_strName;
      int compare = new CaseInsensitiveComparer().Compare(strThis, strOther);
      GC.KeepAlive(this);
      return compare;
    }

    /// <summary>
    /// The date is copied field by field into this entry's own object rather than shared with
    /// pOther.
    /// </summary>
    public void CopyFrom(TclFileInfo pOther)
    {
      m_strName = pOther.m_strName;
      m_nSize = pOther.m_nSize;
      m_eAttributes = pOther.m_eAttributes;
      m_DateTime.CopyFrom(pOther.m_DateTime);
      GC.KeepAlive(this);
    }

    public string GetName()
    {
      return m_strName;
    }

    public void SetName(string strName)
    {
      m_strName = strName;
    }

    public uint GetSize()
    {
      return m_nSize;
    }

    public void SetSize(uint nSize)
    {
      m_nSize = nSize;
    }

    public TclDateTime GetDateTime()
    {
      return m_DateTime;
    }

    public void SetDateTime(TclDateTime pDateTime)
    {
      m_DateTime.CopyFrom(pDateTime);
      GC.KeepAlive(this);
    }

    public EAttributes GetAttributes()
    {
      return m_eAttributes;
    }

    public void SetAttributes(EAttributes eAttributes)
    {
      m_eAttributes = eAttributes;
    }
  }
}
