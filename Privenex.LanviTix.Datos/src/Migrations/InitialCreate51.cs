/*
 * Adds a nullable TokenDespachanteID column, with an index and a foreign key to
 * dbo.TokenDespachante, to both ProcesoConversionLicencia and ProcesoDespacho; Down removes them
 * in reverse order.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate51 : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing rows are left without a value and the column can
            // be added to tables that already hold data; no cascade is set on the new keys.
            AddColumn("dbo.ProcesoConversionLicencia", "TokenDespachanteID", c => c.Int());
            AddColumn("dbo.ProcesoDespacho", "TokenDespachanteID", c => c.Int());
            CreateIndex("dbo.ProcesoConversionLicencia", "TokenDespachanteID");
            CreateIndex("dbo.ProcesoDespacho", "TokenDespachanteID");
            AddForeignKey("dbo.ProcesoConversionLicencia", "TokenDespachanteID", "dbo.TokenDespachante", "ID");
            AddForeignKey("dbo.ProcesoDespacho", "TokenDespachanteID", "dbo.TokenDespachante", "ID");
        }
        
        public override void Down()
        {
            // The foreign keys must be dropped before the indexes and columns they depend on.
            DropForeignKey("dbo.ProcesoDespacho", "TokenDespachanteID", "dbo.TokenDespachante");
            DropForeignKey("dbo.ProcesoConversionLicencia", "TokenDespachanteID", "dbo.TokenDespachante");
            DropIndex("dbo.ProcesoDespacho", new[] { "TokenDespachanteID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "TokenDespachanteID" });
            DropColumn("dbo.ProcesoDespacho", "TokenDespachanteID");
            DropColumn("dbo.ProcesoConversionLicencia", "TokenDespachanteID");
        }
    }
}
