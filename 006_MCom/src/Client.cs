/*
 * Wraps one machine's APICommunication.Client and turns its DllApi calls into Result codes. The
 * constructor reuses or creates the machine entry, then registers it and probes OEM status when
 * online. Afterwards the Machine field is kept pointing at the entry in Data.CLIENT_LIST, because
 * failed requests record their HTTP status and Details there and each catch block reloads that
 * entry to map the status. The operation methods first renew the token when GetTokenExpirationTime
 * is below 2, and if renewal throws they fall back to ActivateMachine, most of them after LogOut.
 * Credentials cross the public surface encrypted with StringCipher and are held decrypted in
 * ActivateMachineResponse.
 */
using System;
using APICommunication;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace MCom
{
    public class Client
    {
        /// <summary>
        /// Reassigned from Utils.GetClient after registration and in most catch blocks, so reads of
        /// Error see what the failed call stored on the listed client rather than a stale object.
        /// </summary>
        public APICommunication.Client Machine = null;
        /// <summary>
        /// Completion flag for the background token tasks in ActivateMachine; the empty while loops
        /// there spin until a task sets it to true.
        /// </summary>
        bool Go = false;
        /// <summary>
        /// Reuses an already listed client with the same id, updating its timeout and second id, or
        /// builds a new one. Registration and the OEM probe run only when Utils.CheckOnline reports
        /// OK; offline, the object is returned with Machine set but unregistered.
        /// </summary>
        public Client(String id, APICommunication.DllApi.IDType type, string id2, int loginTimeOut = 0)
        {
            // Loads the client list before the duplicate check, so an id stored earlier is found
            // and reused instead of being created twice.
            Utils.FillList();
            if(Utils.CheckClientDuplicateId(id))
            {
                Machine = Utils.GetClient(id, null);
                Machine.LoginTimeout = loginTimeOut;
                // A changed second id is written both to the object and to the stored client info,
                // keyed by the first id and the new second id.
                if(Machine.InternalId2 != id2)
                {
                    Machine.InternalId2 = id2;
                    Utils.ReplaceClientInfo(Machine.ExtractClientInfo(), id, id2);
                }
            }
            else
            {
                // The timeout overload is used only for positive values; zero or a negative value
                // takes the constructor without a timeout.
                if (loginTimeOut > 0)
                    Machine = new APICommunication.Client(loginTimeOut, id, type, id2);
                else
                    Machine = new APICommunication.Client(id, type, id2);
            }
            if (CheckOnline() != APICommunication.Client.Result.OK)
                return;
            var v = RegisterMachine();
            bool b = false;
            // IsOEM is overwritten only when the probe returns OK, which covers both an OEM answer
            // and the 400 "0" answer that means not OEM; any other result leaves the flag as it
            // was.
            if(CheckOEM(ref b) == APICommunication.Client.Result.OK)
                this.Machine.IsOEM = b;
            
        }
        /// <summary>
        /// Adds Machine to Data.CLIENT_LIST if its id is not there yet, registers it through
        /// DllApi, then swaps Machine for the listed instance. Offline returns Not_Online without
        /// touching the list.
        /// </summary>
        public APICommunication.Client.Result RegisterMachine()
        {
            if (Utils.CheckOnline() != APICommunication.Client.Result.OK)
                return APICommunication.Client.Result.Not_Online;
            try
            {
			   if (!Utils.CheckClientDuplicateId(Machine.InternalId))
                    Data.CLIENT_LIST.Add(Machine);
                APICommunication.DllApi.RegisterMachineClient(Machine.InternalId, Machine.Type, Machine.InternalId2);
                // Rebinds to the list's copy so later error reads and token updates act on the
                // same object DllApi works with.
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {
                // The failed call records its HTTP error on the listed client, so the code is read
                // from the reloaded instance; a missing Error gives Unknown_Fatal_Error.
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                if (Machine.Error == null)
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
                if (Machine.Error.HttpStatusCode == 404)
                {
                    return APICommunication.Client.Result.MACHINE_ID_INFO_NOT_FOUND;
                }
                else if (Machine.Error.HttpStatusCode == 401)
                    return APICommunication.Client.Result.Unauthorized;
                else if (Machine.Error.HttpStatusCode == 403)
                    return APICommunication.Client.Result.Forbidden;
                else if (Machine.Error.HttpStatusCode == 504)
                    return APICommunication.Client.Result.Not_Online;
                else if (Machine.Error.HttpStatusCode == 408)
                    return APICommunication.Client.Result.Timeout;

                else
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
            }

        }
        /// <summary>
        /// Renews the token if it is close to expiry, then asks for the service status. 401 and 403
        /// map to Result codes, and any other failure is rethrown to the caller.
        /// </summary>
        public APICommunication.Client.Result GetServiceStatus()
        {
            if (Machine.GetTokenExpirationTime() < 2)
                try
                {
                    APICommunication.DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                }
                catch (Exception ex)
                {
                    // The ref arguments alias the current response object's own fields, so
                    // whatever ActivateMachine assigns to its parameters is written into that
                    // object; the returned Result is discarded.
                    var res = ActivateMachine(ref this.Machine.ActivateMachineResponse.ClientId, ref this.Machine.ActivateMachineResponse.ClientSecret);
                    
                }
            try
            {
                DllApi.GetServiceStatus(Machine.InternalId, Machine.InternalId2, 0);
            }
            catch (Exception ex)
            {
                // The status is read from the listed client, where the failed request stored its
                // HTTP error, not from the Machine reference held here.
                if (Utils.GetClient(Machine.InternalId, Machine.InternalId2).Error.HttpStatusCode == 401)
                    return APICommunication.Client.Result.Unauthorized;
                else if (Utils.GetClient(Machine.InternalId, Machine.InternalId2).Error.HttpStatusCode == 403)
                    return APICommunication.Client.Result.Forbidden;
                else
                    throw ex;
            }
            if (Utils.GetClient(Machine.InternalId, Machine.InternalId2).Service != null)
                if(Utils.GetClient(Machine.InternalId, Machine.InternalId2).Service.Blanks)
                    return APICommunication.Client.Result.OK;
            return APICommunication.Client.Result.OK;
        }
        /// <summary>
        /// Asks the activation service whether the machine is OEM. A successful POST means OEM: the
        /// reply becomes ActivateMachineResponse and the OEM tokens replace the claim. A 400 with
        /// Details "0" means not OEM and also returns OK. On every other outcome isOem is left
        /// untouched, so callers should preset it.
        /// </summary>
        private APICommunication.Client.Result CheckOEM(ref bool isOem)
        {
            if (Utils.CheckOnline() != APICommunication.Client.Result.OK)
                return APICommunication.Client.Result.Not_Online;
            IsOEMRequest req = new IsOEMRequest();
            req.serialNumber = Machine.InternalId;
            // The serial number always comes from InternalId; the second id goes into itemNumber
            // or mac by Type. For any other Type, neither field is assigned here.
            if (Machine.Type == DllApi.IDType.ItemNumber)
            {
                req.itemNumber = Machine.InternalId2;
                req.mac = null;
            }
            else if (Machine.Type == DllApi.IDType.MacAddress)
            {
                req.mac = Machine.InternalId2;
                req.itemNumber = null;
            }
            var str = Utils.GetJsonString(req);
            try
            {
                // The client credential flow runs first, against BASE_URL, and the OEM check is
                // then posted to the activation URL with "/OEM" appended.
                ConnectionBuilder.StartClientCredentialFlow(Data.BASE_URL, Machine.InternalId, Machine.InternalId2);
				ConnectionBuilder.StartOEMCheck(Data.ACTIVATION_API_URL + Data.MACHINE_ACTIVATE_URL + "/OEM", "POST", str, Machine.InternalId, Machine.InternalId2);
                Machine.Error = null;
                Machine.IsOEM = true;
                isOem = true;
                // Parses the raw body kept in LastResultString by the OEM call, and copies the
                // access token, refresh token and EXP from OEMTokenResponse into Claim before the
                // client is saved with ReplaceClient.
                var results = JsonConvert.DeserializeObject<ActivateMachineResponse>(Machine.LastResultString);
                Machine.Claim.ACCESS_TOKEN =  Machine.OEMTokenResponse.ACCESS_TOKEN;
                Machine.Claim.REFRESH_TOKEN =  Machine.OEMTokenResponse.REFRESH_TOKEN;
                Machine.Claim.EXP = Machine.OEMTokenResponse.EXP;
                Machine.ActivateMachineResponse = results;
                Utils.ReplaceClient(Machine);
                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {
                // Reloads the listed client so that Error holds the status the failed OEM call
                // recorded.
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                if (Machine.Error != null && Machine.Error.HttpStatusCode == 400)
                {
                    // Details "0" on a 400 is treated as the plain answer "not OEM": the error is
                    // cleared, the flag set false, and both the stored info and the listed client
                    // updated.
                    if (Machine.Error.Details == "0")
                    {
                        Machine.Error = null;
                        Machine.IsOEM = false;
                        isOem = false;
                        Utils.ReplaceClientInfo(Machine.ExtractClientInfo(), Machine.InternalId, Machine.InternalId2);
                        Utils.ReplaceClient(Machine);
                        return APICommunication.Client.Result.OK;
                    }
                    Utils.ReplaceClient(Machine);
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
                }
                else if (Machine.Error != null && Machine.Error.HttpStatusCode == 404)
                {
                    Utils.ReplaceClient(Machine);
                    return APICommunication.Client.Result.MACHINE_ID_INFO_NOT_FOUND;
                }
                // Reached when no error was recorded or its status is neither 400 nor 404; in that
                // case the client is not saved again.
                return APICommunication.Client.Result.Unknown_Fatal_Error;
            }
        }

        /// <summary>
        /// Reconciles the encrypted credentials passed in with ActivateMachineResponse, renews
        /// tokens when near expiry, and activates through DllApi if no response is held. On OK both
        /// ref arguments hold the encrypted ClientId and ClientSecret. A 401, 403 or 504 clears the
        /// stored credentials and the storage entry, so the next call starts from scratch.
        /// </summary>
        public APICommunication.Client.Result ActivateMachine(ref string clientId, ref string secret)
        {
            // The decrypted values are discarded: the block only checks that both strings decrypt,
            // and if either fails both are cleared so the branches below see no credentials.
            try
            {
                var decClientId = StringCipher.Decrypt(clientId, "CIPHER_KEY_PLACEHOLDER");
                var decSecret = StringCipher.Decrypt(secret, "CIPHER_KEY_PLACEHOLDER");
            }
            catch(Exception ex)
            {
                clientId = "";
                secret = "";
            }
            if (Machine.ActivateMachineResponse != null)
            {
                // The held response is replaced only when both the id and the secret differ from
                // the decrypted input; a difference in just one of them keeps the old response.
                if (!string.IsNullOrEmpty(clientId) && !string.IsNullOrEmpty(secret) && !Machine.ActivateMachineResponse.ClientId.Equals(StringCipher.Decrypt(clientId, "CIPHER_KEY_PLACEHOLDER")) && !Machine.ActivateMachineResponse.ClientSecret.Equals(StringCipher.Decrypt(secret, "CIPHER_KEY_PLACEHOLDER")))
                {
                    if (clientId == "" && secret == "")
                    {
                        Machine.ActivateMachineResponse = null;
                        Machine.EntityActivated = false;
                        Utils.RemoveMachineCreds(Machine.InternalId, Machine.InternalId2);

                    }
                    else
                        Machine.ActivateMachineResponse = new ActivateMachineResponse(StringCipher.Decrypt(clientId, "CIPHER_KEY_PLACEHOLDER"), StringCipher.Decrypt(secret, "CIPHER_KEY_PLACEHOLDER"));
                    
                }
            }
            else
            {
                // With no response held, the supplied pair is adopted: any old stored credentials
                // are removed, then after a 250 ms pause the new pair is stored.
                if (clientId != "" && secret != "")
                {
                    Machine.ActivateMachineResponse = new ActivateMachineResponse(StringCipher.Decrypt(clientId, "CIPHER_KEY_PLACEHOLDER"), StringCipher.Decrypt(secret, "CIPHER_KEY_PLACEHOLDER"));
                    Utils.RemoveMachineCreds(Machine.InternalId, Machine.InternalId2);
                    Thread.Sleep(250);
                    Utils.StoreMachineCredentials(Machine.InternalId, Machine.InternalId2, Machine.ActivateMachineResponse.ClientId, Machine.ActivateMachineResponse.ClientSecret);
                }
            }

            // The credential reconciliation above runs even when offline; only the network work
            // below is skipped.
            if (Utils.CheckOnline() != APICommunication.Client.Result.OK)
                return APICommunication.Client.Result.Not_Online;

            if (Machine.GetTokenExpirationTime() < 2)
            {
                if (string.IsNullOrEmpty(Machine.Claim.REFRESH_TOKEN))
                {
                    try
                    {
                        // Each token request runs on a Task while this thread spins on Go. Go is
                        // reset to false between the two requests so the second wait does not pass
                        // at once.
                        var thread = Task.Run(() => {
                            APICommunication.DllApi.RequestTokens(Machine.InternalId, Machine.InternalId2);
                            Go = true;
                        });
                        while (!Go)
                        {
                        }
                        // A 408 recorded by the token request stops activation with Timeout before
                        // a new machine token is requested.
                        if (Machine.Error != null && Machine.Error.HttpStatusCode == 408)
                            return APICommunication.Client.Result.Timeout;
                        Go = false;
                        thread = Task.Run(() => {
                            DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                            Go = true;
                        });
                        while (!Go)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        // Clears the session and retries activation with the same ref arguments;
                        // the nested Result is discarded and execution continues below.
                        LogOut();
                        var res = ActivateMachine(ref clientId, ref secret);
                    }
                }
                else
                {
                    // When a refresh token exists, the stored client and the activation state are
                    // dropped and tokens are requested again synchronously, so the block below
                    // takes the DllApi.ActivateMachine path.
                    Utils.RemoveClientFromStorage(Machine.InternalId, Machine.InternalId2);
                    Machine.ActivateMachineResponse = null;
                    Machine.EntityActivated = false;
					APICommunication.DllApi.RequestTokens(Machine.InternalId, Machine.InternalId2);
                    
                }
                
            }
            
            try
            {

                // A held response is returned re-encrypted without contacting the server;
                // otherwise DllApi.ActivateMachine is expected to fill ActivateMachineResponse
                // before it is encrypted.
                if (Machine.ActivateMachineResponse != null)
                {
                    clientId = StringCipher.Encrypt(Machine.ActivateMachineResponse.ClientId, "CIPHER_KEY_PLACEHOLDER");
                    secret = StringCipher.Encrypt(Machine.ActivateMachineResponse.ClientSecret, "CIPHER_KEY_PLACEHOLDER");
                }
                else
                {
                    DllApi.ActivateMachine(Machine);
                    clientId = StringCipher.Encrypt(Machine.ActivateMachineResponse.ClientId, "CIPHER_KEY_PLACEHOLDER");
                    secret = StringCipher.Encrypt(Machine.ActivateMachineResponse.ClientSecret, "CIPHER_KEY_PLACEHOLDER");
                }
                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {                
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                // With no recorded HTTP error, the original exception is rethrown instead of being
                // mapped.
                if (Machine.Error == null)
                    throw ex;
                if (Machine.Error.HttpStatusCode == 404)
                {
                    return APICommunication.Client.Result.MACHINE_ID_INFO_NOT_FOUND;
                }
                else if (Machine.Error.HttpStatusCode == 401)
                {
                    Utils.RemoveMachineCreds(Machine.InternalId, Machine.InternalId2);
                    Machine.ActivateMachineResponse = null;
                    Utils.RemoveClientFromStorage(Machine.InternalId, Machine.InternalId2);
                    return APICommunication.Client.Result.Unauthorized;
                }               
                else if (Machine.Error.HttpStatusCode == 400 && Machine.Error.Details == "0")
                    return APICommunication.Client.Result.LIST_EMPTY;                
                else if (Machine.Error.HttpStatusCode == 400 && Machine.Error.Details == "1")
                    return APICommunication.Client.Result.LIST_MISSING;                
                else if (Machine.Error.HttpStatusCode == 403)
                {
                    Utils.RemoveMachineCreds(Machine.InternalId, Machine.InternalId2);
                    Machine.ActivateMachineResponse = null;
                    Utils.RemoveClientFromStorage(Machine.InternalId, Machine.InternalId2);
                    return APICommunication.Client.Result.Forbidden;
                }
                else if (Machine.Error.HttpStatusCode == 408)
                    return APICommunication.Client.Result.Timeout;
                else if (Machine.Error.HttpStatusCode == 504)
                {
                    Utils.RemoveMachineCreds(Machine.InternalId, Machine.InternalId2);
                    Machine.ActivateMachineResponse = null;
                    Utils.RemoveClientFromStorage(Machine.InternalId, Machine.InternalId2);
                    return APICommunication.Client.Result.Not_Online;
                }

                else
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
            }
        }
        /// <summary>
        /// Delegates to Utils.CheckOnline, which the other methods call directly.
        /// </summary>
        public APICommunication.Client.Result CheckOnline()
        {
            return Utils.CheckOnline();
        }
        /// <summary>
        /// Decides whether usable credentials exist. A held non-OEM session is probed first, and a
        /// 401 or 403 gets one token renewal; if that fails, everything is cleared and
        /// WRONG_PARAMETERS returned. The OEM probe then picks the branch. Non-OEM adopts any
        /// differing supplied pair, then falls back to stored credentials, and returns
        /// WRONG_PARAMETERS if none remain.
        /// </summary>
        public APICommunication.Client.Result IsActivated(ref string clientId, ref string secret)
        {
            // Only tests that both strings decrypt; on failure both are cleared so clientId != ""
            // below is false.
            try
            {
                var decClientId = StringCipher.Decrypt(clientId, "CIPHER_KEY_PLACEHOLDER");
                var decSecret = StringCipher.Decrypt(secret, "CIPHER_KEY_PLACEHOLDER");
            }
            catch (Exception ex)
            {
                clientId = "";
                secret = "";
            }

            if (Machine.ActivateMachineResponse != null && !Machine.IsOEM && !string.IsNullOrEmpty(Machine.Claim.ACCESS_TOKEN))
            {
                try
                {
                    // The probe's exception is ignored on purpose; its outcome is read from the
                    // Error on the reloaded listed client.
                    DllApi.GetServiceStatus(Machine.InternalId, Machine.InternalId2, 0);
                }
                catch (Exception ex) { }
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                if (Machine.Error != null)
                {
                    // The ref arguments are refreshed from the held response before the second
                    // probe, so on success the caller gets the current encrypted pair.
                    if (Machine.Error.HttpStatusCode == 403 || Machine.Error.HttpStatusCode == 401)
                    {
                        try
                        {
                            DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                            clientId = StringCipher.Encrypt(Machine.ActivateMachineResponse.ClientId, "CIPHER_KEY_PLACEHOLDER");
                            secret = StringCipher.Encrypt(Machine.ActivateMachineResponse.ClientSecret, "CIPHER_KEY_PLACEHOLDER");                          
                            DllApi.GetServiceStatus(Machine.InternalId, Machine.InternalId2, 0);
                        }
                        catch(Exception ex)
                        {
                            clientId = "";
                            secret = "";
                            Machine.ActivateMachineResponse = null;
                            Machine.Claim = new Claims();
                            return APICommunication.Client.Result.WRONG_PARAMETERS;
                        }

                    }
                    // Any other recorded error is dropped and the checks continue as if the probe
                    // succeeded.
                    Machine.Error = null;
                }
            }
            
            // isOem starts false and CheckOEM writes it only on an OK answer, so a failed probe is
            // handled as non-OEM.
            bool isOem = false;
            this.CheckOEM(ref isOem);

            if (!isOem)
            {
                if (clientId != "")
                {
                    if (Machine.ActivateMachineResponse != null)
                    {
                        // Here a difference in either the id or the secret replaces the response
                        // and stores the new pair.
                        if (!Machine.ActivateMachineResponse.ClientId.Equals(StringCipher.Decrypt(clientId, "CIPHER_KEY_PLACEHOLDER")) || !Machine.ActivateMachineResponse.ClientSecret.Equals(StringCipher.Decrypt(secret, "CIPHER_KEY_PLACEHOLDER")))
                        {
                            var response = new ActivateMachineResponse(StringCipher.Decrypt(clientId, "CIPHER_KEY_PLACEHOLDER"), StringCipher.Decrypt(secret, "CIPHER_KEY_PLACEHOLDER"));
                            Machine.ActivateMachineResponse = response;
                            Utils.StoreMachineCredentials(Machine.InternalId, Machine.InternalId2, response.ClientId, response.ClientSecret);
                        }
                    }
                    else
                    {
                        var response = new ActivateMachineResponse(StringCipher.Decrypt(clientId, "CIPHER_KEY_PLACEHOLDER"), StringCipher.Decrypt(secret, "CIPHER_KEY_PLACEHOLDER"));
                        Machine.ActivateMachineResponse = response;
                        Utils.StoreMachineCredentials(Machine.InternalId, Machine.InternalId2, response.ClientId, response.ClientSecret);
                    }
                }
                // EXP of 0 together with a near-expiry time and a held response triggers a token
                // renewal; the result is OK with no further checks.
                if (Machine.GetTokenExpirationTime() < 2 && Machine.Claim.EXP == 0 && Machine.ActivateMachineResponse != null)
                {
                    DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                    return APICommunication.Client.Result.OK;
                }

                // Falls back to the stored credentials when nothing usable is held, for example
                // after LogOut cleared the response.
                if (Machine.ActivateMachineResponse == null || Machine.ActivateMachineResponse.ClientId == null || Machine.ActivateMachineResponse.ClientId == "")
                    Machine.ActivateMachineResponse = Utils.GetStoredMachineCredentials(Machine.InternalId, Machine.InternalId2);

                if (Machine.ActivateMachineResponse == null || Machine.ActivateMachineResponse.ClientId == null || Machine.ActivateMachineResponse.ClientId == "")
                    return APICommunication.Client.Result.WRONG_PARAMETERS;
                else
                    return APICommunication.Client.Result.OK;
            }
            else
                if (Machine.ActivateMachineResponse == null)
                    return APICommunication.Client.Result.WRONG_PARAMETERS;
                else
                    return APICommunication.Client.Result.OK;
        }
        /// <summary>
        /// Renews the token if needed, then asks DllApi to change the MAC address, passing the
        /// email address along. Failures are mapped from the listed client's Error.
        /// </summary>
        public APICommunication.Client.Result MachineSetMACAddress(string newMACAddress, string emailAddress)
        {
            if (Machine.GetTokenExpirationTime() < 2)
            {
                try
                {
                    APICommunication.DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                }
                catch(Exception ex)
                {
                    LogOut();
                    // The ref arguments alias the fields of the response object held at this
                    // point; the nested Result is discarded and the MAC change is tried anyway.
                    var res = ActivateMachine(ref this.Machine.ActivateMachineResponse.ClientId, ref this.Machine.ActivateMachineResponse.ClientSecret);
                }
            }
            try
            {
                APICommunication.DllApi.MachineMacChange(Machine.InternalId, Machine.InternalId2, newMACAddress, emailAddress);
                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                // Unlike RegisterMachine, a 404 here maps to Machine_Not_Found.
                if (Machine.Error.HttpStatusCode == 404)
                    return APICommunication.Client.Result.Machine_Not_Found;
                else if (Machine.Error.HttpStatusCode == 401)
                    return APICommunication.Client.Result.Unauthorized;
                else if (Machine.Error.HttpStatusCode == 403)
                    return APICommunication.Client.Result.Forbidden;
                else if (Machine.Error.HttpStatusCode == 504)
                    return APICommunication.Client.Result.Not_Online;
                else if (Machine.Error.HttpStatusCode == 400 && Machine.Error.Details == "0")
                    return APICommunication.Client.Result.WRONG_PARAMETERS_EMAIL;
                else
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
            }
        }
        /// <summary>
        /// Renews the token if needed, then passes newState unchanged to DllApi.MachineStateChange;
        /// errors follow the same mapping as the MAC change, without the 400 case.
        /// </summary>
        public APICommunication.Client.Result MachineSetBusinessModel(int newState)
        {
            if (Machine.GetTokenExpirationTime() < 2)
            {
                try
                {
                    APICommunication.DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                }
                catch(Exception ex)
                {
                    LogOut();
                    var res = ActivateMachine(ref this.Machine.ActivateMachineResponse.ClientId, ref this.Machine.ActivateMachineResponse.ClientSecret);
                }
            }
            try
            {
                APICommunication.DllApi.MachineStateChange(Machine.InternalId, Machine.InternalId2, newState);
                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                if (Machine.Error.HttpStatusCode == 404)
                    return APICommunication.Client.Result.Machine_Not_Found;
                else if (Machine.Error.HttpStatusCode == 401)
                    return APICommunication.Client.Result.Unauthorized;
                else if (Machine.Error.HttpStatusCode == 403)
                    return APICommunication.Client.Result.Forbidden;
                else if (Machine.Error.HttpStatusCode == 504)
                    return APICommunication.Client.Result.Not_Online;
                else
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
            }
        }
        /// <summary>
        /// Renews the token if needed, then activates the blank. A false return maps to
        /// MISSING_BLANK_INFO, and 400 errors are split by Details.
        /// </summary>
        public APICommunication.Client.Result ActivateBlank(string blankID)
        {
            if (Machine.GetTokenExpirationTime() < 2)
            {
                try
                {
                    APICommunication.DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                }
                catch(Exception ex)
                {
                    LogOut();
                    var res = ActivateMachine(ref this.Machine.ActivateMachineResponse.ClientId, ref this.Machine.ActivateMachineResponse.ClientSecret);
                }
            }
            try
            {
                var info = DllApi.ActivateBlank(Machine.InternalId, Machine.InternalId2, blankID);
                if (!info)
                    return APICommunication.Client.Result.MISSING_BLANK_INFO;

                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                if (Machine.Error.HttpStatusCode == 404)
                    return APICommunication.Client.Result.Machine_Not_Found;
                else if (Machine.Error.HttpStatusCode == 401)
                    return APICommunication.Client.Result.Unauthorized;
                else if (Machine.Error.HttpStatusCode == 403)
                    return APICommunication.Client.Result.Forbidden;
                else if (Machine.Error.HttpStatusCode == 504)
                    return APICommunication.Client.Result.Not_Online;
                else if (Machine.Error.HttpStatusCode == 400)
                {
                    // Details "0" means BLANK_PROGRAM_ERROR and "1" means BLANK_EXPIRED; any other
                    // 400 detail is Unknown_Fatal_Error.
                    if (Machine.Error.Details == "0")
                        return APICommunication.Client.Result.BLANK_PROGRAM_ERROR;                    
                    if (Machine.Error.Details == "1")
                        return APICommunication.Client.Result.BLANK_EXPIRED;

                    return APICommunication.Client.Result.Unknown_Fatal_Error;
                }
                else
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
            }
        }
        /// <summary>
        /// Renews the token if needed, then sends the area decrement for the blank. A false return
        /// from DllApi maps to MISSING_BLANK_INFO.
        /// </summary>
        public APICommunication.Client.Result BlankAreaDecrement(string blankID, int area)
        {
            if (Machine.GetTokenExpirationTime() < 2)
            {
                try
                {
                    APICommunication.DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                }
                catch(Exception ex)
                {
                    LogOut();
                    var res = ActivateMachine(ref this.Machine.ActivateMachineResponse.ClientId, ref this.Machine.ActivateMachineResponse.ClientSecret);
                }
            }
            try
            {
                var info = DllApi.BlankAreaDecrement(Machine.InternalId, Machine.InternalId2, blankID, area);
                if (!info)
                    return APICommunication.Client.Result.MISSING_BLANK_INFO;

                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                if (Machine.Error.HttpStatusCode == 404)
                    return APICommunication.Client.Result.Machine_Not_Found;
                else if (Machine.Error.HttpStatusCode == 401)
                    return APICommunication.Client.Result.Unauthorized;
                else if (Machine.Error.HttpStatusCode == 403)
                    return APICommunication.Client.Result.Forbidden;
                else if (Machine.Error.HttpStatusCode == 504)
                    return APICommunication.Client.Result.Not_Online;
                else
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
            }
        }
        /// <summary>
        /// Renews the token if needed, then fetches the blank into info; a null result maps to
        /// MISSING_BLANK_INFO.
        /// </summary>
        public APICommunication.Client.Result GetBlankInfo(ref BlankInfo info, string blankID)
        {
            if (Machine.GetTokenExpirationTime() < 2)
            {
                try
                {
                    APICommunication.DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                }
                catch(Exception ex)
                {
                    LogOut();
                    var res = ActivateMachine(ref this.Machine.ActivateMachineResponse.ClientId, ref this.Machine.ActivateMachineResponse.ClientSecret);
                }
            }
            try
            {
                // If GetBlank throws, info keeps the value the caller passed in.
                info = DllApi.GetBlank(Machine.InternalId, Machine.InternalId2, blankID);
                if (info == null)
                    return APICommunication.Client.Result.MISSING_BLANK_INFO;

                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                if (Machine.Error.HttpStatusCode == 404)
                    return APICommunication.Client.Result.Machine_Not_Found;
                else if (Machine.Error.HttpStatusCode == 401)
                    return APICommunication.Client.Result.Unauthorized;
                else if (Machine.Error.HttpStatusCode == 403)
                    return APICommunication.Client.Result.Forbidden;
                else if (Machine.Error.HttpStatusCode == 504)
                    return APICommunication.Client.Result.Not_Online;
                else
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
            }
        }
        /// <summary>
        /// Renews the token if needed, then fetches the machine info into info. A 403 gets one
        /// renewal and retry before the error is mapped.
        /// </summary>
        public APICommunication.Client.Result GetMachineInfo(ref MachineInfo info)
        {   
            if (Machine.GetTokenExpirationTime() < 2)
            {
                try
                {
                    APICommunication.DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                }
                catch(Exception ex)
                {
                    LogOut();
                    var res = ActivateMachine(ref this.Machine.ActivateMachineResponse.ClientId, ref this.Machine.ActivateMachineResponse.ClientSecret);
                }
            }
            try
            {
                info = DllApi.GetMachineInfo(Machine.InternalId, Machine.InternalId2);
                return APICommunication.Client.Result.OK;
            }
            catch (Exception ex)
            {
                Machine = Utils.GetClient(Machine.InternalId, Machine.InternalId2);
                // If the retry also throws, its exception is swallowed and the status read before
                // the retry is mapped below, so the result is still Forbidden.
                if (Machine.Error.HttpStatusCode == 403)
                {
                    try
                    {
                        DllApi.GetNewMachineToken(Machine.InternalId, Machine.InternalId2);
                        info = DllApi.GetMachineInfo(Machine.InternalId, Machine.InternalId2);
                        return APICommunication.Client.Result.OK;
                    }
                    catch(Exception inner)
                    {

                    }
                }
                // A 404 here maps to MACHINE_ID_INFO_NOT_FOUND, not to the Machine_Not_Found used
                // by the blank and state calls.
                if (Machine.Error.HttpStatusCode == 404)
                    return APICommunication.Client.Result.MACHINE_ID_INFO_NOT_FOUND;
                else if (Machine.Error.HttpStatusCode == 401)
                    return APICommunication.Client.Result.Unauthorized;
                else if (Machine.Error.HttpStatusCode == 403)
                    return APICommunication.Client.Result.Forbidden;
                else if (Machine.Error.HttpStatusCode == 504)
                    return APICommunication.Client.Result.Not_Online;
                else
                    return APICommunication.Client.Result.Unknown_Fatal_Error;
            }
        }
        /// <summary>
        /// Clears global data, replaces the claim with an empty one and drops the activation
        /// response; stored machine credentials are not removed here.
        /// </summary>
        public void LogOut()
        {
            Utils.RemoveGlobalData();            
            Machine.Claim = new Claims();
            Machine.ActivateMachineResponse = null;
        }
    }
}
