/*
 * Runs the main form against a prepared database with UtilizarBD set to "1" and checks login,
 * version and order searches. Each test calls Banco.Limpar first and then seeds users, the
 * official version and labels, so no test depends on the rows another one left behind. Programa
 * drives the form: Executar runs a delegate on the form and returns its result, Campo fetches a
 * control or field by name, and Mensagens collects the messages the form shows. A program is
 * created only after seeding, because its constructor already consults the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DraraVik.BE;
using Xunit;

namespace DraraVik.Tests
{
    public class BancoTests
    {
        /// <summary>
        /// Expected text of the message shown when the official version has not been registered;
        /// the save test and the startup test both match on it.
        /// </summary>
        private const string Versao = "Versão instalada neste computador não é a versão oficial do sistema.";

        /// <summary>
        /// Starts from the default Programa.Config() and turns the database on with the given
        /// credentials, so the constructor validates them right away.
        /// </summary>
        private static ConfiguracaoBE ComBanco(string usuario, string senha)
        {
            ConfiguracaoBE config = Programa.Config();
            config.UtilizarBD = "1";
            config.Usuario = usuario;
            config.Senha = senha;
            return config;
        }

        #region "Usuário e versão"

        [Fact]
        public void Salvar_ComBanco_ValidaUsuarioInativoEVersao()
        {
            Banco.Limpar();
            // A null third argument leaves BIRO active, while ANTIGO gets yesterday's date and is
            // reported as "Usuário Inativo" below.
            Banco.Usuario("BIRO", "SENHA", null);
            Banco.Usuario("ANTIGO", "SENHA", DateTime.Now.AddDays(-1));
            using (Programa p = new Programa(Programa.Config()))
            {
                // Fills the database options and clicks save; the radio, user and password are set
                // inside Executar and the click comes after it, so the click sees the new values.
                Action<string, string> salvar = (usuario, senha) =>
                {
                    p.Executar(() =>
                    {
                        p.Campo<RadioButton>("rbtSim").Checked = true;
                        p.Campo<TextBox>("txtUsuario").Text = usuario;
                        p.Campo<TextBox>("txtSenha").Text = senha;
                    });
                    p.Clicar("btnSalvarConfiguracao");
                };

                // The checks run in a fixed order: a wrong password is refused first, then an
                // inactive user, and a valid user still fails until the version is official; each
                // assertion reads only the newest message.
                salvar("biro", "errada");
                Assert.Equal("Usuário ou senha inválido", p.Mensagens.Last());
                salvar("antigo", "senha");
                Assert.Equal("Usuário Inativo", p.Mensagens.Last());
                // Lowercase "biro"/"senha" pass the credential check, and ConfigSalva later
                // reports them as "BIRO"/"SENHA", so the stored values are upper case.
                salvar("biro", "senha");
                Assert.Equal(Versao, p.Mensagens.Last());

                // Registering the official version is what lets the same credentials that failed
                // just above save successfully.
                Banco.VersaoOficial();
                salvar("biro", "senha");
                Assert.Equal("Configurações salvas com sucesso.", p.Mensagens.Last());
                // After a successful save the DataBase search button becomes visible.
                Assert.True(p.Executar(() => p.Campo<Button>("DataBase").Visible));

                ConfiguracaoBE salvo = p.ConfigSalva();
                Assert.Equal("1", salvo.UtilizarBD);
                Assert.Equal("BIRO", salvo.Usuario);
                Assert.Equal("SENHA", salvo.Senha);
            }
        }

        [Fact]
        public void Inicio_ComBanco_SaiComAMensagemQuandoVersaoOuUsuarioNaoValem()
        {
            // The database is reset again so the version is not official yet for the first program
            // below.
            Banco.Limpar();
            Banco.Usuario("BIRO", "SENHA", null);
            Banco.Usuario("ANTIGO", "SENHA", DateTime.Now.AddDays(-1));
            using (Programa p = new Programa(ComBanco("BIRO", "SENHA")))
            {
                // Construction alone runs the checks: BIRO is valid, but the unofficial version
                // makes the program close with that message.
                Assert.True(p.Encerrado);
                Assert.Contains(Versao, p.Mensagens);
            }

            Banco.VersaoOficial();
            using (Programa p = new Programa(ComBanco("ANTIGO", "SENHA")))
            {
                Assert.True(p.Encerrado);
                // With the version now official, the inactive user produces exactly one message
                // and the program closes.
                Assert.Equal(new[] { "Usuário Inativo" }, p.Mensagens);
            }

            using (Programa p = new Programa(ComBanco("BIRO", "SENHA")))
            {
                // A valid user and the official version leave the program open and show no
                // message.
                Assert.False(p.Encerrado);
                Assert.Empty(p.Mensagens);
            }
        }

        #endregion

        #region "Pedidos do banco"

        [Fact]
        public void Buscar_PorNumeroDoPedidoOuPorFornecedor()
        {
            Banco.Limpar();
            Banco.Usuario("BIRO", "SENHA", null);
            Banco.VersaoOficial();
            // Two orders from one supplier and one from another let the test tell a search by
            // order number apart from a search by supplier.
            Banco.Etiqueta("Confeccoes Alfa", 2001, "A1", "TAG P", 59.9m, 6);
            Banco.Etiqueta("Confeccoes Alfa", 2002, "A2", "ADESIVA", 9.9m, 3);
            Banco.Etiqueta("Beta Malhas", 3001, "B1", "TAG G", 129.9m, 2);
            using (Programa p = new Programa(ComBanco("BIRO", "SENHA")))
            {
                // A letter passed to the order-number key handler is marked handled, so only
                // digits reach the box.
                KeyPressEventArgs letra = new KeyPressEventArgs('a');
                p.Chamar("txtNumeroPedido_KeyPress", p.Campo<TextBox>("txtNumeroPedido"), letra);
                Assert.True(letra.Handled);

                p.Executar(() => p.Campo<TextBox>("txtNumeroPedido").Text = "2001");
                // The box reformats 2001 as "2.001", yet the search still finds order 2001.
                Assert.Equal("2.001", p.Executar(() => p.Campo<TextBox>("txtNumeroPedido").Text));
                p.Clicar("DataBase");
                Assert.Equal("Pedido(s) carregado(s) com sucesso.", p.Mensagens.Last());
                Assert.Equal(new[] { "2001" }, p.PedidosNaGrade());
                // The decimal 59.9m comes back as the text "59,90", with a comma and two decimal
                // places.
                PedidoBE pedido = p.Campo<System.Collections.Generic.List<PedidoBE>>("listaPedido").Single();
                Assert.Equal("59,90", pedido.PrecoVenda);
                Assert.Equal("6", pedido.Quantidade);
                Assert.Equal("Confeccoes Alfa", pedido.Fabricante);

                p.Executar(() =>
                {
                    p.Campo<RadioButton>("rbtFornecedor").Checked = true;
                    // Two letters are too few: the supplier search asks for at least 3.
                    p.Campo<TextBox>("txtFornecedor").Text = "al";
                });
                p.Clicar("DataBase");
                Assert.Equal("Informe ao menos 3 letras.", p.Mensagens.Last());

                p.Executar(() => p.Campo<TextBox>("txtFornecedor").Text = "alfa");
                p.Clicar("DataBase");
                // "alfa" matches "Confeccoes Alfa" regardless of case, returning both of its
                // orders with the higher number first, and the count label shows 2.
                Assert.Equal(new[] { "2002", "2001" }, p.PedidosNaGrade());
                Assert.Equal("2", p.Executar(() => p.Campo<Label>("lblQuantidadeRegistros").Text));

                p.Executar(() =>
                {
                    p.Campo<RadioButton>("rbtSomenteUm").Checked = true;
                    p.Campo<TextBox>("txtNumeroPedido").Text = "9999";
                });
                p.Clicar("DataBase");
                // An order number that does not exist gives "Pedido não encontrado" and also
                // empties the grid that the previous search had filled.
                Assert.Equal("Pedido não encontrado", p.Mensagens.Last());
                Assert.Empty(p.PedidosNaGrade());
            }
        }

        [Fact]
        public void Buscar_SemUsuarioValidadoRecusa()
        {
            Banco.Limpar();
            Banco.VersaoOficial();
            // No user is seeded, so NINGUEM is unknown; startup shows nothing and the only message
            // comes from the search refusing the credentials.
            using (Programa p = new Programa(ComBanco("NINGUEM", "SENHA")))
            {
                p.Executar(() => p.Campo<TextBox>("txtNumeroPedido").Text = "2001");
                p.Clicar("DataBase");
                Assert.Equal(new[] { "Usuário ou senha inválido" }, p.Mensagens);
            }
        }

        [Fact]
        public void Imprimir_EtiquetaDoBanco_RegistraAImpressao()
        {
            Banco.Limpar();
            Banco.Usuario("BIRO", "SENHA", null);
            Banco.VersaoOficial();
            // The returned id is used below to find the print record for this label.
            int id = Banco.Etiqueta("Confeccoes Alfa", 2001, "A1", "TAG P", 59.9m, 6);
            ConfiguracaoBE config = ComBanco("BIRO", "SENHA");
            config.TipoPorta = "SERIAL";
            using (Programa p = new Programa(config))
            {
                p.Executar(() => p.Campo<TextBox>("txtNumeroPedido").Text = "2001");
                p.Clicar("DataBase");
                // Created after loading and before the click, so the assertion reads what this
                // print sent over the serial port.
                ImpressoraSerial impressora = new ImpressoraSerial();

                p.ClicarImprimir(2001);

                Assert.Contains("122100000430015A1\r", impressora.Recebido("E"));
                // Printing a label loaded from the database also writes an ETIQUETAIMPRESSA row
                // for the user, and its QTIMPRESSAO equals the seeded quantity of 6.
                Assert.Equal(6, Convert.ToInt32(Banco.Executar("SELECT QTIMPRESSAO FROM ETIQUETAIMPRESSA WHERE IDETIQUETA = ? AND USUARIOETQ = 'BIRO'", id)));
            }
        }

        #endregion
    }
}
