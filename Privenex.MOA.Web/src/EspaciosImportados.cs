// Espacio de nombres que 044 importa (MOA/Web/AfipHttpEngine.LoginYConsultaGlobal.cs) sin usar nada de el.
namespace Privenex.Util.NetHelpers
{
}
