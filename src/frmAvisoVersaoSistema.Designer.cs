namespace DraraVik
{
    partial class frmAvisoVersaoSistema
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblAviso;
        private System.Windows.Forms.Button btnOk;

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAviso = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAviso
            // 
            this.lblAviso.Location = new System.Drawing.Point(12, 15);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(360, 45);
            this.lblAviso.TabIndex = 0;
            this.lblAviso.Text = "O arquivo selecionado não é desta versão do sistema.\nGere o arquivo de pedidos novamente ou atualize o sistema.";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(150, 70);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmAvisoVersaoSistema
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 107);
            this.Controls.Add(this.lblAviso);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAvisoVersaoSistema";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aviso - Versão do Sistema";
            this.ResumeLayout(false);

        }

        #endregion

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
