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
        DescripcionRensatix,
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        Orden = NroOrden,
        Unidad = UnidadDeclarada,
        Cantidad = CantidadDeclarada,
        Unitario = PrecioUnitario,
        FOB = TotalFob,
        CantidadSufijos = Sufijos,
        Item = NroItemRensatix
    }
}
