/*
 * Adds three nullable DateTime columns to Despacho on Up. Down drops them in reverse order and
 * loses any dates written to them after Up.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate38 : DbMigration
    {
        public override void Up()
        {
            // No default is given, so existing Despacho rows get null in all three columns.
            AddColumn("dbo.Despacho", "FechaPagoDevolucion", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaAutorizacionReintegro", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaAutorizacionRetiro", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho", "FechaAutorizacionRetiro");
            DropColumn("dbo.Despacho", "FechaAutorizacionReintegro");
            DropColumn("dbo.Despacho", "FechaPagoDevolucion");
        }
    }
}
