using System.Data.Entity.Migrations;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;
namespace Privenex.LanviTix.Datos.Migrations {
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate17 : DbMigration, IMigrationMetadata {
        public override void Up() {
            AddColumn("dbo.ProcesoArchivoDespacho", "Terminal", c => c.Int());
            AddColumn("dbo.ProcesoDespacho", "Terminal", c => c.Int());
        }
        
        public override void Down() {
            DropColumn("dbo.ProcesoDespacho", "Terminal");
            DropColumn("dbo.ProcesoArchivoDespacho", "Terminal");
        }
        
        string IMigrationMetadata.Id {
            get { return "202003031633474_InitialCreate17"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate17));
    }
}
