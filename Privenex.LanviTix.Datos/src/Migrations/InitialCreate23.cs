/*
 * Creates ConversionLicencia, whose rows point at an EstadoConversionLicencia state, and
 * ProcesoConversionLicencia, whose rows point at a ConversionLicencia. Up builds the referenced
 * table first; Down removes foreign keys and indexes before tables so that no constraint blocks a
 * drop.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate23 : DbMigration
    {
        public override void Up()
        {
            // Requires dbo.EstadoConversionLicencia to exist already because the foreign key is
            // added with the table; the index on EstadoConversionLicenciaID supports lookups and
            // joins by state, and unicode: false makes the three code columns non-Unicode strings.
            CreateTable(
                "dbo.ConversionLicencia",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CodigoSIM = c.String(unicode: false),
                        CodigoEntidad = c.String(unicode: false),
                        CodigoFuncionario = c.String(unicode: false),
                        EstadoConversionLicenciaID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.EstadoConversionLicencia", t => t.EstadoConversionLicenciaID)
                .Index(t => t.EstadoConversionLicenciaID);
            
            // Must follow the ConversionLicencia creation because its foreign key targets that
            // table; every numeric, date and boolean column here is NOT NULL.
            CreateTable(
                "dbo.ProcesoConversionLicencia",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ConversionLicenciaID = c.Int(nullable: false),
                        MLegRFA = c.Int(nullable: false),
                        MLegRFANOpe = c.Int(nullable: false),
                        MLegCantidadOpe = c.Int(nullable: false),
                        MLegTotalOpe = c.DateTime(nullable: false),
                        MLegTotalPais = c.Int(nullable: false),
                        MLegEstado = c.Boolean(nullable: false),
                        MLegPais = c.Int(nullable: false),
                        MLegCantidadPais = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.ConversionLicencia", t => t.ConversionLicenciaID)
                .Index(t => t.ConversionLicenciaID);
            
        }
        
        public override void Down()
        {
            // Dropping both foreign keys first means neither table is still referenced when
            // DropTable runs below.
            DropForeignKey("dbo.ProcesoConversionLicencia", "ConversionLicenciaID", "dbo.ConversionLicencia");
            DropForeignKey("dbo.ConversionLicencia", "EstadoConversionLicenciaID", "dbo.EstadoConversionLicencia");
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.ConversionLicencia", new[] { "EstadoConversionLicenciaID" });
            DropTable("dbo.ProcesoConversionLicencia");
            DropTable("dbo.ConversionLicencia");
        }
    }
}
