/*
 * Parameter wrapper carrying the single application to update.
 */
using GarneRen.General.Entidades.Atributos.Plantilla;

namespace GarneRen.General.Entidades.Login.Aplicacion
{
    public class Utilidades_Parametros_ActualizarAplicacion
    {
        public UtilidadesAplicacion Aplicacion { get; set; }
    }
}
