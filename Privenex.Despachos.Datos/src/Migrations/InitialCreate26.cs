/*
 * Makes the two dollar columns that InitialCreate25 added to Despacho as required doubles nullable
 * on Up. Down makes them required again.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate26 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Despacho", "InsumosImportTemporarDolar", c => c.Double());
            AlterColumn("dbo.Despacho", "InsumosImportConsumoDolar", c => c.Double());
        }
        
        public override void Down()
        {
            // Down fails while any row holds a null in either of these columns.
            AlterColumn("dbo.Despacho", "InsumosImportConsumoDolar", c => c.Double(nullable: false));
            AlterColumn("dbo.Despacho", "InsumosImportTemporarDolar", c => c.Double(nullable: false));
        }
    }
}
