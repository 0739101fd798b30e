using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Privenex.LanviTix.Datos.Migrations
{
    public sealed partial class InitialCreate8 : IMigrationMetadata
    {
    }
}
