/*
 * Exposes the machine operations as static methods that take the two ids identifying a registered
 * Client. They cover registration, activation, token upkeep, service status, blank activation and
 * decrement, machine info, and state and MAC changes. Most operations first call
 * RequestMachineTokens so that Claim holds a usable machine token, then call ConnectionBuilder and
 * read the outcome back from the client's LastResultString or Error. State lives only in the
 * shared client entries, which each step saves with Utils.ReplaceClient. Blank calls also depend
 * on GetServiceStatus having set Service.Blanks. The small classes at the end are the JSON request
 * and response shapes.
 */
using APICommunication;
using System;
using System.Threading.Tasks;

namespace APICommunication
{
    public static partial class DllApi
    {
        /// <summary>
        /// Returns false without sending any request when the service status reports blanks as
        /// unavailable. Otherwise it posts the decrement to v1/Blanks/{productCode}/AreaDecrement,
        /// and a non-success reply surfaces as the exception that Start throws.
        /// </summary>
        public static bool BlankAreaDecrement(string id, string id2, string productCode, int decrement)
        {
            // The token request must come first, because GetServiceStatus sends the current Claim
            // token.
            RequestMachineTokens(id,id2);
            GetServiceStatus(id,id2);

            Client c = Utils.GetClient(id,id2);

            if (c.Service.Blanks)
            {
                c.Error = null;

                BlankAreaDecrementRequest bd = new BlankAreaDecrementRequest
                {
                    decrement = decrement
                };

                String content = Utils.GetJsonString(bd);

                ConnectionBuilder.Start(Data.MACHINE_API_URL + "v1/Blanks/" + productCode + "/AreaDecrement", "POST", content, id,id2);

                if (c.Error != null)
                {
                    string theMessageString = "Something went wrong while decrementing from a blank. " + Environment.NewLine + 
                        "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine +
                        "Error details: " + c.Error.Details.Trim() + Environment.NewLine + 
                        "Phrase: " + c.Error.Phrase.Trim();
                    throw new Exception(theMessageString);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// i counts the 403 retries already made; outside callers leave it at 0.
        /// </summary>
        public static void GetServiceStatus(string id, string id2, int i = 0)
        {
            int counter = i;
            // Start throws on a non-success status; the Error it records is handled below. Any
            // other failure (no answer) goes to the caller.
            try
            {
                ConnectionBuilder.Start(Data.MACHINE_API_URL + "v1/Services", "GET", null, id,id2);
            }
            catch
            {
                if (Utils.GetClient(id,id2).Error == null)
                    throw;
            }
            Client c = Utils.GetClient(id,id2);

            if (c.Error != null)
            {
                // A 403 on the first attempt is treated as a stale token. The client takes a copy
                // of the shared Data.Claim, asks for new tokens and a new machine token, saves
                // itself and calls this method again with i = 1, so a second 403 reaches the
                // throwing branch. If Data.Claim is null, no retry is made.
                if(c.Error.HttpStatusCode == 403 && i < 1)
                {
                    counter++;
                    if (Data.Claim != null)
                    {
                        c.Claim = (Claims)Data.Claim.Clone();
                        APICommunication.DllApi.RequestTokens(c.InternalId, c.InternalId2);
                        GetNewMachineToken(id, id2);
                        Utils.ReplaceClient(c);
                        Utils.ReplaceClientInfo(c.ExtractClientInfo(), c.InternalId, c.InternalId2);
                        GetServiceStatus(id, id2, counter);
                    }

                }else
                {
                    string theMessageString = "Something went wrong while getting the Service Status. " + Environment.NewLine + "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine + "Error details: " + c.Error.Details.Trim() + Environment.NewLine + "Phrase: " + c.Error.Phrase.Trim();
                    throw new Exception(theMessageString);
                }
            }
            // The body is read as {"blanks": true} or {"blanks": false}, and only that flag is
            // kept in Service.
            Services temp_Service = new Services
            {
                Blanks = Newtonsoft.Json.JsonConvert.DeserializeObject<GetServiceStatusResponse>(c.LastResultString).blanks
            };
            c.Service = temp_Service;
            Utils.ReplaceClient(c);
        }

        /// <summary>
        /// The duplicate check is given only id. When it reports a match, the existing entry is
        /// fetched; otherwise a new Client is appended to Data.CLIENT_LIST.
        /// </summary>
        public static void RegisterMachineClient(string id, APICommunication.DllApi.IDType type, string id2)
        {
            Client backToGic = null;
            if (Utils.CheckClientDuplicateId(id))
            {
                backToGic = Utils.GetClient(id,id2);
            }
            else
            {
                backToGic = new Client(id, type, id2);
                Data.CLIENT_LIST.Add(backToGic);
            }
        }

        /// <summary>
        /// Follows one of two paths. With an activation response already stored, the client only
        /// renews its tokens and service status. Without one, it first tries OEM activation and, on
        /// a 400 with detail 0, registers and activates the machine through the regular path.
        /// Returns true or throws.
        /// </summary>
        public static bool ActivateMachine(Client c)
        {
            if(c.ActivateMachineResponse != null)
            {
                Utils.ReplaceClient(c);
                // An empty refresh token forces an initial token request instead of an ordinary
                // one.
                if (!String.IsNullOrEmpty(c.Claim.REFRESH_TOKEN))
                {
                    RequestMachineTokens(c.InternalId, c.InternalId2);
                }
                else
                {
                    RequestMachineTokens(c.InternalId, c.InternalId2, "initial");
                }
                GetServiceStatus(c.InternalId, c.InternalId2);
            }
            else
            {

                // The OEM check carries the serial number plus the item number or the MAC, chosen
                // by Type; the other field is sent as null.
                IsOEMRequest iOR = new IsOEMRequest
                {
                    serialNumber = c.InternalId,
                };



                if (c.Type == APICommunication.DllApi.IDType.ItemNumber)
                {
                    iOR.itemNumber = c.InternalId2;
                    iOR.mac = null;
                }
                else if (c.Type == APICommunication.DllApi.IDType.MacAddress)
                {
                    iOR.mac = c.InternalId2;
                    iOR.itemNumber = null;
                }

                String content = Utils.GetJsonString(iOR);

                try
                {
                    // Order matters here: StartClientCredentialFlow stores the OEM token that
                    // StartOEMCheck then sends as bearer.
                    ConnectionBuilder.StartClientCredentialFlow(Data.BASE_URL, c.InternalId, c.InternalId2);
                    ConnectionBuilder.StartOEMCheck(Data.ACTIVATION_API_URL + Data.MACHINE_ACTIVATE_URL + "/OEM", "POST", content, c.InternalId, c.InternalId2);
                    c.Error = null;
                    c.IsOEM = true;
                    // The OEM reply is read as an ActivateMachineResponse. The OEM token is copied
                    // into Claim, so the machine token request that follows starts from it.
                    ActivateMachineResponse apiResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<ActivateMachineResponse>(c.LastResultString);

                    c.Claim.ACCESS_TOKEN = c.OEMTokenResponse.ACCESS_TOKEN;
                    c.Claim.REFRESH_TOKEN = c.OEMTokenResponse.REFRESH_TOKEN;
                    c.Claim.EXP = c.OEMTokenResponse.EXP;

                    c.ActivateMachineResponse = apiResponse;
                    
                    Utils.ReplaceClient(c);

                    try
                    {
                        GetNewMachineToken(c.InternalId, c.InternalId2);
                        Utils.ReplaceClient(c);
                        Utils.ReplaceClientInfo(c.ExtractClientInfo(), c.InternalId, c.InternalId2);
                        GetServiceStatus(c.InternalId, c.InternalId2);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                catch (Exception er)
                {
                    // Comunicate saved the failing status on the stored client before throwing, so
                    // the client is reloaded to read that status.
                    c = Utils.GetClient(c.InternalId, c.InternalId2);
                    if ((c.Error.HttpStatusCode == 400))
                    {
                        // A 400 with detail "0" is the only failure that is absorbed: it clears
                        // the error, sets IsOEM to false, and continues to the registration path
                        // below. Any other 400 detail, a 404, or any other status rethrows.
                        if (c.Error.Details == "0")
                        {
                            c.Error = null;
                            c.IsOEM = false;
                            Utils.ReplaceClientInfo(c.ExtractClientInfo(), c.InternalId, c.InternalId2);
                            Utils.ReplaceClient(c);
                        }
                        else
                        {
                            Utils.ReplaceClient(c);
                            throw er;
                        }
                    }
                    else if (c.Error.HttpStatusCode == 404)
                    {
                        Utils.ReplaceClient(c);
                        throw er;
                    }
                    else
                    {
                        throw er;
                    }
                }

                if (!c.IsOEM)
                {
                    // RegisterClient runs on a pool thread and is waited for with Result.
                    // ActivateMachine(id, id2) then stores the machine credentials, and an initial
                    // token request is forced with them.
                    try
                    {
                        bool registered = Task.Run(async () =>
                        {
                            APICommunication.DllApi.RegisterClient(c.InternalId, c.Type, c.InternalId2);
                            return true;
                        }).Result;
                        ActivateMachine(c.InternalId, c.InternalId2);
                        RequestMachineTokens(c.InternalId, c.InternalId2, "initial");
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    Utils.ReplaceClientInfo(c.ExtractClientInfo(), c.InternalId, c.InternalId2);
                }
            }

            // Runs on both paths, so an existing activation also gets a fresh Service.
            GetServiceStatus(c.InternalId, c.InternalId2);
            
            return true;
        }

        public static bool ActivateBlank(string id, string id2, string productCode)
        {
            RequestMachineTokens(id, id2);
            
            Client c = Utils.GetClient(id,id2);
            // Unlike BlankAreaDecrement, this fetches the service status only while Service is
            // still null, and it ignores any failure of that fetch.
            if(c.Service == null)
            {
                try
                {
                    GetServiceStatus(id, id2);
                }
                catch (Exception er)
                {
                    
                }
            }
            
            if (c.Service.Blanks)
            {
                c.Error = null;

                // Posts to v1/Blanks/{productCode}/Activation with no body, so Comunicate sends an
                // empty JSON string.
                ConnectionBuilder.Start(Data.MACHINE_API_URL + "v1/Blanks/" + productCode + "/Activation", "POST", null, id,id2);
                if (c.Error != null)
                {
                    string theMessageString = "Something went wrong while activating a blank. " + Environment.NewLine +
                    "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine +
                    "Error details: " + c.Error.Details.Trim() + Environment.NewLine +
                    "Phrase: " + c.Error.Phrase.Trim();
                    throw new Exception(theMessageString);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the BlankInfo parsed from the GET v1/Blanks/{productCode} reply, or null when
        /// blanks are not available for this machine.
        /// </summary>
        public static BlankInfo GetBlank(string id, string id2, string productCode)
        {
            RequestMachineTokens(id, id2);
            GetServiceStatus(id, id2);

            Client c = Utils.GetClient(id,id2);
            if (c.Service.Blanks)
            {
                c.Error = null;

                ConnectionBuilder.Start(Data.MACHINE_API_URL + "v1/Blanks/" + productCode, "GET", null, id,id2);


                if (c.Error != null)
                {
                    Utils.ReplaceClient(c);
                    string theMessageString = "Something went wrong while collencting data of a blank. " + Environment.NewLine + 
                        "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine +
                        "Error details: " + c.Error.Details.Trim() + Environment.NewLine + 
                        "Phrase: " + c.Error.Phrase.Trim();
                    throw new Exception(theMessageString);
                }
                // Reads the body from the client reloaded by id and id2, because that is the entry
                // Comunicate stored it on.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<BlankInfo>(Utils.GetClient(id, id2).LastResultString);
            }
            return null;
        }

        /// <summary>
        /// Posts the new MAC and email to v1/Machines/MacChange and records the outcome in
        /// MacChangeResponse.Success before returning or throwing.
        /// </summary>
        public static bool MachineMacChange(string id, string id2, string mac, string email)
        {
            Client c = Utils.GetClient(id, id2);
            c.Error = null;//Sicherheit

            try
            {
                RequestMachineTokens(id, id2);
            }catch(Exception er)
            {
                throw er;
            }

            MachineChangeMacRequest mach = new MachineChangeMacRequest
            {
                mac = mac,
                email = email
            };
            String content = Utils.GetJsonString(mach);

            ConnectionBuilder.Start(Data.MACHINE_API_URL + "v1/Machines/MacChange", "POST", content, id, id2);

            if (c.Error != null)
            {
                c.MacChangeResponse.Success = false;
                Utils.ReplaceClient(c);
                string theMessageString = "Something went wrong while changing a machines mac address. " + Environment.NewLine + 
                    "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine +
                    "Error details: " + c.Error.Details.Trim() + Environment.NewLine + 
                    "Phrase: " + c.Error.Phrase.Trim();
                throw new Exception(theMessageString);
            }

            c.MacChangeResponse.Success = true;
            Utils.ReplaceClient(c);
            return true;
        }
        /// <summary>
        /// Keeps Claim usable before a call. With e as GetTokenExpirationTime(): e = 1 and no
        /// action refreshes through GetApiTokkenForMachine and ignores any failure; e = 1 or e =
        /// 100 with "initial" takes the second branch; e = 100 and no action does nothing. The
        /// second branch is therefore reached only for "initial".
        /// </summary>
        private static bool RequestMachineTokens(string id, string id2, string action = null)
        {
            Client me = Utils.GetClient(id, id2);
            if (me == null)
            {
                throw new Exception("Unknown Client with id: " + id);
            }

            if (me.GetTokenExpirationTime() < 2 && action != "initial")
            {
                try
                {
                    ConnectionBuilder.GetApiTokkenForMachine(me.InternalId, me.InternalId2);

                    //Refreshing of the Client
                    me = Utils.GetClient(id, id2);
                }
                catch (Exception ex)
                {
                }
            }
            else if(me.GetTokenExpirationTime() < 2 || action == "initial")
            {
                // Without activation credentials there is no machine token to request, so
                // RequestTokens is used instead and its result is returned.
                if(me.ActivateMachineResponse == null)
                {
                    return APICommunication.DllApi.RequestTokens(id,id2);
                }else
                {
                    ConnectionBuilder.GetApiTokkenForMachine(me.InternalId, me.InternalId2);
                        
                    // Client info is saved only when the token request left a positive expiry.
                    if (me.Claim.EXP > 0)
                    {
                        Utils.ReplaceClientInfo(me.ExtractClientInfo(), me.InternalId, me.InternalId2);
                    }
                    
                    return true;
                }
                
            }
            else
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Activates the machine once and returns the stored ActivateMachineResponse on later
        /// calls.
        /// </summary>
        public static ActivateMachineResponse ActivateMachine(string id, string id2)
        {
            Client c = Utils.GetClient(id, id2);
            c.Error = null;

            if (c.ActivateMachineResponse == null)
            {
                RequestMachineTokens(c.InternalId, c.InternalId2);

                if (c.Error != null)
                {
                    string theMessageString = "Something went wrong while retrieving tokens. " + Environment.NewLine +
                        "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine +
                    "Error details: " + c.Error.Details.Trim() + Environment.NewLine +
                    "Phrase: " + c.Error.Phrase.Trim();
                    throw new Exception(theMessageString);
                }
                // The request body names the machine by serial number (id) and by item number or
                // MAC (id2), as Type selects.
                String content = null;
                if (c.Type == APICommunication.DllApi.IDType.ItemNumber)
                {
                    GetMachineRequestItemNumber ag = new GetMachineRequestItemNumber();
                    ag.itemNumber = id2;
                    ag.serialNumber = id;

                    content = Utils.GetJsonString(ag);
                }
                else if (c.Type == APICommunication.DllApi.IDType.MacAddress)
                {
                    GetMachineRequestMAC gr = new GetMachineRequestMAC();
                    gr.mac = id2;
                    gr.serialNumber = id;

                    content = Utils.GetJsonString(gr);
                }

                // Start's exception is swallowed. The failure is read instead from the reloaded
                // client's Error and rethrown with context.
                try
                {
                    ConnectionBuilder.Start(Data.ACTIVATION_API_URL + Data.MACHINE_ACTIVATE_URL, "POST", content, id, id2);
                }
                catch { }

                c = Utils.GetClient(c.InternalId, c.InternalId2);
                if (c.Error != null)
                {
                    string theMessageString = "Something went wrong while activating a machine. " + Environment.NewLine +
                         "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine +
                    "Error details: " + c.Error.Details.Trim() + Environment.NewLine +
                    "Phrase: " + c.Error.Phrase.Trim();
                    throw new Exception(theMessageString);
                }

                c.FillActivateMachineResponse();

                Utils.ReplaceClient(c);

                // The machine's ClientId and ClientSecret are stored so that later machineApi
                // token requests can use them.
                Utils.StoreMachineCredentials(c.InternalId, c.InternalId2, c.ActivateMachineResponse.ClientId, c.ActivateMachineResponse.ClientSecret);

                c.EntityActivated = true;
                return c.ActivateMachineResponse;
            }
            else
            {
                return Utils.GetClient(id, id2).ActivateMachineResponse;
            }
        }

        /// <summary>
        /// Forces an initial token request and turns a recorded Error into an exception. On
        /// success, Error is cleared again.
        /// </summary>
        public static void GetNewMachineToken(string id, string id2)
        {
            Client c = Utils.GetClient(id, id2);
            c.Error = null;
            RequestMachineTokens(id,id2,"initial");
            if (c.Error != null)
            {
                string theMessageString = "Something went wrong while requesting Tokens. " + Environment.NewLine + "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine + "Error details: " + c.Error.Details.Trim() + Environment.NewLine + "Phrase: " + c.Error.Phrase.Trim();
                throw new Exception(theMessageString);
            }

            c.Error = null;
        }

        /// <summary>
        /// Drops the activation response and zeroes EXP so the token counts as expired, then
        /// requests fresh tokens. ActivateMachine then runs its full activation path, because
        /// ActivateMachineResponse is now null.
        /// </summary>
        private static void MachineCredSwitch(string id, string id2)
        {
            Client c = Utils.GetClient(id,id2);
            c.ActivateMachineResponse = null;
            c.Claim.EXP = 0;
            APICommunication.DllApi.RequestTokens(id, id2);
            Utils.ReplaceClient(c);
            ActivateMachine(id, id2);
        }

        /// <summary>
        /// Fetches GET v1/Machines and keeps the parsed MachineInfo on the client as
        /// GetMachineResponse.
        /// </summary>
        public static MachineInfo GetMachineInfo(string id, string id2)
        {
            Client c = Utils.GetClient(id, id2);
            RequestMachineTokens(id, id2);
            c.Error = null;

            try
            {
                ConnectionBuilder.Start(Data.MACHINE_API_URL + "v1/Machines", "GET", null, id, id2);
            }
            catch { }
            if (c.Error != null)
            {
                string theMessageString = "Something went wrong while collecting machine data. " + Environment.NewLine + "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine + "Error details: " + c.Error.Details.Trim() + Environment.NewLine + "Phrase: " + c.Error.Phrase.Trim();
                throw new Exception(theMessageString);
            }
            c.GetMachineResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<MachineInfo>(Utils.GetClient(id, id2).LastResultString);

            Utils.ReplaceClient(c);

            return c.GetMachineResponse;
        }

        /// <summary>
        /// Sends state unchanged as the integer businessModel to v1/Machines/BusinessModelChange
        /// and records the outcome in MachineChangeStateResponse.Success.
        /// </summary>
        public static bool MachineStateChange(string id, string id2, int state)
        {
            Client c = Utils.GetClient(id,id2);
            RequestMachineTokens(id, id2);
            MachineStateChangeRequest ms = new MachineStateChangeRequest
            {
                businessModel = state
            };

            string content = Utils.GetJsonString(ms);

            ConnectionBuilder.Start(Data.MACHINE_API_URL + "v1/Machines/BusinessModelChange", "POST", content, id,id2);

            if (c.Error != null)
            {
                c.MachineChangeStateResponse.Success = false;
                Utils.ReplaceClient(c);
                string theMessageString = "Something went wrong while collecting machine data. " + Environment.NewLine + "StatusCode: " + c.Error.HttpStatusCode + Environment.NewLine + "Error details: " + c.Error.Details.Trim() + Environment.NewLine + "Phrase: " + c.Error.Phrase.Trim();
                throw new Exception(theMessageString);
            }

            c.MachineChangeStateResponse.Success = true;
            Utils.ReplaceClient(c);
            return true;
        }
    }
    /// <summary>
    /// Shape of the v1/Services reply; GetServiceStatus reads only the blanks flag from it.
    /// </summary>
    public class GetServiceStatusResponse
    {
        public bool blanks { get; set; }
    }

    class GetMachineRequestItemNumber
    {
        public string serialNumber { get; set; }
        public string itemNumber { get; set; }
    }
    class GetMachineRequestMAC
    {
        public string serialNumber { get; set; }
        public string mac { get; set; }
    }

    /// <summary>
    /// Body of the OEM activation check. ActivateMachine(Client) fills itemNumber or mac according
    /// to Type and leaves the other null.
    /// </summary>
    public class IsOEMRequest
    {
        public string serialNumber { get; set; }

        public string itemNumber { get; set; }

        public string mac { get; set; }
    }

    /// <summary>
    /// Body of the BusinessModelChange request built by MachineStateChange.
    /// </summary>
    class MachineStateChangeRequest
    {
        public int businessModel { get; set; }
    }

    /// <summary>
    /// Body of the MacChange request built by MachineMacChange.
    /// </summary>
    class MachineChangeMacRequest
    {
        public string mac { get; set; }
        public string email { get; set; }
    }
    
}
