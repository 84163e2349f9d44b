/*
 * Stores client records, machine credentials, a client id and secret pair, and service URLs in
 * line-based files in an application folder under the user's APPDATA directory, and copies parts
 * of them into the static Data class. Each record in clients.dat, machines.dat and clientHuman.dat
 * is one line encrypted with StringCipher; base.dat is plain text. Readers decrypt line by line
 * and pick records by a text prefix built from one or two ids. Replacing writers read the whole
 * file, keep the lines whose decrypted prefix does not match, then delete the file and write it
 * again with the new lines added. FillList loads client records into Data.CLIENT_LIST, which
 * GetClient, ReplaceClient and CheckClientDuplicateId search, and CheckOnline builds its request
 * from Data.BASE_URL, which BaseURL sets from base.dat.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace APICommunication
{
    public static class Utils
    {
        /// <summary>
        /// Key text shared by every StringCipher.Encrypt and Decrypt call in this class, so
        /// clients.dat, machines.dat and clientHuman.dat are all encrypted and decrypted with this
        /// same value.
        /// </summary>
        private const String Passcode = "YOUR_PASSCODE_HERE";

        /// <summary>
        /// Generate String from Key Value Pair.
        /// </summary>
        /// <param name="kv">
        /// Object.
        /// </param>
        /// <returns>
        /// String.
        /// </returns>
        public static String GetJsonString(Object kv)
        {
            // Uses Json.NET's default settings, so the output has no indentation and member names
            // are written as they stand.
            return JsonConvert.SerializeObject(kv);
        }

        /// <summary>
        /// Get Client.
        /// </summary>
        /// <param name="id">
        /// Client ID 1.
        /// </param>
        /// <param name="id2">
        /// Client ID 2.
        /// </param>
        /// <returns>
        /// Client.
        /// </returns>
        public static Client GetClient(String id, String id2 = null)
        {
            // Linear search in list order; the first client whose InternalId equals id by
            // case-sensitive ordinal comparison is returned.
            foreach (Client s in Data.CLIENT_LIST)
            {
                if (s.InternalId == id)
                {
                    return s;
                }
            }

            // Reached when the list is empty or no InternalId matches.
            return null;
        }

        /// <summary>
        /// Replace Client. Adds client if does not exist.
        /// </summary>
        /// <param name="c">
        /// Client.
        /// </param>
        public static void ReplaceClient(Client c)
        {
            Client s = GetClient(c.InternalId, c.InternalId2);
            // When no client matched, s is null and Remove changes nothing unless the list holds a
            // null entry, so the call only adds c. A client that did match is removed and c is
            // appended at the end, so replacing a client moves it to the last position.
            Data.CLIENT_LIST.Remove(s);
            Data.CLIENT_LIST.Add(c);
        }

        /// <summary>
        /// Get Value from Claim
        /// </summary>
        /// <param name="claim">
        /// Claim struct.
        /// </param>
        /// <param name="needle">
        /// Value.
        /// </param>
        /// <returns>
        /// String value.
        /// </returns>
        public static Object GetValueFromClaim(Claims claim, String needle)
        {
            // Maps a claim name to the matching Claims field, comparing with case-sensitive ==,
            // and returns the value as Object so it keeps its field type. For example "exp"
            // returns claim.EXP, while "EXP" or any unlisted name falls through to the final
            // branch and returns an empty string rather than null.
            if (needle == "nbf")
                return claim.NBF;
            else if (needle == "exp")
                return claim.EXP;
            else if (needle == "iss")
                return claim.ISS;
            else if (needle == "aud")
                return claim.AUD;
            else if (needle == "nonce")
                return claim.NONCE;
            else if (needle == "iat")
                return claim.IAT;
            else if (needle == "at_hash")
                return claim.AT_HASH;
            else if (needle == "s_hash")
                return claim.S_HASH;
            else if (needle == "sid")
                return claim.SID;
            else if (needle == "sub")
                return claim.SUB;
            else if (needle == "auth_time")
                return claim.AUTH_TIME;
            else if (needle == "idp")
                return claim.IDP;
            else if (needle == "name")
                return claim.NAME;
            else if (needle == "family_name")
                return claim.FAMILY_NAME;
            else if (needle == "given_name")
                return claim.GIVEN_NAME;
            else if (needle == "prefered_username")
                return claim.PREF_USERNAME;
            else if (needle == "gender")
                return claim.GENDER;
            else if (needle == "locale")
                return claim.LOCALE;
            else if (needle == "updated_at")
                return claim.UPDATET_AT;
            else if (needle == "email")
                return claim.EMAIL;
            else if (needle == "email_verified")
                return claim.EMAIL_VERIFIED;
            else if (needle == "lab_id")
                return claim.LAB_ID;
            else if (needle == "lab_role")
                return claim.LAB_ROLE;
            else if (needle == "lab_name")
                return claim.LAB_NAME;
            else if (needle == "amr")
                return claim.AMR;
            else
                return "";
        }

        /// <summary>
        /// Check Client DUplicate Id.
        /// </summary>
        /// <param name="id">
        /// Client ID.
        /// </param>
        /// <returns>
        /// True if has clients same Id. False otherwise.
        /// </returns>
        public static Boolean CheckClientDuplicateId(String id)
        {
            // Same search as GetClient, but it reports only whether a match exists; the comparison
            // is case-sensitive, so "abc" and "ABC" count as different ids.
            foreach (Client s in Data.CLIENT_LIST)
            {
                if (s.InternalId == id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fill List.
        /// </summary>
        public static void FillList()
        {
            // Loads from disk only while the list is empty, so once any client is in the list,
            // later calls do nothing, even if clients.dat has changed.
            if (Data.CLIENT_LIST.Count < 1)
            {
                if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
                {
                    // Any exception, such as a line that fails to decrypt or has no '|' so that
                    // Split(...)[1] throws, ends the loop silently; clients added before that line
                    // stay in the list and later lines are not read.
                    try
                    {
                        foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
                        {
                            if (line.Trim() != "")
                            {
                                String decstring = StringCipher.Decrypt(line, Passcode);
                                // Decrypted records look like "id | id2=value". For "A1 |
                                // 00-11-22=x", Split('|') gives "A1 " and " 00-11-22=x", so
                                // clientId is "A1" and the text before '=' in the second part,
                                // trimmed, is "00-11-22".
                                String clientId = decstring.Split('|')[0].Trim();
                                String clientClaim = decstring.Split('|')[1].Split('=')[0].Trim();
                                DllApi.IDType d = DllApi.IDType.ItemNumber;
                                // A hyphen at index 2 or later selects MacAddress. "00-11-22" has
                                // its first hyphen at index 2, so it becomes MacAddress; "1234"
                                // gives -1 and a hyphen at index 0 or 1 also fails the test, so
                                // both keep ItemNumber.
                                if (clientClaim.IndexOf('-') > 1)
                                {
                                    d = DllApi.IDType.MacAddress;
                                }

                                // Lines whose first part is "data" are the shared records written
                                // by ReplaceDataInfo as "data | =...", not clients, so they are
                                // not added to the list.
                                if (clientId != "data")
                                {
                                    // When several lines share a first id, only the first one read
                                    // is added.
                                    if (!CheckClientDuplicateId(clientId))
                                    {
                                        Data.CLIENT_LIST.Add(new Client(clientId, d, clientClaim, true));
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Random String.
        /// </summary>
        /// <param name="length">
        /// Length.
        /// </param>
        /// <returns>
        /// String. (random)
        /// </returns>
        public static String RandomString(int length)
        {
            // 62 characters are possible, so each output character draws one index from 0 to 61.
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                // One 4-byte buffer is reused, and filled again with fresh random bytes for every
                // character.
                byte[] buffer = new byte[4];
                // Enumerable.Repeat gives length copies of the alphabet, and each copy yields one
                // character. A length of 0 returns an empty string, and a negative length makes
                // Repeat throw ArgumentOutOfRangeException. ToArray runs the lazy Select inside
                // the using block, before the generator is disposed.
                return new string(Enumerable.Repeat(chars, length)
                  .Select(s =>
                  {
                      random.GetBytes(buffer);
                      // The 4 bytes are read as a UInt32 and reduced modulo 62 to an index. A
                      // value of 130 gives 130 % 62 = 6, which picks 'G'.
                      return s[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)s.Length)];
                  }).ToArray());
            }
        }

        /// <summary>
        /// Remove Client from Storage for given ID.
        /// </summary>
        /// <param name="id">
        /// Client ID 1.
        /// </param>
        /// <param name="id2">
        /// Client ID 2.
        /// </param>
        public static void RemoveClientFromStorage(String id, String id2)
        {
            // Collects the encrypted lines to keep, exactly as read, and drops those whose
            // decrypted text starts with "id | id2=". Because the '=' is part of the prefix, "A |
            // B" does not remove "A | BC=...".
            String replaceString = "";
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
            {
                int c = 0;
                try
                {
                    foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
                    {
                        if (line.Trim() != "")
                        {
                            String decstring = StringCipher.Decrypt(line, Passcode);
                            if (!decstring.StartsWith(id + " | " + id2 + "="))
                            {
                                // c counts every non-blank line read, whether removed or kept, so
                                // a kept line gets a leading newline whenever any line came before
                                // it. If the first line is removed, the new file starts with an
                                // empty line, which the readers of clients.dat skip.
                                if (c != 0)
                                {
                                    replaceString += Environment.NewLine;
                                }
                                replaceString += line;
                            }
                            c++;
                        }
                    }
                }
                catch (Exception)
                {
                    return;
                }

                // The file is deleted and then rewritten. If an error happened above, the method
                // has already returned and the file is left as it was.
                System.IO.File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat");
                System.Threading.Thread.Sleep(100);
                // If every line was removed, the file is written back empty rather than left
                // deleted.
                System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat", replaceString);
            }
        }

        /// <summary>
        /// Get Stored Machine Credentials.
        /// </summary>
        /// <param name="id1">
        /// Client ID 1.
        /// </param>
        /// <param name="id2">
        /// Client ID 2.
        /// </param>
        /// <returns>
        /// Object.
        /// </returns>
        public static ActivateMachineResponse GetStoredMachineCredentials(String id1, String id2)
        {
            // machines.dat records are "id1|id2=clientId|secret", and StoreMachineCredentials may
            // add an "oem-" prefix. Only the first line whose decrypted text starts with "id1|id2"
            // is used.
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat"))
            {
                foreach (string line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat"))
                {
                    if (line.Trim() != "")
                    {
                        String decStr = StringCipher.Decrypt(line, Passcode);
                        if (decStr.StartsWith(id1 + "|" + id2))
                        {
                            String clientIdx = "";
                            String cId = decStr.Split('|')[1];
                            // A stored client id ending in "==" loses that tail when the line is
                            // split on '='. The tail is added back here so the returned client id
                            // matches what was written.
                            if (cId.EndsWith("=="))
                            {
                                clientIdx = "==";
                            }
                            // For "A|B=xy|s3", Split('=')[1] is "xy|s3" and its first '|' part is
                            // "xy". For "A|B=xy==|s3", the second '|' part "B=xy==" ends with
                            // "==", Split('=')[1] is "xy", and adding "==" restores "xy==".
                            cId = decStr.Split('=')[1].Split('|')[0] + clientIdx;
                            // Takes the text after the first '=' and keeps its second '|' part, so
                            // "A|B=xy==|s3" gives "xy==|s3" and then the secret "s3".
                            String sct = decStr.Substring(decStr.IndexOf('=') + 1).Split('|')[1];
                            return new ActivateMachineResponse(cId, sct);
                        }
                    }
                }
            }

            // Returned when machines.dat does not exist or no line matches.
            return null;
        }

        /// <summary>
        /// Store Machine Credentials.
        /// </summary>
        /// <param name="id1">
        /// Client ID 1.
        /// </param>
        /// <param name="id2">
        /// Client ID 2.
        /// </param>
        /// <param name="clientId">
        /// Client ID.
        /// </param>
        /// <param name="secret">
        /// Client Secret.
        /// </param>
        public static void StoreMachineCredentials(String id1, String id2, String clientId, String secret)
        {
            // The client's IsOEM flag decides whether the record gets the "oem-" prefix;
            // RemoveMachineCreds matches both forms.
            Client c = GetClient(id1, id2);
            String writeData = "";
            if (c.IsOEM)
            {
                writeData = "oem-" + id1 + "|" + id2 + "=" + clientId + "|" + secret;
            }
            else
            {
                writeData = id1 + "|" + id2 + "=" + clientId + "|" + secret;
            }
            // The whole record is encrypted as one string, so each credential pair takes exactly
            // one line of the file.
            writeData = StringCipher.Encrypt(writeData, Passcode);

            System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX");
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat"))
            {
                String replaceData = "";
                // Rebuilds the file without the older records for this id pair, so the record
                // appended below replaces them instead of adding a second match.
                foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat"))
                {
                    String decstring = StringCipher.Decrypt(line, Passcode);
                    if (!decstring.StartsWith(id1 + "|" + id2))
                    {
                        // Each kept line ends with a newline, so the appended record starts on a
                        // new line. The new record has no trailing newline, and the next call's
                        // rebuild adds one.
                        replaceData += line + Environment.NewLine;
                    }
                }
                System.IO.File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat");
                System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat", replaceData);
            }
            // AppendAllText creates the file when it does not exist yet, so the first store writes
            // a one-line file.
            System.IO.File.AppendAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat", writeData);
        }

        /// <summary>
        /// Client Info as Human.
        /// </summary>
        public static void ClientInfoHuman()
        {
            // The file holds two encrypted lines, "secret=..." and "client=...", as written below
            // and by ReplaceClientInfoHuman, and each sets one field in Data.
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clientHuman.dat"))
            {
                foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clientHuman.dat"))
                {
                    // A line is matched only by its "secret" or "client" prefix. The secret is all
                    // text after the first '='. The client value is the text between the first and
                    // second '=', so a client value containing '=' is cut short.
                    String decStr = StringCipher.Decrypt(line, Passcode);
                    if (decStr.StartsWith("secret"))
                    {
                        Data.AUTH_CLIENT_SECRET = decStr.Substring(decStr.IndexOf('=') + 1);
                    }
                    else if (decStr.StartsWith("client"))
                    {
                        Data.AUTH_CLIENT_ID = decStr.Split('=')[1];
                    }
                }
            }
            else if (String.IsNullOrEmpty(Data.AUTH_CLIENT_ID) && !System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clientHuman.dat"))
            {
                System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX");
                Data.AUTH_CLIENT_ID = "YOUR_CLIENT_ID";
                Data.AUTH_CLIENT_SECRET = "YOUR_CLIENT_SECRET";
                // Writes the same two-line format that the branch above reads, so the next call
                // loads these values from the file.
                String writeStr = StringCipher.Encrypt("secret=" + Data.AUTH_CLIENT_SECRET, Passcode);
                writeStr += Environment.NewLine;
                writeStr += StringCipher.Encrypt("client=" + Data.AUTH_CLIENT_ID, Passcode);
                System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clientHuman.dat", writeStr);
            }
        }

        /// <summary>
        /// Replace Client Info as Human.
        /// </summary>
        /// <param name="clientId">
        /// Client ID.
        /// </param>
        /// <param name="secret">
        /// Client Secret.
        /// </param>
        public static void ReplaceClientInfoHuman(String clientId, String secret)
        {
            // File.Delete would not fail on a missing file; the check only skips the call when
            // there is nothing to delete.
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clientHuman.dat"))
            {
                System.IO.File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clientHuman.dat");
            }

            System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX");
            String writeStr = StringCipher.Encrypt("secret=" + secret, Passcode);
            writeStr += Environment.NewLine;
            writeStr += StringCipher.Encrypt("client=" + clientId, Passcode);

            // Data is updated before the write, so if WriteAllText throws, the in-memory pair and
            // the file disagree until the next successful write.
            Data.AUTH_CLIENT_ID = clientId;
            Data.AUTH_CLIENT_SECRET = secret;
            Thread.Sleep(500);
            System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clientHuman.dat", writeStr);
        }

        /// <summary>
        /// Base URL.
        /// </summary>
        public static void BaseURL()
        {
            // Makes sure the folder exists, because the else branch writes base.dat into it.
            System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX");
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\base.dat"))
            {
                // base.dat is plain "key=value" text and is not encrypted, unlike the other data
                // files.
                foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\base.dat"))
                {
                    // The key is the text before the first '='. Keys not listed in the switch,
                    // such as "cmapi" in the default file, are read and ignored.
                    String first = line.Split('=')[0];
                    switch (first)
                    {
                        case "domain":
                            // The value is the text between the first and second '=', trimmed, so
                            // a value containing '=' is cut short.
                            Data.DOMAIN = line.Split('=')[1].Trim();
                            break;

                        case "baseurl":
                            Data.BASE_URL = line.Split('=')[1].Trim() + "." + Data.DOMAIN + "/";
                            break;

                        case "mapi":
                            Data.MACHINE_API_URL = line.Split('=')[1].Trim() + "." + Data.DOMAIN + "/";
                            break;

                        case "aapi":
                            Data.ACTIVATION_API_URL = line.Split('=')[1].Trim() + "." + Data.DOMAIN + "/";
                            break;
                    }
                }
            }
            else
            {
                // Writes a default file with domain first, which gives the order the URL cases
                // need.
                System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\base.dat",
                    "domain=labservice.example" + Environment.NewLine +
                    "baseurl=https://accounts" + Environment.NewLine +
                    "mapi=https://machine.api" + Environment.NewLine +
                    "aapi=https://activation.api" + Environment.NewLine +
                    "cmapi=https://case.api");
                // Calls itself once more to read the file it just wrote; the file now exists, so
                // the second call takes the reading branch and the recursion ends.
                BaseURL();
            }
        }

        /// <summary>
        /// Get Client Info
        /// </summary>
        /// <param name="id">
        /// Client ID 1.
        /// </param>
        /// <param name="id2">
        /// Client ID 2.
        /// </param>
        /// <returns>
        /// Array of strings.
        /// </returns>
        public static String[] GetClientInfo(String id, String id2 = null)
        {
            // Holds at most 500 matches; a 501st matching line makes data[c] throw
            // IndexOutOfRangeException.
            String[] data = new String[500];
            int c = 0;
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
            {
                foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
                {
                    if (line.Trim() != "")
                    {
                        String decString = "";
                        try
                        {
                            // A line that fails to decrypt leaves decString empty; its first '='
                            // part is then "", which cannot start with the non-empty prefix, so
                            // the line is skipped.
                            decString = StringCipher.Decrypt(line, Passcode);
                        }
                        catch (Exception)
                        {
                        }

                        // A null id2 becomes "", which makes the prefix "id | " and matches every
                        // record for id whatever its second id. For id "A", "A | B=x" and "A |
                        // C=y" both match.
                        if (id2 == null)
                        {
                            id2 = "";
                        }

                        // Only the part before the first '=' is compared, and only as a prefix, so
                        // id "A" with id2 "B" also matches records of "A | BC".
                        if (decString.Split('=').First().StartsWith(id + " | " + id2))
                        {
                            data[c] = decString;
                            c++;
                        }
                    }
                }
            }
            // Drops the unused null slots. Each returned string is a whole decrypted line,
            // including its "id | id2=" prefix.
            return data.Where(x => (!String.IsNullOrEmpty(x))).ToArray();
        }

        /// <summary>
        /// Get Claim Info as String Array.
        /// </summary>
        /// <returns>
        /// String Array.
        /// </returns>
        public static String[] GetClaimInfoForData()
        {
            // Same scan as GetClientInfo, but it collects the shared "data | " records written by
            // ReplaceDataInfo, which FillList skips.
            String[] data = new String[500];
            int c = 0;
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
            {
                foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
                {
                    if (line.Trim() != "")
                    {
                        String decString = "";
                        try
                        {
                            decString = StringCipher.Decrypt(line, Passcode);
                        }
                        catch (Exception)
                        {
                        }
                        if (decString.Split('=').First().StartsWith("data | "))
                        {
                            data[c] = decString;
                            c++;
                        }
                    }
                }
            }
            return data.Where(x => (!String.IsNullOrEmpty(x))).ToArray();
        }

        /// <summary>
        /// Check Online.
        /// </summary>
        /// <returns>
        /// Result.
        /// </returns>
        public static Client.Result CheckOnline()
        {
            try
            {
                // Sends a GET to the login page of Data.BASE_URL. GetResponse throws WebException
                // for error status codes, timeouts and network failures, and each of these is
                // reported as Not_Online.
                HttpWebRequest request = HttpWebRequest.Create(Data.BASE_URL + "account/login") as HttpWebRequest;
                // ServicePointManager.SecurityProtocol is process-wide, so this setting also
                // applies to every later request the program makes. It is set before GetResponse,
                // which is when the connection opens.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
                request.Timeout = 30000;
                WebResponse response = request.GetResponse();
                // The body is never read; the response is closed at once to free the connection.
                response.Close();

                return Client.Result.OK;
            }
            catch (Exception)
            {
                return Client.Result.Not_Online;
            }
        }

        /// <summary>
        /// Replace Client Info.
        /// </summary>
        /// <param name="data">
        /// Client Info as string array.
        /// </param>
        /// <param name="id">
        /// Client ID 1.
        /// </param>
        /// <param name="id2">
        /// Client ID 2.
        /// </param>
        public static void ReplaceClientInfo(String[] data, String id, String id2)
        {
            System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX");
            var writeInfo = "";
            String replaceString = "";
            // Each entry becomes "id | id2=entry". An entry that already starts with '=' is joined
            // without adding another one, so "x" and "=x" both give "id | id2=x".
            for (int i = 0; i < data.Length; ++i)
            {
                // The separator is added for every index after the first, including null entries,
                // so skipped entries leave empty lines, which the readers of clients.dat ignore.
                if (i != 0)
                {
                    writeInfo += Environment.NewLine;
                }

                // Entries that are null or the literal text "null" are not written.
                if (data[i] == null || data[i] == "null")
                {
                }
                else
                {
                    if (!data[i].StartsWith("="))
                    {
                        writeInfo += StringCipher.Encrypt(id + " | " + id2 + "=" + data[i], Passcode);
                    }
                    else
                    {
                        writeInfo += StringCipher.Encrypt(id + " | " + id2 + data[i], Passcode);
                    }
                }
            }

            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
            {
                int c = 0;
                try
                {
                    foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
                    {
                        if (line.Trim() != "")
                        {
                            String decstring = StringCipher.Decrypt(line, Passcode);
                            // Drops every old record of this id pair, so the new entries replace
                            // the pair's whole set instead of merging with it.
                            if (!decstring.StartsWith(id + " | " + id2 + "="))
                            {
                                if (c != 0)
                                {
                                    replaceString += Environment.NewLine;
                                }
                                replaceString += line;
                            }
                            // As in RemoveClientFromStorage, c counts removed lines too, so
                            // removing the first line leaves an empty first line.
                            c++;
                        }
                    }
                }
                catch (Exception)
                {
                    // A line that fails to decrypt aborts the method before the delete, so the
                    // file stays as it was and the new entries are not written.
                    return;
                }
            }
            else
            {
                replaceString = "";
            }

            Thread.Sleep(100);
            System.IO.File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat");
            Thread.Sleep(100);
            // Kept lines, a newline, then the new records. When the file did not exist, the
            // content starts with an empty line, which readers skip.
            System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat", replaceString + Environment.NewLine + writeInfo);
        }

        /// <summary>
        /// Replace Data Info.
        /// </summary>
        /// <param name="data">
        /// Data info string array.
        /// </param>
        public static void ReplaceDataInfo(String[] data)
        {
            System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX");
            var writeInfo = "";
            String replaceString = "";
            // Builds "data | =entry" records. An entry that already starts with '=' gets only
            // "data | ", so "x" and "=x" both become "data | =x".
            for (int i = 0; i < data.Length; ++i)
            {
                if (i != 0)
                {
                    writeInfo += Environment.NewLine;
                }

                if (data[i] == null || data[i] == "null")
                {
                }
                else
                {
                    if (!data[i].StartsWith("="))
                    {
                        writeInfo += StringCipher.Encrypt("data | =" + data[i], Passcode);
                    }
                    else
                    {
                        writeInfo += StringCipher.Encrypt("data | " + data[i], Passcode);
                    }
                }
            }

            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
            {
                int c = 0;
                try
                {
                    foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat"))
                    {
                        if (line.Trim() != "")
                        {
                            String decstring = StringCipher.Decrypt(line, Passcode);
                            // Every existing "data | =" record is removed, so the data entries are
                            // replaced as a whole set; client records keep their place.
                            if (!decstring.StartsWith("data | ="))
                            {
                                if (c != 0)
                                {
                                    replaceString += Environment.NewLine;
                                }
                                replaceString += line;
                            }
                            c++;
                        }
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
            else
            {
                replaceString = "";
            }

            Thread.Sleep(100);
            System.IO.File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat");
            Thread.Sleep(100);
            System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat", replaceString + Environment.NewLine + writeInfo);
            Thread.Sleep(100);
            // Runs only after the new file is written; on the early return above it is not called.
            Data.FillClaim();
        }

        /// <summary>
        /// Remove Global Data Info.
        /// </summary>
        public static void RemoveGlobalData()
        {
            try
            {
                // Only clients.dat and machines.dat are deleted; clientHuman.dat and base.dat
                // stay.
                System.IO.File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\clients.dat");
                System.IO.File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat");

                // If either delete throws, the catch skips this reset, so Data.Claim keeps its old
                // value.
                Data.Claim = new Claims();
                GetClaimInfoForData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Remove Machine Credentials
        /// </summary>
        /// <param name="id1">
        /// Client ID 1.
        /// </param>
        /// <param name="id2">
        /// Client ID 2.
        /// </param>
        public static void RemoveMachineCreds(String id1, String id2)
        {
            Client c = GetClient(id1, id2);
            String replaceString = "";
            if (System.IO.File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat"))
            {
                int a = 0;
                try
                {
                    foreach (String line in System.IO.File.ReadAllLines(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat"))
                    {
                        if (line.Trim() != "")
                        {
                            String decstring = StringCipher.Decrypt(line, Passcode);
                            // Removes both the plain and the "oem-" form written by
                            // StoreMachineCredentials. The prefix includes '=', so "A|B" does not
                            // remove "A|BC=...".
                            if (!decstring.StartsWith("oem-" + id1 + "|" + id2 + "=") && !decstring.StartsWith(id1 + "|" + id2 + "="))
                            {
                                // Unlike RemoveClientFromStorage, a counts only kept lines, so the
                                // rebuilt file never starts with an empty line.
                                if (a > 0)
                                {
                                    replaceString += Environment.NewLine;
                                }
                                replaceString += line;
                                a++;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A line that fails to decrypt returns before the delete and leaves
                    // machines.dat unchanged.
                    return;
                }

                System.IO.File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat");
                Thread.Sleep(100);
                // When every line matched, the file is written back empty rather than removed.
                System.IO.File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "\\RENTETIX\\machines.dat", replaceString);
            }
        }
    }
}
