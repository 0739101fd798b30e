/*
 * Pairs an Accion name with a Controlador name as two independent strings, both null until set.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesAccionWebAplicacion
    {
        //----------------------------------------------------------------------------------
        public string Accion { get; set; }
        public string Controlador { get; set; }
        //----------------------------------------------------------------------------------
    }
}
