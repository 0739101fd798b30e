// Espacio de nombres que 044 importa (AfipHttpEngine.cs) sin usar nada de el.
namespace Privenex.Util.NetHelpers
{
}
