using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Stored procedure con los parámetros que se le pasan.
    /// </summary>
    public class WebUtilsStoredProcedure
    {
        public string Nombre { get; set; }
        public List<WebUtilsParametroStoredProcedure> Parametros { get; set; }
    }
}
