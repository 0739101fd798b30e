/*
 * Says where an article's NCM came from, the file or the catalog, or that it is in error.
 */
namespace Privenex.Zaltano4.DA.Entidades.ProcesoExcel
{
    public enum EstadoNcmArticuloProcesoExcel
    {
        Archivo,
        Catalogo,
        Error
    }
}
