/*
 * Pairs an application enum value with a URL enum value, with no logic.
 */
using GarneRen.General.Entidades.Enums;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesAplicacionURL
    {
        public UtilidadesAplicacionEnum Aplicacion { get; set; }
        public UrlEnum URL { get; set; }
    }
}
