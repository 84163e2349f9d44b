/*
 * Request body that carries one integer decrement for a blank's area.
 */
namespace APICommunication
{
    class BlankAreaDecrementRequest
    {
        public int decrement { get; set; }
    }
}
