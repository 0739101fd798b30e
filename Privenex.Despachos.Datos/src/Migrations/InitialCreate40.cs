/*
 * Creates the CuitLoginMOA table and adds two columns to other tables on Up. Down undoes these
 * three steps in reverse and drops the table last.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate40 : DbMigration
    {
        public override void Up()
        {
            // CUIT is the non-nullable key of at most 128 characters, while PASSWORD has no length
            // limit and may be null.
            CreateTable(
                "dbo.CuitLoginMOA",
                c => new
                    {
                        CUIT = c.String(nullable: false, maxLength: 128),
                        PASSWORD = c.String(),
                    })
                .PrimaryKey(t => t.CUIT);
            
            // Single maps to a SQL real, which holds about seven significant digits.
            AddColumn("dbo.Despacho", "TotalLiquidacionConcepto039", c => c.Single());
            AddColumn("dbo.Item_Liquidacion", "TransferidoDespachoConcepto", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Item_Liquidacion", "TransferidoDespachoConcepto");
            DropColumn("dbo.Despacho", "TotalLiquidacionConcepto039");
            DropTable("dbo.CuitLoginMOA");
        }
    }
}
