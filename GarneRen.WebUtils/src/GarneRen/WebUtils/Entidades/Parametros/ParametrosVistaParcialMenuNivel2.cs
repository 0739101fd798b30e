/*
 * Holds the second-level menu buttons for an application; the button list starts empty so callers
 * can add to it directly.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Login;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialMenuNivel2
    {
        public List<WebUtilsBotonMenuNivel2> Botones { get; set; }
        public UtilidadesAplicacionEnum Aplicacion { get; set; }

        public ParametrosVistaParcialMenuNivel2()
        {
            Botones = new List<WebUtilsBotonMenuNivel2>();
        }
    }
}
