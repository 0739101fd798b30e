/*
 * Links LanviTix_DDT rows to EstadoProcesoArchivoDespacho through a new optional column, and Down
 * removes that link.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate6 : DbMigration
    {
        public override void Up()
        {
            // c.Int() is nullable here, so existing rows get null and need no default value.
            AddColumn("dbo.LanviTix_DDT", "EstadoProcesoArchivoDespachoID", c => c.Int());
            CreateIndex("dbo.LanviTix_DDT", "EstadoProcesoArchivoDespachoID");
            AddForeignKey("dbo.LanviTix_DDT", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho", "ID");
        }
        
        public override void Down()
        {
            // Reverses Up, so the constraint and the index go before the column they depend on.
            DropForeignKey("dbo.LanviTix_DDT", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho");
            DropIndex("dbo.LanviTix_DDT", new[] { "EstadoProcesoArchivoDespachoID" });
            DropColumn("dbo.LanviTix_DDT", "EstadoProcesoArchivoDespachoID");
        }
    }
}
