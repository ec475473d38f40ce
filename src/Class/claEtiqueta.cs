/*
 * Builds label print jobs in DPL and ZPL printer command text and sends them to a printer. There
 * are three layouts in each language: two that print three labels per row and one that prints two
 * per row. Each Imprimir method takes the same path. It sets AreaDepartamento on the PedidoBE it
 * receives, turns Quantidade into a row count, and appends one command per line to a
 * StringBuilder. It then writes the text to a serial port set up from ConfiguracaoBE, or to a
 * named printer through RawPrinterHelper. AtualizaEtiquetaImpressa separately records the print
 * through an ODBC stored procedure, and RemoverAcentos strips diacritics from text.
 */
using DraraVik.BE;
using System;
using System.Configuration;
using System.Data;
using System.Data.Odbc;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace DraraVik.Class
{
    /// <summary>
    /// Holds no instance fields, only two constant control characters, so one instance can serve
    /// any number of calls in any order. Every print method mutates the PedidoBE passed in
    /// (AreaDepartamento, and in the two-across layouts Referencia), so those changes stay visible
    /// to the caller afterwards.
    /// </summary>
    public class claEtiqueta
    {
        /// <summary>
        /// Start-of-text control character (0x02). It is prefixed to the DPL system-level commands
        /// at the top of each DPL job; the plain label-format records that follow are sent without
        /// it.
        /// </summary>
        private const char STX = '\u0002';
        /// <summary>
        /// Carriage return ending each DPL record. AppendLine adds the platform newline after it as
        /// well, so each DPL line is sent with CR followed by the newline characters.
        /// </summary>
        private const char CR = '\r';

        #region PDPL
        /// <summary>
        /// Prints the three-across DPL tag: every field is emitted three times with a different
        /// position prefix, one copy for each label in a row. The Q record then repeats that row as
        /// often as needed to reach Quantidade. Any exception is logged and rethrown as a plain
        /// Exception with only the message, so the caller loses the original type and stack trace.
        /// </summary>
        public void ImprimirEtiquetaTagPDPL(PedidoBE impressaoEtiqueta, ConfiguracaoBE configPorta)
        {
            try
            {
                // Departamento must not be null, because Trim would throw on it. When it is not
                // blank, Area must have at least one character, or Substring(0, 1) throws.
                // Example: Area "Masculino" and Departamento "12" give "M/12". When Departamento
                // is blank, AreaDepartamento keeps whatever value the caller already put on the
                // object.
                if (impressaoEtiqueta.Departamento.Trim() != string.Empty)
                    impressaoEtiqueta.AreaDepartamento = impressaoEtiqueta.Area.Substring(0, 1) + "/" + impressaoEtiqueta.Departamento;

                long n_LinhasDPL;
                // Rounds Quantidade up to whole rows of three labels, because the printer always
                // fills a full row. Example: 7 gives 7 / 3 = 2 with remainder 1, so 3 rows and 9
                // labels, with 2 labels left over. 9 gives exactly 3 rows. 0 gives 0 rows and the
                // record Q0000.
                if (Convert.ToInt32(impressaoEtiqueta.Quantidade) % 3 == 0)
                    n_LinhasDPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 3;
                else
                    n_LinhasDPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 3 + 1;

                StringBuilder sbDPL = new StringBuilder();

                // Job header: the STX-prefixed system commands come first, then the label-format
                // section opens with STX L. Heat and speed come from the printer configuration as
                // given, with no range check. The records after the header are all part of this
                // one label format.
                sbDPL.AppendLine(STX + "f270" + CR);
                sbDPL.AppendLine(STX + "L" + CR);
                sbDPL.AppendLine("H" + configPorta.TemperaturaDPL + CR);
                sbDPL.AppendLine("S" + configPorta.VelocidadeDPL + CR);
                sbDPL.AppendLine("D11" + CR);
                sbDPL.AppendLine("PE" + CR);
                sbDPL.AppendLine("z" + CR);
                // The literal text "lantetor" is printed once on each of the three labels in the
                // row. The three records differ only in their prefix, which fixes where each copy
                // lands.
                sbDPL.AppendLine("192200201300028" + "lantetor" + CR);//Posição, tipo e nome da fonte
                sbDPL.AppendLine("192200201300165" + "lantetor" + CR);//Posição, tipo e nome da fonte
                sbDPL.AppendLine("192200201300305" + "lantetor" + CR);//Posição, tipo e nome da fonte

                sbDPL.AppendLine("192200201320020" + "_______" + CR);//Posição, tipo e nome da fonte
                sbDPL.AppendLine("192200201320157" + "_______" + CR);//Posição, tipo e nome da fonte
                sbDPL.AppendLine("192200201320297" + "_______" + CR);//Posição, tipo e nome da fonte

                // From here the PedidoBE fields are appended verbatim after their position
                // prefixes, again three copies each. A null field is appended as nothing, so the
                // record prints empty rather than failing.
                sbDPL.AppendLine("191100101100012" + impressaoEtiqueta.AreaDepartamento + CR);
                sbDPL.AppendLine("191100101100149" + impressaoEtiqueta.AreaDepartamento + CR);
                sbDPL.AppendLine("191100101100289" + impressaoEtiqueta.AreaDepartamento + CR);

                sbDPL.AppendLine("191100101100082" + impressaoEtiqueta.Data + CR);
                sbDPL.AppendLine("191100101100219" + impressaoEtiqueta.Data + CR);
                sbDPL.AppendLine("191100101100359" + impressaoEtiqueta.Data + CR);

                sbDPL.AppendLine("191100101000012" + impressaoEtiqueta.Descricao + CR);
                sbDPL.AppendLine("191100101000149" + impressaoEtiqueta.Descricao + CR);
                sbDPL.AppendLine("191100101000289" + impressaoEtiqueta.Descricao + CR);

                // Barcode records for the three labels. CodigoBarra is passed through unchanged,
                // so it must already suit the symbology that this record prefix selects.
                sbDPL.AppendLine("1d7204000550015" + impressaoEtiqueta.CodigoBarra + CR);
                sbDPL.AppendLine("1d7204000550152" + impressaoEtiqueta.CodigoBarra + CR);
                sbDPL.AppendLine("1d7204000550292" + impressaoEtiqueta.CodigoBarra + CR);

                sbDPL.AppendLine("122100000430015" + impressaoEtiqueta.CodigoProduto + CR);
                sbDPL.AppendLine("122100000430152" + impressaoEtiqueta.CodigoProduto + CR);
                sbDPL.AppendLine("122100000430292" + impressaoEtiqueta.CodigoProduto + CR);

                sbDPL.AppendLine("291100101100120" + impressaoEtiqueta.Referencia + CR);
                sbDPL.AppendLine("291100101100256" + impressaoEtiqueta.Referencia + CR);
                sbDPL.AppendLine("291100101100396" + impressaoEtiqueta.Referencia + CR);

                //Verifica se está ativo o preco e se é diferente do valor padrão
                if (impressaoEtiqueta.PrecoVenda != "")
                {
                    // The comma is replaced with a dot, and the value is parsed with the current
                    // culture. Only its sign matters: any price that parses above zero prints
                    // exactly as typed. A price that parses to zero or less, such as "0,00",
                    // prints nothing. A null price throws on Replace, and an unparsable one throws
                    // FormatException; both end in the catch below.
                    if (Convert.ToDecimal(impressaoEtiqueta.PrecoVenda.Replace(",", ".")) > 0)
                    {
                        sbDPL.AppendLine("122100000070015R$ " + impressaoEtiqueta.PrecoVenda + CR);
                        sbDPL.AppendLine("122100000070152R$ " + impressaoEtiqueta.PrecoVenda + CR);
                        sbDPL.AppendLine("122100000070292R$ " + impressaoEtiqueta.PrecoVenda + CR);
                    }
                }

                // Sets the number of rows to print, as the rounded-up count padded to four digits:
                // 3 becomes Q0003. A count above 9999 is written with all of its digits.
                sbDPL.AppendLine("Q" + String.Format("{0:0000}", n_LinhasDPL) + CR);

                // Ends the label format and starts printing; it is appended last so that every
                // field record above is part of the job.
                sbDPL.AppendLine("E");

                // Only the exact upper-case string "SERIAL" selects the serial path. Any other
                // value, including null, sends the job to the Windows printer named by
                // NomeImpressora.
                if (configPorta.TipoPorta == "SERIAL")
                {
                    // A new port is opened and closed for every print job; the using block closes
                    // it also when Open or Write throws.
                    using (SerialPort sp = new SerialPort())
                    {
                        sp.PortName = configPorta.PortaImpressora;
                        sp.BaudRate = configPorta.BitsPorSegundo;
                        // Parity codes 0 to 4 map to None, Odd, Even, Mark and Space. Any other
                        // code leaves the SerialPort default (None).
                        if (configPorta.Paridade == 0) sp.Parity = System.IO.Ports.Parity.None;
                        if (configPorta.Paridade == 1) sp.Parity = System.IO.Ports.Parity.Odd;
                        if (configPorta.Paridade == 2) sp.Parity = System.IO.Ports.Parity.Even;
                        if (configPorta.Paridade == 3) sp.Parity = System.IO.Ports.Parity.Mark;
                        if (configPorta.Paridade == 4) sp.Parity = System.IO.Ports.Parity.Space;

                        sp.DataBits = configPorta.BitsDados;

                        // Stop-bit codes 1, 2 and 3 mean One, Two and OnePointFive. Code 0 or any
                        // other value leaves the SerialPort default, which is One.
                        if (configPorta.BitsParada == 1) sp.StopBits = StopBits.One;
                        if (configPorta.BitsParada == 2) sp.StopBits = StopBits.Two;
                        if (configPorta.BitsParada == 3) sp.StopBits = StopBits.OnePointFive;

                        // Flow-control codes 0, 1 and 2 select no handshake, XON/XOFF, or RTS/CTS
                        // hardware handshake. Other codes keep the default of none.
                        if (configPorta.ControleFluxo == 0) sp.Handshake = System.IO.Ports.Handshake.None;
                        if (configPorta.ControleFluxo == 1) sp.Handshake = System.IO.Ports.Handshake.XOnXOff;
                        if (configPorta.ControleFluxo == 2) sp.Handshake = System.IO.Ports.Handshake.RequestToSend;

                        // The write timeout is in milliseconds, so a printer that blocks the port
                        // for about 3.6 seconds makes Write throw TimeoutException.
                        sp.WriteTimeout = 3600;
                        sp.Open();

                        // SerialPort.Write(string) encodes with the port's Encoding, which is
                        // ASCII by default. Characters outside ASCII, such as accented letters in
                        // a description, are sent as '?'.
                        sp.Write(sbDPL.ToString());
                        sp.Close();
                    }
                }
                else
                    RawPrinterHelper.SendStringToPrinter(configPorta.NomeImpressora, sbDPL.ToString());
            }
            catch (Exception ex)
            {
                // Logs the full exception first, then throws a new plain Exception holding only
                // the message. Callers can catch Exception but cannot tell a parse error from a
                // port error by type.
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region PDPLAdesiva
        /// <summary>
        /// Prints the three-across DPL adhesive label. It has the same steps, row rounding, price
        /// rule and transport as ImprimirEtiquetaTagPDPL, but a different field layout and no
        /// printed logo text or underline.
        /// </summary>
        public void ImprimirEtiquetaAdesivaDPL(PedidoBE impressaoEtiqueta, ConfiguracaoBE configPorta)
        {
            try
            {
                //Verificação de departamento
                if (impressaoEtiqueta.Departamento.Trim() != string.Empty)
                    impressaoEtiqueta.AreaDepartamento = impressaoEtiqueta.Area.Substring(0, 1) + "/" + impressaoEtiqueta.Departamento;

                long n_LinhasDPL;
                // Same round-up to rows of three: Quantidade 5 gives 5 / 3 = 1 plus 1, so 2 rows
                // and 6 labels.
                if (Convert.ToInt32(impressaoEtiqueta.Quantidade) % 3 == 0)
                    n_LinhasDPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 3;
                else
                    n_LinhasDPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 3 + 1;

                //ASCII STX
                StringBuilder sbDPL = new StringBuilder();
                sbDPL.AppendLine(STX + "f270" + CR);
                sbDPL.AppendLine(STX + "L" + CR);//Indica início da formatação do layout de etiquetas
                sbDPL.AppendLine("H" + configPorta.TemperaturaDPL + CR);//Define os ajustes de temperatura de impressão
                sbDPL.AppendLine("S" + configPorta.VelocidadeDPL + CR);//Define os ajustes de velocidade de impressão
                sbDPL.AppendLine("D11" + CR);//Set the density
                sbDPL.AppendLine("PE" + CR);
                sbDPL.AppendLine("z" + CR);

                // Field records, three copies each; the digits before each value set the position
                // and font for that copy.
                sbDPL.AppendLine("191100100640011" + impressaoEtiqueta.Data + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100100640136" + impressaoEtiqueta.Data + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100100640261" + impressaoEtiqueta.Data + CR);//Posição e tipo da fonte x Texto

                sbDPL.AppendLine("191100100570016" + impressaoEtiqueta.AreaDepartamento + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100100570141" + impressaoEtiqueta.AreaDepartamento + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100100570266" + impressaoEtiqueta.AreaDepartamento + CR);//Posição e tipo da fonte x Texto

                //Verifica se está ativo o preco e se é diferente do valor padrão
                if (impressaoEtiqueta.PrecoVenda != "")
                {
                    // The price prints only when it parses above zero, under the same rule as the
                    // PDPL tag. The "R$ " prefix is built into the same record, so it appears or
                    // disappears together with the price.
                    if (Convert.ToDecimal(impressaoEtiqueta.PrecoVenda.Replace(",", ".")) > 0)
                    {
                        sbDPL.AppendLine("131100000590051R$ " + impressaoEtiqueta.PrecoVenda + CR);//Posição e tipo da fonte x Texto
                        sbDPL.AppendLine("131100000590176R$ " + impressaoEtiqueta.PrecoVenda + CR);//Posição e tipo da fonte x Texto
                        sbDPL.AppendLine("131100000590301R$ " + impressaoEtiqueta.PrecoVenda + CR);//Posição e tipo da fonte x Texto
                    }
                }

                sbDPL.AppendLine("191100100500011" + impressaoEtiqueta.Descricao + CR);//Posição e tipo da fonte x Descrição
                sbDPL.AppendLine("191100100500136" + impressaoEtiqueta.Descricao + CR);//Posição e tipo da fonte x Descrição
                sbDPL.AppendLine("191100100500261" + impressaoEtiqueta.Descricao + CR);//Posição e tipo da fonte x Descrição

                // Barcode records for the adhesive layout; the prefix differs from the tag layout,
                // so the symbol size and placement differ too.
                sbDPL.AppendLine("1d5203500150016" + impressaoEtiqueta.CodigoBarra + CR);//Posição e tipo da fonte x Código de Barra
                sbDPL.AppendLine("1d5203500150141" + impressaoEtiqueta.CodigoBarra + CR);//Posição e tipo da fonte x Código de Barra
                sbDPL.AppendLine("1d5203500150266" + impressaoEtiqueta.CodigoBarra + CR);//Posição e tipo da fonte x Código de Barra

                sbDPL.AppendLine("122100000050011" + impressaoEtiqueta.CodigoProduto + CR);//Posição e tipo da fonte x Código Produto
                sbDPL.AppendLine("122100000050136" + impressaoEtiqueta.CodigoProduto + CR);//Posição e tipo da fonte x Código Produto
                sbDPL.AppendLine("122100000050261" + impressaoEtiqueta.CodigoProduto + CR);//Posição e tipo da fonte x Código Produto

                sbDPL.AppendLine("291100100550116" + impressaoEtiqueta.Referencia + CR);//Posição e tipo da fonte x Referência
                sbDPL.AppendLine("291100100550241" + impressaoEtiqueta.Referencia + CR);//Posição e tipo da fonte x Referência
                sbDPL.AppendLine("291100100550366" + impressaoEtiqueta.Referencia + CR);//Posição e tipo da fonte x Referência

                sbDPL.AppendLine("Q" + String.Format("{0:0000}", n_LinhasDPL) + CR);//Número de cópias

                sbDPL.AppendLine("E");

                // This is the same serial setup as the PDPL tag, with the same code tables; any
                // code outside them keeps the SerialPort default.
                if (configPorta.TipoPorta == "SERIAL")
                {
                    using (SerialPort sp = new SerialPort())
                    {
                        sp.PortName = configPorta.PortaImpressora;
                        sp.BaudRate = configPorta.BitsPorSegundo;
                        if (configPorta.Paridade == 0) sp.Parity = System.IO.Ports.Parity.None;
                        if (configPorta.Paridade == 1) sp.Parity = System.IO.Ports.Parity.Odd;
                        if (configPorta.Paridade == 2) sp.Parity = System.IO.Ports.Parity.Even;
                        if (configPorta.Paridade == 3) sp.Parity = System.IO.Ports.Parity.Mark;
                        if (configPorta.Paridade == 4) sp.Parity = System.IO.Ports.Parity.Space;

                        sp.DataBits = configPorta.BitsDados;

                        if (configPorta.BitsParada == 1) sp.StopBits = StopBits.One;
                        if (configPorta.BitsParada == 2) sp.StopBits = StopBits.Two;
                        if (configPorta.BitsParada == 3) sp.StopBits = StopBits.OnePointFive;

                        if (configPorta.ControleFluxo == 0) sp.Handshake = System.IO.Ports.Handshake.None;
                        if (configPorta.ControleFluxo == 1) sp.Handshake = System.IO.Ports.Handshake.XOnXOff;
                        if (configPorta.ControleFluxo == 2) sp.Handshake = System.IO.Ports.Handshake.RequestToSend;

                        sp.WriteTimeout = 3600;
                        sp.Open();

                        sp.Write(sbDPL.ToString());
                        sp.Close();
                    }
                }
                else
                    RawPrinterHelper.SendStringToPrinter(configPorta.NomeImpressora, sbDPL.ToString());
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region GDPL
        /// <summary>
        /// Prints the two-across DPL tag. Every field is emitted twice, once for each label in a
        /// row. Extra records for family, coordinated item, campaign, theme and display area appear
        /// only when those fields are filled in. Referencia is truncated on the caller's object
        /// before the layout is built.
        /// </summary>
        public void ImprimirEtiquetaTagGDPL(PedidoBE impressaoEtiqueta, ConfiguracaoBE configPorta)
        {
            try
            {
                //Verificação de departamento
                if (impressaoEtiqueta.Departamento.Trim() != string.Empty)
                    impressaoEtiqueta.AreaDepartamento = impressaoEtiqueta.Area.Substring(0, 1) + "/" + impressaoEtiqueta.Departamento;

                // Truncates Referencia to its first 13 characters so it fits its printed field.
                // Example: a 16-character reference keeps characters 0 to 12. The truncation is
                // written back to the PedidoBE, so the caller sees the shortened value.
                if (impressaoEtiqueta.Referencia != null && impressaoEtiqueta.Referencia.Length > 13)
                    impressaoEtiqueta.Referencia = impressaoEtiqueta.Referencia.Substring(0, 13);

                long n_LinhasDPL;
                // Rounds up to rows of two, because this layout prints two labels per row.
                // Example: 5 gives 5 / 2 = 2 plus 1, so 3 rows and 6 labels; 4 gives exactly 2
                // rows.
                if ((Convert.ToInt32(impressaoEtiqueta.Quantidade) % 2) == 0)
                    n_LinhasDPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 2;
                else
                    n_LinhasDPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 2 + 1;

                //ASCII STX
                StringBuilder sbDPL = new StringBuilder();
                sbDPL.AppendLine(STX + "f270" + CR);
                sbDPL.AppendLine(STX + "L" + CR);//Indica início da formatação do layout de etiquetas
                sbDPL.AppendLine("H" + configPorta.TemperaturaDPL + CR);//Define os ajustes de temperatura de impressão
                sbDPL.AppendLine("S" + configPorta.VelocidadeDPL + CR);//Define os ajustes de velocidade de impressão
                sbDPL.AppendLine("D11" + CR);//Set the density
                sbDPL.AppendLine("PE" + CR);
                sbDPL.AppendLine("z" + CR);

                //Logotipo
                sbDPL.AppendLine("192200201970068" + "lantetor" + CR);//Posição, tipo da fonte e nome da fonte
                sbDPL.AppendLine("192200201970281" + "lantetor" + CR);//Posição, tipo da fonte e nome da fonte

                //Linha sob o logotipo
                sbDPL.AppendLine("192200201990060" + "_______" + CR);//Posição, tipo da fonte e nome da fonte
                sbDPL.AppendLine("192200201990273" + "_______" + CR);//Posição, tipo da fonte e nome da fonte

                //Familia
                sbDPL.AppendLine("191100101780013" + impressaoEtiqueta.Familia + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100101780226" + impressaoEtiqueta.Familia + CR);//Posição e tipo da fonte x Texto

                //Coordenado
                if (impressaoEtiqueta.Coordenado != string.Empty)
                {
                    // Each label gets a graphic record followed by a text record. Coordenado has
                    // its accents removed first. A null Coordenado passes the non-empty check and
                    // then throws inside RemoverAcentos.
                    sbDPL.AppendLine("1X1100001700002P00100010178000501700009" + CR);//Posição, tipo da fonte e nome da fonte

                    sbDPL.AppendLine("191100101680013" + RemoverAcentos(impressaoEtiqueta.Coordenado) + CR);//Posição e tipo da fonte x Texto
                    sbDPL.AppendLine("1X1100001700215P00100010178021801700222" + CR);//Posição, tipo da fonte e nome da fonte

                    sbDPL.AppendLine("191100101680226" + RemoverAcentos(impressaoEtiqueta.Coordenado) + CR);//Posição e tipo da fonte x Texto
                }

                //Campanha
                if (impressaoEtiqueta.Campanha != string.Empty)
                {
                    // Campaign graphic and text for each of the two labels. Unlike Coordenado,
                    // Campanha is sent with its accents intact.
                    sbDPL.AppendLine("1X1100001600002P0010001016600020166000801600008" + CR);//Posição, tipo da fonte e nome da fonte

                    sbDPL.AppendLine("191100101580013" + impressaoEtiqueta.Campanha + CR);//Posição e tipo da fonte x Texto
                    sbDPL.AppendLine("1X1100001600215P0010001016602150166022101600221" + CR);//Posição, tipo da fonte e nome da fonte

                    sbDPL.AppendLine("191100101580226" + impressaoEtiqueta.Campanha + CR);//Posição e tipo da fonte x Texto
                }

                //Tema
                if (impressaoEtiqueta.Tema != string.Empty)
                {
                    // Theme graphic and text, one pair per label; this is skipped only when Tema
                    // is exactly the empty string.
                    sbDPL.AppendLine("1X1100001530005C00100010003" + CR);//Posição, tipo da fonte e nome da fonte

                    sbDPL.AppendLine("191100101480013" + impressaoEtiqueta.Tema + CR);//Posição e tipo da fonte x Texto
                    sbDPL.AppendLine("1X1100001530218C00100010003" + CR);//Posição, tipo da fonte e nome da fonte

                    sbDPL.AppendLine("191100101480226" + impressaoEtiqueta.Tema + CR);//Posição e tipo da fonte x Texto
                }

                //Area de Exposicao
                if (!string.IsNullOrEmpty(impressaoEtiqueta.DescricaoAreaExposicao))
                {
                    // IsNullOrEmpty is used here, so a null display area is skipped instead of
                    // printing an empty field.
                    sbDPL.AppendLine("191100101380013" + impressaoEtiqueta.DescricaoAreaExposicao + CR);
                    sbDPL.AppendLine("191100101380226" + impressaoEtiqueta.DescricaoAreaExposicao + CR);
                }

                sbDPL.AppendLine("191100101780141" + impressaoEtiqueta.AreaDepartamento + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100101780354" + impressaoEtiqueta.AreaDepartamento + CR);//Posição e tipo da fonte x Texto

                sbDPL.AppendLine("191100101680141" + impressaoEtiqueta.Data + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100101680354" + impressaoEtiqueta.Data + CR);//Posição e tipo da fonte x Texto

                // Referencia is used here after the 13-character truncation above.
                sbDPL.AppendLine("191100101160003" + impressaoEtiqueta.Referencia + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100101160216" + impressaoEtiqueta.Referencia + CR);//Posição e tipo da fonte x Texto

                sbDPL.AppendLine("191100101080081" + impressaoEtiqueta.Descricao + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("191100101080294" + impressaoEtiqueta.Descricao + CR);//Posição e tipo da fonte x Texto

                sbDPL.AppendLine("1d7204001180081" + impressaoEtiqueta.CodigoBarra + CR);//Posição e tipo da fonte x Código de Barra
                sbDPL.AppendLine("1d7204001180294" + impressaoEtiqueta.CodigoBarra + CR);//Posição e tipo da fonte x Código de Barra

                sbDPL.AppendLine("122100000980081" + impressaoEtiqueta.CodigoProduto + CR);//Posição e tipo da fonte x Texto
                sbDPL.AppendLine("122100000980294" + impressaoEtiqueta.CodigoProduto + CR);//Posição e tipo da fonte x Texto
                // A single dashed-line record that is not repeated per label, so it spans both
                // labels of the row.
                sbDPL.AppendLine("192200000980000" + "_ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _" + CR);
                //Verifica se está ativo o preco e se é diferente do valor padrão
                if (impressaoEtiqueta.PrecoVenda != "")
                {
                    if (Convert.ToDecimal(impressaoEtiqueta.PrecoVenda.Replace(",", ".")) > 0)
                    {
                        // The currency sign and the price are separate records in different fonts,
                        // but they sit under the same positive-price check, so they always appear
                        // together.
                        sbDPL.AppendLine("190000400750030" + "R$ " + CR);//Posição e tipo da fonte x Texto
                        sbDPL.AppendLine("190000400750240" + "R$ " + CR);//Posição e tipo da fonte x Texto
                        sbDPL.AppendLine("160100000600056" + impressaoEtiqueta.PrecoVenda + CR);//Posição e tipo da fonte x Preço
                        sbDPL.AppendLine("160100000600269" + impressaoEtiqueta.PrecoVenda + CR);//Posição e tipo da fonte x Preço
                    }
                }

                //FIM
                sbDPL.AppendLine("Q" + String.Format("{0:0000}", n_LinhasDPL) + CR);//Número de cópias

                sbDPL.AppendLine("E");

                if (configPorta.TipoPorta == "SERIAL")
                {
                    using (SerialPort sp = new SerialPort())
                    {
                        sp.PortName = configPorta.PortaImpressora;
                        sp.BaudRate = configPorta.BitsPorSegundo;
                        if (configPorta.Paridade == 0) sp.Parity = System.IO.Ports.Parity.None;
                        if (configPorta.Paridade == 1) sp.Parity = System.IO.Ports.Parity.Odd;
                        if (configPorta.Paridade == 2) sp.Parity = System.IO.Ports.Parity.Even;
                        if (configPorta.Paridade == 3) sp.Parity = System.IO.Ports.Parity.Mark;
                        if (configPorta.Paridade == 4) sp.Parity = System.IO.Ports.Parity.Space;

                        sp.DataBits = configPorta.BitsDados;

                        if (configPorta.BitsParada == 1) sp.StopBits = StopBits.One;
                        if (configPorta.BitsParada == 2) sp.StopBits = StopBits.Two;
                        if (configPorta.BitsParada == 3) sp.StopBits = StopBits.OnePointFive;

                        if (configPorta.ControleFluxo == 0) sp.Handshake = System.IO.Ports.Handshake.None;
                        if (configPorta.ControleFluxo == 1) sp.Handshake = System.IO.Ports.Handshake.XOnXOff;
                        if (configPorta.ControleFluxo == 2) sp.Handshake = System.IO.Ports.Handshake.RequestToSend;

                        sp.WriteTimeout = 3600;
                        sp.Open();

                        sp.Write(sbDPL.ToString());
                        sp.Close();
                    }
                }
                else
                    RawPrinterHelper.SendStringToPrinter(configPorta.NomeImpressora, sbDPL.ToString());
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region ZPL
        /// <summary>
        /// Prints the three-across ZPL tag. It follows the DPL tag, but uses ZPL commands: the job
        /// is wrapped in ^XA and ^XZ, ^PR sets speed from VelocidadeZPL, and no heat setting is
        /// sent. ^PQ gives the number of rows, rounded up as in the DPL methods.
        /// </summary>
        public void ImprimirEtiquetaTagPZPL(PedidoBE impressaoEtiqueta, ConfiguracaoBE configPorta)
        {
            try
            {
                //Verificação de departamento
                if (impressaoEtiqueta.Departamento.Trim() != string.Empty)
                    impressaoEtiqueta.AreaDepartamento = impressaoEtiqueta.Area.Substring(0, 1) + "/" + impressaoEtiqueta.Departamento;

                long n_LinhasZPL;
                // Rounds Quantidade up to rows of three, the same as in the DPL version. Example:
                // 10 gives 3 plus 1, so 4 rows and ^PQ0004.
                if (Convert.ToInt32(impressaoEtiqueta.Quantidade) % 3 == 0)
                    n_LinhasZPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 3;
                else
                    n_LinhasZPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 3 + 1;

                //StringBuilder que contém a sintaxe ZPL
                StringBuilder sbZPL = new StringBuilder();
                //Início da Etiqueta
                sbZPL.AppendLine("^XA");//Start

                //Formato com 3 etiquetas                
                sbZPL.AppendLine("^PR" + configPorta.VelocidadeZPL);//Velocidade
                // Each ^FO sets the field origin in dots, and ^FD...^FS holds the text. The three
                // copies start at x 64, 344 and 624, which is 280 dots apart, one per label. The
                // text "eskala" is printed literally.
                sbZPL.AppendLine("^FO064,44^ADN,36,20^FDeskala^FS");
                sbZPL.AppendLine("^FO344,44^ADN,36,20^FDeskala^FS");
                sbZPL.AppendLine("^FO624,44^ADN,36,20^FDeskala^FS");

                sbZPL.AppendLine("^FO050,64^ADN,18,20^FD________^FS");
                sbZPL.AppendLine("^FO330,64^ADN,18,20^FD________^FS");
                sbZPL.AppendLine("^FO610,64^ADN,18,20^FD________^FS");

                // Each field is repeated at the same 280-dot spacing. The trailing space inside
                // this field data is printed as part of AreaDepartamento.
                sbZPL.AppendLine("^FO024,102^ACN,18,10^FD" + impressaoEtiqueta.AreaDepartamento + " ^FS");
                sbZPL.AppendLine("^FO304,102^ACN,18,10^FD" + impressaoEtiqueta.AreaDepartamento + " ^FS");
                sbZPL.AppendLine("^FO584,102^ACN,18,10^FD" + impressaoEtiqueta.AreaDepartamento + " ^FS");

                sbZPL.AppendLine("^FO162,102^ACN,18,10^FD" + impressaoEtiqueta.Data + "^FS");
                sbZPL.AppendLine("^FO442,102^ACN,18,10^FD" + impressaoEtiqueta.Data + "^FS");
                sbZPL.AppendLine("^FO722,102^ACN,18,10^FD" + impressaoEtiqueta.Data + "^FS");

                sbZPL.AppendLine("^FO024,118^ACN,18,10^FD" + impressaoEtiqueta.Descricao + "^FS");
                sbZPL.AppendLine("^FO304,118^ACN,18,10^FD" + impressaoEtiqueta.Descricao + "^FS");
                sbZPL.AppendLine("^FO584,118^ACN,18,10^FD" + impressaoEtiqueta.Descricao + "^FS");

                // The R in ^ACR rotates the text 90 degrees, so Referencia runs vertically beside
                // the other fields of each label.
                sbZPL.AppendLine("^FO238,102^ACR,18,10^FD" + impressaoEtiqueta.Referencia + "^FS");
                sbZPL.AppendLine("^FO518,102^ACR,18,10^FD" + impressaoEtiqueta.Referencia + "^FS");
                sbZPL.AppendLine("^FO798,102^ACR,18,10^FD" + impressaoEtiqueta.Referencia + "^FS");


                // ^BY2 sets a two-dot module width. ^B2 draws an Interleaved 2 of 5 barcode 80
                // dots high with no human-readable line, so CodigoBarra needs to be digits for it
                // to encode.
                sbZPL.AppendLine("^FO024,143^BY2,,^B2N,80,N,N^FD" + impressaoEtiqueta.CodigoBarra + "^FS");
                sbZPL.AppendLine("^FO304,143^BY2,,^B2N,80,N,N^FD" + impressaoEtiqueta.CodigoBarra + "^FS");
                sbZPL.AppendLine("^FO584,143^BY2,,^B2N,80,N,N^FD" + impressaoEtiqueta.CodigoBarra + "^FS");

                sbZPL.AppendLine("^FO024,226^ACN,36,20^FD" + impressaoEtiqueta.CodigoProduto + "^FS");
                sbZPL.AppendLine("^FO304,226^ACN,36,20^FD" + impressaoEtiqueta.CodigoProduto + "^FS");
                sbZPL.AppendLine("^FO584,226^ACN,36,20^FD" + impressaoEtiqueta.CodigoProduto + "^FS");

                //Verifica se está ativo o preco e se é diferente do valor padrão
                if (impressaoEtiqueta.PrecoVenda != "")
                {
                    // This is the same positive-price check as in the DPL layouts. A blank price
                    // skips the currency sign and the amount for all three labels.
                    if (Convert.ToDecimal(impressaoEtiqueta.PrecoVenda.Replace(",", ".")) > 0)
                    {
                        // "R$" is a fixed field 60 dots to the left of the price, at x 40, 320 and
                        // 600, with the amount at x 100, 380 and 660.
                        sbZPL.AppendLine("^FO040,312^ACN,36,10^FDR$^FS");
                        sbZPL.AppendLine("^FO320,312^ACN,36,10^FDR$^FS");
                        sbZPL.AppendLine("^FO600,312^ACN,36,10^FDR$^FS");

                        sbZPL.AppendLine("^FO100,312^ACN,36,20^FD" + impressaoEtiqueta.PrecoVenda + "^FS");
                        sbZPL.AppendLine("^FO380,312^ACN,36,20^FD" + impressaoEtiqueta.PrecoVenda + "^FS");
                        sbZPL.AppendLine("^FO660,312^ACN,36,20^FD" + impressaoEtiqueta.PrecoVenda + "^FS");
                    }
                }

                //Imprime as etiquetas
                sbZPL.AppendLine("^PQ" + String.Format("{0:0000}", n_LinhasZPL) + ",,,Y");

                //Fim da impressao
                sbZPL.AppendLine("^XZ");

                if (configPorta.TipoPorta == "SERIAL")
                {
                    using (SerialPort sp = new SerialPort())
                    {
                        sp.PortName = configPorta.PortaImpressora;
                        sp.BaudRate = configPorta.BitsPorSegundo;
                        if (configPorta.Paridade == 0) sp.Parity = System.IO.Ports.Parity.None;
                        if (configPorta.Paridade == 1) sp.Parity = System.IO.Ports.Parity.Odd;
                        if (configPorta.Paridade == 2) sp.Parity = System.IO.Ports.Parity.Even;
                        if (configPorta.Paridade == 3) sp.Parity = System.IO.Ports.Parity.Mark;
                        if (configPorta.Paridade == 4) sp.Parity = System.IO.Ports.Parity.Space;

                        sp.DataBits = configPorta.BitsDados;

                        if (configPorta.BitsParada == 1) sp.StopBits = StopBits.One;
                        if (configPorta.BitsParada == 2) sp.StopBits = StopBits.Two;
                        if (configPorta.BitsParada == 3) sp.StopBits = StopBits.OnePointFive;

                        if (configPorta.ControleFluxo == 0) sp.Handshake = System.IO.Ports.Handshake.None;
                        if (configPorta.ControleFluxo == 1) sp.Handshake = System.IO.Ports.Handshake.XOnXOff;
                        if (configPorta.ControleFluxo == 2) sp.Handshake = System.IO.Ports.Handshake.RequestToSend;

                        sp.WriteTimeout = 3600;
                        sp.Open();

                        sp.Write(sbZPL.ToString());
                        sp.Close();
                    }
                }
                else
                    RawPrinterHelper.SendStringToPrinter(configPorta.NomeImpressora, sbZPL.ToString());
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region ZPLAdesiva
        /// <summary>
        /// Prints the three-across ZPL adhesive label: a smaller layout with the price beside the
        /// date and a shorter barcode. Its structure, rounding and transport match
        /// ImprimirEtiquetaTagPZPL.
        /// </summary>
        public void ImprimirEtiquetaAdesivaZPL(PedidoBE impressaoEtiqueta, ConfiguracaoBE configPorta)
        {
            try
            {
                //Verificação de departamento
                if (impressaoEtiqueta.Departamento.Trim() != string.Empty)
                    impressaoEtiqueta.AreaDepartamento = impressaoEtiqueta.Area.Substring(0, 1) + "/" + impressaoEtiqueta.Departamento;

                long n_LinhasZPL;
                if (Convert.ToInt32(impressaoEtiqueta.Quantidade) % 3 == 0)
                    n_LinhasZPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 3;
                else
                    n_LinhasZPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 3 + 1;

                //StringBuilder que contém a sintaxe ZPL
                StringBuilder sbZPL = new StringBuilder();
                //Início da Etiqueta
                sbZPL.AppendLine("^XA");//Start

                //Formato com 3 etiquetas                
                sbZPL.AppendLine("^PR" + configPorta.VelocidadeZPL);//Velocidade

                // The copies start at x 20, 276 and 532, which is 256 dots apart, narrower than
                // the 280-dot spacing of the ZPL tag.
                sbZPL.AppendLine("^FO020,13^ACN,18,10^FD" + impressaoEtiqueta.Data + "^FS");
                sbZPL.AppendLine("^FO276,13^ACN,18,10^FD" + impressaoEtiqueta.Data + "^FS");
                sbZPL.AppendLine("^FO532,13^ACN,18,10^FD" + impressaoEtiqueta.Data + "^FS");

                sbZPL.AppendLine("^FO20,30^ACN,18,10^FD" + impressaoEtiqueta.AreaDepartamento + "^FS");
                sbZPL.AppendLine("^FO276,30^ACN,18,10^FD" + impressaoEtiqueta.AreaDepartamento + "^FS");
                sbZPL.AppendLine("^FO532,30^ACN,18,10^FD" + impressaoEtiqueta.AreaDepartamento + "^FS");

                sbZPL.AppendLine("^FO020,46^ACN,18,10^FD" + impressaoEtiqueta.Descricao + "^FS");
                sbZPL.AppendLine("^FO276,46^ACN,18,10^FD" + impressaoEtiqueta.Descricao + "^FS");
                sbZPL.AppendLine("^FO532,46^ACN,18,10^FD" + impressaoEtiqueta.Descricao + "^FS");

                //Verifica se está ativo o preco e se é diferente do valor padrão
                if (impressaoEtiqueta.PrecoVenda != "")
                {
                    if (Convert.ToDecimal(impressaoEtiqueta.PrecoVenda.Replace(",", ".")) > 0)
                    {
                        // On the same line as the date (y 13), the currency sign and the price are
                        // placed to its right, 30 dots apart, for each of the three labels.
                        sbZPL.AppendLine("^FO114,13^ACN,36,10^FDR$^FS");
                        sbZPL.AppendLine("^FO370,13^ACN,36,10^FDR$^FS");
                        sbZPL.AppendLine("^FO626,13^ACN,36,10^FDR$^FS");

                        sbZPL.AppendLine("^FO144,13^ABN,22,14^FD" + impressaoEtiqueta.PrecoVenda + "^FS");
                        sbZPL.AppendLine("^FO400,13^ABN,22,14^FD" + impressaoEtiqueta.PrecoVenda + "^FS");
                        sbZPL.AppendLine("^FO656,13^ABN,22,14^FD" + impressaoEtiqueta.PrecoVenda + "^FS");
                    }
                }

                // The barcode is 60 dots high here instead of 80, so it fits the shorter adhesive
                // label.
                sbZPL.AppendLine("^FO024,66^BY2,,^B2N,60,N,N^FD" + impressaoEtiqueta.CodigoBarra + "^FS");
                sbZPL.AppendLine("^FO280,66^BY2,,^B2N,60,N,N^FD" + impressaoEtiqueta.CodigoBarra + "^FS");
                sbZPL.AppendLine("^FO536,66^BY2,,^B2N,60,N,N^FD" + impressaoEtiqueta.CodigoBarra + "^FS");

                sbZPL.AppendLine("^FO022,134^ACN,18,20^FD" + impressaoEtiqueta.CodigoProduto + "^FS");
                sbZPL.AppendLine("^FO278,134^ACN,18,20^FD" + impressaoEtiqueta.CodigoProduto + "^FS");
                sbZPL.AppendLine("^FO534,134^ACN,18,20^FD" + impressaoEtiqueta.CodigoProduto + "^FS");

                // Referencia is rotated here too, placed at the right edge of each 256-dot label
                // column.
                sbZPL.AppendLine("^FO233,46^ACR,18,10^FD" + impressaoEtiqueta.Referencia + "^FS");
                sbZPL.AppendLine("^FO489,46^ACR,18,10^FD" + impressaoEtiqueta.Referencia + "^FS");
                sbZPL.AppendLine("^FO745,46^ACR,18,10^FD" + impressaoEtiqueta.Referencia + "^FS");

                //Imprime as etiquetas
                sbZPL.AppendLine("^PQ" + String.Format("{0:0000}", n_LinhasZPL) + ",,,Y");
                //Fim da impressao
                sbZPL.AppendLine("^XZ");

                if (configPorta.TipoPorta == "SERIAL")
                {
                    using (SerialPort sp = new SerialPort())
                    {
                        sp.PortName = configPorta.PortaImpressora;
                        sp.BaudRate = configPorta.BitsPorSegundo;
                        if (configPorta.Paridade == 0) sp.Parity = System.IO.Ports.Parity.None;
                        if (configPorta.Paridade == 1) sp.Parity = System.IO.Ports.Parity.Odd;
                        if (configPorta.Paridade == 2) sp.Parity = System.IO.Ports.Parity.Even;
                        if (configPorta.Paridade == 3) sp.Parity = System.IO.Ports.Parity.Mark;
                        if (configPorta.Paridade == 4) sp.Parity = System.IO.Ports.Parity.Space;

                        sp.DataBits = configPorta.BitsDados;

                        if (configPorta.BitsParada == 1) sp.StopBits = StopBits.One;
                        if (configPorta.BitsParada == 2) sp.StopBits = StopBits.Two;
                        if (configPorta.BitsParada == 3) sp.StopBits = StopBits.OnePointFive;

                        if (configPorta.ControleFluxo == 0) sp.Handshake = System.IO.Ports.Handshake.None;
                        if (configPorta.ControleFluxo == 1) sp.Handshake = System.IO.Ports.Handshake.XOnXOff;
                        if (configPorta.ControleFluxo == 2) sp.Handshake = System.IO.Ports.Handshake.RequestToSend;

                        sp.WriteTimeout = 3600;
                        sp.Open();

                        sp.Write(sbZPL.ToString());
                        sp.Close();
                    }
                }
                else
                    RawPrinterHelper.SendStringToPrinter(configPorta.NomeImpressora, sbZPL.ToString());
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region GZPL
        /// <summary>
        /// Prints the two-across ZPL tag. Its fields are repeated at a 424-dot spacing. Optional
        /// family markers are drawn with ZPL graphic commands. The code and price area depends on
        /// ModeloImpressora: value 1 splits the price into large whole digits and smaller decimals,
        /// and value 2 prints it in a single scalable-font field.
        /// </summary>
        public void ImprimirEtiquetaTagGZPL(PedidoBE impressaoEtiqueta, ConfiguracaoBE configPorta)
        {
            try
            {
                //Verificação de departamento
                if (impressaoEtiqueta.Departamento.Trim() != string.Empty)
                    impressaoEtiqueta.AreaDepartamento = impressaoEtiqueta.Area.Substring(0, 1) + "/" + impressaoEtiqueta.Departamento;

                //Limita em 13 caracters a referência do produto
                if (impressaoEtiqueta.Referencia != null && impressaoEtiqueta.Referencia.Length > 13)
                    impressaoEtiqueta.Referencia = impressaoEtiqueta.Referencia.Substring(0, 13);

                long n_LinhasZPL;
                // Rounds up to rows of two labels: 3 gives 3 / 2 = 1 plus 1, so 2 rows and
                // ^PQ0002.
                if ((Convert.ToInt32(impressaoEtiqueta.Quantidade) % 2) == 0)
                    n_LinhasZPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 2;
                else
                    n_LinhasZPL = Convert.ToInt32(impressaoEtiqueta.Quantidade) / 2 + 1;

                //StringBuilder que contém a sintaxe ZPL
                StringBuilder sbZPL = new StringBuilder();
                //Início da Etiqueta
                sbZPL.AppendLine("^XA");//Start

                //Formato com 2 etiquetas
                sbZPL.AppendLine("^PR" + configPorta.VelocidadeZPL);//Velocidade
                // The copies start at x 142 and 566, 424 dots apart, which puts one copy on each
                // of the two labels in a row.
                sbZPL.AppendLine("^FO142,08^ADN,54,20^FDeskala^FS");
                sbZPL.AppendLine("^FO566,08^ADN,54,20^FDeskala^FS");

                sbZPL.AppendLine("^FO134,32^ADN,36,20^FD_______^FS");
                sbZPL.AppendLine("^FO558,32^ADN,36,20^FD_______^FS");

                sbZPL.AppendLine("^FO029,76^ACN,18,10^FD" + impressaoEtiqueta.Familia + "^FS");
                sbZPL.AppendLine("^FO453,76^ACN,18,10^FD" + impressaoEtiqueta.Familia + "^FS");

                sbZPL.AppendLine("^FO328,76^ACN,18,10^FD" + impressaoEtiqueta.AreaDepartamento + "^FS");
                sbZPL.AppendLine("^FO752,76^ACN,18,10^FD" + impressaoEtiqueta.AreaDepartamento + "^FS");

                //Coordenado
                if (impressaoEtiqueta.Coordenado != string.Empty)
                {
                    // Two diagonal lines (^GD, one leaning right and one left) and a one-dot base
                    // line (^GB) form the marker placed before the accent-stripped Coordenado
                    // text. The second label repeats it 424 dots to the right.
                    sbZPL.AppendLine("^FO007,94^GD6,13,1,,R^FS");
                    sbZPL.AppendLine("^FO015,94^GD6,13,1,,L^FS");
                    sbZPL.AppendLine("^FO007,107^GB16,1,1^FS");

                    sbZPL.AppendLine("^FO029,94^ACN,18,10^FD" + RemoverAcentos(impressaoEtiqueta.Coordenado) + "^FS");

                    sbZPL.AppendLine("^FO431,94^GD6,13,1,,R^FS");
                    sbZPL.AppendLine("^FO439,94^GD6,13,1,,L^FS");
                    sbZPL.AppendLine("^FO431,107^GB16,1,1^FS");

                    sbZPL.AppendLine("^FO453,94^ACN,18,10^FD" + RemoverAcentos(impressaoEtiqueta.Coordenado) + "^FS");
                }

                //Campanha
                if (impressaoEtiqueta.Campanha != string.Empty)
                {
                    // A 14-by-13 box with a two-dot border marks the campaign line on each label.
                    sbZPL.AppendLine("^FO008,112^GB14,13,2^FS");

                    sbZPL.AppendLine("^FO029,112^ACN,18,10^FD" + impressaoEtiqueta.Campanha + "^FS");

                    sbZPL.AppendLine("^FO432,112^GB14,13,2^FS");

                    sbZPL.AppendLine("^FO453,112^ACN,18,10^FD" + impressaoEtiqueta.Campanha + "^FS");
                }

                //Tema
                if (impressaoEtiqueta.Tema != string.Empty)
                {
                    // ^GC draws a 17-dot circle with a one-dot black border as the theme marker
                    // for each label.
                    sbZPL.AppendLine("^FO007,128^GC017,1,B^FS");

                    sbZPL.AppendLine("^FO029,130^ACN,18,10^FD" + impressaoEtiqueta.Tema + "^FS");

                    sbZPL.AppendLine("^FO431,128^GC017,1,B^FS");

                    sbZPL.AppendLine("^FO453,130^ACN,18,10^FD" + impressaoEtiqueta.Tema + "^FS");

                }

                //Area de Exposicao
                if (!string.IsNullOrEmpty(impressaoEtiqueta.DescricaoAreaExposicao))
                {
                    // The display area text sits below the theme line and is skipped when null or
                    // empty.
                    sbZPL.AppendLine("^FO029,148^ACN,18,10^FD" + impressaoEtiqueta.DescricaoAreaExposicao + "^FS");
                    sbZPL.AppendLine("^FO453,148^ACN,18,10^FD" + impressaoEtiqueta.DescricaoAreaExposicao + "^FS");
                }

                sbZPL.AppendLine("^FO328,94^ACN,18,10^FD" + impressaoEtiqueta.Data + "^FS");
                sbZPL.AppendLine("^FO752,94^ACN,18,10^FD" + impressaoEtiqueta.Data + "^FS");

                sbZPL.AppendLine("^FO024,184^ACN,18,10^FD" + impressaoEtiqueta.Referencia + "^FS");
                sbZPL.AppendLine("^FO448,184^ACN,18,10^FD" + impressaoEtiqueta.Referencia + "^FS");

                // The barcode copies are at x 184 and 594, which is 410 apart rather than 424.
                // They are placed independently of the text fields.
                sbZPL.AppendLine("^FO184,116^BY2,,^B2N,80,N,N^FD" + impressaoEtiqueta.CodigoBarra + "^FS");
                sbZPL.AppendLine("^FO594,116^BY2,,^B2N,80,N,N^FD" + impressaoEtiqueta.CodigoBarra + "^FS");

                sbZPL.AppendLine("^FO184,204^ACN,18,10^FD" + impressaoEtiqueta.Descricao + "^FS");
                sbZPL.AppendLine("^FO594,204^ACN,18,10^FD" + impressaoEtiqueta.Descricao + "^FS");

                //S95
                if (configPorta.ModeloImpressora == 1)
                {
                    // Layout for printer model 1. ModeloImpressora values other than 1 or 2 emit
                    // no product code, divider or price digits, although the "R$" sign below is
                    // still printed.
                    sbZPL.AppendLine("^FO184,220^ACN,36,20^FD" + impressaoEtiqueta.CodigoProduto + "^FS");
                    sbZPL.AppendLine("^FO594,220^ACN,36,20^FD" + impressaoEtiqueta.CodigoProduto + "^FS");

                    // A single underscore line from x 0 spans both labels and separates the upper
                    // fields from the price area.
                    sbZPL.AppendLine("^FO00,232^ABN,22,14^FD___________________________________________________________^FS");

                    //Verifica se está ativo o preco e se é diferente do valor padrão
                    if (impressaoEtiqueta.PrecoVenda != "")
                    {
                        if (Convert.ToDecimal(impressaoEtiqueta.PrecoVenda.Replace(",", ".")) > 0)
                        {
                            // The price is split on its last comma or dot into whole and decimal
                            // parts: "12,50" and "12.50" give "12" and "50"; a whole price "12"
                            // gives "12" and "00".
                            int separador = impressaoEtiqueta.PrecoVenda.LastIndexOfAny(new char[] { ',', '.' });
                            string[] lista = separador < 0 ? new string[] { impressaoEtiqueta.PrecoVenda, "00" } : new string[] { impressaoEtiqueta.PrecoVenda.Substring(0, separador), impressaoEtiqueta.PrecoVenda.Substring(separador + 1) };

                            // ^FB150,1,0,R right-aligns the whole part in a 150-dot block, so "12"
                            // and "1234" both end just before the comma field at x 245. The
                            // decimals follow at x 274.
                            sbZPL.AppendLine("^FO115,268^FB150,1,0,R,0^AGN,60,40^FD" + lista[0] + "^FS");
                            // The comma is printed as its own narrow field, so the decimal
                            // separator shown is always a comma, even when the price was typed
                            // with a dot.
                            sbZPL.AppendLine("^FO245,268^AGN,60,10^FD,^FS");
                            sbZPL.AppendLine("^FO274,268^AGN,60,10^FD" + lista[1] + "^FS");

                            sbZPL.AppendLine("^FO525,268^FB150,1,0,R,0^AGN,60,40^FD" + lista[0] + "^FS");
                            sbZPL.AppendLine("^FO655,268^AGN,60,10^FD,^FS");
                            sbZPL.AppendLine("^FO684,268^AGN,60,10^FD" + lista[1] + "^FS");
                        }
                    }

                }//TLP2844
                else if (configPorta.ModeloImpressora == 2)
                {
                    // Model 2 uses the scalable font ^A0 and prints PrecoVenda exactly as typed in
                    // one field, without splitting it into whole and decimal parts.
                    sbZPL.AppendLine("^FO184,220^A0N,37,50^FD" + impressaoEtiqueta.CodigoProduto + "^FS");
                    sbZPL.AppendLine("^FO594,220^A0N,37,50^FD" + impressaoEtiqueta.CodigoProduto + "^FS");

                    sbZPL.AppendLine("^FO00,232^ABN,22,14^FD___________________________________________________________^FS");

                    //Verifica se está ativo o preco e se é diferente do valor padrão
                    if (impressaoEtiqueta.PrecoVenda != "")
                    {
                        if (Convert.ToDecimal(impressaoEtiqueta.PrecoVenda.Replace(",", ".")) > 0)
                        {
                            sbZPL.AppendLine("^FO116,268^A0N,90,70^FD" + impressaoEtiqueta.PrecoVenda + "^FS");
                            sbZPL.AppendLine("^FO540,268^A0N,90,70^FD" + impressaoEtiqueta.PrecoVenda + "^FS");
                        }
                    }
                }

                // The "R$" sign is added after the model branches, with the same positive-price
                // check, so it appears for every ModeloImpressora value whenever the price is
                // above zero.
                if (impressaoEtiqueta.PrecoVenda != "")
                {
                    if (Convert.ToDecimal(impressaoEtiqueta.PrecoVenda.Replace(",", ".")) > 0)
                    {
                        sbZPL.AppendLine("^FO64,268^ACN,36,10^FDR$^FS");
                        sbZPL.AppendLine("^FO474,268^ACN,36,10^FDR$^FS");
                    }
                }

                //Imprime as etiquetas
                sbZPL.AppendLine("^PQ" + String.Format("{0:0000}", n_LinhasZPL) + ",,,Y");

                //Fim da impressao
                sbZPL.AppendLine("^XZ");

                // The serial configuration is the same as in the other five methods; the ZPL text
                // goes through the same ASCII encoding.
                if (configPorta.TipoPorta == "SERIAL")
                {
                    using (SerialPort sp = new SerialPort())
                    {
                        sp.PortName = configPorta.PortaImpressora;
                        sp.BaudRate = configPorta.BitsPorSegundo;
                        if (configPorta.Paridade == 0) sp.Parity = System.IO.Ports.Parity.None;
                        if (configPorta.Paridade == 1) sp.Parity = System.IO.Ports.Parity.Odd;
                        if (configPorta.Paridade == 2) sp.Parity = System.IO.Ports.Parity.Even;
                        if (configPorta.Paridade == 3) sp.Parity = System.IO.Ports.Parity.Mark;
                        if (configPorta.Paridade == 4) sp.Parity = System.IO.Ports.Parity.Space;

                        sp.DataBits = configPorta.BitsDados;

                        if (configPorta.BitsParada == 1) sp.StopBits = StopBits.One;
                        if (configPorta.BitsParada == 2) sp.StopBits = StopBits.Two;
                        if (configPorta.BitsParada == 3) sp.StopBits = StopBits.OnePointFive;

                        if (configPorta.ControleFluxo == 0) sp.Handshake = System.IO.Ports.Handshake.None;
                        if (configPorta.ControleFluxo == 1) sp.Handshake = System.IO.Ports.Handshake.XOnXOff;
                        if (configPorta.ControleFluxo == 2) sp.Handshake = System.IO.Ports.Handshake.RequestToSend;

                        sp.WriteTimeout = 3600;
                        sp.Open();

                        sp.Write(sbZPL.ToString());
                        sp.Close();
                    }
                }
                else
                    RawPrinterHelper.SendStringToPrinter(configPorta.NomeImpressora, sbZPL.ToString());
            }
            catch (Exception ex)
            {
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Returns text with combining accent marks removed. Example: "Coração" becomes "Coracao".
        /// A null argument throws NullReferenceException on Normalize, which in the GDPL and GZPL
        /// callers ends in their catch blocks.
        /// </summary>
        public string RemoverAcentos(string text)
        {
            StringBuilder sbReturn = new StringBuilder();
            // FormD decomposition splits a precomposed letter such as "ã" into "a" plus a separate
            // combining tilde. This makes the accent its own char, so it can be dropped.
            var arrayText = text.Normalize(NormalizationForm.FormD).ToCharArray();
            foreach (char letter in arrayText)
            {
                // Only NonSpacingMark characters (the combining accents, cedilla and tilde) are
                // dropped. Every other character, including spaces and punctuation, is kept in
                // order.
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(letter) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sbReturn.Append(letter);
            }
            return sbReturn.ToString();
        }

        /// <summary>
        /// Records the printed label and quantity through a stored procedure. The database is
        /// chosen by Environment: exactly "P" selects production and any other value selects
        /// development; their connection strings are in the program's .config file.
        /// </summary>
        public void AtualizaEtiquetaImpressa(PedidoBE impressaoEtiqueta, string strDriver, ConfiguracaoBE configPorta)
        {
            try
            {
                string strconexao;

                // The ODBC driver name is wrapped in braces and placed before the stored
                // connection string. A missing connection string name makes ConnectionStrings
                // return null and throw, which is handled by the general catch below.
                if (configPorta.Environment == "P")
                    strconexao = "Driver={" + strDriver + "};" + ConfigurationManager.ConnectionStrings["EtiquetaProducao"].ConnectionString;
                else
                    strconexao = "Driver={" + strDriver + "};" + ConfigurationManager.ConnectionStrings["EtiquetaDesenvolvimento"].ConnectionString;

                // The using block closes the connection also when ExecuteNonQuery throws.
                using (OdbcConnection conexao = new OdbcConnection(strconexao))
                {
                    // Opening is inside the try, so a failure to connect is an OdbcException and
                    // is handled by the first catch.
                    conexao.Open();

                    // The CALL escape with three "?" markers is the ODBC way to call a stored
                    // procedure. CommandTimeout is in seconds, so a call that runs longer than 60
                    // seconds fails.
                    OdbcCommand auxCmd = new OdbcCommand("CALL SP_MARCARETIQUETAIMPRESSA_B(?,?,?)", conexao);
                    auxCmd.CommandType = CommandType.StoredProcedure;
                    auxCmd.CommandTimeout = 60;

                    // ODBC binds parameters by position, not by name, so these three must stay in
                    // the same order as the "?" markers; the "@" names are not used for matching.
                    auxCmd.Parameters.AddWithValue("@V_IDETIQUETA", impressaoEtiqueta.IdEtiqueta);
                    auxCmd.Parameters.AddWithValue("@V_QTIMPRESSAO", impressaoEtiqueta.Quantidade);
                    auxCmd.Parameters.AddWithValue("@V_USUARIOETQ", configPorta.Usuario);

                    // Runs the procedure; no result is read, and the number of affected rows is
                    // ignored.
                    auxCmd.ExecuteNonQuery();

                    conexao.Close();
                    auxCmd.Dispose();
                }
            }
            catch (OdbcException ex)
            {
                // Database errors are logged and not rethrown, so a failed update does not stop
                // the caller; only the log shows it.
                LogErro.GerarLogErro(ex);
            }
            catch (Exception ex)
            {
                // Any other error, such as a missing connection string, is logged and rethrown as
                // a plain Exception with only its message.
                LogErro.GerarLogErro(ex);
                throw new Exception(ex.Message);
            }
        }
    }
}
