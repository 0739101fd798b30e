/*
 * Data for the support view, holding only the report list partial view's parameters.
 */
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Entidades.Parametros.General;

namespace GarneRen.WebUtils.Entidades.Parametros.Vistas.General
{
    public class ParametrosVistaSoporte
    {
        public ParametrosVistaParcialReportes ParametrosVistaParcialReportes { get; set; }
    }
}
