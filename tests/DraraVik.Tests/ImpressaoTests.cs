/*
 * Calls each label layout of claEtiqueta directly and reads the file the print job leaves in the
 * spool folder given by DRARAVIK_SPOOL, under the printer's name with a .prn extension. Pedido
 * builds one fixed order that varies only in quantity, Usb gives every job its own printer name,
 * and Imprimir invokes a layout by its method name. The tests then look for expected command lines
 * in the output and check that failures are written to a log file before being rethrown.
 */
using System;
using System.IO;
using DraraVik.BE;
using DraraVik.Class;
using Xunit;

namespace DraraVik.Tests
{
    public class ImpressaoTests
    {
        /// <summary>
        /// Read once; Imprimir combines it with the printer name to find the output, so tests that
        /// use Imprimir need this environment variable set.
        /// </summary>
        private static readonly string Spool = Environment.GetEnvironmentVariable("DRARAVIK_SPOOL");

        /// <summary>
        /// The reference is longer than the TagG DPL layout prints, and "Coração" has accents,
        /// which come out as "Coracao".
        /// </summary>
        private static PedidoBE Pedido(string quantidade)
        {
            return new PedidoBE
            {
                CodigoPedido = 1001, CodigoProduto = "P123", Descricao = "CAMISA POLO", PrecoVenda = "59,90",
                Quantidade = quantidade, Area = "Masculino", Departamento = "12", Data = "12/2026",
                Referencia = "REF-0000000000002", Campanha = "VERAO", Coordenado = "Coração", CodigoBarra = "12345678",
                Tema = "Praia", Familia = "Camisas", Fabricante = "Fabr X", DescricaoAreaExposicao = "Vitrine"
            };
        }

        /// <summary>A USB configuration whose jobs the spooler stand-in files under a printer of its own.</summary>
        private static ConfiguracaoBE Usb(string linguagem, int modelo)
        {
            ConfiguracaoBE config = Programa.Config();
            config.LinguagemImpressora = linguagem;
            config.ModeloImpressora = modelo;
            // A new Guid on each call keeps jobs from writing to the same spool file, so a test
            // never reads another test's output.
            config.NomeImpressora = "teste-" + Guid.NewGuid().ToString("N");
            return config;
        }

        private static string Imprimir(string metodo, PedidoBE pedido, ConfiguracaoBE config)
        {
            // The layouts run with the temp folder as the current directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            // Every layout is a public method taking (PedidoBE, ConfiguracaoBE), so it can be
            // called through reflection by its name alone.
            typeof(claEtiqueta).GetMethod(metodo).Invoke(new claEtiqueta(), new object[] { pedido, config });
            return File.ReadAllText(Path.Combine(Spool, config.NomeImpressora + ".prn"));
        }

        #region "Layouts"

        [Theory]
        [InlineData("ImprimirEtiquetaTagPDPL", 0, "7", "H10\r", "SC\r", "191100101000012CAMISA POLO\r", "191100101100012M/12\r", "122100000070015R$ 59,90\r", "Q0003\r")]
        [InlineData("ImprimirEtiquetaAdesivaDPL", 0, "10", "1d5203500150016" + "12345678\r", "131100000590051R$ 59,90\r", "Q0004\r")]
        [InlineData("ImprimirEtiquetaTagGDPL", 0, "5", "191100101160003REF-000000000\r", "191100101680013Coracao\r", "191100101380013Vitrine\r", "Q0003\r")]
        [InlineData("ImprimirEtiquetaTagPZPL", 0, "6", "^PRC", "^FO024,118^ACN,18,10^FDCAMISA POLO^FS", "^FO100,312^ACN,36,20^FD59,90^FS", "^PQ0002,,,Y")]
        [InlineData("ImprimirEtiquetaAdesivaZPL", 0, "4", "^FO20,30^ACN,18,10^FDM/12^FS", "^FO144,13^ABN,22,14^FD59,90^FS", "^PQ0002,,,Y")]
        [InlineData("ImprimirEtiquetaTagGZPL", 1, "5", "^FO453,94^ACN,18,10^FDCoracao^FS", "^FO115,268^FB150,1,0,R,0^AGN,60,40^FD59^FS", "^FO274,268^AGN,60,10^FD90^FS", "^FO64,268^ACN,36,10^FDR$^FS", "^PQ0003,,,Y")]
        [InlineData("ImprimirEtiquetaTagGZPL", 2, "5", "^FO184,220^A0N,37,50^FDP123^FS", "^FO116,268^A0N,90,70^FD59,90^FS", "^FO64,268^ACN,36,10^FDR$^FS", "^PQ0003,,,Y")]
        public void Layout_ImprimeOsCamposDoPedidoPeloSpooler(string metodo, int modelo, string quantidade, params string[] esperado)
        {
            // The last three letters of the method name, DPL or ZPL, become the printer language
            // for the configuration.
            string impresso = Imprimir(metodo, Pedido(quantidade), Usb(metodo.Substring(metodo.Length - 3), modelo));

            foreach (string comando in esperado)
                Assert.Contains(comando, impresso);
            // Trailing whitespace is removed first, then a DPL job must end with "E" and a ZPL job
            // with "^XZ".
            Assert.EndsWith(metodo.EndsWith("DPL") ? "E" : "^XZ", impresso.TrimEnd());
        }

