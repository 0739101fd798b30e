/*
 * Adds nullable date-time columns, a start and end date to CuitLoginMOA and two dates to
 * Despacho_Reintegros, which Down removes again.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate50 : DbMigration
    {
        public override void Up()
        {
            // Being nullable, the new columns need no default, and existing rows get null.
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaFin", c => c.DateTime());
            AddColumn("dbo.Despacho_Reintegros", "FechaPagoDevolucion", c => c.DateTime());
            AddColumn("dbo.Despacho_Reintegros", "FechaPrecumplido", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Drops in the reverse of the order Up added them.
            DropColumn("dbo.Despacho_Reintegros", "FechaPrecumplido");
            DropColumn("dbo.Despacho_Reintegros", "FechaPagoDevolucion");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaInicio");
        }
    }
}
