/*
 * Contract for web API parameter types to fill sample values and definitions.
 */
namespace GarneRen.General.Entidades.WebApi
{
    public interface IParametrosWebApi
    {
        void CargarValoresEjemplo();
        void InicializarDefinicion();
    }
}
