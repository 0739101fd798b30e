// Espacios de nombres que los DA importan sin usar nada de ellos.
namespace Privenex.Persistence.Exceptions
{
}

namespace Privenex.Util.Vista
{
}
