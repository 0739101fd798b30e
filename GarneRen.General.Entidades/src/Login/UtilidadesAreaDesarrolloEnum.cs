/*
 * Development areas: database, design, functionality, user configuration, numbered 1 to 4.
 */
namespace GarneRen.General.Entidades.Login
{
    public enum UtilidadesAreaDesarrolloEnum
    {
        BaseDatos = 1,
        Diseño = 2,
        Funcionalidad = 3,
        ConfiguracionUsuario = 4
    }
}
