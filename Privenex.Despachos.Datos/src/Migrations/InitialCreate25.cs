/*
 * Adds three columns to dbo.Despacho on Up: a nullable FacturaComercial string and two required
 * double columns. Down removes all three.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate25 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho", "FacturaComercial", c => c.String());
            // Because these columns are non-nullable, each needs a value for rows already in the
            // table.
            AddColumn("dbo.Despacho", "InsumosImportTemporarDolar", c => c.Double(nullable: false));
            AddColumn("dbo.Despacho", "InsumosImportConsumoDolar", c => c.Double(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho", "InsumosImportConsumoDolar");
            DropColumn("dbo.Despacho", "InsumosImportTemporarDolar");
            DropColumn("dbo.Despacho", "FacturaComercial");
        }
    }
}
