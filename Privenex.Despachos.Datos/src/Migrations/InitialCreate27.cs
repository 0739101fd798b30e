/*
 * Adds a nullable TransferidoDespacho date-time column to dbo.Despacho_Documentos on Up, and drops
 * it along with its values on Down.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate27 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho_Documentos", "TransferidoDespacho", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho_Documentos", "TransferidoDespacho");
        }
    }
}
