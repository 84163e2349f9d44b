namespace APICommunication
{
   /// <summary>
   /// Whether the last MAC address change of a machine succeeded.
   /// </summary>
   public class MacChangeResponse
   {
      public bool Success { get; set; }
   }
}
