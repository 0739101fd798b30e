namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Filters for the sub-item search.
    /// </summary>
    public enum TipoBusquedaSubitems
    {
        Todos,
        ConKgNeto,
        SinKgNeto,
        ConPaisOrigen,
        SinPaisOrigen,

        ConEstadoMercaderia,
        SinEstadoMercaderia,
        FormatoNcmIncorrecto,
        SinSufijosCargados,
        CantidadEstadisticaEnCero,
        ConSufijoSinValor,
        ConNCMInexistente,
        AfectadosPorSYDELIA,
        ConFiller,

        /// <summary>
        /// These last filters also need a search value.
        /// </summary>
        PorNCM,
        PorPaisOrigen,
        PorDescripcion,
        ValorEnSufijos
    }
}
