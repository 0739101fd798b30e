using System;
using System.Data.Entity.Migrations;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;       
namespace Privenex.LanviTix.Datos.Migrations {
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate13 : DbMigration, IMigrationMetadata {
        public override void Up() {
            AddColumn("dbo.ProcesoArchivoDespacho", "Finalizado", c => c.Boolean(nullable: false));
            DropColumn("dbo.ProcesoArchivoDespacho", "DespachoID");
        }
        
        public override void Down() {
            AddColumn("dbo.ProcesoArchivoDespacho", "DespachoID", c => c.Int());
            DropColumn("dbo.ProcesoArchivoDespacho", "Finalizado");
        }
        
        string IMigrationMetadata.Id {
            get { return "202002181702516_InitialCreate13"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate13));
    }
}
