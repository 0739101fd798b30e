/*
 * Adds a nullable string column Hash to the VentanaRensatix table on upgrade, and removes it with
 * its data on downgrade.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate26 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.VentanaRensatix", "Hash", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.VentanaRensatix", "Hash");
        }
    }
}
