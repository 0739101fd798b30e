using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Datos de un login directo desencriptado.
    /// </summary>
    public class WebUtilsDatosLogin
    {
        public string Usuario { get; set; }
        public string Contraseña { get; set; }
        public List<string> CUITSOrganizaciones { get; set; }
    }
}
