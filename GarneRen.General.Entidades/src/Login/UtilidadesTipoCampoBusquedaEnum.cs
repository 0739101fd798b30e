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
        TextoMultiple = 20,
        // Nombres que usan las vistas de búsqueda para los mismos tipos
        Campo = Texto,
        CampoFecha = FechaRango,
        CampoTags = TextoMultiple,
        Select2MultipleAduanas = Aduanas,
        Select2MultipleAmbitos = Ambito,
        Select2MultipleClasesDevolucionReintegro = ClaseDevolucionReintegro,
        Select2MultipleClasesGarantia = ClaseGarantia,
        Select2MultipleEstadosDeclaracion = EstadoDeclaracion,
        Select2MultipleEstadosGarantia = EstadoGarantia,
        Select2MultipleEstadosPSAD = EstadoPSAD,
        Select2MultipleEstadosPSADAFIP = EstadoPSADAFIP,
        Select2MultipleEstadosReintegro = EstadoReintegro,
        Select2MultipleTransportes = MedioTransporte,
        Select2MultipleMotivosDevolucionReintegro = MotivoDevolucionReintegro,
        Select2MultipleMotivosGarantia = MotivoGarantia,
        Select2MultiplePaises = PaisRensatix,
        Select2MultipleSubregimenes = Subregimen,
        Select2MultipleTiposGarantia = TipoGarantia,
        Select2MultipleImportadoresExportadores = ImportadoresExportadores,
        Select2MultipleDespachantes = Despachantes,
    }
}
