using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Novedad (cambio publicado) de una aplicación.
    /// </summary>
    public class UtilidadesNovedadAplicacion
    {
        public int ID { get; set; }
        public int AplicacionID { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public DateTime? Fecha { get; set; }
    }
}
