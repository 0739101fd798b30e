namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Kinds of entity that can be locked.
    /// </summary>
    public enum TipoLock
    {
        Caratula,
        CaratulaProcesoExcel,
        Catalogo,
        Importador,
        Despachante,
        Vendedor,
        ReglaValidacionRensatix //RENSATIX
    }
}
