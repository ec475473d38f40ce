/*
 * Plain serializable pair of a Velocidade text and its integer Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class BitsPorSegundoBE
    {
        public string Velocidade { get; set; }
        public int Valor { get; set; }
    }
}
