/*
 * Employee check outcomes: exists, person exists, or not found.
 */
namespace GarneRen.General.Entidades.Login
{
    public enum UtilidadesValidacionAgregarEmpleadoEnum
    {
        Existe = 1,
        ExistePersona = 2,
        NoExiste = 3
    }
}
