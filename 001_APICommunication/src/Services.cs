namespace APICommunication
{
   /// <summary>
   /// Services switched on for a machine; only the blanks flag of the service status is kept.
   /// </summary>
   public class Services
   {
      public bool Blanks { get; set; }
   }
}