        [Fact]
        public void Layout_PrecoZeradoOuVazioNaoSaiNaEtiqueta()
        {
            PedidoBE pedido = Pedido("3");
            // A price of "0,00" and an empty price both leave the "R$" line out of the label.
            pedido.PrecoVenda = "0,00";
            Assert.DoesNotContain("R$", Imprimir("ImprimirEtiquetaTagPDPL", pedido, Usb("DPL", 0)));

            pedido.PrecoVenda = "";
            Assert.DoesNotContain("R$", Imprimir("ImprimirEtiquetaTagGZPL", pedido, Usb("ZPL", 1)));
        }

        [Fact]
        public void Layout_TagGZplModelo1SeparaPrecoInteiroOuComPonto()
        {
            PedidoBE pedido = Pedido("3");
            // Model 1 of the TagG ZPL layout prints the price in two fields: a whole "60" gets
            // "00" cents, and "12.50" splits at the dot into "12" and "50".
            pedido.PrecoVenda = "60";
            string impresso = Imprimir("ImprimirEtiquetaTagGZPL", pedido, Usb("ZPL", 1));
            Assert.Contains("^FO115,268^FB150,1,0,R,0^AGN,60,40^FD60^FS", impresso);
            Assert.Contains("^FO274,268^AGN,60,10^FD00^FS", impresso);

            pedido.PrecoVenda = "12.50";
            impresso = Imprimir("ImprimirEtiquetaTagGZPL", pedido, Usb("ZPL", 1));
            Assert.Contains("^FO115,268^FB150,1,0,R,0^AGN,60,40^FD12^FS", impresso);
            Assert.Contains("^FO274,268^AGN,60,10^FD50^FS", impresso);
        }

        #endregion

        #region "Erros"

        [Fact]
        public void Impressao_FalhaEGravadaNoLogERepassada()
        {
            // A new folder for each run keeps the log holding only this test's errors.
            string pasta = Path.Combine(Path.GetTempPath(), "draravik-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            Environment.CurrentDirectory = pasta;
            claEtiqueta etiqueta = new claEtiqueta();

            // A quantity that is not a number makes the layout throw.
            Exception quantidade = Assert.Throws<Exception>(() => etiqueta.ImprimirEtiquetaTagPDPL(Pedido("seis"), Usb("DPL", 0)));

            ConfiguracaoBE semImpressora = Usb("DPL", 0);
            // A printer name inside a folder that does not exist makes the job fail, and that name
            // appears in the exception message.
            semImpressora.NomeImpressora = "pasta-inexistente/impressora";
            Exception spooler = Assert.Throws<Exception>(() => etiqueta.ImprimirEtiquetaAdesivaDPL(Pedido("3"), semImpressora));

            // Both failures were appended to log/LogErroEtiqueta.txt under the current directory,
            // each as "Message:" followed by the text of the exception that was thrown.
            string log = File.ReadAllText(Path.Combine(pasta, "log", "LogErroEtiqueta.txt"));
            Assert.Contains("Message:" + quantidade.Message, log);
            Assert.Contains("Message:" + spooler.Message, log);
            Assert.Contains("pasta-inexistente/impressora", spooler.Message);
        }

        #endregion
    }
}
