/*
 * Changes six Despacho columns from a String mapped to the SQL date store type into DateTime
 * columns. Down restores the string-typed date columns in reverse order.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate37 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Despacho", "DecretoFC", c => c.DateTime());
            AlterColumn("dbo.Despacho", "DecretoRR", c => c.DateTime());
            AlterColumn("dbo.Despacho", "Res15002", c => c.DateTime());
            AlterColumn("dbo.Despacho", "Cierre", c => c.DateTime());
            AlterColumn("dbo.Despacho", "DigLegajo", c => c.DateTime());
            AlterColumn("dbo.Despacho", "BloqAutoReintegros", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Narrowing back to date keeps only the day part, so a value stored at 14:30 becomes
            // midnight of that day if Up is run again.
            AlterColumn("dbo.Despacho", "BloqAutoReintegros", c => c.String(storeType: "date"));
            AlterColumn("dbo.Despacho", "DigLegajo", c => c.String(storeType: "date"));
            AlterColumn("dbo.Despacho", "Cierre", c => c.String(storeType: "date"));
            AlterColumn("dbo.Despacho", "Res15002", c => c.String(storeType: "date"));
            AlterColumn("dbo.Despacho", "DecretoRR", c => c.String(storeType: "date"));
            AlterColumn("dbo.Despacho", "DecretoFC", c => c.String(storeType: "date"));
        }
    }
}
