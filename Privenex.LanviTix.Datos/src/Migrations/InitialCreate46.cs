using System;
using System.Data.Entity.Migrations;
namespace Privenex.LanviTix.Datos.Migrations {
    using System;using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate46 : DbMigration, IMigrationMetadata {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(InitialCreate46));

        string IMigrationMetadata.Id {
            get { return "202007071300409_InitialCreate46"; }
        }

        string IMigrationMetadata.Source {
            get { return null; }
        }

        string IMigrationMetadata.Target {
            get { return this.Resources.GetString("Target"); }
        }

        public override void Up() {
            RenameTable(name: "dbo.Proceso", newName: "ProcesoDespacho");
            DropIndex("dbo.ProcesoDespacho", new[] { "EstadoProcesoDespachoID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "ArchivoDespachoID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "EstadoProcesoConversionLicenciaID" });
            CreateTable(
                "dbo.ProcesoArchivoDespacho",
                c => new {
                        ID = c.Int(nullable: false, identity: true),
                        ArchivoDespachoID = c.Int(nullable: false),
                        EstadoProcesoArchivoDespachoID = c.Int(nullable: false),
                        FechaInsercion = c.DateTime(nullable: false),
                        FechaModificacion = c.DateTime(),
                        UsuarioInserta = c.Long(nullable: false),
                        UsuarioModifica = c.Int(),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.ArchivoDespachoID)
                .Index(t => t.EstadoProcesoArchivoDespachoID);
            
            CreateTable(
                "dbo.ProcesoConversionLicencia",
                c => new {
                        ID = c.Int(nullable: false, identity: true),
                        ConversionLicenciaID = c.Int(),
                        EstadoProcesoConversionLicenciaID = c.Int(nullable: false),
                        FechaInsercion = c.DateTime(nullable: false),
                        FechaModificacion = c.DateTime(),
                        UsuarioInserta = c.Long(nullable: false),
                        UsuarioModifica = c.Int(),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.ConversionLicenciaID)
                .Index(t => t.EstadoProcesoConversionLicenciaID);
            
            AlterColumn("dbo.ProcesoDespacho", "EstadoProcesoDespachoID", c => c.Int(nullable: false));
            CreateIndex("dbo.ProcesoDespacho", "EstadoProcesoDespachoID");
            DropColumn("dbo.ProcesoDespacho", "ArchivoDespachoID");
            DropColumn("dbo.ProcesoDespacho", "EstadoProcesoArchivoDespachoID");
            DropColumn("dbo.ProcesoDespacho", "ConversionLicenciaID");
            DropColumn("dbo.ProcesoDespacho", "EstadoProcesoConversionLicenciaID");
            DropColumn("dbo.ProcesoDespacho", "Discriminator");
        }
        
        public override void Down() {
            AddColumn("dbo.ProcesoDespacho", "Discriminator", c => c.String(nullable: false, maxLength: 128, defaultValue: "ProcesoDespacho"));
            AddColumn("dbo.ProcesoDespacho", "EstadoProcesoConversionLicenciaID", c => c.Int());
            AddColumn("dbo.ProcesoDespacho", "ConversionLicenciaID", c => c.Int());
            AddColumn("dbo.ProcesoDespacho", "EstadoProcesoArchivoDespachoID", c => c.Int());
            AddColumn("dbo.ProcesoDespacho", "ArchivoDespachoID", c => c.Int());
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "EstadoProcesoConversionLicenciaID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "ArchivoDespachoID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "EstadoProcesoDespachoID" });
            AlterColumn("dbo.ProcesoDespacho", "EstadoProcesoDespachoID", c => c.Int());
            DropTable("dbo.ProcesoConversionLicencia");
            DropTable("dbo.ProcesoArchivoDespacho");
            CreateIndex("dbo.ProcesoDespacho", "EstadoProcesoConversionLicenciaID");
            CreateIndex("dbo.ProcesoDespacho", "ConversionLicenciaID");
            CreateIndex("dbo.ProcesoDespacho", "EstadoProcesoArchivoDespachoID");
            CreateIndex("dbo.ProcesoDespacho", "ArchivoDespachoID");
            CreateIndex("dbo.ProcesoDespacho", "EstadoProcesoDespachoID");
            RenameTable(name: "dbo.ProcesoDespacho", newName: "Proceso");
        }
    }
}
