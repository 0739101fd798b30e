/*
 * Adds a nullable TransferidoDespacho datetime column to two tables on Up. Down drops the same two
 * columns in reverse order and discards any values stored in them.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate36 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho_Bloqueos", "TransferidoDespacho", c => c.DateTime());
            AddColumn("dbo.EstadosDeclaracion", "TransferidoDespacho", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EstadosDeclaracion", "TransferidoDespacho");
            DropColumn("dbo.Despacho_Bloqueos", "TransferidoDespacho");
        }
    }
}
