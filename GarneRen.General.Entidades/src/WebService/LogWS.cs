using System;

namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// Entrada de log que LogsUtils envía a la Web API de logs o a la base del Login (SesionUtilidades.MetodoLoguearBaseLogin).
    /// </summary>
    public class LogWS
    {
        public DateTime Fecha { get; set; }
        public string Tipo { get; set; }
        public string Mensaje { get; set; }
        public string Detalle { get; set; }
        public string Excepcion { get; set; }
        public string Clase { get; set; }
        public string Metodo { get; set; }
        public string Proyecto { get; set; }
        public int? UserId { get; set; }
        public string UserName { get; set; }
    }
}
