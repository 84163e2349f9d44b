// Stand-in for XNcFile and XNcFileInfo of the maker's ESA0022 assembly, which is not part of
// this source. Only the members that ESA0042.AreaCalc and MIDERIX.TclNcFileParser call are here.
// It reads plain NC text. The maker's encrypted NC format is not known here and has no decoder:
// a file that is not plain text is reported as encrypted, and Open/GetFileInfo refuse it.
using System;
using System.IO;

namespace ESA0022
{
    public class XNcFileInfo
    {
        /// <summary>Length of the NC text in bytes.</summary>
        public long LengthNc { get; private set; }

        public XNcFileInfo(long nLengthNc)
        {
            LengthNc = nLengthNc;
        }
    }

    public class XNcFile
    {
        /// <summary>The NC text of the file last opened.</summary>
        public Stream MemoryStreamNc { get; private set; }

        public XNcFile()
        {
            MemoryStreamNc = null;
        }

        /// <summary>
        /// Plain NC text holds no control bytes other than tab, line feed, form feed and carriage
        /// return; a file holding any other byte below 0x20 (or 0x7F) is taken as encrypted.
        /// A missing file is not encrypted, so the caller's own open reports it.
        /// </summary>
        public bool IsEncrypted(string fileName)
        {
            if (!File.Exists(fileName))
                return false;

            byte[] abBuffer = new byte[65536];
            using (FileStream stream = File.OpenRead(fileName))
            {
                int nRead;
                while ((nRead = stream.Read(abBuffer, 0, abBuffer.Length)) > 0)
                {
                    for (int i = 0; i < nRead; i++)
                    {
                        byte b = abBuffer[i];
                        if ((b < 0x20 && b != '\t' && b != '\n' && b != '\f' && b != '\r') || b == 0x7F)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the NC text of the file into MemoryStreamNc. The flags' meaning is not known from
        /// the callers (both pass true, false, false, false); they are accepted and not used.
        /// </summary>
        public void Open(string fileName, bool bFlag1, bool bFlag2, bool bFlag3, bool bFlag4)
        {
            if (IsEncrypted(fileName))
                throw new NotSupportedException("ESA0022 stand-in: the encrypted NC format of <" + fileName + "> is not known here");
            MemoryStreamNc = new MemoryStream(File.ReadAllBytes(fileName), false);
        }

        public XNcFileInfo GetFileInfo(string fileName)
        {
            if (IsEncrypted(fileName))
                throw new NotSupportedException("ESA0022 stand-in: the encrypted NC format of <" + fileName + "> is not known here");
            return new XNcFileInfo(new FileInfo(fileName).Length);
        }
    }
}
