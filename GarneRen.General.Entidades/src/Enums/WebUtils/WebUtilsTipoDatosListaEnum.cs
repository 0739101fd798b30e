/*
 * Values run from 1 to 41 with no gaps. CheckBox, Url and FechaCortaSinHora reuse existing values,
 * so they compare equal to those members and one switch cannot hold both labels.
 */
namespace GarneRen.General.Entidades.Enums.WebUtils
{
    /// <summary>
    /// How a list cell's value is formatted. The values are explicit, so new members must take
    /// unused numbers.
    /// </summary>
    public enum WebUtilsTipoDatosListaEnum
    {
        Texto = 1,
        Numerico = 2,
        Fecha = 3,
        PaisRensatix = 4,
        UnidadMedidaRensatix = 5,
        DiferenciaNumerica = 6,
        UltimaConexion = 7,
        Check = 8,
        Contador = 9,
        FechaSinHora = 10,
        IconoFontAwesome = 11,
        Peso = 12,
        ListaCampos = 13,
        VistaParcial = 14,
        UrlCodificar = 15,
        UserId = 16,
        BotonTextoVentana = 17,
        URL = 18,
        ImagenBase64 = 19,
        ImagenBase64IconoFontAwesome = 20,
        HoraMinutos = 21,
        TiempoEnMinutos = 22,
        /// <summary>
        /// Value 8 has two names, so ToString may return either Check or CheckBox; do not rely on
        /// which.
        /// </summary>
        CheckBox = Check,
        Url = URL,
        FechaCortaSinHora = FechaSinHora,
        /// <summary>
        /// Numbering continues at 23, after TiempoEnMinutos at 22.
        /// </summary>
        Moneda = 23,
        CajaNumerica = 24,
        Clasificador = 25,
        Unidad = 26,
        Paises = 27,
        NumeroReal = 28,
        TextoLargo = 29,
        FechaHora = 30,
        FechaCompleta = 31,
        ColorHexadecimal = 32,
        TamañoBytes = 33,
        BloqueDescripciones = 34,
        ConectadoFecha = 35,
        Estado_Conexion_Icon = 36,
        IDUsuarioEncontrado = 37,
        ParticipanteGeneracionTicket_CodigoSIM = 38,
        ParticipanteGeneracionTicket_UnidadMedida = 39,
        Usuario = 40,
        VariacionPorcentual = 41,
    }
}
