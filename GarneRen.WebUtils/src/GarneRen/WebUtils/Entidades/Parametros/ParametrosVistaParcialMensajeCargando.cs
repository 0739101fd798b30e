/*
 * Options for a loading message: its text, icon type, color enum and text design.
 */
using GarneRen.General.Entidades.WebUtils;
using GarneRen.WebUtils.Entidades.Enums;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialMensajeCargando
    {
        public string Mensaje { get; set; }
        public TipoIconoCargandoEnum TipoIcono { get; set; }
        public ColorEnum Color { get; set; }
        public ParametrosDiseño DiseñoTexto { get; set; }

        public ParametrosVistaParcialMensajeCargando()
        {
            // The design object is created here so its color can be set; the text defaults to
            // black.
            DiseñoTexto = new ParametrosDiseño();
            DiseñoTexto.Color = "#000000";
        }
    }
}
