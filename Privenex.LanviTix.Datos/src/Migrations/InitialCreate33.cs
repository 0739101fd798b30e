/*
 * Entity Framework migration that links ArchivoDespacho rows to LanviTix_DDT through a new
 * optional foreign-key column, and Down undoes this.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate33 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ArchivoDespacho", "LanviTix_DDTID", c => c.Int());
            CreateIndex("dbo.ArchivoDespacho", "LanviTix_DDTID");
            AddForeignKey("dbo.ArchivoDespacho", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID");
        }
        
        public override void Down()
        {
            // The constraint is dropped before the index and the column, because the column cannot
            // be removed while the foreign key still refers to it.
            DropForeignKey("dbo.ArchivoDespacho", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropIndex("dbo.ArchivoDespacho", new[] { "LanviTix_DDTID" });
            DropColumn("dbo.ArchivoDespacho", "LanviTix_DDTID");
        }
    }
}
