/*
 * Links ConversionLicencia optionally to LanviTix_DDT through a nullable key column with its own
 * index and constraint.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate56 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ConversionLicencia", "LanviTix_DDTID", c => c.Int());
            CreateIndex("dbo.ConversionLicencia", "LanviTix_DDTID");
            // No cascade is requested, and the nullable column lets conversions exist without a
            // linked row.
            AddForeignKey("dbo.ConversionLicencia", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID");
        }
        
        public override void Down()
        {
            // Constraint, then index, then column: the reverse of Up.
            DropForeignKey("dbo.ConversionLicencia", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropIndex("dbo.ConversionLicencia", new[] { "LanviTix_DDTID" });
            DropColumn("dbo.ConversionLicencia", "LanviTix_DDTID");
        }
    }
}
