/*
 * Holds process-wide settings (the identity server address, API paths, client id and secret, and a
 * shared client list) and the current user's Claims, which ConnectionBuilder reads and replaces
 * after each login or refresh. On first use, the static constructor runs Utils.BaseURL and then
 * rebuilds Claim from stored "="-separated entries through FillClaim. An entry that fails to parse
 * is skipped, and the other fields are still filled.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Claims = APICommunication.Claims;

namespace APICommunication
{
    public static class Data
    {
        public static List<Client> CLIENT_LIST = new List<Client>();
        #region Setting HTTPClient

        public static string DOMAIN = "sample.example";
        public static string BASE_URL = "https://stage.review.accounts." + DOMAIN + "/";
        public static string MACHINE_API_URL = "";
        public static string ACTIVATION_API_URL = "";
        public static string MACHINE_ACTIVATE_URL = "v1/Machines";

        public static string AUTH_CLIENT_ID = "";
        public static string AUTH_CLIENT_SECRET = "";

        /// <summary>
        /// Built from BASE_URL's initializer value during field initialization, before the static
        /// constructor body runs; any later assignment to BASE_URL leaves this string unchanged.
        /// </summary>
        public static string HUMAN_LOGIN_URL = BASE_URL + "spa/Account/authenticate";

        public static string OEM_TOKEN = "";

        #endregion

        /// <summary>
        /// Stays null until FillClaim finds stored entries or ConnectionBuilder stores a clone
        /// after a login or refresh. Login checks its REFRESH_TOKEN to decide whether to refresh.
        /// </summary>
        public static Claims Claim = null;

        /// <summary>
        /// Runs once, before the first access to any static member, and after every field
        /// initializer above. So Utils.BaseURL sees the initial values, and FillClaim runs after
        /// it.
        /// </summary>
        static Data()
        {
            
            Utils.BaseURL();
            FillClaim();

        }
        public static void FillClaim() {
            string[] claimInfoArr = Utils.GetClaimInfoForData();
            // Only a non-empty array creates a new Claims, which replaces any earlier one, so
            // fields absent from the entries read as 0, null or false. With an empty array, Claim
            // keeps its current value (null on first run) and the loop does nothing.
            if (claimInfoArr.Length != 0)
            {
                Claim = new Claims();
            }
            foreach (var item in claimInfoArr)
            {
                try
                {
                    // The key is part 1 and the value is part 2; part 0 is ignored. With at most 3
                    // parts, any '=' inside the value is kept as part of the value. An
                    // entry with fewer than three parts, or with a non-numeric value for an
                    // integer field, throws and is skipped by the catch without touching the other
                    // fields. Unknown keys are ignored.
                    var type = item.Split(new char[] { '=' }, 3)[1];
                    var valueItem = item.Split(new char[] { '=' }, 3)[2];
                    switch (type)
                    {
                        case "nbf":
                            Claim.NBF = int.Parse(valueItem);
                            break;
                        case "exp":
                            Claim.EXP = int.Parse(valueItem);
                            break;
                        case "iss":
                            Claim.ISS = valueItem;
                            break;
                        case "aud":
                            Claim.AUD = valueItem;
                            break;
                        case "nonce":
                            Claim.NONCE = valueItem;
                            break;
                        case "iat":
                            Claim.IAT = int.Parse(valueItem);
                            break;
                        case "at_hash":
                            Claim.AT_HASH = valueItem;
                            break;
                        case "s_hash":
                            Claim.S_HASH = valueItem;
                            break;
                        case "sid":
                            Claim.SID = valueItem;
                            break;
                        case "sub":
                            Claim.SUB = int.Parse(valueItem);
                            break;
                        case "auth_time":
                            Claim.AUTH_TIME = int.Parse(valueItem);
                            break;
                        case "idp":
                            Claim.IDP = valueItem;
                            break;
                        case "amr":
                            Claim.AMR = valueItem;
                            break;
                        case "name":
                            Claim.NAME = valueItem;
                            break;
                        case "family_name":
                            Claim.FAMILY_NAME = valueItem;
                            break;
                        case "given_name":
                            Claim.GIVEN_NAME = valueItem;
                            break;
                        case "prefered_username":
                            Claim.PREF_USERNAME = valueItem;
                            break;
                        case "gender":
                            Claim.GENDER = valueItem;
                            break;
                        case "locale":
                            Claim.LOCALE = valueItem;
                            break;
                        case "updated_at":
                            Claim.UPDATET_AT = int.Parse(valueItem);
                            break;
                        case "email":
                            Claim.EMAIL = valueItem;
                            break;
                        case "email_verified":
                            // Exact, case-sensitive compare: "True" or any other value gives
                            // false.
                            if (valueItem == "true")
                                Claim.EMAIL_VERIFIED = true;
                            else
                                Claim.EMAIL_VERIFIED = false;
                            break;
                        case "lab_id":
                            Claim.LAB_ID = int.Parse(valueItem);
                            break;
                        case "lab_role":
                            Claim.LAB_ROLE = valueItem;
                            break;
                        case "lab_name":
                            Claim.LAB_NAME = valueItem;
                            break;
                        // Tokens are restored as well, so a later Login can find
                        // Data.Claim.REFRESH_TOKEN and take the refresh path without opening the
                        // browser.
                        case "access_token":
                            Claim.ACCESS_TOKEN = valueItem;
                            break;
                        case "refresh_token":
                            Claim.REFRESH_TOKEN = valueItem;
                            break;
                        case "ident_token":
                            Claim.IDENT_TOKEN = valueItem;
                            break;
                    }
                }
                catch
                {

                }
            }
        }
    }
}
