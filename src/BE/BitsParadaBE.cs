/*
 * Plain serializable pair of a BitsParada text and its integer Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class BitsParadaBE
    {
        public String BitsParada { get; set; }
        public int Valor { get; set; }
    }
}
