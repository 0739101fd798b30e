namespace GarneRen.General
{
    /// <summary>
    /// Tipo de una columna de las grillas de la aplicación (TipoColumnaID), con los mismos valores que
    /// UtilidadesTipoColumnaEnum (Caracter = Texto, Entero = Numerico, Monto = NumericoIngresoEgreso, SiNo = Booleano...);
    /// Aforador y CodigoSIM toman los siguientes valores libres.
    /// </summary>
    public enum TipoColumna
    {
        Caracter = 1,
        Entero = 2,
        FechaHora = 3,
        CanalDespacho = 4,
        Monto = 5,
        Reintegro = 6,
        Transporte = 7,
        Pais = 8,
        Aduana = 9,
        SiNo = 11,
        Aforador = 12,
        CodigoSIM = 13
    }
}
