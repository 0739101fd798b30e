using System;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Evento de una línea de tiempo.
    /// </summary>
    public class WebUtilsEventoLineaTiempo
    {
        public DateTime Fecha { get; set; }
        public string Descripcion { get; set; }
    }
}
