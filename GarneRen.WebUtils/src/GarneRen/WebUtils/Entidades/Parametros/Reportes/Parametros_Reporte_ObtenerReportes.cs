/*
 * Request type for getting reports; it has no fields.
 */
namespace GarneRen.WebUtils.Entidades.Parametros.Reportes
{
    public class Parametros_Reporte_ObtenerReportes
    {
    }
}
