/*
 * Adds five nullable double columns for amounts to Despacho in Up, and removes the same five in
 * Down so the migration can be rolled back.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate18 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho", "TotalPagado", c => c.Double());
            AddColumn("dbo.Despacho", "TotalGarantizado", c => c.Double());
            AddColumn("dbo.Despacho", "Reintegro", c => c.Double());
            AddColumn("dbo.Despacho", "Valores", c => c.Double());
            AddColumn("dbo.Despacho", "TotalFactoria", c => c.Double());
        }
        
        public override void Down()
        {
            // The drops run in the reverse order of the adds in Up, and any amounts stored in
            // these columns are lost on rollback.
            DropColumn("dbo.Despacho", "TotalFactoria");
            DropColumn("dbo.Despacho", "Valores");
            DropColumn("dbo.Despacho", "Reintegro");
            DropColumn("dbo.Despacho", "TotalGarantizado");
            DropColumn("dbo.Despacho", "TotalPagado");
        }
    }
}
