namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// How descriptions are grouped.
    /// </summary>
    public enum AgrupamientoDescripcionSimi
    {
        NoUsarDescripcion,
        MezclarDescripcion,
        UsarDescripcion,
        UsarDescripcionRensatix,
    }
}
