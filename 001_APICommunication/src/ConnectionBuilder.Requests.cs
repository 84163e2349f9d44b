/*
 * Wraps the HTTP calls to the machine and activation APIs in synchronous entry points that block
 * on async work with GetAwaiter().GetResult() or Task.Run(...).Result. The token methods request
 * client-credentials tokens and write them into the Client held by Utils: GetToken fills
 * OEMTokenResponse with an activationApi token, and GetMachineApiTokken fills Claim with a
 * machineApi token. Start and StartOEMCheck send a GET or POST through Comunicate with one of
 * those tokens as bearer, so StartClientCredentialFlow must run before StartOEMCheck. Each result
 * is written back with Utils.ReplaceClient: a success clears Error and stores the body in
 * LastResultString, and a non-success sets Error and throws.
 */
using APICommunication;
using IdentityModel.Client;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace APICommunication
{
    public partial class ConnectionBuilder
    {
        /// <summary>
        /// Blocks until DllApi.GetNewMachineToken has run for the client, by way of
        /// RefreshMachineToken.
        /// </summary>
        public static void RefreshApiTokkenForMachine(string id, string id2)
        {
            StartRefreshApiTokken(id,id2).GetAwaiter().GetResult();
        }
        private static async Task StartRefreshApiTokken(string id, string id2)
        {
            await RefreshMachineToken(id,id2);
        }
        /// <summary>
        /// The returned task is not awaited. GetMachineApiTokken blocks on its first token request,
        /// so that request and its bookkeeping finish before this returns. Only the fallback
        /// request in its IsError branch can still be running afterwards.
        /// </summary>
        public static void GetApiTokkenForMachine(string id, string id2)
        {
            StartGetApiTokken(id,id2);
        }
        private static async Task StartGetApiTokken(string id, string id2)
        {
            await GetMachineApiTokken(new HttpClient(), id,id2);
        }

        public static void StartClientCredentialFlow(string url, string id, string id2)
        {
            ClientCredentialFlow(url, id,id2).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The base address is url followed directly by connect/token, so url should end in "/".
        /// GetToken posts the client-credentials request to that address.
        /// </summary>
        private static async Task ClientCredentialFlow(string url, string id, string id2)
        {
            HttpClient client = new HttpClient
            {
                BaseAddress = new Uri(url + "connect/token")
            };

            GetToken(client, Utils.GetClient(id,id2)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// httpClientUrl is the full endpoint. Comunicate sends to the empty relative path, so the
        /// request goes to the base address itself.
        /// </summary>
        public static void Start(string httpClientUrl, string method, string content, string id, string id2)
        {
            HttpClient c = new HttpClient
            {
                BaseAddress = new Uri(httpClientUrl)
            };
            Starter(c, method, content, id,id2).GetAwaiter().GetResult();
        }
        /// <summary>
        /// Works like Start, but authenticates with the OEM token that GetToken stored.
        /// StartClientCredentialFlow must therefore have run for this client first.
        /// </summary>
        public static void StartOEMCheck(string httpClientUrl, string method, string content, string id, string id2)
        {

            HttpClient c = new HttpClient
            {
                BaseAddress = new Uri(httpClientUrl)
            };

            StarterOEMCheck(c, method, content, id,id2).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Uses the machine token in Claim, as set by GetMachineApiTokken or as copied from the OEM
        /// token during activation.
        /// </summary>
        private static async Task Starter(HttpClient httpClient, string method, string content, string id, string id2)
        {
            Client c = Utils.GetClient(id,id2);
            await Comunicate(httpClient, method, c.Claim.ACCESS_TOKEN, content, id, id2);
        }

        private static async Task StarterOEMCheck(HttpClient httpClient, string method, string content, string id, string id2)
        {
            await Comunicate(httpClient, method, Utils.GetClient(id, id2).OEMTokenResponse.ACCESS_TOKEN, content, id, id2);
        }

        /// <summary>
        /// Requests an activationApi token with the shared client id and secret from Data, not with
        /// the machine's own credentials. EXP becomes an absolute Unix time: ExpiresIn 3600 at
        /// 1,000,000 seconds past the epoch gives 1,003,600. The token is attached to the Client
        /// passed in and saved with ReplaceClient.
        /// </summary>
        private static async Task GetToken(HttpClient client, Client c)
        {
            
            Utils.ClientInfoHuman();
            var cctr = new ClientCredentialsTokenRequest
            {

                ClientId = Data.AUTH_CLIENT_ID,
                ClientSecret = Data.AUTH_CLIENT_SECRET,
                Scope = "activationApi"
                
            };

            TokenResponse response = Task.Run(async () => { return await client.RequestClientCredentialsTokenAsync(cctr); }).Result;

            OEMTokenResponse oemToken = new OEMTokenResponse
            {
                ACCESS_TOKEN = response.AccessToken,
                EXP = response.ExpiresIn + (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds,
                REFRESH_TOKEN = response.RefreshToken
            };
            c.OEMTokenResponse = oemToken;
            Utils.ReplaceClient(c);
        }

        /// <summary>
        /// Reloads the client by id and id2 so that the result or error is recorded on the stored
        /// entry. Callers learn the outcome from that entry or from the thrown exception.
        /// </summary>
        private static async Task Comunicate(HttpClient httpClient, string method, string currentAccessToken, string content, string id, string id2)
        {
            Client client = Utils.GetClient(id, id2);

            // ServicePointManager is process-wide, so this protocol setting applies to every later
            // request in the process, not only to this one.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            httpClient.SetBearerToken(currentAccessToken);
            HttpResponseMessage response = null;
            if (method == "POST")
            {
                // A missing body is sent as an empty string with a JSON content type. This is what
                // happens for ActivateBlank's null content.
                if (String.IsNullOrEmpty(content))
                {
                    content = "";
                }
                HttpContent hc = new StringContent(content, Encoding.UTF8, "application/json");
                response = Task.Run(async () => { return await httpClient.PostAsync("", hc); }).Result;
            }

            if (method == "GET")
            {
                response = Task.Run(async () => { return await httpClient.GetAsync(""); }).Result;
            }

            // Any 2xx status counts as success.
            if (response.IsSuccessStatusCode)
            {
                client.Error = null;
                client.LastResultString = await response.Content.ReadAsStringAsync();
                Utils.ReplaceClient(client);
            }
            else
            {
                string error = await response.Content.ReadAsStringAsync();
                string details = "";
                string detail = "";
                try
                {
                    // Takes the text after the first colon and strips closing braces: a body
                    // {"code":0} gives 0, which ActivateMachine(Client) compares against. A body
                    // with no colon throws on [1]; the empty catch absorbs that and detail stays
                    // empty.
                    details = error.Split(':')[1];
                    detail = details.Replace("}", "");
                }
                catch
                {

                }
                // The Error is stored on the client before the throw. Callers that catch the
                // exception can then reload the client and read HttpStatusCode and Details.
                client.Error = new Error((int)response.StatusCode, detail, response.ReasonPhrase);
                Utils.ReplaceClient(client);
                throw new Exception("Not Status 200\nStatusCode: " + client.Error.HttpStatusCode + "\nError details: " + client.Error.Details + "\nPhrase: " + client.Error.Phrase);
            }
        }

        /// <summary>
        /// DllApi.GetNewMachineToken is synchronous, so this task is already complete when it
        /// returns.
        /// </summary>
        private static async Task RefreshMachineToken(string id, string id2)
        {
            DllApi.GetNewMachineToken(id,id2);
        }

        /// <summary>
        /// Requests a machineApi token with the credentials from the activation response and writes
        /// the token into Claim.
        /// </summary>
        private static async Task GetMachineApiTokken(HttpClient httpClient, string id, string id2)
        {
            Client client = Utils.GetClient(id, id2);
            ClientCredentialsTokenRequest request = new ClientCredentialsTokenRequest
            {
                Address = Data.BASE_URL + "connect/token",
                ClientId = client.ActivateMachineResponse.ClientId,
                ClientSecret = client.ActivateMachineResponse.ClientSecret,
                Scope = "machineApi"
            };

            TokenResponse token = Task.Run(async () => { return await httpClient.RequestClientCredentialsTokenAsync(request); }).Result;

            // A status above 404, such as 500, throws at once. Statuses 400 to 404 fall through to
            // the IsError retry below.
            if ((int)token.HttpStatusCode > 404)
            {
                client.Error = new Error((int)token.HttpStatusCode, token.ErrorDescription + "; " + token.Error + "; " + token.ErrorType + "; " + token.HttpErrorReason + "; " + token.Raw, token.Error);
                Utils.ReplaceClient(client);
                throw new Exception("Not Status 200\nStatusCode: " + client.Error.HttpStatusCode + "\nError details: " + client.Error.Details + "\nPhrase: " + client.Error.Phrase);
            }

            // On any other token error, the request is repeated with the client's own ClientId and
            // Secret instead of the activation credentials.
            if (token.IsError)
            {
                HttpClient temp = httpClient;
                ClientCredentialsTokenRequest dc = new ClientCredentialsTokenRequest
                {
                    Address = Data.BASE_URL + "connect/token",
                    ClientId = client.ClientId,
                    ClientSecret = client.Secret,
                    Scope = "machineApi"
                };
                
                token = await temp.RequestClientCredentialsTokenAsync(dc);
            }

            if (!token.IsError)
            {
                client.Error = null;
                client.Claim.ACCESS_TOKEN = token.AccessToken;
                client.Claim.EXP = token.ExpiresIn + (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;

                // A missing identity token or refresh token is stored as an empty string.
                // ActivateMachine(Client) tests REFRESH_TOKEN with IsNullOrEmpty to choose between
                // an ordinary and an initial token request.
                if (!String.IsNullOrEmpty(token.IdentityToken))
                {
                    client.Claim.IDENT_TOKEN = token.IdentityToken;
                }
                else
                {
                    client.Claim.IDENT_TOKEN = "";
                }
                if (!String.IsNullOrEmpty(token.RefreshToken))
                {
                    client.Claim.REFRESH_TOKEN = token.RefreshToken;
                }
                else
                {
                    client.Claim.REFRESH_TOKEN = "";
                }
            }
            else
            {
                // A failed retry does not throw. It is reported only through Error on the saved
                // client.
                client.Error = new Error((int)token.HttpStatusCode, token.ErrorDescription + "; " + token.Error + "; " + token.ErrorType + "; " + token.HttpErrorReason + "; " + token.Raw, token.Error);
            }

            Utils.ReplaceClient(client);
        }
    }
}
