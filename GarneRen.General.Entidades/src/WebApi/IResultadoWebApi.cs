/*
 * Same two members as the parameter contract, for web API result types.
 */
namespace GarneRen.General.Entidades.WebApi
{
    public interface IResultadoWebApi
    {
        void CargarValoresEjemplo();
        void InicializarDefinicion();
    }
}
