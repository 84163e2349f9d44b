/*
 * Holds the client id and secret that Client deserializes from JSON and stores as machine
 * credentials.
 */
namespace APICommunication
{
   public class ActivateMachineResponse
   {
      public string ClientId;
      public string ClientSecret;

      public ActivateMachineResponse(string clientId, string secret)
      {
         ClientId = clientId;
         ClientSecret = secret;
      }
   }
}
