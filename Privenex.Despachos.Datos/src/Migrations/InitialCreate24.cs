/*
 * Makes Item_Cancelaciones.Cantidad nullable on Up, and required again on Down.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate24 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Item_Cancelaciones", "Cantidad", c => c.Double());
        }
        
        public override void Down()
        {
            // Down fails while any row holds a null Cantidad.
            AlterColumn("dbo.Item_Cancelaciones", "Cantidad", c => c.Double(nullable: false));
        }
    }
}
