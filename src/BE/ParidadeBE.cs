/*
 * Plain serializable pair of a Paridade text and its integer Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class ParidadeBE
    {
        public string Paridade { get; set; }
        public int Valor { get; set; }
    }
}
