using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public abstract partial class TclFileIo
  {
    /// <summary>
    /// Keyed read: searches the lines from the read-value position (at most ReadValueMaxLines
    /// lines, 0 = all) for "prefix+name=" and assigns the rest of the line. A key that is not
    /// found gives the value its default and false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Read(TclFileHandle pHandle, TclValueBase pValue, string strPrefix)
    {
      return ReadKey(pHandle, pValue, strPrefix, false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ReadUnicode(TclFileHandle pHandle, TclValueBase pValue, string strPrefix)
    {
      return ReadKey(pHandle, pValue, strPrefix, true);
    }

    private bool ReadKey(TclFileHandle pHandle, TclValueBase pValue, string strPrefix, bool bUnicode)
    {
      string strKey = strPrefix + pValue.GetName() + "=";
      string strLine = "";
      uint nLines = 0;
      SetPosition(pHandle, (int) m_nReadValuePosition, EFileSetPositionMode.FromBegin);
      while ((m_nReadValueMaxLines == 0U || nLines < m_nReadValueMaxLines) &&
             (bUnicode ? ReadLineUnicode(pHandle, ref strLine) : ReadLine(pHandle, ref strLine)))
      {
        ++nLines;
        if (strLine.StartsWith(strKey, StringComparison.Ordinal))
        {
          string strValue = strLine.Substring(strKey.Length);
          return bUnicode ? pValue.FromWString(strValue) : pValue.FromString(strValue);
        }
      }
      pValue.SetValueToDefault();
      return false;
    }

    /// <summary>
    /// Unkeyed read of the next line: a TclValue is read by its own name, any other type as the
    /// whole line.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read<Type>(TclFileHandle pHandle, ref Type rtData)
    {
      if (rtData is TclValueBase pValueBase)
        return Read(pHandle, pValueBase, "");
      string strLine = "";
      if (!ReadLine(pHandle, ref strLine))
        return false;
      TclValue<Type> pValue = new TclValue<Type>();
      bool bResult = pValue.FromString(strLine);
      rtData = pValue.GetValue();
      return bResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write<Type>(TclFileHandle pHandle, Type tData)
    {
      if (tData is TclValueBase pValueBase)
        return Write(pHandle, pValueBase, "");
      TclValue<Type> tclValue = new TclValue<Type>();
      tclValue.SetValue(tData);
      return WriteLine(pHandle, tclValue.ToString());
    }

    /// <summary>
    /// Writes the line in ASCII, followed by CR LF.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool WriteLine(TclFileHandle pHandle, string strLine)
    {
      string strString = strLine + "\r\n";
      int nChars = strString.Length <= LINE_SIZE ? strString.Length : LINE_SIZE;
      for (int index = 0; index < nChars; ++index)
        m_anLine[index] = (byte) strString[index];
      return Write(pHandle, m_anLine, (uint) nChars);
    }

    /// <summary>
    /// First entry of the folder listing whose name contains both search texts (case ignored).
    /// A folder given in strFind1 is searched when strDirectory is empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Find(TclFileInfo pFileInfo, string strFind1, string strFind2, string strDirectory)
    {
      int nSep = strFind1.LastIndexOfAny(new char[] { '\\', '/' });
      if (nSep >= 0)
      {
        if (strDirectory == "")
          strDirectory = strFind1.Substring(0, nSep);
        strFind1 = strFind1.Substring(nSep + 1);
      }
      bool bFound = false;
      GetFileInfoStart(strDirectory);
      while (!bFound && GetFileInfoNext(pFileInfo))
      {
        string strName = pFileInfo.GetName().ToUpperInvariant();
        bFound = strName.Contains(strFind1.ToUpperInvariant()) && strName.Contains(strFind2.ToUpperInvariant());
      }
      GetFileInfoStop();
      return bFound;
    }
  }
}
