/*
 * Pair of an integer Temperatura and an integer Valor; unlike its sibling classes, it is not
 * marked Serializable.
 */
namespace DraraVik.BE
{
    public class TemperaturaBE
    {
        public int Temperatura { get; set; }
        public int Valor { get; set; }
    }
}
