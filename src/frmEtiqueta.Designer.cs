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

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn1 = new Telerik.WinControls.UI.GridViewCommandColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEtiqueta = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtArquivo = new System.Windows.Forms.TextBox();
            this.Pesquisar = new System.Windows.Forms.Button();
            this.rbtSomenteUm = new System.Windows.Forms.RadioButton();
            this.txtNumeroPedido = new System.Windows.Forms.TextBox();
            this.rbtFornecedor = new System.Windows.Forms.RadioButton();
            this.txtFornecedor = new System.Windows.Forms.TextBox();
            this.DataBase = new System.Windows.Forms.Button();
            this.grvEtiqueta = new Telerik.WinControls.UI.RadGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.lblQuantidadeRegistros = new System.Windows.Forms.Label();
            this.Configuracao = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblImpressora = new System.Windows.Forms.Label();
            this.cmbImpressora = new System.Windows.Forms.ComboBox();
            this.lblVelocidade = new System.Windows.Forms.Label();
            this.cmbVelocidade = new System.Windows.Forms.ComboBox();
            this.lblTemperatura = new System.Windows.Forms.Label();
            this.cmbTemperatura = new System.Windows.Forms.ComboBox();
            this.lblModelo = new System.Windows.Forms.Label();
            this.cmbModelo = new System.Windows.Forms.ComboBox();
            this.lblPorta = new System.Windows.Forms.Label();
            this.cmbPorta = new System.Windows.Forms.ComboBox();
            this.lblDriver = new System.Windows.Forms.Label();
            this.txtDriver = new System.Windows.Forms.TextBox();
            this.grpBoxSerial = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPorta = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBitsSegundo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbBitsDados = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbParidade = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbBitsParada = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbControleFluxo = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtSim = new System.Windows.Forms.RadioButton();
            this.rbtNao = new System.Windows.Forms.RadioButton();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.btnSalvarConfiguracao = new System.Windows.Forms.Button();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sttVersao = new System.Windows.Forms.ToolStripStatusLabel();
            this.sttAmbiente = new System.Windows.Forms.ToolStripStatusLabel();
            this.sttAutenticacao = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.DialogoImpressao = new System.Windows.Forms.PrintDialog();
            this.tabControl1.SuspendLayout();
            this.tabEtiqueta.SuspendLayout();
            this.Configuracao.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpBoxSerial.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabEtiqueta);
            this.tabControl1.Controls.Add(this.Configuracao);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(884, 515);
            this.tabControl1.TabIndex = 0;
            // 
            // tabEtiqueta
            // 
            this.tabEtiqueta.Controls.Add(this.label1);
            this.tabEtiqueta.Controls.Add(this.txtArquivo);
            this.tabEtiqueta.Controls.Add(this.Pesquisar);
            this.tabEtiqueta.Controls.Add(this.rbtSomenteUm);
            this.tabEtiqueta.Controls.Add(this.txtNumeroPedido);
            this.tabEtiqueta.Controls.Add(this.rbtFornecedor);
            this.tabEtiqueta.Controls.Add(this.txtFornecedor);
            this.tabEtiqueta.Controls.Add(this.DataBase);
            this.tabEtiqueta.Controls.Add(this.grvEtiqueta);
            this.tabEtiqueta.Controls.Add(this.label2);
            this.tabEtiqueta.Controls.Add(this.lblQuantidadeRegistros);
            this.tabEtiqueta.Location = new System.Drawing.Point(4, 22);
            this.tabEtiqueta.Name = "tabEtiqueta";
            this.tabEtiqueta.Padding = new System.Windows.Forms.Padding(3);
            this.tabEtiqueta.Size = new System.Drawing.Size(876, 489);
            this.tabEtiqueta.TabIndex = 0;
            this.tabEtiqueta.Text = "Etiqueta";
            this.tabEtiqueta.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Arquivo:";
            // 
            // txtArquivo
            // 
            this.txtArquivo.Location = new System.Drawing.Point(70, 12);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.ReadOnly = true;
            this.txtArquivo.Size = new System.Drawing.Size(500, 20);
            this.txtArquivo.TabIndex = 1;
            // 
            // Pesquisar
            // 
            this.Pesquisar.Location = new System.Drawing.Point(580, 10);
            this.Pesquisar.Name = "Pesquisar";
            this.Pesquisar.Size = new System.Drawing.Size(90, 23);
            this.Pesquisar.TabIndex = 2;
            this.Pesquisar.Text = "Pesquisar";
            this.Pesquisar.UseVisualStyleBackColor = true;
            this.Pesquisar.Click += new System.EventHandler(this.Pesquisar_Click);
            // 
            // rbtSomenteUm
            // 
            this.rbtSomenteUm.AutoSize = true;
            this.rbtSomenteUm.Checked = true;
            this.rbtSomenteUm.Location = new System.Drawing.Point(8, 45);
            this.rbtSomenteUm.Name = "rbtSomenteUm";
            this.rbtSomenteUm.Size = new System.Drawing.Size(58, 17);
            this.rbtSomenteUm.TabIndex = 3;
            this.rbtSomenteUm.TabStop = true;
            this.rbtSomenteUm.Text = "Pedido";
            this.rbtSomenteUm.UseVisualStyleBackColor = true;
            // 
            // txtNumeroPedido
            // 
            this.txtNumeroPedido.Location = new System.Drawing.Point(80, 44);
            this.txtNumeroPedido.Name = "txtNumeroPedido";
            this.txtNumeroPedido.Size = new System.Drawing.Size(120, 20);
            this.txtNumeroPedido.TabIndex = 4;
            this.txtNumeroPedido.TextChanged += new System.EventHandler(this.txtNumeroPedido_TextChanged);
            this.txtNumeroPedido.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeroPedido_KeyPress);
            // 
            // rbtFornecedor
            // 
            this.rbtFornecedor.AutoSize = true;
            this.rbtFornecedor.Location = new System.Drawing.Point(220, 45);
            this.rbtFornecedor.Name = "rbtFornecedor";
            this.rbtFornecedor.Size = new System.Drawing.Size(79, 17);
            this.rbtFornecedor.TabIndex = 5;
            this.rbtFornecedor.Text = "Fornecedor";
            this.rbtFornecedor.UseVisualStyleBackColor = true;
            this.rbtFornecedor.CheckedChanged += new System.EventHandler(this.rbtFornecedor_CheckedChanged);
            // 
            // txtFornecedor
            // 
            this.txtFornecedor.Enabled = false;
            this.txtFornecedor.Location = new System.Drawing.Point(310, 44);
            this.txtFornecedor.Name = "txtFornecedor";
            this.txtFornecedor.Size = new System.Drawing.Size(160, 20);
            this.txtFornecedor.TabIndex = 6;
            // 
            // DataBase
            // 
            this.DataBase.Location = new System.Drawing.Point(480, 42);
            this.DataBase.Name = "DataBase";
            this.DataBase.Size = new System.Drawing.Size(90, 23);
            this.DataBase.TabIndex = 7;
            this.DataBase.Text = "Buscar";
            this.DataBase.UseVisualStyleBackColor = true;
            this.DataBase.Click += new System.EventHandler(this.DataBase_Click);
            // 
            // grvEtiqueta
            // 
            this.grvEtiqueta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gridViewTextBoxColumn1.FieldName = "CodigoPedido";
            gridViewTextBoxColumn1.HeaderText = "Pedido";
            gridViewTextBoxColumn1.Name = "CodigoPedido";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 70;
            gridViewTextBoxColumn2.FieldName = "Fabricante";
            gridViewTextBoxColumn2.HeaderText = "Fabricante";
            gridViewTextBoxColumn2.Name = "Fabricante";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 110;
            gridViewTextBoxColumn3.FieldName = "CodigoProduto";
            gridViewTextBoxColumn3.HeaderText = "Produto";
            gridViewTextBoxColumn3.Name = "CodigoProduto";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 80;
            gridViewTextBoxColumn4.FieldName = "Referencia";
            gridViewTextBoxColumn4.HeaderText = "Referência";
            gridViewTextBoxColumn4.Name = "Referencia";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 100;
            gridViewTextBoxColumn5.FieldName = "Descricao";
            gridViewTextBoxColumn5.HeaderText = "Descrição";
            gridViewTextBoxColumn5.Name = "Descricao";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 180;
            gridViewTextBoxColumn6.FieldName = "PrecoVenda";
            gridViewTextBoxColumn6.HeaderText = "Preço";
            gridViewTextBoxColumn6.Name = "PrecoVenda";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 70;
            gridViewDecimalColumn1.FieldName = "Quantidade";
            gridViewDecimalColumn1.HeaderText = "Quantidade";
            gridViewDecimalColumn1.Name = "Quantidade";
            gridViewDecimalColumn1.Width = 75;
            gridViewComboBoxColumn1.HeaderText = "Tipo";
            gridViewComboBoxColumn1.Name = "Tipo";
            gridViewComboBoxColumn1.Width = 90;
            gridViewCommandColumn1.DefaultText = "Imprimir";
            gridViewCommandColumn1.HeaderText = "Impressão";
            gridViewCommandColumn1.Name = "Impressao";
            gridViewCommandColumn1.Width = 75;
            this.grvEtiqueta.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewDecimalColumn1,
            gridViewComboBoxColumn1,
            gridViewCommandColumn1});
            this.grvEtiqueta.Location = new System.Drawing.Point(8, 75);
            this.grvEtiqueta.Name = "grvEtiqueta";
            this.grvEtiqueta.Size = new System.Drawing.Size(860, 380);
            this.grvEtiqueta.TabIndex = 8;
            this.grvEtiqueta.CommandCellClick += new System.EventHandler(this.grvEtiqueta_CommandCellClick);
            this.grvEtiqueta.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.grvEtiqueta_CellFormatting);
            this.grvEtiqueta.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.grvEtiqueta_CellEditorInitialized);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 463);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Quantidade de registros:";
            // 
            // lblQuantidadeRegistros
            // 
            this.lblQuantidadeRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblQuantidadeRegistros.AutoSize = true;
            this.lblQuantidadeRegistros.Location = new System.Drawing.Point(140, 463);
            this.lblQuantidadeRegistros.Name = "lblQuantidadeRegistros";
            this.lblQuantidadeRegistros.Size = new System.Drawing.Size(13, 13);
            this.lblQuantidadeRegistros.TabIndex = 10;
            this.lblQuantidadeRegistros.Text = "0";
            // 
            // Configuracao
            // 
            this.Configuracao.Controls.Add(this.groupBox2);
            this.Configuracao.Controls.Add(this.grpBoxSerial);
            this.Configuracao.Controls.Add(this.groupBox1);
            this.Configuracao.Controls.Add(this.btnSalvarConfiguracao);
            this.Configuracao.Location = new System.Drawing.Point(4, 22);
            this.Configuracao.Name = "Configuracao";
            this.Configuracao.Padding = new System.Windows.Forms.Padding(3);
            this.Configuracao.Size = new System.Drawing.Size(876, 489);
            this.Configuracao.TabIndex = 1;
            this.Configuracao.Text = "Configuração";
            this.Configuracao.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblImpressora);
            this.groupBox2.Controls.Add(this.cmbImpressora);
            this.groupBox2.Controls.Add(this.lblVelocidade);
            this.groupBox2.Controls.Add(this.cmbVelocidade);
            this.groupBox2.Controls.Add(this.lblTemperatura);
            this.groupBox2.Controls.Add(this.cmbTemperatura);
            this.groupBox2.Controls.Add(this.lblModelo);
            this.groupBox2.Controls.Add(this.cmbModelo);
            this.groupBox2.Controls.Add(this.lblPorta);
            this.groupBox2.Controls.Add(this.cmbPorta);
            this.groupBox2.Controls.Add(this.lblDriver);
            this.groupBox2.Controls.Add(this.txtDriver);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 200);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Impressora";
            // 
            // lblImpressora
            // 
            this.lblImpressora.AutoSize = true;
            this.lblImpressora.Location = new System.Drawing.Point(10, 28);
            this.lblImpressora.Name = "lblImpressora";
            this.lblImpressora.Size = new System.Drawing.Size(58, 13);
            this.lblImpressora.TabIndex = 0;
            this.lblImpressora.Text = "Linguagem:";
            // 
            // cmbImpressora
            // 
            this.cmbImpressora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImpressora.Location = new System.Drawing.Point(110, 25);
            this.cmbImpressora.Name = "cmbImpressora";
            this.cmbImpressora.Size = new System.Drawing.Size(170, 21);
            this.cmbImpressora.TabIndex = 1;
            this.cmbImpressora.SelectedIndexChanged += new System.EventHandler(this.cmbImpressora_SelectedIndexChanged);
            // 
            // lblVelocidade
            // 
            this.lblVelocidade.AutoSize = true;
            this.lblVelocidade.Location = new System.Drawing.Point(10, 58);
            this.lblVelocidade.Name = "lblVelocidade";
            this.lblVelocidade.Size = new System.Drawing.Size(61, 13);
            this.lblVelocidade.TabIndex = 2;
            this.lblVelocidade.Text = "Velocidade:";
            // 
            // cmbVelocidade
            // 
            this.cmbVelocidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVelocidade.Location = new System.Drawing.Point(110, 55);
            this.cmbVelocidade.Name = "cmbVelocidade";
            this.cmbVelocidade.Size = new System.Drawing.Size(170, 21);
            this.cmbVelocidade.TabIndex = 3;
            // 
            // lblTemperatura
            // 
            this.lblTemperatura.AutoSize = true;
            this.lblTemperatura.Location = new System.Drawing.Point(10, 88);
            this.lblTemperatura.Name = "lblTemperatura";
            this.lblTemperatura.Size = new System.Drawing.Size(70, 13);
            this.lblTemperatura.TabIndex = 4;
            this.lblTemperatura.Text = "Temperatura:";
            // 
            // cmbTemperatura
            // 
            this.cmbTemperatura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemperatura.Location = new System.Drawing.Point(110, 85);
            this.cmbTemperatura.Name = "cmbTemperatura";
            this.cmbTemperatura.Size = new System.Drawing.Size(170, 21);
            this.cmbTemperatura.TabIndex = 5;
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.Location = new System.Drawing.Point(10, 88);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(45, 13);
            this.lblModelo.TabIndex = 6;
            this.lblModelo.Text = "Modelo:";
            // 
            // cmbModelo
            // 
            this.cmbModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModelo.Location = new System.Drawing.Point(110, 85);
            this.cmbModelo.Name = "cmbModelo";
            this.cmbModelo.Size = new System.Drawing.Size(170, 21);
            this.cmbModelo.TabIndex = 7;
            // 
            // lblPorta
            // 
            this.lblPorta.AutoSize = true;
            this.lblPorta.Location = new System.Drawing.Point(10, 118);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Size = new System.Drawing.Size(76, 13);
            this.lblPorta.TabIndex = 8;
            this.lblPorta.Text = "Tipo de porta:";
            // 
            // cmbPorta
            // 
            this.cmbPorta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPorta.Location = new System.Drawing.Point(110, 115);
            this.cmbPorta.Name = "cmbPorta";
            this.cmbPorta.Size = new System.Drawing.Size(170, 21);
            this.cmbPorta.TabIndex = 9;
            this.cmbPorta.SelectedIndexChanged += new System.EventHandler(this.cmbPorta_SelectedIndexChanged);
            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            this.lblDriver.Location = new System.Drawing.Point(10, 148);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(38, 13);
            this.lblDriver.TabIndex = 10;
            this.lblDriver.Text = "Driver:";
            // 
            // txtDriver
            // 
            this.txtDriver.Location = new System.Drawing.Point(110, 145);
            this.txtDriver.Name = "txtDriver";
            this.txtDriver.Size = new System.Drawing.Size(170, 20);
            this.txtDriver.TabIndex = 11;
            // 
            // grpBoxSerial
            // 
            this.grpBoxSerial.Controls.Add(this.label8);
            this.grpBoxSerial.Controls.Add(this.txtPorta);
            this.grpBoxSerial.Controls.Add(this.label3);
            this.grpBoxSerial.Controls.Add(this.cmbBitsSegundo);
            this.grpBoxSerial.Controls.Add(this.label4);
            this.grpBoxSerial.Controls.Add(this.cmbBitsDados);
            this.grpBoxSerial.Controls.Add(this.label5);
            this.grpBoxSerial.Controls.Add(this.cmbParidade);
            this.grpBoxSerial.Controls.Add(this.label6);
            this.grpBoxSerial.Controls.Add(this.cmbBitsParada);
            this.grpBoxSerial.Controls.Add(this.label7);
            this.grpBoxSerial.Controls.Add(this.cmbControleFluxo);
            this.grpBoxSerial.Location = new System.Drawing.Point(320, 8);
            this.grpBoxSerial.Name = "grpBoxSerial";
            this.grpBoxSerial.Size = new System.Drawing.Size(300, 200);
            this.grpBoxSerial.TabIndex = 1;
            this.grpBoxSerial.TabStop = false;
            this.grpBoxSerial.Text = "Porta serial";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Porta:";
            // 
            // txtPorta
            // 
            this.txtPorta.Location = new System.Drawing.Point(120, 25);
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(160, 20);
            this.txtPorta.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Bits por segundo:";
            // 
            // cmbBitsSegundo
            // 
            this.cmbBitsSegundo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitsSegundo.Location = new System.Drawing.Point(120, 55);
            this.cmbBitsSegundo.Name = "cmbBitsSegundo";
            this.cmbBitsSegundo.Size = new System.Drawing.Size(160, 21);
            this.cmbBitsSegundo.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Bits de dados:";
            // 
            // cmbBitsDados
            // 
            this.cmbBitsDados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitsDados.Location = new System.Drawing.Point(120, 82);
            this.cmbBitsDados.Name = "cmbBitsDados";
            this.cmbBitsDados.Size = new System.Drawing.Size(160, 21);
            this.cmbBitsDados.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Paridade:";
            // 
            // cmbParidade
            // 
            this.cmbParidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParidade.Location = new System.Drawing.Point(120, 109);
            this.cmbParidade.Name = "cmbParidade";
            this.cmbParidade.Size = new System.Drawing.Size(160, 21);
            this.cmbParidade.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Bits de parada:";
            // 
            // cmbBitsParada
            // 
            this.cmbBitsParada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitsParada.Location = new System.Drawing.Point(120, 136);
            this.cmbBitsParada.Name = "cmbBitsParada";
            this.cmbBitsParada.Size = new System.Drawing.Size(160, 21);
            this.cmbBitsParada.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 166);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Controle de fluxo:";
            // 
            // cmbControleFluxo
            // 
            this.cmbControleFluxo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControleFluxo.Location = new System.Drawing.Point(120, 163);
            this.cmbControleFluxo.Name = "cmbControleFluxo";
            this.cmbControleFluxo.Size = new System.Drawing.Size(160, 21);
            this.cmbControleFluxo.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.lblUsuario);
            this.groupBox1.Controls.Add(this.txtUsuario);
            this.groupBox1.Controls.Add(this.lblSenha);
            this.groupBox1.Controls.Add(this.txtSenha);
            this.groupBox1.Location = new System.Drawing.Point(8, 215);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 115);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Banco de dados";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Birô:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtSim);
            this.panel1.Controls.Add(this.rbtNao);
            this.panel1.Location = new System.Drawing.Point(110, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 26);
            this.panel1.TabIndex = 1;
            // 
            // rbtSim
            // 
            this.rbtSim.AutoSize = true;
            this.rbtSim.Location = new System.Drawing.Point(3, 5);
            this.rbtSim.Name = "rbtSim";
            this.rbtSim.Size = new System.Drawing.Size(42, 17);
            this.rbtSim.TabIndex = 0;
            this.rbtSim.Text = "Sim";
            this.rbtSim.UseVisualStyleBackColor = true;
            this.rbtSim.CheckedChanged += new System.EventHandler(this.rbtSim_CheckedChanged);
            // 
            // rbtNao
            // 
            this.rbtNao.AutoSize = true;
            this.rbtNao.Location = new System.Drawing.Point(70, 5);
            this.rbtNao.Name = "rbtNao";
            this.rbtNao.Size = new System.Drawing.Size(45, 17);
            this.rbtNao.TabIndex = 1;
            this.rbtNao.Text = "Não";
            this.rbtNao.UseVisualStyleBackColor = true;
            this.rbtNao.CheckedChanged += new System.EventHandler(this.rbtNao_CheckedChanged);
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(10, 55);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(46, 13);
            this.lblUsuario.TabIndex = 2;
            this.lblUsuario.Text = "Usuário:";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(110, 52);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(170, 20);
            this.txtUsuario.TabIndex = 3;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(10, 83);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(41, 13);
            this.lblSenha.TabIndex = 4;
            this.lblSenha.Text = "Senha:";
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(110, 80);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(170, 20);
            this.txtSenha.TabIndex = 5;
            // 
            // btnSalvarConfiguracao
            // 
            this.btnSalvarConfiguracao.Location = new System.Drawing.Point(530, 305);
            this.btnSalvarConfiguracao.Name = "btnSalvarConfiguracao";
            this.btnSalvarConfiguracao.Size = new System.Drawing.Size(90, 25);
            this.btnSalvarConfiguracao.TabIndex = 3;
            this.btnSalvarConfiguracao.Text = "Salvar";
            this.btnSalvarConfiguracao.UseVisualStyleBackColor = true;
            this.btnSalvarConfiguracao.Click += new System.EventHandler(this.btnSalvarConfiguracao_Click);
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sttVersao,
            this.sttAmbiente,
            this.sttAutenticacao});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 518);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(884, 22);
            this.StatusStrip1.TabIndex = 1;
            // 
            // sttVersao
            // 
            this.sttVersao.Name = "sttVersao";
            this.sttVersao.Size = new System.Drawing.Size(0, 17);
            // 
            // sttAmbiente
            // 
            this.sttAmbiente.Name = "sttAmbiente";
            this.sttAmbiente.Size = new System.Drawing.Size(0, 17);
            // 
            // sttAutenticacao
            // 
            this.sttAutenticacao.Name = "sttAutenticacao";
            this.sttAutenticacao.Size = new System.Drawing.Size(0, 17);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // DialogoImpressao
            // 
            this.DialogoImpressao.UseEXDialog = true;
            // 
            // frmEtiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 540);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.StatusStrip1);
            this.Name = "frmEtiqueta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etiqueta";
            this.Load += new System.EventHandler(this.frmEtiqueta_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabEtiqueta.ResumeLayout(false);
            this.tabEtiqueta.PerformLayout();
            this.Configuracao.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpBoxSerial.ResumeLayout(false);
            this.grpBoxSerial.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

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
