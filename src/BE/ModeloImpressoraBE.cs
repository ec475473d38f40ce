/*
 * Plain serializable pair of a Modelo text and its integer Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class ModeloImpressoraBE
    {
        public string Modelo { get; set; }
        public int Valor { get; set; }
    }
}
