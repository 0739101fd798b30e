using System;
using System.Collections.Generic;
using GarneRen.General.Entidades.Metodos;

namespace GarneRen.General.Entidades.Servicio
{
    /// <summary>
    /// Parámetros con que arranca un servicio (ServicioUtils.IniciarServicio): proyecto, métodos a ejecutar y conexión principal.
    /// </summary>
    public class ParametrosInicioServicio
    {
        public string Proyecto { get; set; }
        public string ProyectoLogin { get; set; }
        public List<MetodoServicio> Metodos { get; set; }
        public string ConnectionStringPrincipal { get; set; }
        public ObtenerInformacionNotificacion MetodoInformacionNotificacion { get; set; }
        public bool? RequerirLogin { get; set; }
        public int FrecuenciaMinutosLogin { get; set; }

        public ParametrosInicioServicio()
        {
            Metodos = new List<MetodoServicio>();
        }
    }
}
