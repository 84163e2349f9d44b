using static APICommunication.DllApi;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace APICommunication
{
   public class Client
   {
      //Field used to store current Client's Internal Id
      public string InternalId { get; set; }
      //Field used to store current Client's Internal Id 2
      public string InternalId2 { get; set; }
      //Type of Client's Id
      public DllApi.IDType Type { get; set; }
      //Client's Id
      public string ClientId { get; set; }
      //Client's Secret
      public string Secret { get; set; }
      //Client's Error
      public Error Error { get; set; }
      //Last result string
      public string LastResultString { get; set; }
      //Flag used to store if it is an OEM Client or not
      public bool IsOEM { get; set; }
      //Service's data
      public Services Service { get; set; }
      //Claims returned from client's Token
      public Claims Claim { get; set; }
      //Response from activate machine
      public ActivateMachineResponse ActivateMachineResponse { get; set; }
      //Response from get change machine state
      public MachineChangeStateResponse MachineChangeStateResponse { get; set; }
      //Response from get machine
      public MachineInfo GetMachineResponse { get; set; }
      //Response from change mac
      public MacChangeResponse MacChangeResponse { get; set; }
      //Response from OEM token
      public OEMTokenResponse OEMTokenResponse { get; set; }

      //This flag is utilized to control if the Entity was activated or not.
      public bool EntityActivated = false;
      //This value is utilized to define the NREV Login Timeout. This value must be send before login.
      public int LoginTimeout = 0;
      //This flag is utilized to control when the NREV instantiated with the goal to fill API list.
      private bool ForList = false;

      /// <summary>
      /// Constructor that reuses an existing Client with the same id or sets up a new one
      /// </summary>
      /// <param name="id">Id of the client</param>
      /// <param name="type">Type of the Id (Email, Machine ID, CNPJ, etc)</param>
      /// <param name="id2">If the Id has two values (Machine ID, LTW number), this parameter is mandatory</param>
      public Client(string id, IDType type, string id2 = null)
      {
         // The stored client list has to be loaded before the duplicate check, or an existing
         // client would not be found.
         Utils.FillList();

         if(Utils.CheckClientDuplicateId(id))
         {
            Client cl = Utils.GetClient(id, null);

            ClientId = cl.ClientId;
            Secret = cl.Secret;
            IsOEM = cl.IsOEM;
            InternalId = id;
            InternalId2 = id2;
            Type = type;
            // This value is overwritten a few lines below by the stored client's response, so the
            // cached client's credentials win over the storage read.
            ActivateMachineResponse = Utils.GetStoredMachineCredentials(id, id2);
            MachineChangeStateResponse = new MachineChangeStateResponse();
            MacChangeResponse = new MacChangeResponse();
            Claim = cl.Claim;
            ActivateMachineResponse = cl.ActivateMachineResponse;
            // Puts this instance in the list in place of the earlier one with the same id, so
            // there is one entry per id.
            Utils.ReplaceClient(this);
         }
         else
         {
            Setup(id, type, id2);
         }
      }

      /// <summary>
      /// Sets up a new Client
      /// </summary>
      /// <param name="id">Id of the client</param>
      /// <param name="type">Type of the Id (Email, Machine ID, CNPJ, etc)</param>
      /// <param name="id2">If the Id has two values (Machine ID, LTW number), this parameter is mandatory</param>
      private void Setup(string id, IDType type, string id2 = null)
      {
         ClientId = "";
         InternalId = id;
         InternalId2 = id2;
         Type = type;
         ActivateMachineResponse = Utils.GetStoredMachineCredentials(id, id2);
         MachineChangeStateResponse = new MachineChangeStateResponse();
         MacChangeResponse = new MacChangeResponse();
         Claim = new Claims();

         // Machine credentials from storage take precedence; without them the default client id
         // and secret are used.
         if (ActivateMachineResponse != null && !string.IsNullOrEmpty(ActivateMachineResponse.ClientId))
         {
            ClientId = ActivateMachineResponse.ClientId;
            Secret = ActivateMachineResponse.ClientSecret;
         }
         else
         {
            ClientId = Data.AUTH_CLIENT_ID;
            Secret = Data.AUTH_CLIENT_SECRET;
         }

         // Values from storage can override the ClientId and Secret chosen above, but only when
         // the stored value is not empty.
         FillClientInfo();

         Data.FillClaim();
         // The shared claim is copied only when storage gave no access token, so a stored token is
         // kept. Clone keeps later edits on this client from changing the shared claim.
         if (Data.Claim != null && string.IsNullOrEmpty(Claim.ACCESS_TOKEN))
         {
            Claim = (Claims)Data.Claim.Clone();
         }

         // A client built only to fill the API list is neither added to CLIENT_LIST nor written
         // back to storage.
         if (!ForList)
         {
            Data.CLIENT_LIST.Add(this);
            Utils.ReplaceClientInfo(ExtractClientInfo(), InternalId, InternalId2);
         }
      }

      /// <summary>
      /// Class constructor used to create the fake client used to fill APIs list
      /// </summary>
      /// <param name="id">Id to be used</param>
      /// <param name="type">Id type</param>
      /// <param name="id2">Second id (Only used when id and type has two values - Machine ID and LTW number)</param>
      /// <param name="forList">If true, it will set the true List Flag</param>
      public Client(string id, IDType type, string id2, bool forList)
      {
         // The flag must be set before Setup, which reads it to skip registration.
         ForList = forList;
         Setup(id, type, id2);
      }

      /// <summary>
      /// Class constructor used when need to send a new login timeout
      /// </summary>
      /// <param name="loginTimeOut">New login timeout</param>
      /// <param name="id">Id of the client</param>
      /// <param name="type">Type of the Id (Email, Machine ID, CNPJ, etc)</param>
      /// <param name="id2">If the Id has two values (Machine ID, LTW number), this parameter is mandatory</param>
      public Client(int loginTimeOut, string id, IDType type, string id2 = null)
      {
         // Unlike the id-only constructor, this always runs Setup, so an existing client with the
         // same id is not reused.
         Utils.FillList();

         LoginTimeout = loginTimeOut;
         Setup(id, type, id2);
      }



      /// <summary>
      /// Codes are fixed integers; 0 is OK and -1 is an unknown fatal error, so existing members
      /// should keep their values.
      /// </summary>
      public enum Result
      {
         OK = 0,
         Unknown_Fatal_Error = -1,
         Forbidden = 1,
         Unauthorized = 2,
         Blank_Not_Found = 3,
         Blank_No_Distributor = 4,
         Blank_Used_By_Different_Account = 5,
         Blank_No_Transmission = 6,
         Machine_Duplicate_MAC = 7,
         Machine_Used_By_Different_Account = 8,
         Machine_Wrong_Status = 9,
         Machine_Not_Found = 10,
         Machine_Not_Activated = 11,
         Dongle_Already_In_Use = 12,
         Dongle_Wrong_Status = 13,
         Register_Error = 14,
         Not_Online = 15,
         Timeout = 16,
         Exception = 17,
         MACHINE_ID_INFO_NOT_FOUND = 18,
         WRONG_PARAMETERS = 19,
         WRONG_PARAMETERS_EMAIL = 20,
         MISSING_BLANK_INFO = 21,
         BLANK_PROGRAM_ERROR = 22,
         BLANK_EXPIRED = 23,
         LIST_EMPTY = 24,
         LIST_MISSING = 25
      }

      /// <summary>
      /// Returns an string array with all client information to be stored in the secure storage
      /// </summary>
      /// <returns>String array with all client information</returns>
      public string[] ExtractClientInfo()
      {
         // Each entry is "=key=value". FillClientInfo splits on '=' and reads part 1 as the key
         // and part 2 as the value. For example "=exp=1700" splits into "", "exp" and "1700".
         string[] clientInfo = new string[32];

         clientInfo[0] = "=nbf=" + Claim.NBF;
         clientInfo[1] = "=exp=" + Claim.EXP;
         clientInfo[2] = "=iss=" + Claim.ISS;
         clientInfo[3] = "=aud=" + Claim.AUD;
         // Entry 4 repeats the "exp" key from entry 1, so when loaded back exp is simply set
         // twice.
         clientInfo[4] = "=exp=" + Claim.EXP;
         clientInfo[5] = "=nonce=" + Claim.NONCE;
         clientInfo[6] = "=iat=" + Claim.IAT;
         clientInfo[7] = "=at_hash=" + Claim.AT_HASH;
         clientInfo[8] = "=s_hash=" + Claim.S_HASH;
         clientInfo[9] = "=sid=" + Claim.SID;
         clientInfo[10] = "=sub=" + Claim.SUB;
         clientInfo[11] = "=auth_time=" + Claim.AUTH_TIME;
         clientInfo[12] = "=idp=" + Claim.IDP;
         clientInfo[13] = "=amr=" + Claim.AMR;
         clientInfo[14] = "=access_token=" + Claim.ACCESS_TOKEN;
         clientInfo[15] = "=ident_token=" + Claim.IDENT_TOKEN;
         clientInfo[16] = "=refresh_token=" + Claim.REFRESH_TOKEN;
         clientInfo[17] = "=client_id=" + ClientId;
         // The client secret and tokens go into this array, so it should only be handed to secure
         // storage.
         clientInfo[18] = "=client_secret=" + Secret;
         clientInfo[19] = "=is_oem=" + IsOEM.ToString();
         clientInfo[20] = "=email=" + Claim.EMAIL;
         clientInfo[21] = "=email_verified=" + Claim.EMAIL_VERIFIED.ToString();
         clientInfo[22] = "=name=" + Claim.NAME;
         clientInfo[23] = "=family_name=" + Claim.FAMILY_NAME;
         clientInfo[24] = "=given_name=" + Claim.GIVEN_NAME;
         clientInfo[25] = "=gender=" + Claim.GENDER;
         clientInfo[26] = "=lab_role=" + Claim.LAB_ROLE;
         clientInfo[27] = "=lab_id=" + Claim.LAB_ID;
         clientInfo[28] = "=lab_name=" + Claim.LAB_NAME;
         clientInfo[29] = "=locale=" + Claim.LOCALE;
         clientInfo[30] = "=prefered_username=" + Claim.PREF_USERNAME;
         clientInfo[31] = "=updated_at=" + Claim.UPDATET_AT;

         return clientInfo;
      }

      /// <summary>
      /// Fill client info based on secure storage info
      /// </summary>
      private void FillClientInfo()
      {
         string[] info = Utils.GetClientInfo(InternalId, InternalId2);

         foreach(string NetField in info)
         {
            try
            {
               // With a limit of 3 parts, any '=' inside the value is kept as part of the value.
               string field = NetField.Split(new char[] { '=' }, 3)[1];
               string value = NetField.Split(new char[] { '=' }, 3)[2];

               // Unknown keys are ignored. A short entry or a number that fails to parse throws
               // and is swallowed below, so that field keeps its previous value.
               switch(field)
               {
                  case "nbf":
                     Claim.NBF = int.Parse(value);
                     break;
                  case "exp":
                     Claim.EXP = int.Parse(value);
                     break;
                  case "iss":
                     Claim.ISS = value;
                     break;
                  case "aud":
                     Claim.AUD = value;
                     break;
                  case "nonce":
                     Claim.NONCE = value;
                     break;
                  case "iat":
                     Claim.IAT = int.Parse(value);
                     break;
                  case "at_hash":
                     Claim.AT_HASH = value;
                     break;
                  case "s_hash":
                     Claim.S_HASH = value;
                     break;
                  case "sid":
                     Claim.SID = value;
                     break;
                  case "sub":
                     Claim.SUB = int.Parse(value);
                     break;
                  case "auth_time":
                     Claim.AUTH_TIME = int.Parse(value);
                     break;
                  case "idp":
                     Claim.IDP = value;
                     break;
                  case "amr":
                     Claim.AMR = value;
                     break;
                  case "name":
                     Claim.NAME = value;
                     break;
                  case "family_name":
                     Claim.FAMILY_NAME = value;
                     break;
                  case "given_name":
                     Claim.GIVEN_NAME = value;
                     break;
                  case "prefered_username":
                     Claim.PREF_USERNAME = value;
                     break;
                  case "gender":
                     Claim.GENDER = value;
                     break;
                  case "locale":
                     Claim.LOCALE = value;
                     break;
                  case "updated_at":
                     Claim.UPDATET_AT = int.Parse(value);
                     break;
                  case "email":
                     Claim.EMAIL = value;
                     break;
                  case "email_verified":
                     // Any value other than "true" (case ignored) counts as false, including
                     // "False" written by bool.ToString.
                     if (string.Equals(value, "true", StringComparison.OrdinalIgnoreCase))
                     {
                        Claim.EMAIL_VERIFIED = true;
                     }
                     else
                     {
                        Claim.EMAIL_VERIFIED = false;
                     }
                     break;
                  case "lab_id":
                     Claim.LAB_ID = int.Parse(value);
                     break;
                  case "lab_role":
                     Claim.LAB_ROLE = value;
                     break;
                  case "lab_name":
                     Claim.LAB_NAME = value;
                     break;
                  case "access_token":
                     Claim.ACCESS_TOKEN = value;
                     break;
                  case "refresh_token":
                     Claim.REFRESH_TOKEN = value;
                     break;
                  case "ident_token":
                     Claim.IDENT_TOKEN = value;
                     break;
                  case "client_id":
                     // An empty stored id or secret does not replace the credentials chosen in
                     // Setup.
                     if (!string.IsNullOrEmpty(value))
                        ClientId = value;
                     break;
                  case "client_secret":
                     if (!string.IsNullOrEmpty(value))
                        Secret = value;
                     break;
                  case "is_oem":
                     IsOEM = bool.Parse(value);
                     break;
               }
            }
            catch
            {

            }

         }
      }

      /// <summary>
      /// Supoorting method to return the client's token expiration time
      /// </summary>
      /// <returns>Expiration time in seconds only if the Client has claims. Otherwise return -1</returns>
      public int GetTokenExpirationTime()
      {
         // Returns token expiration time

         int epoch_time = (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;

         // Returns seconds left until EXP. It is negative once the token has expired, and also
         // when EXP is 0, so -1 does not reliably mean no claims.
         if (this.Claim != null)
         {
            return this.Claim.EXP - epoch_time;
         }
         else return -1;
      }


      public void FillActivateMachineResponse()
      {
         // LastResultString must hold the JSON of the activation call. If it deserializes to null,
         // the next line throws.
         ActivateMachineResponse = JsonConvert.DeserializeObject<ActivateMachineResponse>(LastResultString);
         // Saves the new machine credentials so that a later Setup for the same ids picks them up
         // instead of the default client.
         Utils.StoreMachineCredentials(InternalId, InternalId2, ActivateMachineResponse.ClientId, ActivateMachineResponse.ClientSecret);
      }
   }
}
