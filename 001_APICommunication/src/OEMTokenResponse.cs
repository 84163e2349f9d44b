namespace APICommunication
{
   /// <summary>
   /// The "activationApi" token of the client-credential flow; EXP is an absolute Unix time in
   /// seconds.
   /// </summary>
   public class OEMTokenResponse
   {
      public string ACCESS_TOKEN { get; set; }
      public string REFRESH_TOKEN { get; set; }
      public int EXP { get; set; }
   }
}
