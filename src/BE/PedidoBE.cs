/*
 * Flat serializable record of an order item, with one property per field and no logic of its own.
 */
using System;

namespace DraraVik.BE
{
    [Serializable]
    public class PedidoBE
    {
        public int CodigoPedido { get; set; }
        public string CodigoProduto { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Only CodigoPedido is an int. PrecoVenda, Quantidade, Data and the Id members are
        /// strings, so the caller must parse them before doing sums, comparisons or date work.
        /// </summary>
        public string PrecoVenda { get; set; }
        public string Quantidade { get; set; }
        public string Etiqueta { get; set; }
        public string Area { get; set; }
        public string Departamento { get; set; }
        public string Data { get; set; }
        public string Referencia { get; set; }
        public string Campanha { get; set; }
        public string Coordenado { get; set; }
        public string CodigoBarra { get; set; }
        public string AreaDepartamento { get; set; }
        public string Tema { get; set; }
        public string Familia { get; set; }
        public string Fabricante { get; set; }
        public string Cor { get; set; }
        public string Tamanho { get; set; }
        public string Semana { get; set; }
        public string IdEtiqueta { get; set; }
        public string IdPedido { get; set; }
        public string IdFabricante { get; set; }
        public string DescricaoAreaExposicao { get; set; }
    }
}
