using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Tarea de desarrollo de una aplicación: responsable, creador, fechas y áreas.
    /// </summary>
    public class UtilidadesTareaAplicacion
    {
        public int ID { get; set; }
        public int AplicacionID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int UserIdResponsable { get; set; }
        public UtilidadesUsuario UsuarioResponsable { get; set; }
        public int UserIdCreador { get; set; }
        public UtilidadesUsuario UsuarioCreador { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public DateTime? FechaEntrega { get; set; }
        public DateTime? FechaTerminada { get; set; }
        public List<UtilidadesAreaDesarrollo> AreasDesarrollo { get; set; }

        public UtilidadesTareaAplicacion()
        {
            AreasDesarrollo = new List<UtilidadesAreaDesarrollo>();
        }
    }
}
