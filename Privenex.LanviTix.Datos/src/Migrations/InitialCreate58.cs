/*
 * Schema migration that adds a TipoValidacion lookup table, links LanviTix_DDT and
 * HistorialAcciones rows to it through optional TipoValidacionID columns, and adds two Boolean
 * columns to LanviTix_ART; Down undoes each step.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate58 : DbMigration
    {
        public override void Up()
        {
            // ID is not declared as an identity column, so any code inserting TipoValidacion rows
            // must supply the ID values itself.
            CreateTable(
                "dbo.TipoValidacion",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Nullable, so rows already in LanviTix_DDT keep NULL and need no validation type.
            AddColumn("dbo.LanviTix_DDT", "TipoValidacionID", c => c.Int());
            AddColumn("dbo.LanviTix_ART", "SYDELIA", c => c.Boolean());
            AddColumn("dbo.LanviTix_ART", "Salteado", c => c.Boolean(nullable: false));
            AddColumn("dbo.HistorialAcciones", "TipoValidacionID", c => c.Int());
            // Indexes are created before the foreign keys that use the same columns.
            CreateIndex("dbo.LanviTix_DDT", "TipoValidacionID");
            CreateIndex("dbo.HistorialAcciones", "TipoValidacionID");
            AddForeignKey("dbo.HistorialAcciones", "TipoValidacionID", "dbo.TipoValidacion", "ID");
            AddForeignKey("dbo.LanviTix_DDT", "TipoValidacionID", "dbo.TipoValidacion", "ID");
        }
        
        public override void Down()
        {
            // Runs in reverse of Up: keys, then indexes, then columns, then the table, since SQL
            // Server will not drop a table still referenced by a foreign key.
            DropForeignKey("dbo.LanviTix_DDT", "TipoValidacionID", "dbo.TipoValidacion");
            DropForeignKey("dbo.HistorialAcciones", "TipoValidacionID", "dbo.TipoValidacion");
            DropIndex("dbo.HistorialAcciones", new[] { "TipoValidacionID" });
            DropIndex("dbo.LanviTix_DDT", new[] { "TipoValidacionID" });
            DropColumn("dbo.HistorialAcciones", "TipoValidacionID");
            DropColumn("dbo.LanviTix_ART", "Salteado");
            DropColumn("dbo.LanviTix_ART", "SYDELIA");
            DropColumn("dbo.LanviTix_DDT", "TipoValidacionID");
            DropTable("dbo.TipoValidacion");
        }
    }
}
