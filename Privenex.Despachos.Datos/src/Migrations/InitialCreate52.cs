/*
 * Adds one nullable date column, FechaTransferidaInformacionTLR1, to dbo.Despacho, and Down drops
 * it again.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate52 : DbMigration
    {
        public override void Up()
        {
            // Existing rows get no date in this column.
            AddColumn("dbo.Despacho", "FechaTransferidaInformacionTLR1", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho", "FechaTransferidaInformacionTLR1");
        }
    }
}
