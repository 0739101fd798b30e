/*
 * Links each LanviTix_DDT row to a PerfilVentanasRensatix row through a new required, indexed
 * foreign-key column, and Down undoes the three steps in reverse order.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate28 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.LanviTix_DDT", "PerfilVentanasRensatixID", c => c.Int(nullable: false));
            CreateIndex("dbo.LanviTix_DDT", "PerfilVentanasRensatixID");
            AddForeignKey("dbo.LanviTix_DDT", "PerfilVentanasRensatixID", "dbo.PerfilVentanasRensatix", "ID");
        }
        
        public override void Down()
        {
            // The foreign key goes first, because the column cannot be dropped while the
            // constraint still references it.
            DropForeignKey("dbo.LanviTix_DDT", "PerfilVentanasRensatixID", "dbo.PerfilVentanasRensatix");
            DropIndex("dbo.LanviTix_DDT", new[] { "PerfilVentanasRensatixID" });
            DropColumn("dbo.LanviTix_DDT", "PerfilVentanasRensatixID");
        }
    }
}
