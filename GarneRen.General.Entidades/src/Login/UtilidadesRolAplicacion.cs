using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Rol de un usuario en una aplicación: los botones de menú y módulos que habilita.
    /// </summary>
    public class UtilidadesRolAplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public List<UtilidadesBotonNivel1Aplicacion> Botones { get; set; }
        public List<UtilidadesModuloAplicacion> Modulos { get; set; }
    }
}
