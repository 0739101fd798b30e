/*
 * Undoes the schema changes of the InitialCreate54 migration when it is rolled back. It removes
 * the foreign key and index on HistorialConsultaMOA, drops the added columns from Despacho and
 * CuitLoginMOA, and then drops two tables.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate54 : DbMigration
    {
        public override void Down()
        {
            // The foreign key and its index on TipoConsultaMOAID are removed first, before
            // dbo.HistorialConsultaMOA itself is dropped further down.
            DropForeignKey("dbo.HistorialConsultaMOA", "TipoConsultaMOAID", "dbo.TipoConsultaMOA");
            DropIndex("dbo.HistorialConsultaMOA", new[] { "TipoConsultaMOAID" });
            DropColumn("dbo.Despacho", "NrosBoleta");
            // The CuitLoginMOA date columns come in Inicio/Fin pairs, one pair per kind of query,
            // and each pair is dropped with Fin first.
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaLiquidacionFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaLiquidacionInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosBloqueosFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosBloqueosInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaDepositosAfectacionesFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaDepositosAfectacionesInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaTercerosFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaTercerosInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaGarantiasFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaGarantiasInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaDeclaracionesFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaDeclaracionesInicio");
            // Tables are dropped last, after every column and constraint change above.
            DropTable("dbo.HistorialConsultaMOA");
            DropTable("dbo.Finanzas2");
        }
    }
}
