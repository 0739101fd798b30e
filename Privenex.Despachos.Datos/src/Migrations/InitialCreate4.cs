/*
 * An Entity Framework code-first migration that adds dispatch-related columns to dbo.Despacho and
 * swaps the dbo.ConsultaMOA column FechaIncio for FechaInicio. The swap is done by adding one
 * column and dropping the other, not by renaming. Down undoes Up step by step, so the schema can
 * be moved either way between this migration and the one before it.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate4 : DbMigration
    {
        /// <summary>
        /// The migrator applies these operations in the order they are written, inside one
        /// migration step.
        /// </summary>
        public override void Up()
        {
            // FechaInicio is added before FechaIncio is dropped at the end of Up. It is
            // non-nullable, so every existing ConsultaMOA row must get a value for it when the
            // column is created.
            AddColumn("dbo.ConsultaMOA", "FechaInicio", c => c.DateTime(nullable: false));
            AddColumn("dbo.Despacho", "Canal", c => c.String());
            AddColumn("dbo.Despacho", "AgenteTransporte", c => c.String());
            AddColumn("dbo.Despacho", "Transporte", c => c.String());
            AddColumn("dbo.Despacho", "DescripcionCondicionVenta", c => c.String());
            AddColumn("dbo.Despacho", "DescripcionDespachante", c => c.String());
            AddColumn("dbo.Despacho", "FechaEstado", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaArribo", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaVencimientoTemporal", c => c.DateTime());
            // Single maps to a 4-byte floating-point column (real in SQL Server). With no nullable
            // argument, the column accepts nulls.
            AddColumn("dbo.Despacho", "AjusteIncluir", c => c.Single());
            AddColumn("dbo.Despacho", "AjusteDeducir", c => c.Single());
            AddColumn("dbo.Despacho", "FechaDeposito", c => c.DateTime());
            AddColumn("dbo.Despacho", "MontoDeposito", c => c.Single());
            AddColumn("dbo.Despacho", "FechaAfectacion", c => c.DateTime());
            AddColumn("dbo.Despacho", "MontoAfectado", c => c.Single());
            // These ten nullable FechaEstado columns differ only by their four-letter suffix, and
            // each one is added separately.
            AddColumn("dbo.Despacho", "FechaEstadoOFIC", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoSALI", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoPRES", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoDENU", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoOBSR", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoAUTO", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoBLOQ", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoCANC", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoVENC", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoANUL", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaVencimiento", c => c.DateTime());
            AddColumn("dbo.Despacho", "EstadoPrevio", c => c.String());
            // Apart from FechaInicio, EsSALIParcial is the only column in this migration declared
            // non-nullable.
            AddColumn("dbo.Despacho", "EsSALIParcial", c => c.Boolean(nullable: false));
            DropColumn("dbo.ConsultaMOA", "FechaIncio");
        }
        
        /// <summary>
        /// Down re-adds FechaIncio first. It then drops the Despacho columns in the reverse of the
        /// order Up added them, and drops FechaInicio last.
        /// </summary>
        public override void Down()
        {
            // The restored FechaIncio has the same non-nullable DateTime shape as before. No step
            // copies FechaInicio values back into it.
            AddColumn("dbo.ConsultaMOA", "FechaIncio", c => c.DateTime(nullable: false));
            DropColumn("dbo.Despacho", "EsSALIParcial");
            DropColumn("dbo.Despacho", "EstadoPrevio");
            DropColumn("dbo.Despacho", "FechaVencimiento");
            DropColumn("dbo.Despacho", "FechaEstadoANUL");
            DropColumn("dbo.Despacho", "FechaEstadoVENC");
            DropColumn("dbo.Despacho", "FechaEstadoCANC");
            DropColumn("dbo.Despacho", "FechaEstadoBLOQ");
            DropColumn("dbo.Despacho", "FechaEstadoAUTO");
            DropColumn("dbo.Despacho", "FechaEstadoOBSR");
            DropColumn("dbo.Despacho", "FechaEstadoDENU");
            DropColumn("dbo.Despacho", "FechaEstadoPRES");
            DropColumn("dbo.Despacho", "FechaEstadoSALI");
            DropColumn("dbo.Despacho", "FechaEstadoOFIC");
            DropColumn("dbo.Despacho", "MontoAfectado");
            DropColumn("dbo.Despacho", "FechaAfectacion");
            DropColumn("dbo.Despacho", "MontoDeposito");
            DropColumn("dbo.Despacho", "FechaDeposito");
            DropColumn("dbo.Despacho", "AjusteDeducir");
            DropColumn("dbo.Despacho", "AjusteIncluir");
            DropColumn("dbo.Despacho", "FechaVencimientoTemporal");
            DropColumn("dbo.Despacho", "FechaArribo");
            DropColumn("dbo.Despacho", "FechaEstado");
            DropColumn("dbo.Despacho", "DescripcionDespachante");
            DropColumn("dbo.Despacho", "DescripcionCondicionVenta");
            DropColumn("dbo.Despacho", "Transporte");
            DropColumn("dbo.Despacho", "AgenteTransporte");
            DropColumn("dbo.Despacho", "Canal");
            DropColumn("dbo.ConsultaMOA", "FechaInicio");
        }
    }
}
