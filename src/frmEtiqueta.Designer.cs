namespace DraraVik
{
    partial class frmEtiqueta
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEtiqueta;
        private System.Windows.Forms.TabPage Configuracao;
        internal Telerik.WinControls.UI.RadGridView grvEtiqueta;
        internal System.Windows.Forms.StatusStrip StatusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel sttAutenticacao;
        private System.Windows.Forms.ToolStripStatusLabel sttVersao;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txtArquivo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Pesquisar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblQuantidadeRegistros;
        private System.Windows.Forms.GroupBox grpBoxSerial;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbControleFluxo;
        private System.Windows.Forms.ComboBox cmbBitsParada;
        private System.Windows.Forms.ComboBox cmbBitsSegundo;
        private System.Windows.Forms.ComboBox cmbBitsDados;
        private System.Windows.Forms.ComboBox cmbParidade;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblImpressora;
        private System.Windows.Forms.Button btnSalvarConfiguracao;
        private System.Windows.Forms.Label lblPorta;
        private System.Windows.Forms.ComboBox cmbImpressora;
        private System.Windows.Forms.ComboBox cmbTemperatura;
        private System.Windows.Forms.Label lblTemperatura;
        private System.Windows.Forms.ComboBox cmbVelocidade;
        private System.Windows.Forms.Label lblVelocidade;
        private System.Windows.Forms.ComboBox cmbModelo;
        private System.Windows.Forms.Label lblModelo;
        private System.Windows.Forms.Button DataBase;
        private System.Windows.Forms.TextBox txtDriver;
        private System.Windows.Forms.Label lblDriver;
        private System.Windows.Forms.ToolStripStatusLabel sttAmbiente;
        private System.Windows.Forms.TextBox txtPorta;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbPorta;
        private System.Windows.Forms.PrintDialog DialogoImpressao;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.RadioButton rbtFornecedor;
        private System.Windows.Forms.RadioButton rbtSomenteUm;
        private System.Windows.Forms.TextBox txtNumeroPedido;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtNao;
        private System.Windows.Forms.RadioButton rbtSim;
        private System.Windows.Forms.TextBox txtFornecedor;

        /// <summary>
        /// Libera os recursos utilizados
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
