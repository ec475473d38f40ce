/*
 * Holds the printer settings as one object that XmlSerializer reads and writes under a root
 * element named Config. Each property except NomeImpressora is bound to an element named config
 * plus the property name. The one exception is UtilizarBD, which maps to configDB. The element
 * names, not the property names, decide whether an existing file still loads. Every bound property
 * passes straight through to a private backing field, with no checks.
 */
using System;
using System.Xml.Serialization;

namespace DraraVik.BE
{
    [XmlRoot("Config")]
    public class ConfiguracaoBE
    {
        /// <summary>
        /// These private fields carry no attributes and XmlSerializer ignores private members, so a
        /// value reaches the XML only through its public property.
        /// </summary>
        String aLinguagemImpressora;
        int aModeloImpressora;
        string aVelocidadeDPL;
        int aTemperaturaDPL;
        string aVelocidadeZPL;
        string aTipoPorta;
        string aPortaImpressora;
        string aDriver;
        string aEnvironment;
        int aBitsPorSegundo;
        int aBitsDados;
        int aParidade;
        int aBitsParada;
        int aControleFluxo;
        string aUtilizarBD;
        string aUsuario;
        string aSenha;

        /// <summary>
        /// Although it has no XmlElement attribute, XmlSerializer still writes this public
        /// auto-property, under the element name NomeImpressora.
        /// </summary>
        public string NomeImpressora { get; set; }

        [XmlElement("configLinguagemImpressora")]
        public string LinguagemImpressora
        {
            get { return aLinguagemImpressora; }
            set { aLinguagemImpressora = value; }
        }

        /// <summary>
        /// This is an int, like ModeloImpressoraBE.Valor. If its element is missing from the file,
        /// the field stays 0, and a missing string element stays null.
        /// </summary>
        [XmlElement("configModeloImpressora")]
        public int ModeloImpressora
        {
            get { return aModeloImpressora; }
            set { aModeloImpressora = value; }
        }

        [XmlElement("configVelocidadeDPL")]
        public string VelocidadeDPL
        {
            get { return aVelocidadeDPL; }
            set { aVelocidadeDPL = value; }
        }

        [XmlElement("configTemperaturaDPL")]
        public int TemperaturaDPL
        {
            get { return aTemperaturaDPL; }
            set { aTemperaturaDPL = value; }
        }

        [XmlElement("configVelocidadeZPL")]
        public string VelocidadeZPL
        {
            get { return aVelocidadeZPL; }
            set { aVelocidadeZPL = value; }
        }

        [XmlElement("configPortaImpressora")]
        public string PortaImpressora
        {
            get { return aPortaImpressora; }
            set { aPortaImpressora = value; }
        }

        [XmlElement("configEnvironment")]
        public string Environment
        {
            get { return aEnvironment; }
            set { aEnvironment = value; }
        }

        [XmlElement("configDriver")]
        public string Driver
        {
            get { return aDriver; }
            set { aDriver = value; }
        }

        /// <summary>
        /// The five settings from here to ControleFluxo are ints, the same type as the Valor of
        /// BitsPorSegundoBE, BitsDadosBE, ParidadeBE, BitsParadaBE and ControlefluxoBE. The XML
        /// therefore stores the number, not any display text.
        /// </summary>
        [XmlElement("configBitsPorSegundo")]
        public int BitsPorSegundo
        {
            get { return aBitsPorSegundo; }
            set { aBitsPorSegundo = value; }
        }

        [XmlElement("configBitsDados")]
        public int BitsDados
        {
            get { return aBitsDados; }
            set { aBitsDados = value; }
        }

        [XmlElement("configParidade")]
        public int Paridade
        {
            get { return aParidade; }
            set { aParidade = value; }
        }

        [XmlElement("configBitsParada")]
        public int BitsParada
        {
            get { return aBitsParada; }
            set { aBitsParada = value; }
        }

        [XmlElement("configControleFluxo")]
        public int ControleFluxo
        {
            get { return aControleFluxo; }
            set { aControleFluxo = value; }
        }

        [XmlElement("configTipoPorta")]
        public string TipoPorta
        {
            get { return aTipoPorta; }
            set { aTipoPorta = value; }
        }

        /// <summary>
        /// The element is named configDB, not configUtilizarBD; keep that name when renaming the
        /// property so that saved files still load.
        /// </summary>
        [XmlElement("configDB")]
        public string UtilizarBD
        {
            get { return aUtilizarBD; }
            set { aUtilizarBD = value; }
        }

        [XmlElement("configUsuario")]
        public string Usuario
        {
            get { return aUsuario; }
            set { aUsuario = value; }
        }

        [XmlElement("configSenha")]
        public string Senha
        {
            get { return aSenha; }
            set { aSenha = value; }
        }
    }

}
