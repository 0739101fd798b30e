#pragma warning disable 1591

namespace Privenex.LanviTix.Datos.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate11 : DbMigration, IMigrationMetadata
    {
    }
}
