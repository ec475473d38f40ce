/*
 * Names nine grid columns; their implicit values run from 0 (CodigoPedido) to 8 (Impressao), so
 * reordering the members renumbers them.
 */
namespace DraraVik
{
    public enum enumGridEtiqueta
    {
        CodigoPedido,
        Fabricante,        
        CodigoProduto,        
        Referencia,        
        Descricao,        
        PrecoVenda,        
        Quantidade,        
        Tipo,
        Impressao
    };
}
