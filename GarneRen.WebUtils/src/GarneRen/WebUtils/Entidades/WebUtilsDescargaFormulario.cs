using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Formularios a unir en un PDF y el nombre del archivo.
    /// </summary>
    public class WebUtilsDescargaFormulario
    {
        public string NombreReporte { get; set; }
        public List<WebUtilsFormulario> Formularios { get; set; }
    }
}
