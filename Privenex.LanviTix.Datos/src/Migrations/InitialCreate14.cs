using System;
using System.Data.Entity.Migrations;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;
namespace Privenex.LanviTix.Datos.Migrations {
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate14 : DbMigration, IMigrationMetadata {
        public override void Up() {
            AddColumn("dbo.ProcesoArchivoDespacho", "EventID", c => c.Int());
            AddColumn("dbo.ProcesoDespacho", "EventID", c => c.Int());
            AddColumn("dbo.ProcesoDespacho", "Finalizado", c => c.Boolean(nullable: false));
        }
        
        public override void Down() {
            DropColumn("dbo.ProcesoDespacho", "Finalizado");
            DropColumn("dbo.ProcesoDespacho", "EventID");
            DropColumn("dbo.ProcesoArchivoDespacho", "EventID");
        }
        
        string IMigrationMetadata.Id {
            get { return "202002281834345_InitialCreate14"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate14));
    }
}
