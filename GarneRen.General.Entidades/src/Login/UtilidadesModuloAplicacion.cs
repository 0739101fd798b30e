using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Módulo de una aplicación, con las acciones web que permite.
    /// </summary>
    public class UtilidadesModuloAplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public List<UtilidadesAccionWebAplicacion> AccionesWeb { get; set; }
        public UtilidadesBotonNivel1Aplicacion BotonMenuNivel1 { get; set; }
    }
}
