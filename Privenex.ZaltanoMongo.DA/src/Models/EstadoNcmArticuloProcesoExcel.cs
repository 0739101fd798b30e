/*
 * NCM state of an article in an Excel process: Archivo (0), Catalogo or Error.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum EstadoNcmArticuloProcesoExcel
    {
        Archivo,
        Catalogo,
        Error,
    }
}
