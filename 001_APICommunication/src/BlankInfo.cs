namespace APICommunication
{
   /// <summary>
   /// Data about a consumable blank; RemainingArea is Area minus the used area, so it stays at or
   /// below Area.
   /// </summary>
   public class BlankInfo
   {
      /// <summary>
      /// Código do produto do consumível.
      /// </summary>
      public string ProductCode { get; set; }
      public int Lot { get; set; }
      /// <summary>
      /// Fator de correção do consumível.
      /// </summary>
      public double Factor { get; set; }
      /// <summary>
      /// Área total do consumível.
      /// </summary>
      public int Area { get; set; }
      /// <summary>
      /// Área total menos área usada.
      /// </summary>
      public int RemainingArea { get; set; }
      public BlankInfo()
      {

      }
   }
}
