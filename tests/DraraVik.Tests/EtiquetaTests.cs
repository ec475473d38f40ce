/*
 * Runs the main form without a database, with the default Programa.Config(), and covers the
 * startup screen, loading an order file into the grid, cell editing, printing from a grid row and
 * the configuration panel. Each test builds a Programa, loads text through CarregarArquivo where
 * it needs orders, and then acts on controls through Executar so the work runs on the form.
 * Programa.Pedidos is a shared sample file with orders 1001 to 1003, and several tests depend on
 * what it holds: its suppliers, its label types and an empty quantity on order 1003. Printing is
 * checked through Mensagens for refusals and through ImpressoraSerial for the bytes that are sent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DraraVik.BE;
using Telerik.WinControls.UI;
using Xunit;

namespace DraraVik.Tests
{
    public class EtiquetaTests
    {
        #region "Início"

        [Fact]
        public void Inicio_MostraAsConfiguracoesSalvasEAVersao()
        {
            using (Programa p = new Programa(Programa.Config()))
            {
                // The status bar shows the version and the environment "D", and the combo boxes
                // start from the saved configuration: DPL, speed C, temperature 10, 9600 baud with
                // 18 rates to choose from, and USB.
                Assert.Equal("Versão: 1", p.Executar(() => p.Campo<ToolStripStatusLabel>("sttVersao").Text));
                Assert.Equal("D", p.Executar(() => p.Campo<ToolStripStatusLabel>("sttAmbiente").Text));
                Assert.Equal("DPL", p.Executar(() => p.Campo<ComboBox>("cmbImpressora").SelectedValue));
                Assert.Equal("C", p.Executar(() => p.Campo<ComboBox>("cmbVelocidade").SelectedValue));
                Assert.Equal(10, p.Executar(() => p.Campo<ComboBox>("cmbTemperatura").SelectedValue));
                Assert.Equal(9600, p.Executar(() => p.Campo<ComboBox>("cmbBitsSegundo").SelectedValue));
                Assert.Equal(18, p.Executar(() => p.Campo<ComboBox>("cmbBitsSegundo").Items.Count));
                Assert.Equal("USB", p.Executar(() => p.Campo<ComboBox>("cmbPorta").SelectedValue));
                Assert.Equal("MariaDB Unicode", p.Executar(() => p.Campo<TextBox>("txtDriver").Text));
                Assert.True(p.Executar(() => p.Campo<RadioButton>("rbtNao").Checked));
                // Opening the configuration with a USB port and the database off keeps both the
                // serial group and the DataBase button hidden.
                p.AbrirConfiguracao();
                Assert.False(p.Executar(() => p.Campo<GroupBox>("grpBoxSerial").Visible));
                Assert.False(p.Executar(() => p.Campo<Button>("DataBase").Visible));
                Assert.Empty(p.Mensagens);
            }
        }

        #endregion

        #region "Arquivo e grade"

        [Fact]
        public void Arquivo_CarregaAGradeDoMaiorParaOMenorPedido()
        {
            using (Programa p = new Programa(Programa.Config()))
            {
                p.CarregarArquivo(Programa.Pedidos);

                // The grid lists orders from highest to lowest number, whatever their order in the
                // file, and the count label shows how many rows were read.
                Assert.Equal(new[] { "1003", "1002", "1001" }, p.PedidosNaGrade());
                Assert.Equal("3", p.Executar(() => p.Campo<Label>("lblQuantidadeRegistros").Text));
                Assert.Equal(new[] { "Arquivo carregado com sucesso." }, p.Mensagens);
                // Pedido looks up the order by its number and exposes fields taken from later
                // columns of the line, here the supplier and the display area.
                PedidoBE pedido = p.Pedido(1001);
                Assert.Equal("Fabr X", pedido.Fabricante);
                Assert.Equal("Vitrine", pedido.DescricaoAreaExposicao);
            }
        }

        [Fact]
        public void Arquivo_LinhaSemOsVinteCampos_AbreOAvisoDeVersao()
        {
            using (Programa p = new Programa(Programa.Config()))
            {
                // A line with only three of the twenty fields does not fill the grid; it opens the
                // version warning instead.
                p.CarregarArquivo("\"1001\",\"P123\",\"CAMISA POLO\"\n");

                Form aviso = Programa.Formularios().OfType<frmAvisoVersaoSistema>().Single();
                // The warning is closed through Invoke so that Close runs on the thread that owns
                // the form; afterwards the grid is still empty and no message was posted.
                aviso.Invoke(new Action(aviso.Close));
                Assert.Empty(p.PedidosNaGrade());
                Assert.Empty(p.Mensagens);
            }
        }

        [Fact]
        public void Grade_TipoMostraTextoEImagemDaEtiqueta()
        {
            using (Programa p = new Programa(Programa.Config()))
            {
                p.CarregarArquivo(Programa.Pedidos);

                // For each row, the Tipo cell's displayed text is paired with whether the
                // GridCellElement kept in its Tag has an image.
                var tipos = p.Executar(() => p.Grade.Rows.Cast<DataGridViewRow>().Select(r =>
                {
                    DataGridViewCell celula = r.Cells[(int)enumGridEtiqueta.Tipo];
                    return celula.FormattedValue + "/" + (((GridCellElement)celula.Tag).Image != null);
                }).ToList());
                // Rows follow the grid order 1003, 1002, 1001, and file values such as "TAG P" are
                // shown as "Tag P", each with an image.
                Assert.Equal(new[] { "Tag G/True", "Adesiva/True", "Tag P/True" }, tipos);
            }
        }

        [Fact]
        public void Grade_QuantidadeVaziaComecaEmZeroNoEditor()
        {
            using (Programa p = new Programa(Programa.Config()))
            {
                p.CarregarArquivo(Programa.Pedidos);

                object editor = p.Executar(() =>
                {
                    // Editing the Quantidade cell of the first row, order 1003, opens a
                    // GridSpinEditor on grvEtiqueta.
                    p.Grade.CurrentCell = p.Grade.Rows[0].Cells["Quantidade"];
                    p.Grade.BeginEdit(true);
                    return p.Campo<RadGridView>("grvEtiqueta").ActiveEditor;
                });

                Assert.IsType<GridSpinEditor>(editor);
                // The file gives 1003 an empty quantity, and it starts as "0".
                Assert.Equal("0", p.Pedido(1003).Quantidade);

                // typed into the open editor, then Enter
                p.Executar(() =>
                {
                    // ProcessDialogKey is protected, so it is invoked through reflection to send
                    // Enter, which commits the typed "7" to the order.
                    p.Grade.EditingControl.Text = "7";
                    typeof(DataGridView).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(p.Grade, new object[] { Keys.Enter });
                });
                Assert.Equal("7", p.Pedido(1003).Quantidade);
            }
        }

        [Fact]
        public void Grade_ImprimirRecusaZplSemModeloEPedidoSemQuantidade()
        {
            ConfiguracaoBE config = Programa.Config();
            // ZPL with model 0 counts as having no model, so the first print is refused.
            config.LinguagemImpressora = "ZPL";
            config.ModeloImpressora = 0;
            using (Programa p = new Programa(config))
            {
                p.CarregarArquivo(Programa.Pedidos);
                p.ClicarImprimir(1001);
                Assert.Equal("Informe o modelo da impressora.", p.Mensagens.Last());

                // Saving model 1 clears the model check; order 1003 then fails on its empty
                // quantity, and the current cell moves to Quantidade.
                p.Executar(() => p.Campo<ComboBox>("cmbModelo").SelectedValue = 1);
                p.Clicar("btnSalvarConfiguracao");
                p.ClicarImprimir(1003);
                Assert.Equal("Informe a quantidade.", p.Mensagens.Last());
                Assert.Equal("Quantidade", p.Executar(() => p.Grade.CurrentCell.OwningColumn.Name));
            }
        }

        [Fact]
        public void Grade_ImprimirEnviaAEtiquetaPelaPortaSerial()
        {
            ConfiguracaoBE config = Programa.Config();
            config.TipoPorta = "SERIAL";
            using (Programa p = new Programa(config))
            {
                // The extra line repeats order 1001 with product P126, so two grid rows share one
                // order number.
                p.CarregarArquivo(Programa.Pedidos +
                    "\"1001\",\"P126\",\"BERMUDA\",\"49,90\",\"3\",\"TAG P\",\"Masculino\",\"12\",\"12/2026\",\"REF-004\",\"\",\"\",\"45678901\",\"\",\"Bermudas\",\"Fabr X\",\"AZUL\",\"M\",\"50\",\"\"\n");
                ImpressoraSerial impressora = new ImpressoraSerial();

                p.ClicarImprimir(1001);

                string recebido = impressora.Recebido("E");
                // The serial output must begin with the bytes shown, contain the description line
                // for CAMISA POLO and contain the Q command for this print.
                Assert.StartsWith("\u0002f270\r", recebido);
                Assert.Contains("191100101000012CAMISA POLO\r", recebido);
                Assert.Contains("Q0002\r", recebido);

                // the clicked row's product, not the first one of its order
                impressora = new ImpressoraSerial();
                // Passing the product picks the clicked row, so BERMUDA is printed instead of the
                // first product of order 1001.
                p.ClicarImprimir(1001, "P126");
                Assert.Contains("191100101000012BERMUDA\r", impressora.Recebido("E"));
            }
        }

        #endregion

        #region "Configuração"

        [Fact]
        public void Configuracao_LinguagemPortaEBancoMostramSeusCampos()
        {
            using (Programa p = new Programa(Programa.Config()))
            {
                p.AbrirConfiguracao();
                // Choosing ZPL shows the model box, hides temperature and reduces the speed list
                // to 5 options.
                p.Executar(() => p.Campo<ComboBox>("cmbImpressora").SelectedValue = "ZPL");
                Assert.True(p.Executar(() => p.Campo<ComboBox>("cmbModelo").Visible));
                Assert.False(p.Executar(() => p.Campo<ComboBox>("cmbTemperatura").Visible));
                Assert.Equal(5, p.Executar(() => p.Campo<ComboBox>("cmbVelocidade").Items.Count));

                // The serial group appears only while the port is SERIAL and hides again when USB
                // is chosen.
                p.Executar(() => p.Campo<ComboBox>("cmbPorta").SelectedValue = "SERIAL");
                Assert.True(p.Executar(() => p.Campo<GroupBox>("grpBoxSerial").Visible));
                p.Executar(() => p.Campo<ComboBox>("cmbPorta").SelectedValue = "USB");
                Assert.False(p.Executar(() => p.Campo<GroupBox>("grpBoxSerial").Visible));

                p.Executar(() => p.Campo<RadioButton>("rbtSim").Checked = true);
                Assert.True(p.Executar(() => p.Campo<TextBox>("txtUsuario").Enabled));
                // Switching back to "Não" disables the user box and clears what was typed in it.
                p.Executar(() => { p.Campo<TextBox>("txtUsuario").Text = "X"; p.Campo<RadioButton>("rbtNao").Checked = true; });
                Assert.False(p.Executar(() => p.Campo<TextBox>("txtUsuario").Enabled));
                Assert.Equal("", p.Executar(() => p.Campo<TextBox>("txtUsuario").Text));
            }
        }

        [Fact]
        public void Configuracao_SalvarValidaOsCamposEGravaOConfigXml()
        {
            ConfiguracaoBE config = Programa.Config();
            config.TipoPorta = "SERIAL";
            // An empty serial port makes the first save fail on the port.
            config.PortaImpressora = "";
            using (Programa p = new Programa(config))
            {
                // Save checks the port, then the model, then the driver, then the user, and each
                // step below fixes only the field that was just reported.
                p.Clicar("btnSalvarConfiguracao");
                Assert.Equal("Informe a porta de conexão.", p.Mensagens.Last());

                p.Executar(() =>
                {
                    p.Campo<TextBox>("txtPorta").Text = ImpressoraSerial.Porta;
                    p.Campo<ComboBox>("cmbImpressora").SelectedValue = "ZPL";
                });
                p.Clicar("btnSalvarConfiguracao");
                Assert.Equal("Informe o modelo da impressora.", p.Mensagens.Last());

                p.Executar(() =>
                {
                    p.Campo<ComboBox>("cmbModelo").SelectedValue = 2;
                    // A driver of only a space is refused in the same way as an empty one.
                    p.Campo<TextBox>("txtDriver").Text = " ";
                });
                p.Clicar("btnSalvarConfiguracao");
                Assert.Equal("Informe o driver", p.Mensagens.Last());

                p.Executar(() =>
                {
                    p.Campo<TextBox>("txtDriver").Text = "MariaDB Unicode";
                    // Turning the database on with no user fails on the user; switching it off
                    // again below removes that requirement.
                    p.Campo<RadioButton>("rbtSim").Checked = true;
                });
                p.Clicar("btnSalvarConfiguracao");
                Assert.Equal("Informe o usuário.", p.Mensagens.Last());

                p.Executar(() =>
                {
                    p.Campo<RadioButton>("rbtNao").Checked = true;
                    p.Campo<ComboBox>("cmbVelocidade").SelectedValue = "E";
                    p.Campo<ComboBox>("cmbParidade").SelectedValue = 2;
                });
                p.Clicar("btnSalvarConfiguracao");
                Assert.Equal("Configurações salvas com sucesso.", p.Mensagens.Last());

                ConfiguracaoBE salvo = p.ConfigSalva();
                Assert.Equal("ZPL", salvo.LinguagemImpressora);
                Assert.Equal(2, salvo.ModeloImpressora);
                // The speed picked while ZPL was selected is saved as VelocidadeZPL, and
                // VelocidadeDPL keeps its earlier "C".
                Assert.Equal("E", salvo.VelocidadeZPL);
                Assert.Equal("C", salvo.VelocidadeDPL);
                Assert.Equal("SERIAL", salvo.TipoPorta);
                Assert.Equal(ImpressoraSerial.Porta, salvo.PortaImpressora);
                Assert.Equal(2, salvo.Paridade);
                // With "Não" selected, UtilizarBD is saved as "0".
                Assert.Equal("0", salvo.UtilizarBD);
                Assert.Equal("D", salvo.Environment);
            }
        }

        #endregion
    }
}
