/*
 * Adds the ProcesoArchivoDespacho table as one Entity Framework migration step, and Down removes
 * exactly what Up creates.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate2 : DbMigration
    {
        public override void Up()
        {
            // Only ArchivoDespachoID gets a foreign key and an index; with cascadeDelete, deleting
            // an ArchivoDespacho row also deletes its rows here.
            CreateTable(
                "dbo.ProcesoArchivoDespacho",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ArchivoDespachoID = c.Int(nullable: false),
                        EstadoProcesoArchivoDespachoID = c.Int(nullable: false),
                        ProcesarArchivoTraficoTransaccionID = c.Int(nullable: false),
                        FechaCreacion = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.ArchivoDespacho", t => t.ArchivoDespachoID, cascadeDelete: true)
                .Index(t => t.ArchivoDespachoID);
            
        }
        
        public override void Down()
        {
            // Drops the constraint and the index before the table, the reverse of the order in
            // which Up built them.
            DropForeignKey("dbo.ProcesoArchivoDespacho", "ArchivoDespachoID", "dbo.ArchivoDespacho");
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "ArchivoDespachoID" });
            DropTable("dbo.ProcesoArchivoDespacho");
        }
    }
}
