/*
 * Options for a drawing control: element ID, its design, and whether the user may change color or
 * stroke width; the design starts as an empty object.
 */
using GarneRen.General.Entidades.WebUtils;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialWebUtilsDibujo
    {
        public string ID { get; set; }
        public ParametrosDiseño Diseño { get; set; }
        public bool PermitirCambiarColor { get; set; }
        public bool PermitirCambiarGrosor { get; set; }

        public ParametrosVistaParcialWebUtilsDibujo()
        {
            Diseño = new ParametrosDiseño();
        }
    }
}
