/*
 * Lists the filters for searching sub-items: all of them, with or without kilos, origin country or
 * goods state, data checks, and lookups by NCM, country, description or suffix value.
 */
namespace Privenex.Zaltano4.DA
{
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

        PorNCM,
        PorPaisOrigen,
        PorDescripcion,
        ValorEnSufijos,
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        Todo = Todos,
        ConKilos = ConKgNeto,
        SinKilos = SinKgNeto,
        Posicion = PorNCM,
        SufijosConCantidadEstadisticaEnCero = CantidadEstadisticaEnCero,
        ConAlgunSufijoSinValor = ConSufijoSinValor,
        DescripcionArticulo = PorDescripcion,
        PosicionesInexistentes = ConNCMInexistente,
        AfectadasSYDELIA = AfectadosPorSYDELIA,
        /// <summary>
        /// Descripcion and DescripcionArticulo both alias PorDescripcion, and NCM and Posicion both
        /// alias PorNCM; a switch can't list two of these as separate cases because they share one
        /// value.
        /// </summary>
        Descripcion = PorDescripcion,
        NCM = PorNCM,
        Sufijo = ValorEnSufijos
    }
}
