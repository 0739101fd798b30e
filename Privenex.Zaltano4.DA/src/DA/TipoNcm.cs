namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Kind of tariff code.
    /// </summary>
    public enum TipoNcm
    {
        Ncm,
        TRAM,
        Particular,
        Rancho,
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        CodigoNcm = Ncm,
        CodigoNcmDeclarado = Ncm,
        NcmNaladisa = Ncm,
        Mercosur = TRAM,
        Exportacion = Rancho
    }
}
