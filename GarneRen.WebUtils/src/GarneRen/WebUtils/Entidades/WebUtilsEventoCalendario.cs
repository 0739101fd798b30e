using System;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Evento del calendario, con sus colores.
    /// </summary>
    public class WebUtilsEventoCalendario
    {
        public string Titulo { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        public string ColorTextoHexadecimal { get; set; }
        public string ColorFondoHexadecimal { get; set; }
        public string ColorBordeHexadecimal { get; set; }

        public string ObtenerFechaInicio()
        {
            return FechaInicio.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        public string ObtenerFechaFin()
        {
            return FechaFin.ToString("yyyy-MM-ddTHH:mm:ss");
        }
    }
}
