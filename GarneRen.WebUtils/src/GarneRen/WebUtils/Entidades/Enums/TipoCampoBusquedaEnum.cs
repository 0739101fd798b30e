/*
 * Search field kinds are numbered 1 to 20 with no gaps. Texto is 1 here and in
 * TipoCampoBusquedaGrillaEnum, but FechaRango is 2 here and 3 there, so only some names share a
 * number across the two enums.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoCampoBusquedaEnum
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
        ImportadoresExportadores = 18,
        Despachantes = 19,
        TextoMultiple = 20
    }
}
