namespace APICommunication
{
   /// <summary>
   /// The failure of the last request of a client: HTTP status, details from the response and
   /// the reason phrase.
   /// </summary>
   public class Error
   {
      public int HttpStatusCode { get; set; }
      public string Details { get; set; }
      public string Phrase { get; set; }

      public Error(int httpStatusCode, string details, string phrase)
      {
         HttpStatusCode = httpStatusCode;
         Details = details ?? "";
         Phrase = phrase ?? "";
      }
   }
}
