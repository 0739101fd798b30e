using System;
using System.Data.Entity.Migrations;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;
namespace Privenex.LanviTix.Datos.Migrations {
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate19 : DbMigration, IMigrationMetadata {
        public override void Up() {
            AddColumn("dbo.LanviTix_DDT", "ErrorValidacion", c => c.String());
            AddColumn("dbo.LanviTix_DDT", "ErrorOficializacion", c => c.String());
            AddColumn("dbo.LanviTix_DDT", "ErrorConversion", c => c.String());
        }
        
        public override void Down() {
            DropColumn("dbo.LanviTix_DDT", "ErrorConversion");
            DropColumn("dbo.LanviTix_DDT", "ErrorOficializacion");
            DropColumn("dbo.LanviTix_DDT", "ErrorValidacion");
        }
        
        string IMigrationMetadata.Id {
            get { return "202003112055066_InitialCreate19"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate19));
    }
}
