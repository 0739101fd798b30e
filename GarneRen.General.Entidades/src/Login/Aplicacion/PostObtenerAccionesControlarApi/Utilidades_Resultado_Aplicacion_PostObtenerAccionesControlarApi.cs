/*
 * Result wrapper holding a list of web actions of an application; the list is created empty, so
 * readers never see null unless it is reassigned.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Atributos.Plantilla;

namespace GarneRen.General.Entidades.Login.Aplicacion.PostObtenerAccionesControlarApi
{
    public class Utilidades_Resultado_Aplicacion_PostObtenerAccionesControlarApi
    {
        public List<UtilidadesAccionWebAplicacion> Acciones { get; set; }

        public Utilidades_Resultado_Aplicacion_PostObtenerAccionesControlarApi()
        {
            Acciones = new List<UtilidadesAccionWebAplicacion>();
        }
    }
}
