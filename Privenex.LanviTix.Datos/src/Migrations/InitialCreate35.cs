/*
 * Entity Framework migration that adds a nullable integer Item column to RespuestaVentanaRensatix,
 * so existing rows hold null.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate35 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.RespuestaVentanaRensatix", "Item", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.RespuestaVentanaRensatix", "Item");
        }
    }
}
