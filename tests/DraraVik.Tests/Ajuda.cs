/*
 * Drives the real DraraVik program end to end from tests. Programa writes a Config.xml into a
 * fresh temporary folder, makes it the current directory, runs the program's entry assembly on an
 * STA thread, and waits for the main form to finish loading. Tests then reach the form's private
 * fields and handlers by reflection, always running on its UI thread through Executar. A timer
 * closes each message box as it appears and records its text. ImpressoraSerial reads what a
 * capture file gained since it was made, and Banco seeds and clears the development database with
 * plain SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DraraVik;
using DraraVik.BE;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraraVik.Tests
{
    /// <summary>
    /// Runs DraraVik's own Main on a UI thread, in a new working folder holding the given Config.xml,
    /// and closes every MessageBox it shows, keeping the texts in Mensagens.
    /// </summary>
    public sealed class Programa : IDisposable
    {
        /// <summary>
        /// Three import lines of 20 quoted, comma-separated fields, with prices written with a
        /// decimal comma. The orders come out of numeric order (1001, 1003, 1002), and the second
        /// line leaves its fifth field and several later ones empty.
        /// </summary>
        public const string Pedidos =
            "\"1001\",\"P123\",\"CAMISA POLO\",\"59,90\",\"6\",\"TAG P\",\"Masculino\",\"12\",\"12/2026\",\"REF-001\",\"VERAO\",\"Coord\",\"12345678\",\"Praia\",\"Camisas\",\"Fabr X\",\"AZUL\",\"M\",\"50\",\"Vitrine\"\n" +
            "\"1003\",\"P124\",\"CALCA JEANS\",\"129,90\",\"\",\"TAG G\",\"Masculino\",\"14\",\"12/2026\",\"REF-0000000002\",\"\",\"\",\"23456789\",\"\",\"Calcas\",\"Fabr Y\",\"PRETO\",\"42\",\"50\",\"\"\n" +
            "\"1002\",\"P125\",\"MEIA\",\"9,90\",\"10\",\"ADESIVA\",\"Infantil\",\"3\",\"12/2026\",\"REF-003\",\"\",\"\",\"34567890\",\"\",\"Meias\",\"Fabr Z\",\"BRANCO\",\"U\",\"50\",\"\"\n";

        private readonly List<string> mensagens = new List<string>();
        private readonly System.Threading.Timer vigia;
        private readonly Thread ui;

        public readonly string Pasta;
        public readonly frmEtiqueta Tela;

        public Programa(ConfiguracaoBE config)
        {
            // The GUID in "N" form (32 hex digits, no dashes) gives every instance its own folder,
            // so runs never share a Config.xml.
            Pasta = Path.Combine(Path.GetTempPath(), "draravik-teste-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pasta);
            using (StreamWriter sw = new StreamWriter(Path.Combine(Pasta, "Config.xml")))
                new XmlSerializer(typeof(ConfiguracaoBE)).Serialize(sw, config);
            // The current directory is process-wide, which is one reason the assembly turns test
            // parallelization off.
            Environment.CurrentDirectory = Pasta;

            // Forms already open are remembered, so a frmEtiqueta left over from an earlier test
            // is not taken for this run's.
            List<Form> anteriores = Formularios();
            // The timer fires on thread-pool threads every 50 ms, starting after 50 ms, until
            // Dispose.
            vigia = new System.Threading.Timer(FecharMensagens, null, 50, 50);
            // ExecuteAssemblyByName runs the program's entry point inside this AppDomain, so
            // Application.OpenForms and static state are shared with the test. The thread stays
            // alive until Main returns, and WinForms needs it to be STA.
            ui = new Thread(() => AppDomain.CurrentDomain.ExecuteAssemblyByName(typeof(frmEtiqueta).Assembly.FullName));
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            // Load's last step shows the environment in the status bar
            for (int i = 0; i < 200 && ui.IsAlive; i++)
            {
                Thread.Sleep(50);
                frmEtiqueta tela = Formularios().OfType<frmEtiqueta>().FirstOrDefault(f => !anteriores.Contains(f));
                if (tela != null && tela.IsHandleCreated && Campo<ToolStripStatusLabel>(tela, "sttAmbiente").Text == config.Environment)
                {
                    Tela = tela;
                    // An empty Invoke blocks until the UI thread pumps messages, so the form
                    // already takes calls when the constructor returns.
                    Executar(() => { });
                    break;
                }
            }
        }

        public static ConfiguracaoBE Config()
        {
            return new ConfiguracaoBE
            {
                LinguagemImpressora = "DPL", VelocidadeDPL = "C", TemperaturaDPL = 10, VelocidadeZPL = "C",
                TipoPorta = "USB", PortaImpressora = Environment.GetEnvironmentVariable("DRARAVIK_PORTA"),
                Driver = "MariaDB Unicode", Environment = "D", BitsPorSegundo = 9600, BitsDados = 8,
                Paridade = 0, BitsParada = 1, ControleFluxo = 0, UtilizarBD = "0", Usuario = "", Senha = ""
            };
        }

        /// <summary>The Config.xml that the program wrote in its working folder.</summary>
        public ConfiguracaoBE ConfigSalva()
        {
            using (StreamReader sr = new StreamReader(Path.Combine(Pasta, "Config.xml")))
                return (ConfiguracaoBE)new XmlSerializer(typeof(ConfiguracaoBE)).Deserialize(sr);
        }

        /// <summary>Whether the program's Main has returned.</summary>
        public bool Encerrado
        {
            // Each read blocks up to 5 s while the program still runs and then gives false.
            get { return ui.Join(5000); }
        }

        public List<string> Mensagens
        {
            // Copies under the lock because the timer thread adds to the list concurrently.
            get { lock (mensagens) return mensagens.ToList(); }
        }

        public void Executar(Action acao)
        {
            // Invoke blocks until the action has run on the form's thread and rethrows any
            // exception it raised.
            Tela.Invoke(acao);
        }

        public T Executar<T>(Func<T> funcao)
        {
            return (T)Tela.Invoke(funcao);
        }

        public T Campo<T>(string nome)
        {
            return Campo<T>(Tela, nome);
        }

        private static T Campo<T>(frmEtiqueta tela, string nome)
        {
            // A misspelled name makes GetField return null, and the call then fails with a
            // NullReferenceException.
            return (T)typeof(frmEtiqueta).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);
        }

        /// <summary>Calls one of frmEtiqueta's own methods or handlers on the UI thread.</summary>
        public void Chamar(string metodo, params object[] argumentos)
        {
            // Exceptions thrown by the invoked method arrive wrapped in a
            // TargetInvocationException.
            MethodInfo m = typeof(frmEtiqueta).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            Executar(() => m.Invoke(Tela, argumentos));
        }

        public void Clicar(string botao)
        {
            // Follows the designer's naming: the handler of a button field X is X_Click, called
            // here with the button as sender.
            Chamar(botao + "_Click", Campo<Button>(botao), EventArgs.Empty);
        }

        public void AbrirConfiguracao()
        {
            Executar(() => Campo<TabControl>("tabControl1").SelectedTab = Campo<TabPage>("Configuracao"));
        }

        public DataGridView Grade
        {
            // Reaches into the RadGridView's non-public grade field, the DataGridView that
            // actually holds the rows.
            get { return (DataGridView)typeof(RadGridView).GetField("grade", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Campo<RadGridView>("grvEtiqueta")); }
        }

        /// <summary>The order that the program holds under that number.</summary>
        public PedidoBE Pedido(int codigo)
        {
            // Single throws when no order, or more than one, has that code.
            return Campo<List<PedidoBE>>("listaPedido").Single(x => x.CodigoPedido == codigo);
        }

        public List<string> PedidosNaGrade()
        {
            return Executar(() => Grade.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["CodigoPedido"].Value)).ToList());
        }

        /// <summary>Clicks the "Impressão" command cell of the row of that order (and product, when given), as the user does.</summary>
        public void ClicarImprimir(int pedido, string produto = null)
        {
            Executar(() =>
            {
                // First throws when no row matches. The column index comes from
                // enumGridEtiqueta.Impressao.
                DataGridViewRow linha = Grade.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["CodigoPedido"].Value) == pedido
                    && (produto == null || Convert.ToString(r.Cells["CodigoProduto"].Value) == produto));
                // Raising OnCellContentClick directly runs the grid's CellContentClick handlers,
                // and through them CommandCellClick, without a mouse.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Grade, new object[] { new DataGridViewCellEventArgs((int)enumGridEtiqueta.Impressao, linha.Index) });
            });
        }

        public void CarregarArquivo(string conteudo)
        {
            // The file is written into the test folder and its path typed into txtArquivo, then
            // processarArquivo runs as the form would run it.
            string arquivo = Path.Combine(Pasta, "pedidos.txt");
            File.WriteAllText(arquivo, conteudo);
            Executar(() => Campo<TextBox>("txtArquivo").Text = arquivo);
            Chamar("processarArquivo");
        }

        public static List<Form> Formularios()
        {
            // Enumerating OpenForms while another thread opens or closes a form throws
            // InvalidOperationException. It is retried with 5 ms pauses; from the 21st attempt on
            // the filter no longer matches and the exception propagates.
            for (int tentativa = 0; ; tentativa++)
            {
                try { return Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) when (tentativa < 20) { Thread.Sleep(5); }
            }
        }

        private void FecharMensagens(object estado)
        {
            // The message box form and its text field are found by their private names. Setting
            // Tag marks a box already recorded, so one still visible on the next tick is not
            // counted twice.
            foreach (Form f in Formularios().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.Tag == null))
            {
                f.Tag = "fechando";
                lock (mensagens)
                    mensagens.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                // Close is posted to the box's own thread because this runs on a pool thread.
                f.BeginInvoke(new Action(f.Close));
            }
        }

        public void Dispose()
        {
            // Posting Application.Exit to the UI thread lets Main return; the join then waits up
            // to 10 s before the timer stops.
            if (ui.IsAlive && Tela != null && !Tela.IsDisposed)
                Tela.BeginInvoke(new Action(Application.Exit));
            ui.Join(10000);
            vigia.Dispose();
        }
    }

    /// <summary>What the serial printer stand-in captured since this object was made.</summary>
    public sealed class ImpressoraSerial
    {
        private static readonly string Captura = Environment.GetEnvironmentVariable("DRARAVIK_SERIAL_CAPTURA");
        /// <summary>
        /// The file length at construction becomes the starting offset, so Recebido returns only
        /// what came later; a missing file starts at 0.
        /// </summary>
        private readonly long inicio = File.Exists(Captura) ? new FileInfo(Captura).Length : 0;

        public static string Porta
        {
            get { return Environment.GetEnvironmentVariable("DRARAVIK_PORTA"); }
        }

        /// <summary>Waits for a whole job, which ends with the layout's final command.</summary>
        public string Recebido(string fim)
        {
            string texto = "";
            // Polls up to 100 × 50 ms = 5 s until the text, with trailing whitespace trimmed, ends
            // with fim. Whatever was read by then is returned, even if partial.
            for (int i = 0; i < 100 && !texto.TrimEnd().EndsWith(fim); i++)
            {
                Thread.Sleep(50);
                // FileShare.ReadWrite lets the file be read while its writer keeps it open.
                using (FileStream fs = new FileStream(Captura, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    fs.Seek(inicio, SeekOrigin.Begin);
                    texto = new StreamReader(fs, Encoding.ASCII).ReadToEnd();
                }
            }
            return texto;
        }
    }

    /// <summary>The development database that the connection strings name, as its administrator.</summary>
    public static class Banco
    {
        public static object Executar(string sql, params object[] valores)
        {
            // Connects as root through the local socket to the etiquetadev database.
            using (OdbcConnection conexao = new OdbcConnection("Driver={MariaDB Unicode};Server=localhost;Socket=/run/mysqld/mysqld.sock;Database=etiquetadev;UID=root;"))
            {
                conexao.Open();
                OdbcCommand comando = new OdbcCommand(sql, conexao);
                foreach (object valor in valores)
                    comando.Parameters.AddWithValue("?", valor);
                // ExecuteScalar gives the first column of the first row, or null when there is
                // none; Etiqueta relies on that null to find a missing manufacturer.
                return comando.ExecuteScalar();
            }
        }

        public static void Limpar()
        {
            // ETIQUETA rows point at PEDIDO and PEDIDO rows at FABRICANTE by id (see Etiqueta), so
            // the tables are listed with referencing ones first.
            foreach (string tabela in new[] { "ETIQUETAIMPRESSA", "ETIQUETA", "PEDIDO", "FABRICANTE", "USUARIOETQ", "VERSAO" })
                Executar("DELETE FROM " + tabela);
        }

        public static void Usuario(string usuario, string senha, DateTime? exclusao)
        {
            // The server stores the SHA-256 of the password. A null exclusao gives an active user
            // (FLATIVO 1); a date gives an inactive one excluded at that time.
            Executar("INSERT INTO USUARIOETQ (USUARIOETQ, SENHA, FLATIVO, DHEXCLUSAO) VALUES (?, SHA2(?, 256), ?, ?)",
                     usuario, senha, exclusao == null ? 1 : 0, (object)exclusao ?? DBNull.Value);
        }

        /// <summary>Makes the running program's version (DraraVik.exe's major) an official one.</summary>
        public static void VersaoOficial()
        {
            // Valid from yesterday with no end date, so the version counts as current today.
            Executar("INSERT INTO VERSAO (VERSAO, DATAVALIDADEINICIO, DATAVALIDADEFIM) VALUES (?, CURDATE() - INTERVAL 1 DAY, NULL)",
                     typeof(frmEtiqueta).Assembly.GetName().Version.Major);
        }

        /// <summary>Inserts one label and returns its id.</summary>
        public static int Etiqueta(string fabricante, int pedido, string produto, string tipo, decimal preco, int quantidade)
        {
            // Looks the manufacturer up by name and creates it only when the lookup returns null.
            object idFabricante = Executar("SELECT IDFABRICANTE FROM FABRICANTE WHERE FABRICANTE = ?", fabricante);
            if (idFabricante == null)
            {
                Executar("INSERT INTO FABRICANTE (FABRICANTE) VALUES (?)", fabricante);
                idFabricante = Executar("SELECT IDFABRICANTE FROM FABRICANTE WHERE FABRICANTE = ?", fabricante);
            }
            Executar("INSERT INTO PEDIDO (NUMPEDIDO, IDFABRICANTE) VALUES (?, ?)", pedido, idFabricante);
            // MAX(IDPEDIDO) picks the PEDIDO row inserted just above, since nothing else writes to
            // the database meanwhile. The label's remaining columns are fixed values.
            Executar("INSERT INTO ETIQUETA (IDPEDIDO, CODPRODUTO, DESCRICAO, PRECOVENDA, QTETIQUETA, TIPOETQ, AREA, DEP, DATA, REFERENCIA, CAMPANHA, COORDENADO, CODBARRA, TEMA, FAMILIA, COR, TAMANHO, SEMANA) " +
                     "VALUES ((SELECT MAX(IDPEDIDO) FROM PEDIDO), ?, ?, ?, ?, ?, 'Masculino', '12', '12/2026', 'REF', '', '', '12345678', '', 'Familia', 'AZUL', 'M', '50')",
                     produto, "PRODUTO " + produto, preco, quantidade, tipo);
            // The highest IDETIQUETA is taken as the id of the row just inserted.
            return Convert.ToInt32(Executar("SELECT MAX(IDETIQUETA) FROM ETIQUETA"));
        }
    }
}
