namespace APICommunication
{
   /// <summary>
   /// A machine as the machine API returns it (GET v1/Machines).
   /// </summary>
   public class MachineInfo
   {
      public string SerialNumber { get; set; }
      public string ItemNumber { get; set; }
      public string Mac { get; set; }
      public int BusinessModel { get; set; }
      public MachineInfo()
      {

      }
   }
}
