/*
 * Plain serializable pair of a Porta text and a string Valor.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class TipoPortaBE
    {
        public string Porta  { get; set; }
        public string Valor { get; set; }
    }
}
