/*
 * Plain serializable pair of a Velocidade text and a string Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class VelocidadeBE
    {
        public string Velocidade { get; set; }
        public string Valor { get; set; }
    }
}
