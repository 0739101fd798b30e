/*
 * Top level of a three-level menu tree: a level-1 button holds level-2 buttons, which hold level-3
 * buttons, and every level can also carry Modulos. The constructor creates Botones and Modulos as
 * empty lists so children can be added at once. Seleccionado and css are plain settable values.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesBotonNivel1Aplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string URL { get; set; }
        public int Orden { get; set; }
        public bool Inicio { get; set; }
        public string ClaseIconoFontAwesome { get; set; }
        public bool Habilitado { get; set; }
        public string Informacion { get; set; }
        public List<UtilidadesBotonNivel2Aplicacion> Botones { get; set; }
        public List<UtilidadesModuloAplicacion> Modulos { get; set; }
        public string css { get; set; }

        public bool Seleccionado { get; set; }

        public UtilidadesBotonNivel1Aplicacion()
        {
            Botones = new List<UtilidadesBotonNivel2Aplicacion>();
            Modulos = new List<UtilidadesModuloAplicacion>();
        }
    }
}
