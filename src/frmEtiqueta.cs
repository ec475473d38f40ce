/*
 * Drives a label-printing window. Order rows come either from a quote-delimited text file or from
 * stored procedures over ODBC, are shown in the grid, and each row's command cell sends one label
 * through claEtiqueta using the current ConfiguracaoBE. Printer, port and database settings are
 * read from Config.xml into mConfig at load, mirrored into the Configuração tab's combos, and
 * written back as a new ConfiguracaoBE once validated. The Load handler fixes the order: combos
 * are bound before the saved values are selected, the version and user checks run after the saved
 * driver and credentials are in the text boxes, and the printer language is applied before the
 * port type because it is what binds cmbPorta. Every database call builds its connection string
 * from mConfig's environment flag and the driver typed in txtDriver, and the user held in the
 * usuario field gates every database search.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DraraVik.BE;
using DraraVik.Class;
using System.IO;
using DraraVik.Util;
using System.Reflection;
using Telerik.WinControls.UI;

namespace DraraVik
{
    public partial class frmEtiqueta : Form
    {
        #region "Variáveis de Escopo"

        /// <summary>
        /// Rows currently shown in the grid. processarArquivo and processarBancodeDados each
        /// replace it with a new list before filling it, so rows from an earlier load are never
        /// mixed in.
        /// </summary>
        List<PedidoBE> listaPedido = new List<PedidoBE>();
        /// <summary>
        /// Active configuration. It starts as a fresh ConfiguracaoBE, is replaced by the object
        /// read from Config.xml during Load, and again by the newly saved object in
        /// SalvarConfiguracaoXML. The selection handlers and imprimirEtiqueta read this object
        /// rather than the combos, so unsaved combo changes do not affect printing.
        /// </summary>
        ConfiguracaoBE mConfig = new ConfiguracaoBE();
        /// <summary>
        /// Supplies every option list bound to the configuration combos.
        /// </summary>
        claCarregarConfiguracao ConfiguracaoBO = new claCarregarConfiguracao();
        /// <summary>
        /// User returned by SP_VALIDAUSUARIO. It is set by ValidaUsuarioInativo at load and again
        /// by ValidarConfiguracaoXML when saving with database use on. DataBase_Click refuses to
        /// search while its UsuarioEtq is null, and processarBancodeDados sends that name,
        /// lower-cased, to the search procedure.
        /// </summary>
        UsuarioBE usuario = new UsuarioBE();

        #endregion

        #region "Construtor"

        public frmEtiqueta()
        {
            InitializeComponent();
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// Evento do load do form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEtiqueta_Load(object sender, EventArgs e)
        {
            // Binds the option lists first so the SelectedValue assignments in
            // carregarConfiguracaoXML have items to match against.
            carregarCombosConfiguracaoPorta();
            // Loads Config.xml into mConfig and fills the controls. Every step below reads mConfig
            // or the user, password and driver boxes filled here.
            carregarConfiguracaoXML();
            // With database use on, compares the installed major version against the database and
            // closes the application on a mismatch.
            PreencheVersao();
            // With database use on, checks the saved credentials against the database and keeps
            // the result in usuario for later searches.
            ValidaUsuarioInativo();
            // Applies the saved language. For ZPL or DPL this also binds cmbPorta and selects the
            // saved port type, which the next line reads.
            carregarConfiguracaoImpressora(mConfig.LinguagemImpressora);
            // Shows or hides the serial settings group for the port type now selected in cmbPorta.
            carregarConfiguracaoPorta(cmbPorta.SelectedValue.ToString());

            PreencheAmbiente();
        }

       
        private void grvEtiqueta_CommandCellClick(object sender, EventArgs e)
        {
            try
            {
                // The grid raises this event with the clicked cell element as sender. The
                // column-index check below limits printing to the Impressao column.
                GridCellElement gridCell = sender as GridCellElement;

                //Command Click...
                if (gridCell.ColumnIndex == (int)enumGridEtiqueta.Impressao)
                {
                    // A ZPL printer needs a model, and 0 in ModeloImpressora means none was
                    // chosen; ValidarConfiguracaoXML applies the same rule before saving. Because
                    // the check reads mConfig, it sees the saved model, not an unsaved combo
                    // choice.
                    if (mConfig.LinguagemImpressora == "ZPL" && (mConfig.ModeloImpressora == 0))
                    {
                        MessageBox.Show("Informe o modelo da impressora.", "Etiqueta - Impressão", MessageBoxButtons.OK);
                        return;
                    }

                    // A row with no quantity is not printed. The quantity cell is put into edit
                    // mode instead, where grvEtiqueta_CellEditorInitialized seeds it with 0.
                    if (gridCell.RowInfo.Cells["Quantidade"].Value == null)
                    {
                        MessageBox.Show("Informe a quantidade.", "Etiqueta - Impressão", MessageBoxButtons.OK);
                        gridCell.RowInfo.Cells["Quantidade"].BeginEdit();
                        return;
                    }

                    // Passes the PedidoBE bound to the clicked row, so the label is built from
                    // that row's object, including the Etiqueta property the Tipo column is bound
                    // to.
                    imprimirEtiqueta((PedidoBE)gridCell.RowInfo.DataBoundItem);
                }
            }
            catch (Exception ex)
            {
                // Logs the original exception through LogErro and rethrows a new Exception that
                // carries only its message. Most handlers and loaders in this form follow the same
                // pattern.
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Evento de format da celula
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grvEtiqueta_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            try
            {
                //Tratamento para exibir na coluna Tipo com apenas imagens
                if (e.ColumnIndex == (int)enumGridEtiqueta.Tipo)
                {
                    // Only the Tipo column gets an image. The row's value is compared in upper
                    // case with the three codes bound by carregarDataSourceColunaTipo; for
                    // example, a stored "tag g" shows the TagG image with the text "Tag G". Any
                    // other value leaves the cell as the grid formatted it. The enum cast must
                    // match the column's position in the grid.
                    if (e.CellElement.RowInfo.Cells[(int)enumGridEtiqueta.Tipo].Value.ToString().ToUpper() == "TAG G")
                    {
                        e.CellElement.Text = "Tag G";
                        e.CellElement.Image = DraraVik.Properties.Resources.TagG;
                        e.CellElement.TextImageRelation = TextImageRelation.ImageBeforeText;
                        e.CellElement.ImageAlignment = ContentAlignment.MiddleLeft;
                    }
                    else if (e.CellElement.RowInfo.Cells[(int)enumGridEtiqueta.Tipo].Value.ToString().ToUpper() == "TAG P")
                    {
                        e.CellElement.Text = "Tag P";
                        e.CellElement.Image = DraraVik.Properties.Resources.TagP;
                        e.CellElement.TextImageRelation = TextImageRelation.ImageBeforeText;
                        e.CellElement.ImageAlignment = ContentAlignment.MiddleLeft;
                    }
                    else if (e.CellElement.RowInfo.Cells[(int)enumGridEtiqueta.Tipo].Value.ToString().ToUpper() == "ADESIVA")
                    {
                        e.CellElement.Text = "Adesiva";
                        e.CellElement.Image = DraraVik.Properties.Resources.etiquetaadesiva;
                        e.CellElement.TextImageRelation = TextImageRelation.ImageBeforeText;
                        e.CellElement.ImageAlignment = ContentAlignment.MiddleLeft;
                    }
                }
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }            
        }

        /// <summary>
        /// Evento de validar a coluna de quantidade
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grvEtiqueta_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // enumGridEtiqueta.Quantidade must equal the Quantidade column's position among
                // the designer's columns, as with every other enum cast in this form.
                if (e.ColumnIndex == (int)enumGridEtiqueta.Quantidade)
                {
                    // At this point the spin editor is the grid's active editor. Turning off
                    // InterceptArrowKeys stops the up and down keys from changing the number while
                    // the user edits it.
                    GridSpinEditor editor = this.grvEtiqueta.ActiveEditor as GridSpinEditor;
                    editor.EditorElement.InterceptArrowKeys = false;

                    if (editor != null)
                    {
                        // An empty quantity is seeded with 0 so the spin editor starts from a
                        // number, and editing is then restarted on that cell.
                        if (e.Row.Cells["Quantidade"].Value == null)
                        {
                            e.Row.Cells["Quantidade"].Value = 0;
                            e.Row.Cells["Quantidade"].BeginEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Evento de salvar a configuracao
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSalvarConfiguracao_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every check passes. Each failed check has already shown
            // its own message.
            if (ValidarConfiguracaoXML())
                SalvarConfiguracaoXML();
        }

        /// <summary>
        /// Evento de pesquisar o arquivo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pesquisar_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is created here, so this handler does not use the designer's
                // openFileDialog1 field.
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = "Arquivo Pedidos";
                openFileDialog1.FileName = string.Empty;
                // Limits the dialog to .txt and .dat files. The check below tests the chosen name
                // again and does nothing when it fails.
                openFileDialog1.Filter = "(*.txt;*.dat)|*.txt;*.dat";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.Multiselect = false;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog1.FileName.Contains(".txt") || openFileDialog1.FileName.Contains(".dat"))
                    {
                        // The path is kept in txtArquivo because processarArquivo reads the file
                        // name from there.
                        txtArquivo.Text = openFileDialog1.FileName;
                        processarArquivo();
                    }
                    else
                        return;
                }
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            } 
        }
              
        /// <summary>
        /// Evento de load das configurações por impressora
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbImpressora_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No reaction until mConfig holds a language. This keeps the combo's DataSource
            // binding at load from reloading printer settings against a configuration that is not
            // yet loaded. After that, choosing a language swaps the speed list and shows either
            // the temperature combo or the model combo.
            if(mConfig.LinguagemImpressora != null)
                  carregarConfiguracaoImpressora(cmbImpressora.SelectedValue.ToString());
        }

        /// <summary>
        /// Evento de load das configurações por porta
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPorta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as for the language combo. Once a port type is known, choosing SERIAL
            // shows the serial settings group and USB hides it.
            if(mConfig.TipoPorta != null)
                carregarConfiguracaoPorta(cmbPorta.SelectedValue.ToString());
        }

        /// <summary>
        /// Evento de Click do select em DB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataBase_Click(object sender, EventArgs e)
        {
            // usuario is only filled by a database validation, either at load or when the
            // configuration is saved. Without a successful validation, every search is refused
            // here.
            if (usuario.UsuarioEtq == null)
                MessageBox.Show("Usuário ou senha inválido", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else 
            {
                if (rbtFornecedor.Checked)
                {
                    // A supplier search needs at least three characters after trimming. For
                    // example, " ab " trims to two characters and is refused.
                    if (txtFornecedor.Text.Trim().Length >= 3)
                        processarBancodeDados();
                    else
                        MessageBox.Show("Informe ao menos 3 letras.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (rbtSomenteUm.Checked)
                {
                    // The order box shows the group dots added by txtNumeroPedido_TextChanged.
                    // They are removed before testing for emptiness, the same way
                    // processarBancodeDados strips them before sending the number.
                    if (txtNumeroPedido.Text.Replace(".","").Trim() != string.Empty)
                        processarBancodeDados();
                    else
                        MessageBox.Show("Favor informar o número do pedido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Evento de mostrar ou não a integração com o banco
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtNao_CheckedChanged(object sender, EventArgs e)
        {
            // Turning database use off disables and clears the credential boxes. The search
            // controls stay as they are until a save calls HabilitarCamposDB.
            if (rbtNao.Checked) 
            {
                txtUsuario.Enabled = !rbtNao.Checked;
                txtSenha.Enabled = !rbtNao.Checked;
                txtUsuario.Text = string.Empty;
                txtSenha.Text = string.Empty;
            }
        }

        /// <summary>
        /// Evento de mostrar ou não a integração com o banco
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtSim_CheckedChanged(object sender, EventArgs e)
        {
            // Only re-enables the credential boxes. The search controls appear after a successful
            // save calls HabilitarCamposDB(true).
            if (rbtSim.Checked) 
            {
                txtUsuario.Enabled = rbtSim.Checked;
                txtSenha.Enabled = rbtSim.Checked;
            }
        }

        /// <summary>
        /// Evento de valida radioButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtFornecedor_CheckedChanged(object sender, EventArgs e)
        {
            // The two search modes exclude each other: the inactive box is cleared and disabled.
            // processarBancodeDados always sends both values, so the unused one arrives as an
            // empty string.
            if (rbtFornecedor.Checked)
            {
                txtNumeroPedido.Text = string.Empty;
                txtNumeroPedido.Enabled = false;
                txtFornecedor.Enabled = true;
            }
            else
            {
                txtFornecedor.Text = string.Empty;
                txtFornecedor.Enabled = false;
                txtNumeroPedido.Enabled = true;
            }
        }

        /// <summary>
        /// Evento de permitir somente números no número do pedido
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNumeroPedido_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Somente permite números e backspace no Textbox
            if (!(Char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)8))
            {
                // Marking the key as handled drops it, so typed letters never reach the box.
                // Pasted text is still cleaned by txtNumeroPedido_TextChanged.
                e.Handled = true;
            }
        }

        private void txtNumeroPedido_TextChanged(object sender, EventArgs e)
        {
            // Reformats the order number with group separators while the user types.
            if (txtNumeroPedido.Text != string.Empty)
            {
                // Keeps only digits, which also strips the separators added by an earlier pass.
                // For example, "1.234" followed by a typed 5 becomes "12345".
                string valor = new string(txtNumeroPedido.Text.Where(Char.IsDigit).ToArray());
                // "{0:n0}" uses the current culture's group separator and no decimals; with "." as
                // the separator, 12345 becomes "12.345", which is why the callers strip ".".
                // Convert.ToInt64 limits the value to the long range.
                txtNumeroPedido.Text = valor == string.Empty ? string.Empty : string.Format("{0:n0}", Convert.ToInt64(valor));

                // Setting Text moves the caret, so it is placed back at the end for continued
                // typing.
                txtNumeroPedido.SelectionStart = txtNumeroPedido.Text.Length + 1;
            }
        }
        #endregion

        #region "Carregar Combos Configuração"

        /// <summary>
        /// Carregar os combo box da configuração
        /// </summary>
        private void carregarCombosConfiguracaoPorta()
        {
            // Binds the lists that do not depend on the printer language. Speed, temperature,
            // model and port type are bound later by carregarConfiguracaoImpressora.
            carregarComboImpressora();
            carregarComboBitsPorSegundo();
            carregarComboBitsDados();
            carregarComboParidade();
            carregarComboBitsParada();
            carregarComboControleFluxo();
        }

        /// <summary>
        /// Carregar o combo de impressora
        /// </summary>
        private void carregarComboImpressora()
        {
            try
            {
                List<ImpressoraBE> lista = ConfiguracaoBO.PreencheListaImpressora();

                // Shows Modelo and stores Valor, the code compared with "ZPL" and "DPL" throughout
                // this form. Unlike the other lists, this one keeps the order it arrives in.
                cmbImpressora.DataSource = lista;
                cmbImpressora.DisplayMember = "Modelo";
                cmbImpressora.ValueMember = "Valor";
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Carregar o combo Bits Segundo
        /// </summary>
        private void carregarComboBitsPorSegundo()
        {
            try
            {
                List<BitsPorSegundoBE> lista = ConfiguracaoBO.PreencheListaBitsPorSegundo();

                // Sorted by Valor. The saved BitsPorSegundo integer is later matched against Valor
                // through SelectedValue.
                cmbBitsSegundo.DataSource = (from p in lista
                                             orderby p.Valor
                                             select p).ToList();
                cmbBitsSegundo.DisplayMember = "Velocidade";
                cmbBitsSegundo.ValueMember = "Valor";
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Carregar o combo Bits Dados
        /// </summary>
        private void carregarComboBitsDados()
        {
            try
            {
                List<BitsDadosBE> lista = ConfiguracaoBO.PreencheListaBitsDados();

                // Sorted by Valor. Selection and saving both go through Valor, and DisplayMember
                // only changes the shown text.
                cmbBitsDados.DataSource = (from p in lista
                                           orderby p.Valor
                                           select p).ToList();
                cmbBitsDados.DisplayMember = "BitsDados";
                cmbBitsDados.ValueMember = "Valor";
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Carregar o combo Paridade
        /// </summary>
        private void carregarComboParidade()
        {
            try
            {
                List<ParidadeBE> lista = ConfiguracaoBO.PreencheListaParidade();

                // Sorted by Valor. The saved Paridade integer selects the entry whose Valor
                // matches.
                cmbParidade.DataSource = (from p in lista
                                          orderby p.Valor
                                          select p).ToList();
                cmbParidade.DisplayMember = "Paridade";
                cmbParidade.ValueMember = "Valor";
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Carregar o combo Bits Parada
        /// </summary>
        private void carregarComboBitsParada()
        {
            try
            {
                List<BitsParadaBE> lista = ConfiguracaoBO.PreencheListaBitsParada();

                // Sorted by Valor. The saved BitsParada integer selects the entry whose Valor
                // matches.
                cmbBitsParada.DataSource = (from p in lista
                                            orderby p.Valor
                                            select p).ToList();
                cmbBitsParada.DisplayMember = "BitsParada";
                cmbBitsParada.ValueMember = "Valor";
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Carregar o combo Controle Fluxo
        /// </summary>
        private void carregarComboControleFluxo()
        {
            try
            {
                List<ControlefluxoBE> lista = ConfiguracaoBO.PreencheListaControleFluxo();

                // Sorted by Valor. The saved ControleFluxo integer selects the entry whose Valor
                // matches.
                cmbControleFluxo.DataSource = (from p in lista
                                               orderby p.Valor
                                               select p).ToList();
                cmbControleFluxo.DisplayMember = "Fluxo";
                cmbControleFluxo.ValueMember = "Valor";
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region "Configuração XML"

        /// <summary>
        /// Carrega o arquivo Config.xml
        /// </summary>
        private void carregarConfiguracaoXML()
        {
            try
            {
                // Config.xml is read from the process's current directory, the same relative path
                // SalvarConfiguracaoXML writes. A missing or malformed file ends in the catch
                // below, which logs and rethrows.
                XmlSerializer xml = new XmlSerializer(typeof(ConfiguracaoBE));
                using (TextReader tr = new StreamReader("Config.xml"))
                    mConfig = (ConfiguracaoBE)xml.Deserialize(tr);

                // Each saved value selects the combo item whose ValueMember matches it. On first
                // load cmbPorta has no items yet; carregarTipoPorta applies mConfig.TipoPorta
                // again once it binds them.
                cmbPorta.SelectedValue = mConfig.TipoPorta;
                txtPorta.Text = mConfig.PortaImpressora;
                txtDriver.Text = mConfig.Driver;
                // mConfig is already loaded here, so this selection can raise
                // cmbImpressora_SelectedIndexChanged and apply the printer settings. Load also
                // applies them explicitly afterwards.
                cmbImpressora.SelectedValue = mConfig.LinguagemImpressora;
                cmbBitsSegundo.SelectedValue = mConfig.BitsPorSegundo;
                cmbBitsDados.SelectedValue = mConfig.BitsDados;
                cmbBitsParada.SelectedValue = mConfig.BitsParada;
                cmbParidade.SelectedValue = mConfig.Paridade;
                cmbControleFluxo.SelectedValue = mConfig.ControleFluxo;
                // UtilizarBD is stored as the text "1" or "0".
                txtSenha.Enabled = mConfig.UtilizarBD == "1";
                txtUsuario.Enabled = mConfig.UtilizarBD == "1";

                // There are three cases. "1" checks Sim, shows the search controls and restores
                // the saved credentials. "0" checks Não and hides them. Any other value hides them
                // and leaves both options unchecked, which ValidarConfiguracaoXML later rejects
                // with its birô message.
                if (mConfig.UtilizarBD == "1")
                {
                    rbtSim.Checked = true;
                    HabilitarCamposDB(true);
                    txtUsuario.Text = mConfig.Usuario;
                    txtSenha.Text = mConfig.Senha;
                }
                else if (mConfig.UtilizarBD == "0")
                {
                    rbtNao.Checked = true;
                    HabilitarCamposDB(false);
                    txtUsuario.Text = string.Empty;
                    txtSenha.Text = string.Empty;
                }
                else
                {
                    HabilitarCamposDB(false);
                    txtUsuario.Text = string.Empty;
                    txtSenha.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Carregar as configurações da impressora com base na linguagem selecionada
        /// </summary>
        /// <param name="LinguagemImpressora"></param>
        private void carregarConfiguracaoImpressora(string LinguagemImpressora)
        {
            // Only "ZPL" and "DPL" are handled; any other value changes nothing. Temperature and
            // model sit at the same spot on the panel, so exactly one is shown: ZPL uses a model
            // and DPL a temperature.
            if (LinguagemImpressora == "ZPL")
            {
                cmbTemperatura.Visible = false;
                lblTemperatura.Visible = false;
                cmbModelo.Visible = true;
                lblModelo.Visible = true;

                // Each branch rebinds speed and port type, each with its saved selection from
                // mConfig.
                carregarImpressoraVelocidade("ZPL");
                carregarModeloImpressora();
                carregarTipoPorta("ZPL");
            }
            else if (LinguagemImpressora == "DPL")
            {
                cmbTemperatura.Visible = true;
                lblTemperatura.Visible = true;
                cmbModelo.Visible = false;
                lblModelo.Visible = false;

                carregarImpressoraVelocidade("DPL");
                carregarImpressoraTemperatura();
                carregarTipoPorta("DPL");
            }
        }

        /// <summary>
        /// Carrega a Velocidade DPL ou ZPL
        /// </summary>
        private void carregarImpressoraVelocidade(string modelo)
        {
            try
            {
                List<VelocidadeBE> lista;
                                
                // ZPL and DPL keep separate saved speeds, so switching language restores the speed
                // last saved for that language.
                if (modelo == "DPL")
                {
                    lista = ConfiguracaoBO.PreencheVelocidadeDPL();
                    cmbVelocidade.DataSource = (from p in lista
                                                orderby p.Valor
                                                select p).ToList();
                    cmbVelocidade.DisplayMember = "Velocidade";
                    cmbVelocidade.ValueMember = "Valor";
                    cmbVelocidade.SelectedValue = mConfig.VelocidadeDPL;
                }
                else if (modelo == "ZPL")
                {
                    lista = ConfiguracaoBO.PreencheVelocidadeZPL();
                    cmbVelocidade.DataSource = (from p in lista
                                                orderby p.Valor
                                                select p).ToList();
                    cmbVelocidade.DisplayMember = "Velocidade";
                    cmbVelocidade.ValueMember = "Valor";
                    cmbVelocidade.SelectedValue = mConfig.VelocidadeZPL;
                }
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Carrega a Temperatura DPL
        /// </summary>
        private void carregarImpressoraTemperatura()
        {
            List<TemperaturaBE> lista = ConfiguracaoBO.PreencheTemperaturaDPL();

            // Sorted by the displayed Temperatura, not by Valor as the other lists are.
            cmbTemperatura.DataSource = (from p in lista
                                         orderby p.Temperatura 
                                         select p).ToList();
            cmbTemperatura.DisplayMember = "Temperatura";
            cmbTemperatura.ValueMember = "Valor";
            cmbTemperatura.SelectedValue = mConfig.TemperaturaDPL;
        }

        /// <summary>
        /// carrega o Modelo da Impressora ZPL
        /// </summary>        
        private void carregarModeloImpressora()
        {
            List<ModeloImpressoraBE> lista = ConfiguracaoBO.PreencheModeloImpressora();

            cmbModelo.DataSource = (from p in lista
                                    orderby p.Valor
                                    select p).ToList();
            cmbModelo.DisplayMember = "Modelo";
            cmbModelo.ValueMember = "Valor";
            // A ModeloImpressora of 0 is the no-model value that saving and printing reject for
            // ZPL.
            cmbModelo.SelectedValue = mConfig.ModeloImpressora;
        }
       
        /// <summary>
        /// Carregar as configurações do TipoPorta
        /// </summary>
        /// <param name="modelo"></param>
        private void carregarTipoPorta(string modelo)
        {
            try
            {
                List<TipoPortaBE> lista = ConfiguracaoBO.PreencheTipoPorta();

                // Rebinding replaces cmbPorta's items, so the saved TipoPorta is selected again
                // right after.
                cmbPorta.DataSource = (from p in lista
                                       orderby p.Valor
                                       select p).ToList();
                cmbPorta.DisplayMember = "Porta";
                cmbPorta.ValueMember = "Valor";

                cmbPorta.SelectedValue = mConfig.TipoPorta;
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Mostrar ou não a configuração serial conforme o tipo de porta
        /// </summary>
        /// <param name="TipoPorta"></param>
        private void carregarConfiguracaoPorta(string TipoPorta)
        {

            // Any value other than SERIAL or USB leaves the group's visibility unchanged.
            if (TipoPorta == "SERIAL")
                grpBoxSerial.Visible = true;
            else if (TipoPorta == "USB")
                grpBoxSerial.Visible = false;
                       
        }

        #endregion

        #region "Carregar Arquivo"

        /// <summary>
        /// Processar o arquivo selecionado pelo usuário.
        /// </summary>
        private void processarArquivo()
        {
            try
            {
                // The list is reset first, but the grid is only rebound after every line has been
                // parsed.
                listaPedido = new List<PedidoBE>();

                //Ler as linhas do arquivo
                using (StreamReader sr = new StreamReader(txtArquivo.Text))
                {
                    string linha;
                    PedidoBE item;
                    string[] valores;

                    while ((linha = sr.ReadLine()) != null)
                    {
                        item = new PedidoBE();
                        // Fields look like "a","b",…; splitting on the quote-comma pair leaves a
                        // stray quote on each piece, which the Replace calls below remove. For
                        // example, "12","AB" gives the pieces "12 and "AB", which become 12 and
                        // AB. A value that itself contains a quote followed by a comma splits into
                        // an extra field.
                        valores = linha.Split(new string[] { "\"," }, StringSplitOptions.None);
                        // Exactly 20 fields are required. Any other count opens
                        // frmAvisoVersaoSistema and stops reading, so the grid and record count
                        // stay as they were; leaving the using block still closes the reader.
                        if(valores.Length != 20)
                        {
                            frmAvisoVersaoSistema frmVersao = new frmAvisoVersaoSistema();
                            frmVersao.Show();
                            return; 
                        }

                        // Fields are read by fixed position. The first must parse as an int;
                        // otherwise Convert throws and the catch below logs and rethrows.
                        item.CodigoPedido = Convert.ToInt32(valores[0].Replace("\"", ""));
                        item.CodigoProduto = valores[1].Replace("\"", "");
                        item.Descricao = valores[2].Replace("\"", "");
                        item.PrecoVenda = valores[3].Replace("\"", "");
                        item.Quantidade = valores[4].Replace("\"", "");
                        item.Etiqueta = valores[5].Replace("\"", "");
                        item.Area = valores[6].Replace("\"", "");
                        item.Departamento = valores[7].Replace("\"", "");
                        item.Data = valores[8].Replace("\"", "");
                        item.Referencia = valores[9].Replace("\"", "");
                        item.Campanha = valores[10].Replace("\"", "");
                        item.Coordenado = valores[11].Replace("\"", "");
                        item.CodigoBarra = valores[12].Replace("\"", "");
                        item.Tema = valores[13].Replace("\"", "");
                        item.Familia = valores[14].Replace("\"", "");
                        item.Fabricante = valores[15].Replace("\"", "");
                        item.Cor = valores[16].Replace("\"", "");
                        item.Tamanho = valores[17].Replace("\"", "");
                        item.Semana = valores[18].Replace("\"", "");
                        item.DescricaoAreaExposicao = valores[19].Replace("\"", "");                        

                        // File rows never set IdEtiqueta, IdPedido or IdFabricante here, unlike
                        // the rows built in processarBancodeDados.
                        listaPedido.Add(item);
                    }

                    //Carregar os pedidos do arquivo na grid
                    carregarGrid(listaPedido);

                    // The count is the number of lines read; for example, a three-line file shows
                    // 3.
                    lblQuantidadeRegistros.Text = listaPedido.Count.ToString();
                    MessageBox.Show("Arquivo carregado com sucesso.", "Etiqueta", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
        
        #endregion

        #region "Métodos Auxiliares"

        /// <summary>
        /// Carregar o Grid com os pedidos na lista
        /// </summary>
        /// <param name="lista"></param>
        private void carregarGrid(List<PedidoBE> lista)
        {
            try
            {
                // Columns come only from the designer, so the grid does not add one column per
                // PedidoBE property.
                this.grvEtiqueta.AutoGenerateColumns = false;
                // The Tipo column's lookup is set before the data arrives, so each row's Etiqueta
                // value maps to its display name.
                carregarDataSourceColunaTipo();
                // Highest order numbers first; for example, 120, 118, 97.
                List<PedidoBE> listaOrdenada = (from p in lista
                                                orderby p.CodigoPedido descending
                                                select p).ToList();
                this.grvEtiqueta.DataSource = listaOrdenada;                
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Método para carregar tipo de impressão na grid
        /// </summary>
        public void carregarDataSourceColunaTipo()
        {
            try
            {
                // Lookup table for the Tipo column. ValorEtiqueta holds the code compared in
                // grvEtiqueta_CellFormatting and imprimirEtiqueta; NomeEtiqueta holds the text
                // shown.
                DataTable dt = new DataTable();
                dt.Columns.Add("NomeEtiqueta", typeof(string));
                dt.Columns.Add("ValorEtiqueta", typeof(string));

                dt.Rows.Add("Tag P", "TAG P");

                dt.Rows.Add("Tag G", "TAG G");

                dt.Rows.Add("Adesiva", "ADESIVA");

                // The cast requires the column at the Tipo index to stay a GridViewComboBoxColumn.
                GridViewComboBoxColumn col = (GridViewComboBoxColumn)this.grvEtiqueta.Columns[(int)enumGridEtiqueta.Tipo];
                col.DataSource = dt;
                col.ValueMember = "ValorEtiqueta";
                col.DisplayMember = "NomeEtiqueta";
                // Binds the column to PedidoBE.Etiqueta, the same property imprimirEtiqueta
                // branches on.
                col.FieldName = "Etiqueta";
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Método para imprimir na impressora escolhida.
        /// </summary>
        /// <param name="pedido"></param>
        private void imprimirEtiqueta(PedidoBE pedido)
        {
            try
            {                
                // claEtiqueta builds and sends the label and records the printed label in the
                // database; this method only chooses which of its methods to call.
                claEtiqueta objEtiqueta = new claEtiqueta();

                // The language picks the DPL or ZPL family, and the row's upper-cased Etiqueta
                // picks Tag G, Tag P or adhesive within it. An unknown type prints nothing.
                if (mConfig.LinguagemImpressora == "DPL")
                {
                    // For USB, the printer is chosen on each print through the dialog, and its
                    // name goes into mConfig.NomeImpressora for claEtiqueta. Cancelling prints
                    // nothing and skips the database update. SalvarConfiguracaoXML does not copy
                    // this name into the new object, so the choice lasts only until the next save.
                    if (mConfig.TipoPorta == "USB")
                    {
                        if (DialogoImpressao.ShowDialog() == DialogResult.OK)
                            mConfig.NomeImpressora = DialogoImpressao.PrinterSettings.PrinterName;
                        else
                            return;
                    }

                    if (pedido.Etiqueta.ToUpper().Equals("TAG G"))
                    {
                        objEtiqueta.ImprimirEtiquetaTagGDPL(pedido, mConfig);
                    }
                    else if (pedido.Etiqueta.ToUpper().Equals("TAG P"))
                    {
                        objEtiqueta.ImprimirEtiquetaTagPDPL(pedido, mConfig);
                    }
                    else if (pedido.Etiqueta.ToUpper().Equals("ADESIVA"))
                    {
                        objEtiqueta.ImprimirEtiquetaAdesivaDPL(pedido, mConfig);
                    }
                }
                else if (mConfig.LinguagemImpressora == "ZPL")
                {
                    // Same USB printer choice as in the DPL branch.
                    if (mConfig.TipoPorta == "USB")
                    {
                        if (DialogoImpressao.ShowDialog() == DialogResult.OK)
                            mConfig.NomeImpressora = DialogoImpressao.PrinterSettings.PrinterName;
                        else
                            return;
                    }

                    if (pedido.Etiqueta.ToUpper().Equals("TAG G"))
                    {
                        objEtiqueta.ImprimirEtiquetaTagGZPL(pedido, mConfig);
                    }
                    else if (pedido.Etiqueta.ToUpper().Equals("TAG P"))
                    {
                        objEtiqueta.ImprimirEtiquetaTagPZPL(pedido, mConfig);
                    }
                    else if (pedido.Etiqueta.ToUpper().Equals("ADESIVA"))
                    {
                        objEtiqueta.ImprimirEtiquetaAdesivaZPL(pedido, mConfig);
                    }
                }

                // The printed label is recorded only when IdEtiqueta is non-null and database use
                // is saved as "1". Rows from processarBancodeDados always have a non-null
                // IdEtiqueta, an empty string when the column is null. The driver passed is the
                // one currently typed in txtDriver.
                if (pedido.IdEtiqueta != null)
                {
                    if (mConfig.UtilizarBD == "1")
                    {
                        objEtiqueta.AtualizaEtiquetaImpressa(pedido, txtDriver.Text, mConfig);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, failures here are shown to the user and not rethrown,
                // so a failed print leaves the form usable.
                LogErro.GerarLogErro(ex);
                MessageBox.Show(ex.Message, "Etiqueta - Impressão", MessageBoxButtons.OK);
            }
        }
        
        /// <summary>
        /// Validar os campos da configuração
        /// </summary>
        /// <returns></returns>
        private bool ValidarConfiguracaoXML()
        {
            try
            {
                // Checks run in a fixed order and stop at the first failure, each with its own
                // message: serial port name, ZPL model, driver, user, password, birô choice, then
                // the database checks.
                if (cmbPorta.SelectedValue.Equals("SERIAL") && txtPorta.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Informe a porta de conexão.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // Convert.ToInt16 of a null SelectedValue gives 0, so an empty model combo also
                // counts as no model.
                if (Convert.ToInt16(cmbModelo.SelectedValue) == 0 && cmbImpressora.SelectedValue.Equals("ZPL"))
                {
                    MessageBox.Show("Informe o modelo da impressora.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (txtDriver.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Informe o driver", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (rbtSim.Checked && txtUsuario.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Informe o usuário.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (rbtSim.Checked && txtSenha.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Informe a senha", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // Both options end up unchecked when Config.xml held a UtilizarBD other than "1"
                // or "0".
                if (!rbtSim.Checked && !rbtNao.Checked)
                {
                    MessageBox.Show("Informe se é birô", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (rbtSim.Checked)
                {
                    // Checks the credentials typed now, not the saved ones, against the
                    // environment in mConfig. The usuario field is replaced even if a later check
                    // fails, so a search right after a valid save uses the new user.
                    usuario = ValidaUsuarioDB();

                    // An ODBC failure has already shown its message inside ValidaUsuarioDB, so no
                    // second message is shown here.
                    if(usuario.DriveNaoInstalado)
                        return false;

                    if (usuario.UsuarioEtq == null)
                    {
                        MessageBox.Show("Usuário ou senha inválido", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // A user with an exclusion date is treated as inactive.
                    if (usuario.DhExclusao != null)
                    {
                        MessageBox.Show("Usuário Inativo", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // An ODBC error inside ValidaVersao also returns false, so that case shows
                    // both its own message and this one.
                    if(!ValidaVersao())
                    {
                        MessageBox.Show("Versão instalada neste computador não é a versão oficial do sistema.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Salvar a configuração em XML
        /// </summary>
        private void SalvarConfiguracaoXML()
        {
            try
            {
                // A fresh object is built from the controls. Settings of the language not selected
                // are copied from mConfig so switching languages does not lose them; for example,
                // saving with DPL keeps the old VelocidadeZPL and ModeloImpressora.
                ConfiguracaoBE config = new ConfiguracaoBE();
                config.LinguagemImpressora = cmbImpressora.SelectedValue.ToString();
                config.TipoPorta = cmbPorta.SelectedValue.ToString();

                if (config.LinguagemImpressora == "DPL")
                {
                    config.VelocidadeDPL = cmbVelocidade.SelectedValue.ToString();
                    config.VelocidadeZPL = mConfig.VelocidadeZPL;
                    config.ModeloImpressora = mConfig.ModeloImpressora;
                    // Convert.ToInt16 of an unselected temperature gives 0.
                    config.TemperaturaDPL = Convert.ToInt16(cmbTemperatura.SelectedValue);
                }
                else if (config.LinguagemImpressora == "ZPL")
                {

                    config.VelocidadeZPL = cmbVelocidade.SelectedValue.ToString();
                    config.VelocidadeDPL = mConfig.VelocidadeDPL;
                    config.ModeloImpressora = Convert.ToInt16(cmbModelo.SelectedValue);
                    config.TemperaturaDPL = mConfig.TemperaturaDPL;
                }

                config.PortaImpressora = txtPorta.Text;
                config.Driver = txtDriver.Text;
                config.BitsPorSegundo = Convert.ToInt32(cmbBitsSegundo.SelectedValue);
                config.BitsDados = Convert.ToInt32(cmbBitsDados.SelectedValue);
                config.BitsParada = Convert.ToInt32(cmbBitsParada.SelectedValue);                
                config.Paridade = Convert.ToInt32(cmbParidade.SelectedValue);
                config.ControleFluxo = Convert.ToInt32(cmbControleFluxo.SelectedValue);
                // No control on the form edits Environment, so it is always carried over from the
                // loaded configuration.
                config.Environment = mConfig.Environment;
                
                if (rbtSim.Checked)
                {
                    config.UtilizarBD = "1";
                    // User and password are stored in upper case, the same form ValidaUsuarioDB
                    // sends them in.
                    config.Usuario = txtUsuario.Text.ToUpper();
                    config.Senha = txtSenha.Text.ToUpper();
                }
                else
                {
                    config.UtilizarBD = "0";
                    config.Usuario = string.Empty;
                    config.Senha = string.Empty;
                }

                XmlSerializer xml = new XmlSerializer(typeof(ConfiguracaoBE));
                // Overwrites Config.xml in the current directory, the file carregarConfiguracaoXML
                // reads at the next start.
                using (StreamWriter sw = new StreamWriter("Config.xml"))
                    xml.Serialize(sw, config);

                // mConfig only changes after the write succeeds. From here on, printing and the
                // selection handlers use the new values.
                mConfig = config;

                // The search controls follow the database choice just saved.
                if (rbtSim.Checked)
                    HabilitarCamposDB(true);
                else
                    HabilitarCamposDB(false);

                MessageBox.Show("Configurações salvas com sucesso.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }

        #endregion
        private void  PreencheAmbiente()
        {
            // Shows the raw Environment value. "P" selects the production connection string in the
            // database methods.
            sttAmbiente.Text = mConfig.Environment;
        }
        /// <summary>
        /// Mostrar ou não os campos para validação com o banco
        /// </summary>
        /// <param name="habilitar"></param>
        private void HabilitarCamposDB(bool habilitar)
        {
            // Shows or hides only the database search controls; the file search is always
            // available.
            rbtSomenteUm.Visible = habilitar;
            rbtFornecedor.Visible = habilitar;
            txtNumeroPedido.Visible = habilitar;
            DataBase.Visible = habilitar;
            txtFornecedor.Visible = habilitar;
        }

        /// <summary>
        /// Preenche a versão consultado o assemblyInfo
        /// </summary>
        private void PreencheVersao()
        {
            try
            {
                // With database use on, a failed version check becomes a BusinessException handled
                // below. This includes an ODBC error inside ValidaVersao, which returns false.
                if (mConfig.UtilizarBD == "1")
                {
                    if(ValidaVersao())
                        sttVersao.Text = "Versão: " + Assembly.GetEntryAssembly().GetName().Version.Major;
                    else
                        throw new BusinessException("Versão instalada neste computador não é a versão oficial do sistema.");
                }
                else
                        sttVersao.Text = "Versão: " + Assembly.GetEntryAssembly().GetName().Version.Major;
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Application.Exit closes the forms after the message. The statements after this
                // call in the Load handler are not skipped by it.
                Application.Exit();   
            }     
        }

        /// <summary>
        /// Valida usuario inativo
        /// </summary>
        private void ValidaUsuarioInativo()
        {
            try
            {
                // Uses the user and password restored by carregarConfiguracaoXML, so it must run
                // after that method.
                if (mConfig.UtilizarBD == "1")
                {
                    usuario = ValidaUsuarioDB();

                    // Only an exclusion date ends the application here. A user who is not found
                    // passes this check, and DataBase_Click reports it when a search is attempted.
                    if (usuario.DhExclusao != null)
                        throw new BusinessException("Usuário Inativo");
                }
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();  
            }
        } 
               
        /// <summary>
        /// Valida se a versão instalada é igual do banco de dados
        /// </summary>
        /// <returns></returns>
        private bool ValidaVersao()
        {  
            // Starts false, so every failure path returns false.
            bool retorno = false;
            OdbcConnection conexao = null;

            try
            {
                string strConn;

                // Environment "P" uses EtiquetaProducao from the application configuration;
                // anything else uses EtiquetaDesenvolvimento. The typed driver is prefixed; for
                // example, driver X gives "Driver={X};" followed by the stored string.
                if (mConfig.Environment == "P")
                    strConn = "Driver={" + txtDriver.Text + "};" + ConfigurationManager.ConnectionStrings["EtiquetaProducao"].ConnectionString;
                else
                    strConn = "Driver={" + txtDriver.Text + "};" + ConfigurationManager.ConnectionStrings["EtiquetaDesenvolvimento"].ConnectionString;

                conexao = new OdbcConnection(strConn);
                conexao.Open();

                // The procedure receives the running assembly's major version. The check passes
                // when it returns at least one row.
                OdbcCommand consulta = new OdbcCommand("CALL SP_BUSCARVERSAO(?)", conexao);
                consulta.CommandType = CommandType.StoredProcedure;
                consulta.CommandTimeout = 60;
                consulta.Parameters.AddWithValue("@V_VERSAO", Assembly.GetEntryAssembly().GetName().Version.Major);

                OdbcDataAdapter adaptador = new OdbcDataAdapter(consulta);
                DataSet conjunto = new DataSet();
                adaptador.Fill(conjunto);


                if (conjunto.Tables[0].Rows.Count > 0)
                    retorno = true;

                conexao.Close();

                consulta.Dispose();
                adaptador.Dispose();
                conjunto.Dispose();
            }
            catch (OdbcException odbc)
            {
                // ODBC errors are shown and logged but not rethrown, so the method returns false.
                MessageBox.Show("Ocorreu o erro: " + odbc.Message + "\n\nVerifique se o driver do MySQL Versão 5.3 está instalado");
                LogErro.GerarLogErro(odbc);
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
            finally 
            {
                // Disposes the connection and restores the cursor on every path, including an
                // exception before the connection opens.
                if (conexao != null) conexao.Dispose();
                Cursor.Current = Cursors.Default;
            }

            return retorno;
        }

        /// <summary>
        /// Processar os dados com o banco de dados.
        /// </summary>
        private void processarBancodeDados()
        {
            OdbcConnection conexao = null;

            try
            {
                // Wait cursor for the query; the finally block restores it.
                Cursor.Current = Cursors.WaitCursor;
                listaPedido = new List<PedidoBE>();

                string strConn;

                if (mConfig.Environment == "P")
                    strConn = "Driver={" + txtDriver.Text + "};" + ConfigurationManager.ConnectionStrings["EtiquetaProducao"].ConnectionString;
                else
                    strConn = "Driver={" + txtDriver.Text + "};" + ConfigurationManager.ConnectionStrings["EtiquetaDesenvolvimento"].ConnectionString;
                
                conexao = new OdbcConnection(strConn);
                conexao.Open();

                // Sends the order number without dot separators, the supplier text and the user
                // name in lower case. One of the first two is empty, because the search-mode
                // handler clears the inactive box.
                OdbcCommand consulta = new OdbcCommand("CALL SP_BUSCARETIQUETA_D(?, ?, ?)", conexao);
                consulta.CommandType = CommandType.StoredProcedure;
                consulta.CommandTimeout = 60;
                consulta.Parameters.AddWithValue("@V_NUMEROPEDIDO", txtNumeroPedido.Text.Replace(".", "").Trim());
                consulta.Parameters.AddWithValue("@V_FORNECEDOR", txtFornecedor.Text.Trim());
                consulta.Parameters.AddWithValue("@V_USUARIO", usuario.UsuarioEtq.ToLower());

                OdbcDataAdapter adaptador = new OdbcDataAdapter(consulta);
                DataSet conjunto = new DataSet();
                adaptador.Fill(conjunto);

                foreach (DataRow dr in conjunto.Tables[0].Rows)
                {
                    PedidoBE item = new PedidoBE();
                    // Each column maps to a PedidoBE property, with DBNull turned into an empty
                    // string, or 0 for NUMPEDIDO. Unlike file rows, these rows carry IdEtiqueta,
                    // IdPedido and IdFabricante.
                    item.IdEtiqueta = dr["IDETIQUETA"] != DBNull.Value ? dr["IDETIQUETA"].ToString() : string.Empty;
                    item.IdPedido = dr["IDPEDIDO"] != DBNull.Value ? dr["IDPEDIDO"].ToString() : string.Empty;
                    item.CodigoPedido = dr["NUMPEDIDO"] != DBNull.Value ? Convert.ToInt32(dr["NUMPEDIDO"]) : 0;
                    item.CodigoProduto = dr["CODPRODUTO"] != DBNull.Value ? dr["CODPRODUTO"].ToString() : string.Empty;
                    item.Descricao = dr["DESCRICAO"] != DBNull.Value ? dr["DESCRICAO"].ToString() : string.Empty;
                    item.PrecoVenda = dr["PRECOVENDA"] != DBNull.Value ? dr["PRECOVENDA"].ToString() : string.Empty;
                    item.Quantidade = dr["QTETIQUETA"] != DBNull.Value ? dr["QTETIQUETA"].ToString() : string.Empty;
                    item.Etiqueta = dr["TIPOETQ"] != DBNull.Value ? dr["TIPOETQ"].ToString() : string.Empty;
                    item.Area = dr["AREA"] != DBNull.Value ? dr["AREA"].ToString() : string.Empty;
                    item.Departamento = dr["DEP"] != DBNull.Value ? dr["DEP"].ToString() : string.Empty;
                    item.Data = dr["DATA"] != DBNull.Value ? dr["DATA"].ToString() : string.Empty;
                    item.Referencia = dr["REFERENCIA"] != DBNull.Value ? dr["REFERENCIA"].ToString() : string.Empty;
                    item.Campanha = dr["CAMPANHA"] != DBNull.Value ? dr["CAMPANHA"].ToString() : string.Empty;
                    item.Coordenado = dr["COORDENADO"] != DBNull.Value ? dr["COORDENADO"].ToString() : string.Empty;
                    item.CodigoBarra = dr["CODBARRA"] != DBNull.Value ? dr["CODBARRA"].ToString() : string.Empty;
                    item.Tema = dr["TEMA"] != DBNull.Value ? dr["TEMA"].ToString() : string.Empty;
                    item.Familia = dr["FAMILIA"] != DBNull.Value ? dr["FAMILIA"].ToString() : string.Empty;
                    item.Fabricante = dr["FABRICANTE"] != DBNull.Value ? dr["FABRICANTE"].ToString() : string.Empty;
                    item.Cor = dr["COR"] != DBNull.Value ? dr["COR"].ToString() : string.Empty;
                    item.Tamanho = dr["TAMANHO"] != DBNull.Value ? dr["TAMANHO"].ToString() : string.Empty;
                    item.Semana = dr["SEMANA"] != DBNull.Value ? dr["SEMANA"].ToString() : string.Empty;
                    item.IdFabricante = dr["IDFABRICANTE"] != DBNull.Value ? dr["IDFABRICANTE"].ToString() : string.Empty;
                    item.DescricaoAreaExposicao = dr["DESCRICAOAREAEXPOSICAO"] != DBNull.Value ? dr["DESCRICAOAREAEXPOSICAO"].ToString() : string.Empty;

                    listaPedido.Add(item);
                }
                conexao.Close();

                consulta.Dispose();
                adaptador.Dispose();
                conjunto.Dispose();

                // The grid and count are refreshed even when no rows came back, which clears the
                // previous results.
                carregarGrid(listaPedido);

                lblQuantidadeRegistros.Text = listaPedido.Count.ToString();

                // An empty result shows a not-found message instead of the success message.
                if (conjunto.Tables[0].Rows.Count > 0)
                    MessageBox.Show("Pedido(s) carregado(s) com sucesso.", "Etiqueta", MessageBoxButtons.OK);
                else
                    MessageBox.Show("Pedido não encontrado", "Etiqueta", MessageBoxButtons.OK);
            }
            catch (OdbcException odbc)
            {
                // ODBC errors are shown and logged, not rethrown, and the grid keeps its previous
                // rows.
                MessageBox.Show("Ocorreu o erro: " + odbc.Message + "\n\nVerifique se o driver do MySQL Versão 5.3 está instalado");
                LogErro.GerarLogErro(odbc);
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
            finally 
            {
                if (conexao != null) conexao.Dispose();
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Método de valida login
        /// </summary>
        /// <returns></returns>
        private UsuarioBE ValidaUsuarioDB()
        {
            // A local object that is returned even on ODBC failure, with DriveNaoInstalado set, so
            // callers can tell a connection problem from bad credentials.
            UsuarioBE usuario = new UsuarioBE();
            OdbcConnection conexao = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string strConn;

                if (mConfig.Environment == "P")
                    strConn = "Driver={" + txtDriver.Text + "};" + ConfigurationManager.ConnectionStrings["EtiquetaProducao"].ConnectionString;
                else
                    strConn = "Driver={" + txtDriver.Text + "};" + ConfigurationManager.ConnectionStrings["EtiquetaDesenvolvimento"].ConnectionString;

                conexao = new OdbcConnection(strConn);
                conexao.Open();

                OdbcCommand consulta = new OdbcCommand("CALL SP_VALIDAUSUARIO(?,?)", conexao);
                consulta.CommandType = CommandType.StoredProcedure;
                consulta.CommandTimeout = 60;
                // User and password are sent in upper case, the same form SalvarConfiguracaoXML
                // stores.
                consulta.Parameters.AddWithValue("@V_USUARIOETQ", txtUsuario.Text.ToUpper());
                consulta.Parameters.AddWithValue("@V_SENHA", txtSenha.Text.ToUpper());

                OdbcDataAdapter adaptador = new OdbcDataAdapter(consulta);
                DataSet conjunto = new DataSet();
                adaptador.Fill(conjunto);

                // With no row the object stays as constructed, and callers treat that as invalid
                // credentials through UsuarioEtq. With several rows, the last one wins.
                foreach (DataRow dr in conjunto.Tables[0].Rows)
                {
                    usuario.UsuarioEtq = dr["USUARIOETQ"] != DBNull.Value ? dr["USUARIOETQ"].ToString() : string.Empty;
                    usuario.Senha = dr["SENHA"] != DBNull.Value ? dr["SENHA"].ToString() : string.Empty;
                    // FLATIVO is read, but the callers shown here decide only on DhExclusao.
                    usuario.Flativo = dr["FLATIVO"] != DBNull.Value ? Convert.ToBoolean(dr["FLATIVO"]) : false;

                    // DhExclusao is set only when the column is non-null, so a non-null value
                    // marks an inactive user.
                    if (dr["DHEXCLUSAO"] != DBNull.Value)
                        usuario.DhExclusao = Convert.ToDateTime(dr["DHEXCLUSAO"]);
                }
                conexao.Close();

                consulta.Dispose();
                adaptador.Dispose();
                conjunto.Dispose();
            }
            catch (OdbcException odbc)
            {
                usuario.DriveNaoInstalado = true;
                MessageBox.Show("Ocorreu o erro: " + odbc.Message + "\n\nVerifique se o driver do MySQL Versão 5.3 está instalado");
                LogErro.GerarLogErro(odbc);
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
            finally
            {
                if (conexao != null) conexao.Dispose();
                Cursor.Current = Cursors.Default;
            }

            return usuario;
        }
    }
}
