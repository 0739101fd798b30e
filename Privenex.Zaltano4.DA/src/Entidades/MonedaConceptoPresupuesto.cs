namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Las monedas en las que puede estar expresado un concepto del presupuesto.
    /// </summary>
    public enum MonedaConceptoPresupuesto
    {
        /// <summary>
        /// The order here differs from MonedaConceptoPlantillaCalculoImportador, so do not cast one
        /// enum to the other by number.
        /// </summary>
        Peso, DolarA, DolarB
    }
}
