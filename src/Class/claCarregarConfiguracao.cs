/*
 * Builds the fixed option lists for printer and port settings: printer language, serial speed,
 * data bits, parity, stop bits, flow control, print speed per language, print temperature, printer
 * model and port type. Each method creates a new list on every call, so callers share no state and
 * may change what they get back. Each item pairs a display text with the value kept for it. Every
 * entry is added with Insert(0, ...), so each list comes back in the reverse of the order its
 * lines are written in.
 */
using DraraVik.BE;
using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace DraraVik.Class
{
    /// <summary>
    /// Has no fields, so any instance gives the same lists and the methods can be called in any
    /// order.
    /// </summary>
    public class claCarregarConfiguracao
    {
        /// <summary>
        /// Returns two printer languages, each holding a short code in Valor.
        /// </summary>
        public List<ImpressoraBE> PreencheListaImpressora()
        {
            List<ImpressoraBE> lista = new List<ImpressoraBE>();

            // Inserting at index 0 pushes earlier items down, so ZPL ends up at index 0 and DPL at
            // index 1.
            lista.Insert(0, new ImpressoraBE() { Modelo = "DPL (ALLEGRO)", Valor = "DPL" });
            lista.Insert(0, new ImpressoraBE() { Modelo = "ZPL (ZEBRA)", Valor = "ZPL" });

            return lista;
        }

        /// <summary>
        /// Returns 18 serial speeds, with the text in Velocidade and the same number as an int in
        /// Valor.
        /// </summary>
        public List<BitsPorSegundoBE> PreencheListaBitsPorSegundo()
        {
            List<BitsPorSegundoBE> lista = new List<BitsPorSegundoBE>();

            // Inserting at the front reverses the written order, so the list runs from 128000 at
            // index 0 down to 75 at the end.
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "75", Valor = 75 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "110", Valor = 110 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "134", Valor = 134 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "150", Valor = 150 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "300", Valor = 300 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "600", Valor = 600 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "1200", Valor = 1200 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "1800", Valor = 1800 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "2400", Valor = 2400 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "4800", Valor = 4800 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "7200", Valor = 7200 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "9600", Valor = 9600 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "14400", Valor = 14400 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "19200", Valor = 19200 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "38400", Valor = 38400 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "57600", Valor = 57600 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "115200", Valor = 115200 });
            lista.Insert(0, new BitsPorSegundoBE() { Velocidade = "128000", Valor = 128000 });

            return lista;
        }

        /// <summary>
        /// Returns the data-bit counts 4 to 8 as text plus the matching int.
        /// </summary>
        public List<BitsDadosBE> PreencheListaBitsDados()
        {
            List<BitsDadosBE> lista = new List<BitsDadosBE>();

            // Written in ascending order but inserted at the front, so the result reads 8, 7, 6,
            // 5, 4.
            lista.Insert(0, new BitsDadosBE() { BitsDados = "4", Valor = 4 });
            lista.Insert(0, new BitsDadosBE() { BitsDados = "5", Valor = 5 });
            lista.Insert(0, new BitsDadosBE() { BitsDados = "6", Valor = 6 });
            lista.Insert(0, new BitsDadosBE() { BitsDados = "7", Valor = 7 });
            lista.Insert(0, new BitsDadosBE() { BitsDados = "8", Valor = 8 });

            return lista;
        }

        /// <summary>
        /// Returns five parity choices whose Valor codes are not in display order.
        /// </summary>
        public List<ParidadeBE> PreencheListaParidade()
        {
            List<ParidadeBE> lista = new List<ParidadeBE>();

            // Even is 2 and Odd is 1, so a caller must look up by Valor, not by list position. The
            // result order is Space (4), Mark (3), Nenhum (0), Odd (1), Even (2).
            lista.Insert(0, new ParidadeBE() { Paridade = "Even", Valor = 2 });
            lista.Insert(0, new ParidadeBE() { Paridade = "Odd", Valor = 1 });
            lista.Insert(0, new ParidadeBE() { Paridade = "Nenhum", Valor = 0 });
            lista.Insert(0, new ParidadeBE() { Paridade = "Mark", Valor = 3 });
            lista.Insert(0, new ParidadeBE() { Paridade = "Space", Valor = 4 });

            return lista;
        }

        /// <summary>
        /// Returns three stop-bit choices; the resulting order is "2", "1.5", "1".
        /// </summary>
        public List<BitsParadaBE> PreencheListaBitsParada()
        {
            List<BitsParadaBE> lista = new List<BitsParadaBE>();

            lista.Insert(0, new BitsParadaBE() { BitsParada = "1", Valor = 1 });
            // The text "1.5" carries Valor 3 rather than a fractional number, since Valor holds
            // whole numbers here; code that reads Valor must treat 3 as this entry.
            lista.Insert(0, new BitsParadaBE() { BitsParada = "1.5", Valor = 3 });
            lista.Insert(0, new BitsParadaBE() { BitsParada = "2", Valor = 2 });

            return lista;
        }

        /// <summary>
        /// Returns three flow-control choices; after the front inserts the order is Nenhum (0),
        /// Hardware (2), XOn / XOff (1).
        /// </summary>
        public List<ControlefluxoBE> PreencheListaControleFluxo()
        {
            List<ControlefluxoBE> lista = new List<ControlefluxoBE>();

            // Valor codes are not sequential with the display order, so a selection must be
            // matched by Valor.
            lista.Insert(0, new ControlefluxoBE() { Fluxo = "XOn / XOff", Valor = 1 });
            lista.Insert(0, new ControlefluxoBE() { Fluxo = "Hardware", Valor = 2 });
            lista.Insert(0, new ControlefluxoBE() { Fluxo = "Nenhum", Valor = 0 });

            return lista;
        }

        /// <summary>
        /// Returns the print speeds offered for ZPL, each paired with a single-letter code in
        /// Valor.
        /// </summary>
        public List<VelocidadeBE> PreencheVelocidadeZPL()
        {
            List<VelocidadeBE> lista = new List<VelocidadeBE>();

            // The letters run A to E as speed rises, but the returned list starts with 200 mm/s
            // (E) and ends with 50 mm/s (A).
            lista.Insert(0, new VelocidadeBE() { Velocidade = "50 mm/s", Valor = "A" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "70 mm/s", Valor = "B" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "100 mm/s", Valor = "C" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "150 mm/s", Valor = "D" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "200 mm/s", Valor = "E" });

            return lista;
        }

        /// <summary>
        /// Returns 19 print speeds for DPL, coded with letters A to S; the codes differ from the
        /// ZPL list, so the same letter stands for a different speed depending on the list used.
        /// </summary>
        public List<VelocidadeBE> PreencheVelocidadeDPL()
        {
            List<VelocidadeBE> lista = new List<VelocidadeBE>();

            lista.Insert(0, new VelocidadeBE() { Velocidade = "25 mm/s", Valor = "A" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "38 mm/s", Valor = "B" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "51 mm/s", Valor = "C" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "63 mm/s", Valor = "D" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "76 mm/s", Valor = "E" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "89 mm/s", Valor = "F" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "102 mm/s", Valor = "G" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "114 mm/s", Valor = "H" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "127 mm/s", Valor = "I" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "140 mm/s", Valor = "J" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "152 mm/s", Valor = "K" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "165 mm/s", Valor = "L" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "178 mm/s", Valor = "M" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "191 mm/s", Valor = "N" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "203 mm/s", Valor = "O" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "216 mm/s", Valor = "P" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "227 mm/s", Valor = "Q" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "241 mm/s", Valor = "R" });
            lista.Insert(0, new VelocidadeBE() { Velocidade = "254 mm/s", Valor = "S" });

            return lista;
        }

        /// <summary>
        /// Returns the levels 1 to 21 with Temperatura equal to Valor; after the front inserts,
        /// index 0 holds 21 and the last index holds 1.
        /// </summary>
        public List<TemperaturaBE> PreencheTemperaturaDPL()
        {
            List<TemperaturaBE> lista = new List<TemperaturaBE>();

            lista.Insert(0, new TemperaturaBE() { Temperatura = 1, Valor = 1 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 2, Valor = 2 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 3, Valor = 3 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 4, Valor = 4 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 5, Valor = 5 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 6, Valor = 6 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 7, Valor = 7 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 8, Valor = 8 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 9, Valor = 9 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 10, Valor = 10 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 11, Valor = 11 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 12, Valor = 12 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 13, Valor = 13 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 14, Valor = 14 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 15, Valor = 15 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 16, Valor = 16 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 17, Valor = 17 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 18, Valor = 18 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 19, Valor = 19 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 20, Valor = 20 });
            lista.Insert(0, new TemperaturaBE() { Temperatura = 21, Valor = 21 });

            return lista;
        }

        /// <summary>
        /// Returns three model choices; "Selecione" with Valor 0 is inserted first and so ends up
        /// last, after "Outros" (2) and "Stripe 300" (1).
        /// </summary>
        public List<ModeloImpressoraBE> PreencheModeloImpressora()
        {
            List<ModeloImpressoraBE> lista = new List<ModeloImpressoraBE>();

            // Valor 0 goes with the "Selecione" text, so a caller can test for 0 to see that no
            // real model was picked.
            lista.Insert(0, new ModeloImpressoraBE() { Modelo = "Selecione", Valor = 0 });
            lista.Insert(0, new ModeloImpressoraBE() { Modelo = "Stripe 300", Valor = 1 });
            lista.Insert(0, new ModeloImpressoraBE() { Modelo = "Outros", Valor = 2 });
            return lista;
        }

        /// <summary>
        /// Returns the port types with the same text in Porta and Valor; the result order is USB,
        /// then SERIAL.
        /// </summary>
        public List<TipoPortaBE> PreencheTipoPorta()
        {
            List<TipoPortaBE> lista = new List<TipoPortaBE>();

            lista.Insert(0, new TipoPortaBE() { Porta = "SERIAL", Valor = "SERIAL" });
            lista.Insert(0, new TipoPortaBE() { Porta = "USB", Valor = "USB" });

            return lista;
        }
    }
}
