namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Kinds of search field. The values are explicit and contiguous from 1 to 20.
    /// </summary>
    public enum UtilidadesTipoCampoBusquedaEnum
    {
        Texto = 1,
        FechaRango = 2,
        Aduanas = 3,
        Ambito = 4,
        ClaseDevolucionReintegro = 5,
        ClaseGarantia = 6,
        EstadoDeclaracion = 7,
        EstadoGarantia = 8,
        EstadoPSAD = 9,
        EstadoPSADAFIP = 10,
        EstadoReintegro = 11,
        MedioTransporte = 12,
        MotivoDevolucionReintegro = 13,
        MotivoGarantia = 14,
        PaisRensatix = 15,
        Subregimen = 16,
        TipoGarantia = 17,

        /// <summary>
        /// Sólo se puede seleccionar un despachante DESDE la lista de importadores y exportadores
        /// </summary>
        ImportadoresExportadores = 18,
        /// <summary>
        /// Comes after ImportadoresExportadores, which is the list it draws from.
        /// </summary>
        Despachantes = 19,

        /// <summary>
        /// Se pueden escribir uno o mas opciones, separadas con comas
        /// </summary>
        TextoMultiple = 20
    }
}
