/*
 * Serializable user record; DhExclusao is nullable, so null means no date has been set.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class UsuarioBE
    {
        public String UsuarioEtq { get; set; }
        public String Senha { get; set; }
        public bool Flativo { get; set; }
        public DateTime? DhExclusao { get; set; }
        public bool DriveNaoInstalado { get; set; }
    }
}
