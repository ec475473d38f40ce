/*
 * Plain serializable pair of a BitsDados text and its integer Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class BitsDadosBE
    {
        public String BitsDados { get; set; }
        public int Valor { get; set; }
    }
}
