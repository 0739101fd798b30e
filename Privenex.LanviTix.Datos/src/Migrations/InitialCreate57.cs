/*
 * Adds a required UserId to ConversionLicencia, with no key or index; Down drops it.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate57 : DbMigration
    {
        public override void Up()
        {
            // Existing rows must receive a value on add.
            AddColumn("dbo.ConversionLicencia", "UserId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ConversionLicencia", "UserId");
        }
    }
}
