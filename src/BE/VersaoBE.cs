/*
 * Serializable record of a Versao number with start and end DateTime values.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class VersaoBE
    {
        public int Versao { get; set; }
        public DateTime DataValidadeInicio { get; set; }
        public DateTime DataValidadeFim { get; set; }
    }
}
