namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Sort keys for the sub-item search.
    /// </summary>
    public enum OrdenBusquedaSubitems
    {
        NroOrden,
        CodigoArticulo,
        Ncm,
        UnidadDeclarada,
        CantidadDeclarada,
        PrecioUnitario,
        TotalFob,
        Sufijos,
        PaisOrigen,
        Filler,
        KgNeto,
        NroItemRensatix,
        DescripcionRensatix
    }
}
