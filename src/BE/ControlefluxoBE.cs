/*
 * Plain serializable pair of a Fluxo text and its integer Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class ControlefluxoBE
    {
        public string Fluxo { get; set; }
        public int Valor { get; set; }
    }
}
