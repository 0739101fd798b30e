/*
 * Schema migration that adds the same nullable TransferidoDespacho date-time column that
 * InitialCreate55 adds, here to dbo.Despacho_ReintegrosBloqueos.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate56 : DbMigration
    {
        public override void Up()
        {
            // No default is given, so existing rows get NULL.
            AddColumn("dbo.Despacho_ReintegrosBloqueos", "TransferidoDespacho", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho_ReintegrosBloqueos", "TransferidoDespacho");
        }
    }
}
