/*
 * Middle level of the menu tree, between level-1 and level-3 buttons. It holds level-3 child
 * Botones, its own Modulos and an Informacion text. The constructor creates both lists empty so
 * they can be filled directly.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesBotonNivel2Aplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string URL { get; set; }
        public string ClaseIconoFontAwesome { get; set; }
        public bool Habilitado { get; set; }
        public string Informacion { get; set; }
        public List<UtilidadesBotonNivel3Aplicacion> Botones { get; set; }
        public List<UtilidadesModuloAplicacion> Modulos { get; set; }

        public UtilidadesBotonNivel2Aplicacion()
        {
            Botones = new List<UtilidadesBotonNivel3Aplicacion>();
            Modulos = new List<UtilidadesModuloAplicacion>();
        }
    }
}
