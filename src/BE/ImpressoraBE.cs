/*
 * Plain serializable pair of a Modelo text and a string Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class ImpressoraBE
    {
        public string Modelo { get; set; }
        public string Valor { get; set; }
    }
}
