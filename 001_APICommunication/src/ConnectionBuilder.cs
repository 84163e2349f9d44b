/*
 * Signs a client in through an OpenID Connect authorization-code login in the system browser, or
 * renews its tokens with a refresh token, and activates a machine by posting its identifiers with
 * the access token as bearer. Start and StartAsync lead to Login, which picks the refresh or the
 * browser path. ResultRefresh or ResultLogin then fill client.Claim, copy it into the shared
 * Data.Claim, and hand "key=value" lines to Utils. ActivateMachine reads
 * client.Claim.ACCESS_TOKEN, so a login or refresh must finish first. The static Tries counter
 * caps repeated refresh attempts across nested Login calls.
 */
using static APICommunication.DllApi;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace APICommunication
{
    public partial class ConnectionBuilder
    {
        #region Global Variables

        /// <summary>
        /// Reading Data here first runs Data's static constructor, so these copies hold Data's
        /// values after it finishes; later assignments to Data's fields are not seen here.
        /// </summary>
        private static string _authority = Data.BASE_URL;

        private static string _apiHuman = Data.HUMAN_LOGIN_URL;
        private static string _apiMachineCredentials = Data.MACHINE_ACTIVATE_URL;

        /// <summary>
        /// Shared by every client because it is static; Login allows a refresh only while it is
        /// below 2 and resets it to 0 when it returns.
        /// </summary>
        private static int Tries = 0;

        #endregion

        #region Global Connection Functions

        /// <summary>
        /// Blocks until activation completes; GetAwaiter().GetResult() rethrows the original
        /// exception instead of wrapping it in an AggregateException.
        /// </summary>
        public static void ActivateMachine(Client client)
        {
            StartActivateMachine(client).GetAwaiter().GetResult();
        }
        public static async Task StartActivateMachine(Client client)
        {
            // Uses the token written by the last login or refresh for this client, so one of them
            // must have run first.
            var currentAccessToken = client.Claim.ACCESS_TOKEN;
            await ActivateMachine(client, currentAccessToken);
        }
        /// <summary>
        /// Passing "refresh" forces the refresh-token path; null or any other value leads to the
        /// browser login unless Login switches to refresh on its own.
        /// </summary>
        public static void Start(Client client, string action = null)
        {
            StartAsync(client, action).GetAwaiter().GetResult();
        }
        public static async Task StartAsync(Client client, string action = null) {
            await Login(client, action);
        }
        #endregion

        #region Help functions

        #region Login

        private static async Task Login(Client client, string action)
        {
            // Refresh is chosen only when the client has claims, Data.Claim holds a non-empty
            // refresh token, and fewer than two attempts were made. On repeated refresh errors:
            // Tries 0 refreshes and becomes 1; ResultRefresh calls Start, and the nested Login
            // refreshes again, making it 2; the next nested Login sees 2 and opens the browser.
            // The stored fallback "none" is non-empty, so it also triggers a refresh attempt.
            if (client.Claim != null && Data.Claim != null)
            {
                if (!string.IsNullOrEmpty(Data.Claim.REFRESH_TOKEN) && Tries < 2)
                {
                    action = "refresh";
                    Tries++;
                }
            }
            int loginTimeout = client.LoginTimeout;
            // A positive LoginTimeout goes to the browser; zero or negative uses its default. The
            // browser's port forms the loopback redirect URI, so the identity server sends the
            // response back to this machine on that port.
            SystemBrowser browser;
            if (loginTimeout > 0)
                browser = new SystemBrowser(loginTimeout);
            else
                browser = new SystemBrowser();
            string redirectUri = string.Format($"http://127.0.0.1:{browser.Port}");

            // FilterClaims = false keeps protocol claims such as nbf, exp, iss, nonce and at_hash
            // in the user's claims, where ResultLogin's switch reads them. The offline_access
            // scope requests the refresh token that the refresh path needs. FormPost delivers the
            // authorization response as a form POST to the redirect URI.
            var options = new OidcClientOptions
            {
                Authority = _authority,
                ClientId = Data.AUTH_CLIENT_ID,
                ClientSecret = Data.AUTH_CLIENT_SECRET,

                RedirectUri = redirectUri,
                Scope = "openid offline_access activationApi caseManagementApi profile email lab_assignment",
                FilterClaims = false,

                Browser = browser,
                Flow = OidcClientOptions.AuthenticationFlow.AuthorizationCode,
                ResponseMode = OidcClientOptions.AuthorizeResponseMode.FormPost,
            };
            var _oidcClient = new OidcClient(options);
            if (action == "refresh")
            {
                // Reads the token from Data.Claim, not client.Claim. Task.Run runs the call on a
                // thread-pool thread and .Result blocks until it ends. No browser round trip
                // happens here, but the browser is still closed.
                RefreshTokenResult result = Task.Run(async () => await _oidcClient.RefreshTokenAsync(Data.Claim.REFRESH_TOKEN)).Result;

                // Errors while closing the browser are swallowed so the token result is still
                // processed.
                try { SystemBrowser.CloseBrowser(); }
                catch { }

                ResultRefresh(client, result);
            }
            else
            {

                // The OpenID Connect prompt=login parameter asks the server to re-authenticate the
                // user instead of reusing an existing session.
                LoginResult result = await _oidcClient.LoginAsync(
                        new LoginRequest
                        {
                            // force login
                            FrontChannelExtraParameters = new Dictionary<string, string>
                        {
                            { "prompt", "login" }
                        }
                        });
                try { SystemBrowser.CloseBrowser(); }
                catch { }

                ResultLogin(client, result);
            }
            // Runs after either path, including at each level of the nesting that ResultRefresh
            // causes. Resetting Tries lets the next independent call try a refresh again.
            Utils.ReplaceClient(client);
            Tries = 0;
        }

        private static void ResultRefresh(Client client, RefreshTokenResult result)
        {
            // Nothing is written on error. Start re-enters Login synchronously, which retries the
            // refresh or, once Tries reaches 2, falls back to the browser login.
            if (result.IsError)
            {
                Start(client);
            }
            else
            {
                // Current Unix seconds, truncated, plus the token lifetime: at 1,700,000,000.7
                // seconds with ExpiresIn 3600, EXP becomes 1,700,003,600.
                client.Claim.EXP = (int)((DateTime.UtcNow) - (new DateTime(1970, 1, 1)))
                    .TotalSeconds + result.ExpiresIn;
                client.Claim.IDENT_TOKEN = result.IdentityToken;
                client.Claim.ACCESS_TOKEN = result.AccessToken;
                client.Claim.REFRESH_TOKEN = result?.RefreshToken ?? "none";

                // Only EXP and the three tokens change on refresh; the other 24 entries repeat
                // values from the last login. The order differs from ResultLogin's array, and
                // FillClaim matches entries by key, not position.
                string[] claimInfo = new string[28] {
                    "nbf="+client.Claim.NBF,
                    "exp="+client.Claim.EXP,
                    "iss="+client.Claim.ISS,
                    "aud="+client.Claim.AUD,
                    "nonce="+client.Claim.NONCE,
                    "iat="+client.Claim.IAT,
                    "at_hash="+client.Claim.AT_HASH,
                    "s_hash="+client.Claim.S_HASH,
                    "sid="+client.Claim.SID,
                    "sub="+client.Claim.SUB,
                    "auth_time="+client.Claim.AUTH_TIME,
                    "idp="+client.Claim.IDP,
                    "amr="+client.Claim.AMR,
                    "ident_token=" + client.Claim.IDENT_TOKEN,
                    "access_token=" + client.Claim.ACCESS_TOKEN,
                    "refresh_token=" + client.Claim.REFRESH_TOKEN,
                    "name=" + client.Claim.NAME,
                    "family_name=" + client.Claim.FAMILY_NAME,
                    "given_name=" + client.Claim.GIVEN_NAME,
                    "prefered_username=" + client.Claim.PREF_USERNAME,
                    "locale=" + client.Claim.LOCALE,
                    "updated_at=" + client.Claim.UPDATET_AT,
                    "email=" + client.Claim.EMAIL,
                    "email_verified=" + client.Claim.EMAIL_VERIFIED.ToString(),
                    "gender=" + client.Claim.GENDER,
                    "lab_id=" + client.Claim.LAB_ID,
                    "lab_role=" + client.Claim.LAB_ROLE,
                    "lab_name=" + client.Claim.LAB_NAME};

                // MemberwiseClone is shallow, but Claims holds only ints, a bool and strings, so
                // later edits to client.Claim leave Data.Claim unchanged.
                Data.Claim = (Claims)client.Claim.Clone();
                Utils.ReplaceClientInfo(claimInfo, client.InternalId, client.InternalId2);
                Utils.ReplaceDataInfo(claimInfo);
            }
        }
        private static void ResultLogin(Client client, LoginResult result)
        {
            if (result.IsError)
            {
                // A missing token response is recorded as 408 with a "Timeout" description.
                // Otherwise the token endpoint's HTTP status and its error fields, joined by "; ",
                // are recorded. Data is not touched on failure.
                if (result.TokenResponse == null)
                    client.Error = new Error(408, "Timeout; ; ; No action was taken; ", result.Error);
                else
                    client.Error = new Error((int)result.TokenResponse.HttpStatusCode,
                        result.TokenResponse.ErrorDescription + "; " + result.TokenResponse.Error + "; " + result.TokenResponse.ErrorType + "; " + result.TokenResponse.HttpErrorReason + "; " + result.TokenResponse.Raw,
                        result.Error);
            }
            else
            {
                // Slots 0–24 are set only for claim types that appear, so absent ones stay null;
                // slots 25–27 are always set. A repeated claim type overwrites the earlier value.
                // int.Parse throws FormatException for a non-numeric nbf, exp, iat, sub,
                // auth_time, updated_at or lab_id, and nothing here catches it.
                string[] claimInfo = new string[28];
                foreach (var c in result.User.Claims)
                {
                    switch (c.Type)
                    {
                        case "nbf":
                            client.Claim.NBF = int.Parse(c.Value);
                            claimInfo[0] = "nbf=" + client.Claim.NBF;
                            break;
                        case "exp":
                            client.Claim.EXP = int.Parse(c.Value);
                            claimInfo[1] = "exp=" + client.Claim.EXP;
                            break;
                        case "iss":
                            client.Claim.ISS = c.Value;
                            claimInfo[2] = "iss=" + client.Claim.ISS;
                            break;
                        case "aud":
                            client.Claim.AUD = c.Value;
                            claimInfo[3] = "aud=" + client.Claim.AUD;
                            break;
                        case "nonce":
                            client.Claim.NONCE = c.Value;
                            claimInfo[4] = "nonce=" + client.Claim.NONCE;
                            break;
                        case "iat":
                            client.Claim.IAT = int.Parse(c.Value);
                            claimInfo[5] = "iat=" + client.Claim.IAT;
                            break;
                        case "at_hash":
                            client.Claim.AT_HASH = c.Value;
                            claimInfo[6] = "at_hash=" + client.Claim.AT_HASH;
                            break;
                        case "s_hash":
                            client.Claim.S_HASH = c.Value;
                            claimInfo[7] = "s_hash=" + client.Claim.S_HASH;
                            break;
                        case "sid":
                            client.Claim.SID = c.Value;
                            claimInfo[8] = "sid=" + client.Claim.SID;
                            break;
                        case "sub":
                            client.Claim.SUB = int.Parse(c.Value);
                            claimInfo[9] = "sub=" + client.Claim.SUB;
                            break;
                        case "auth_time":
                            client.Claim.AUTH_TIME = int.Parse(c.Value);
                            claimInfo[10] = "auth_time=" + client.Claim.AUTH_TIME;
                            break;
                        case "idp":
                            client.Claim.IDP = c.Value;
                            claimInfo[11] = "idp=" + client.Claim.IDP;
                            break;
                        case "amr":
                            client.Claim.AMR = c.Value;
                            claimInfo[12] = "amr=" + client.Claim.AMR;
                            break;
                        case "name":
                            client.Claim.NAME = c.Value;
                            claimInfo[13] = "name=" + client.Claim.NAME;
                            break;
                        case "family_name":
                            client.Claim.FAMILY_NAME = c.Value;
                            claimInfo[14] = "family_name=" + client.Claim.FAMILY_NAME;
                            break;
                        case "given_name":
                            client.Claim.GIVEN_NAME = c.Value;
                            claimInfo[15] = "given_name=" + client.Claim.GIVEN_NAME;
                            break;
                        case "prefered_username":
                            client.Claim.PREF_USERNAME = c.Value;
                            claimInfo[16] = "prefered_username=" + client.Claim.PREF_USERNAME;
                            break;
                        case "gender":
                            client.Claim.GENDER = c.Value;
                            claimInfo[17] = "gender=" + client.Claim.GENDER;
                            break;
                        case "locale":
                            client.Claim.LOCALE = c.Value;
                            claimInfo[18] = "locale=" + client.Claim.LOCALE;
                            break;
                        case "updated_at":
                            client.Claim.UPDATET_AT = int.Parse(c.Value);
                            claimInfo[19] = "updated_at=" + client.Claim.UPDATET_AT;
                            break;
                        case "email":
                            client.Claim.EMAIL = c.Value;
                            claimInfo[20] = "email=" + client.Claim.EMAIL;
                            break;
                        case "email_verified":
                            // Exact, case-sensitive match: "True" or any other value gives false.
                            if (c.Value == "true")
                                client.Claim.EMAIL_VERIFIED = true;
                            else
                                client.Claim.EMAIL_VERIFIED = false;
                            claimInfo[21] = "email_verified=" + client.Claim.EMAIL_VERIFIED.ToString();
                            break;
                        case "lab_id":
                            client.Claim.LAB_ID = int.Parse(c.Value);
                            claimInfo[22] = "lab_id=" + client.Claim.LAB_ID;
                            break;
                        case "lab_role":
                            client.Claim.LAB_ROLE = c.Value;
                            claimInfo[23] = "lab_role=" + client.Claim.LAB_ROLE;
                            break;
                        case "lab_name":
                            client.Claim.LAB_NAME = c.Value;
                            claimInfo[24] = "lab_name=" + client.Claim.LAB_NAME;
                            break;
                    }
                }
                client.Claim.IDENT_TOKEN = result.IdentityToken;
                claimInfo[25] = "ident_token=" + client.Claim.IDENT_TOKEN;
                client.Claim.ACCESS_TOKEN = result.AccessToken;
                claimInfo[26] = "access_token=" + client.Claim.ACCESS_TOKEN;
                // A missing refresh token is stored as the literal "none".
                client.Claim.REFRESH_TOKEN = result?.RefreshToken ?? "none";
                claimInfo[27] = "refresh_token=" + client.Claim.REFRESH_TOKEN;

                Data.Claim = (Claims)client.Claim.Clone();
                Utils.ReplaceClientInfo(claimInfo, client.InternalId, client.InternalId2);
                Utils.ReplaceDataInfo(claimInfo);
            }
        }

        #endregion

        #region Token authentication

        private static async Task ActivateMachine(Client client, string currentAccessToken)
        {
            // A new HttpClient is made on each call; PostAsync("") posts to the BaseAddress
            // itself.
            var client2 = new HttpClient { BaseAddress = new Uri(_apiMachineCredentials) };
            client2.SetBearerToken(currentAccessToken);

            // For InternalId "A1", InternalId2 "B2" and Type ItemNumber, this builds
            // {"serialNumber": "A1", "itemNumber": "B2"}. MacAddress uses "mac" instead, and any
            // other type sends only serialNumber.
            string content = "{\"serialNumber\": \"" + client.InternalId;
            
            if (client.Type == IDType.ItemNumber)
                content = content + "\", \"itemNumber\": \"" + client.InternalId2;
            else if (client.Type == IDType.MacAddress)
                content = content + "\", \"mac\": \"" + client.InternalId2;

            content = content + "\"}";

            HttpContent hc = new StringContent(content, Encoding.UTF8, "application/json");
            HttpResponseMessage response = await (client2.PostAsync("", hc));

            if (response.IsSuccessStatusCode) //200
            {
                string myContent = await response.Content.ReadAsStringAsync();
                ActivateMachineResponse contentJson;
                // The returned ClientId and ClientSecret are passed to Utils together with both
                // identifiers of the machine.
                contentJson = Newtonsoft.Json.JsonConvert.DeserializeObject<ActivateMachineResponse>(myContent);

                client.ActivateMachineResponse = contentJson;
                Utils.StoreMachineCredentials(client.InternalId, client.InternalId2, contentJson.ClientId, contentJson.ClientSecret);
                
                Utils.ReplaceClient(client);
            }
            else //300-500 wrong connection
            {
                // The message joins the response body, the reason phrase and the HTTP version with
                // "; ".
                client.Error = new Error((int)response.StatusCode, await response.Content.ReadAsStringAsync() + "; " + response.ReasonPhrase + "; " + response.Version, response.ReasonPhrase);
            }
        }
        #endregion

        #endregion
    }
}
