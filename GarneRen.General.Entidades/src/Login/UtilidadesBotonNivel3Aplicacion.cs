/*
 * Leaf level of the menu tree, with no child buttons. It has a URL, an icon class, an enabled flag
 * and a Modulos list, which the constructor creates empty.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesBotonNivel3Aplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string URL { get; set; }
        public string ClaseIconoFontAwesome { get; set; }
        public bool Habilitado { get; set; }
        public List<UtilidadesModuloAplicacion> Modulos { get; set; }

        public UtilidadesBotonNivel3Aplicacion()
        {
            Modulos = new List<UtilidadesModuloAplicacion>();
        }
    }
}
