/*
 * Adds six nullable columns to dbo.Despacho for an internal reference number and TLR1 declaration,
 * package, FOB and date data, and Down removes them again.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate51 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho", "InformacionComplementaria_NroReferenciaInterna", c => c.String());
            AddColumn("dbo.Despacho", "InformacionComplementaria_NroDeclaracionTLR1", c => c.String());
            // Single maps to a 4-byte floating-point column, so package counts are stored as
            // floats; the FOB amount below uses an 8-byte double.
            AddColumn("dbo.Despacho", "TLR1_CantidadBultos", c => c.Single());
            AddColumn("dbo.Despacho", "TLR1_MontoFOBTotDol", c => c.Double());
            AddColumn("dbo.Despacho", "TLR1_FechaOficializacion", c => c.DateTime());
            AddColumn("dbo.Despacho", "TLR1_FechaVencimientoDestinacionSuspensiva", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Drops the same six columns in reverse order of Up, returning the table to its prior
            // shape.
            DropColumn("dbo.Despacho", "TLR1_FechaVencimientoDestinacionSuspensiva");
            DropColumn("dbo.Despacho", "TLR1_FechaOficializacion");
            DropColumn("dbo.Despacho", "TLR1_MontoFOBTotDol");
            DropColumn("dbo.Despacho", "TLR1_CantidadBultos");
            DropColumn("dbo.Despacho", "InformacionComplementaria_NroDeclaracionTLR1");
            DropColumn("dbo.Despacho", "InformacionComplementaria_NroReferenciaInterna");
        }
    }
}
