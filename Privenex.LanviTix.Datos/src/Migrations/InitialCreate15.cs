using System.Data.Entity.Migrations;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;      
namespace Privenex.LanviTix.Datos.Migrations {
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate15 : DbMigration, IMigrationMetadata {
        public override void Up() {
            AlterColumn("dbo.ProcesoArchivoDespacho", "MainID", c => c.Int());
            AlterColumn("dbo.ProcesoArchivoDespacho", "ProcesoID", c => c.Int());
            AlterColumn("dbo.ProcesoDespacho", "MainID", c => c.Int());
            AlterColumn("dbo.ProcesoDespacho", "ProcesoID", c => c.Int());
        }
        
        public override void Down() {
            AlterColumn("dbo.ProcesoDespacho", "ProcesoID", c => c.Int(nullable: false));
            AlterColumn("dbo.ProcesoDespacho", "MainID", c => c.Int(nullable: false));
            AlterColumn("dbo.ProcesoArchivoDespacho", "ProcesoID", c => c.Int(nullable: false));
            AlterColumn("dbo.ProcesoArchivoDespacho", "MainID", c => c.Int(nullable: false));
        }
        
        string IMigrationMetadata.Id {
            get { return "202002281910551_InitialCreate15"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate15));
    }
}
