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
        Rancho
    }
}
