/*
 * Entity Framework migration: Up adds a free-text column to VentanaRensatix and three required
 * boolean flags to LanviTix_DDT, and Down removes the same four columns in the reverse order.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate32 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.VentanaRensatix", "InformacionAdicionalItem", c => c.String());
            // These three flags are declared non-nullable, so rows that already exist in
            // LanviTix_DDT must receive a value when the column is added.
            AddColumn("dbo.LanviTix_DDT", "ValidacionCorrectaAceptada", c => c.Boolean(nullable: false));
            AddColumn("dbo.LanviTix_DDT", "OficializacionCorrectaAceptada", c => c.Boolean(nullable: false));
            AddColumn("dbo.LanviTix_DDT", "ConversionCorrectaAceptada", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.LanviTix_DDT", "ConversionCorrectaAceptada");
            DropColumn("dbo.LanviTix_DDT", "OficializacionCorrectaAceptada");
            DropColumn("dbo.LanviTix_DDT", "ValidacionCorrectaAceptada");
            DropColumn("dbo.VentanaRensatix", "InformacionAdicionalItem");
        }
    }
}
