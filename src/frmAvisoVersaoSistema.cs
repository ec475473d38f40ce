using System;
using System.Windows.Forms;

namespace DraraVik
{
    /// <summary>
    /// Aviso de que o arquivo de pedidos não é desta versão do sistema
    /// </summary>
    public partial class frmAvisoVersaoSistema : Form
    {
        #region "Construtor"

        public frmAvisoVersaoSistema()
        {
            InitializeComponent();
        }

        #endregion

        #region "Eventos"

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
