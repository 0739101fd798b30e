/*
 * Adds a required integer InputBoxID column to VentanaRensatix, with no index or foreign key, and
 * Down drops it again.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate29 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.VentanaRensatix", "InputBoxID", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.VentanaRensatix", "InputBoxID");
        }
    }
}
