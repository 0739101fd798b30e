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
        ReglaValidacionRensatix, //RENSATIX
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        Carpeta = Caratula,
        KilosEnCeroSubitems = Caratula,
        SeEditaSubitem = Caratula,
        CaratulaCarga = Caratula,
        CatalogoOrden = Catalogo,
        CatalogoProductos = Catalogo
    }
}
