namespace APICommunication
{
   /// <summary>
   /// Whether the last business model change of a machine succeeded.
   /// </summary>
   public class MachineChangeStateResponse
   {
      public bool Success { get; set; }
   }
}
