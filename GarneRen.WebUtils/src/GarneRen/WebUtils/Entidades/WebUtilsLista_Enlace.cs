using System.Collections.Generic;
using GarneRen.General.Entidades.Login;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Origen de datos de una lista: un stored procedure de carga o una tabla (con la consulta armada y sus parámetros fijos).
    /// </summary>
    public class WebUtilsLista_Enlace
    {
        public string ConnectionString { get; set; }
        public string Tabla { get; set; }
        public string Query { get; set; }
        public List<WebUtilsParametro_Query_Store> ParametrosQuery { get; set; }
        public WebUtilsStoredProcedure StoreProcedureCarga { get; set; }
        public UtilidadesAccionWebAplicacion ControladorAccionEliminarVarios { get; set; }

        public WebUtilsLista_Enlace()
        {
            ParametrosQuery = new List<WebUtilsParametro_Query_Store>();
        }
    }
}
