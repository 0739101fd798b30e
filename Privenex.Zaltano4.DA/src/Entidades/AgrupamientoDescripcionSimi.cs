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
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        NoUsar = NoUsarDescripcion,
        Agrupar = MezclarDescripcion,
        DescripcionCatalago = UsarDescripcion,
        RensatixSubitems = UsarDescripcionRensatix
    }
}
