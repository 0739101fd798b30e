using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
namespace Privenex.LanviTix.Datos.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate8 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.ProcesoArchivoDespacho", "DespachoID", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ProcesoArchivoDespacho", "DespachoID");
        }

        string IMigrationMetadata.Id
        {
            get { return "201911201715302_InitialCreate8"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate8));
    }
}
