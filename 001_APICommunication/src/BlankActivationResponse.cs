namespace APICommunication
{
   /// <summary>
   /// Result of checking a verification code for a blank against a machine id.
   /// </summary>
   public class BlankActivationResponse
   {
      /// <summary>
      /// Dado um blank e informado o id da máquina, se um código verificador for válido aqui será retornado true. Caso contrário, será retornado false.
      /// </summary>
      public bool Success { get; set; }
      public BlankActivationResponse()
      {

      }
   }
}
