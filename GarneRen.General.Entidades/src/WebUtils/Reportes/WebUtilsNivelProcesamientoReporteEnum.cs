/*
 * Report processing granularity: day 1, month 2, year 3.
 */
namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public enum WebUtilsNivelProcesamientoReporteEnum
    {
        Dia = 1,
        Mes = 2,
        Año = 3
    }
}
