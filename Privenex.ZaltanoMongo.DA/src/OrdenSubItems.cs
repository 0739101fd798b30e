/*
 * Options for listing sub-items: OrdenBusquedaSubitems picks the sort column, Ordenamiento the
 * direction, and TipoBusquedaSubitems the filter. The filters cover presence checks, error
 * conditions and value searches.
 */
namespace Privenex.ZaltanoMongo.DA
{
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

    public enum Ordenamiento
    {
        Ascendente, Descendente
    }

    public enum TipoBusquedaSubitems
    {
        Todos,
        ConKgNeto, SinKgNeto,
        ConPaisOrigen, SinPaisOrigen,
        ConEstadoMercaderia, SinEstadoMercaderia,
        FormatoNcmIncorrecto,
        SinSufijosCargados,
        CantidadEstadisticaEnCero,        
        ConSufijoSinValor,
        ConNCMInexistente,
        AfectadosPorSYDELIA,
        ConFiller,
        PorNCM, PorPaisOrigen, PorDescripcion,
        ValorEnSufijos,
        SubitemsAgrupados
    }
}
