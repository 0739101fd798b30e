/*
 * Settings passed to application startup: two project names, the main connection string, and a
 * delegate that supplies notification information for an object ID.
 */
using GarneRen.General.Entidades.Metodos;

namespace GarneRen.General.Entidades.Aplicacion
{
    public class ParametrosIniciarAplicacion
    {
        public string Proyecto                       { get; set; }
        public string ProyectoLogin                  { get; set; }
        public string ConnectionStringPrincipal      { get; set; }
        public ObtenerInformacionNotificacion MetodoInformacionNotificacion { get; set; }
    }
}
