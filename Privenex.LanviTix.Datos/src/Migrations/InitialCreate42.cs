/*
 * Entity Framework 6 migration that reshapes three process tables, ProcesoDespacho,
 * ProcesoArchivoDespacho and ProcesoConversionLicencia. Up makes each table's Terminal column a
 * required long and drops the MainID, ProcesoID, EventID and Finalizado columns from each, plus
 * LoginFinalizado from ProcesoDespacho. Down reverses those steps in the opposite order.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate42 : DbMigration
    {
        /// <summary>
        /// Applies the schema change. Each call only queues an operation, and the migrations runner
        /// turns the queued operations into SQL when this migration runs.
        /// </summary>
        public override void Up()
        {
            // Terminal becomes NOT NULL. Any existing row with a NULL Terminal makes the database
            // reject this change, so such rows must be filled in before Up runs.
            AlterColumn("dbo.ProcesoDespacho", "Terminal", c => c.Long(nullable: false));
            AlterColumn("dbo.ProcesoArchivoDespacho", "Terminal", c => c.Long(nullable: false));
            AlterColumn("dbo.ProcesoConversionLicencia", "Terminal", c => c.Long(nullable: false));
            // Dropping these columns deletes their stored values. Down only recreates the columns,
            // so it cannot bring those values back.
            DropColumn("dbo.ProcesoDespacho", "MainID");
            DropColumn("dbo.ProcesoDespacho", "ProcesoID");
            DropColumn("dbo.ProcesoDespacho", "LoginFinalizado");
            DropColumn("dbo.ProcesoDespacho", "EventID");
            DropColumn("dbo.ProcesoDespacho", "Finalizado");
            DropColumn("dbo.ProcesoArchivoDespacho", "MainID");
            DropColumn("dbo.ProcesoArchivoDespacho", "ProcesoID");
            DropColumn("dbo.ProcesoArchivoDespacho", "Finalizado");
            DropColumn("dbo.ProcesoArchivoDespacho", "EventID");
            DropColumn("dbo.ProcesoConversionLicencia", "MainID");
            DropColumn("dbo.ProcesoConversionLicencia", "ProcesoID");
            DropColumn("dbo.ProcesoConversionLicencia", "EventID");
            DropColumn("dbo.ProcesoConversionLicencia", "Finalizado");
        }
        
        /// <summary>
        /// Rolls the schema back to its state before Up.
        /// </summary>
        public override void Down()
        {
            // The recreated columns are required int or bool columns, and the rows that already
            // exist get no values from this migration.
            AddColumn("dbo.ProcesoConversionLicencia", "Finalizado", c => c.Boolean(nullable: false));
            AddColumn("dbo.ProcesoConversionLicencia", "EventID", c => c.Int(nullable: false));
            AddColumn("dbo.ProcesoConversionLicencia", "ProcesoID", c => c.Int(nullable: false));
            AddColumn("dbo.ProcesoConversionLicencia", "MainID", c => c.Int(nullable: false));
            AddColumn("dbo.ProcesoArchivoDespacho", "EventID", c => c.Int(nullable: false));
            AddColumn("dbo.ProcesoArchivoDespacho", "Finalizado", c => c.Boolean(nullable: false));
            AddColumn("dbo.ProcesoArchivoDespacho", "ProcesoID", c => c.Int(nullable: false));
            AddColumn("dbo.ProcesoArchivoDespacho", "MainID", c => c.Int(nullable: false));
            AddColumn("dbo.ProcesoDespacho", "Finalizado", c => c.Boolean(nullable: false));
            AddColumn("dbo.ProcesoDespacho", "EventID", c => c.Int(nullable: false));
            AddColumn("dbo.ProcesoDespacho", "LoginFinalizado", c => c.Boolean(nullable: false));
            AddColumn("dbo.ProcesoDespacho", "ProcesoID", c => c.Int(nullable: false));
            AddColumn("dbo.ProcesoDespacho", "MainID", c => c.Int(nullable: false));
            // With no nullable argument, Terminal becomes nullable again, which undoes the NOT
            // NULL set in Up.
            AlterColumn("dbo.ProcesoConversionLicencia", "Terminal", c => c.Long());
            AlterColumn("dbo.ProcesoArchivoDespacho", "Terminal", c => c.Long());
            AlterColumn("dbo.ProcesoDespacho", "Terminal", c => c.Long());
        }
    }
}
