/*
 * Defines an Entity Framework 6 code-based migration that reshapes the dispatch schema. Up builds
 * the new Garantia table, widens four existing tables with nullable columns and turns two
 * Rensatix_IMP columns into text, while Down undoes those steps in reverse order. The class is
 * partial and joins the IMigrationMetadata half, which supplies the Id the framework records in
 * its migration history and the Target model snapshot read from resources. The migrator calls Up
 * when moving forward past this migration and Down when rolling back below it, so the two methods
 * must stay exact mirrors of each other.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate5 : DbMigration
    {
        /// <summary>
        /// Creates the Garantia table, adds nullable columns to four existing tables and turns two
        /// Rensatix_IMP columns from int into string.
        /// </summary>
        public override void Up()
        {
            // Only the two key columns are non-nullable, and both are capped at 128 characters
            // because an unbounded nvarchar(max) column cannot be part of a primary key on SQL
            // Server. The composite key lets the same Nro appear once for each liquidacionUnoNro
            // value.
            CreateTable(
                "dbo.Garantia",
                c => new
                    {
                        Nro = c.String(nullable: false, maxLength: 128),
                        liquidacionUnoNro = c.String(nullable: false, maxLength: 128),
                        Tipo = c.String(),
                        DescripcionTipo = c.String(),
                        Estado = c.String(),
                        DescripcionEstado = c.String(),
                        FechaEstado = c.DateTime(),
                        Motivo = c.String(),
                        DescripcionMotivo = c.String(),
                        Garante = c.String(),
                        FechaVencimiento = c.DateTime(),
                        Clase = c.String(),
                        DescripcionClase = c.String(),
                        DocRefUno = c.String(),
                        LiquidacionUnoImporte = c.String(),
                        NPoliza = c.String(),
                        Bloqueo = c.String(),
                        CuitDespachante = c.String(),
                        DescripcionDespachante = c.String(),
                        CuitImportadorExportador = c.String(),
                        DescripcionImportadorExportador = c.String(),
                        Observaciones = c.String(),
                    })
                .PrimaryKey(t => new { t.Nro, t.liquidacionUnoNro });
            
            // Every added column omits nullable: false, so it is created nullable and rows that
            // already exist simply receive NULL. A non-nullable column without a default value
            // would make the ALTER fail on any table that already holds rows.
            AddColumn("dbo.ConsultaMOA", "CuitDespachante", c => c.String());
            // The seven Despacho_Bloqueos columns are all plain nullable strings, so code reading
            // older rows must expect NULL in each of them.
            AddColumn("dbo.Despacho_Bloqueos", "CodigoEstadoInt", c => c.String());
            AddColumn("dbo.Despacho_Bloqueos", "DescripcionBloqueo", c => c.String());
            AddColumn("dbo.Despacho_Bloqueos", "DescripcionEstadoInt", c => c.String());
            AddColumn("dbo.Despacho_Bloqueos", "DescripcionRech", c => c.String());
            AddColumn("dbo.Despacho_Bloqueos", "DescripcionRechPart", c => c.String());
            AddColumn("dbo.Despacho_Bloqueos", "EntidadBloqueo", c => c.String());
            AddColumn("dbo.Despacho_Bloqueos", "fInterv", c => c.String());
            // Despacho_Garantia gains the descriptive columns of the new Garantia table, except
            // Nro, Motivo, FechaVencimiento and Observaciones, which this migration does not add
            // here.
            AddColumn("dbo.Despacho_Garantia", "CuitDespachante", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "DescripcionDespachante", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "CuitImportadorExportador", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "DescripcionImportadorExportador", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "Tipo", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "DescripcionTipo", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "Estado", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "FechaEstado", c => c.DateTime());
            AddColumn("dbo.Despacho_Garantia", "DescripcionEstado", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "DescripcionMotivo", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "Clase", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "DescripcionClase", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "Garante", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "DocRefUno", c => c.String());
            // Here LiquidacionUnoNro is a nullable unbounded string, unlike the non-null
            // 128-character key column liquidacionUnoNro in Garantia. Values stored here are
            // therefore not held to that length limit.
            AddColumn("dbo.Despacho_Garantia", "LiquidacionUnoNro", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "LiquidacionUnoImporte", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "NPoliza", c => c.String());
            AddColumn("dbo.Despacho_Garantia", "Bloqueo", c => c.String());
            // All twelve Despacho_Reintegros columns, dates included, are nullable, so rows
            // written before this migration carry NULL in every one of them until they are filled
            // in.
            AddColumn("dbo.Despacho_Reintegros", "FechaAutorizacion", c => c.DateTime());
            AddColumn("dbo.Despacho_Reintegros", "FechaCruceManifiesto", c => c.DateTime());
            AddColumn("dbo.Despacho_Reintegros", "CuitDespachante", c => c.String());
            AddColumn("dbo.Despacho_Reintegros", "CuitImportadorExportador", c => c.String());
            AddColumn("dbo.Despacho_Reintegros", "CumplidaCerrada", c => c.String());
            AddColumn("dbo.Despacho_Reintegros", "FechaCumplido", c => c.DateTime());
            AddColumn("dbo.Despacho_Reintegros", "DescripcionDespachante", c => c.String());
            AddColumn("dbo.Despacho_Reintegros", "DescripcionImportadorExportador", c => c.String());
            AddColumn("dbo.Despacho_Reintegros", "EstadoReintegro", c => c.String());
            AddColumn("dbo.Despacho_Reintegros", "FactAutoriz", c => c.String());
            AddColumn("dbo.Despacho_Reintegros", "PostEmbarque", c => c.String());
            AddColumn("dbo.Despacho_Reintegros", "Razon", c => c.String());
            // Changing NRO_HOJA and TIPO from int to an unbounded nullable string converts each
            // existing number to its text form, so 42 becomes "42" and nothing is lost in this
            // direction.
            AlterColumn("dbo.Rensatix_IMP", "NRO_HOJA", c => c.String());
            AlterColumn("dbo.Rensatix_IMP", "TIPO", c => c.String());
        }
        
        /// <summary>
        /// Undoes Up step by step in the opposite order: the column type changes are reverted first
        /// and the Garantia table is dropped last. Rolling back discards all data held in the
        /// dropped columns and in the dropped table.
        /// </summary>
        public override void Down()
        {
            // Converting back to non-nullable int succeeds only if every stored value is numeric
            // text and none is NULL. A row holding "A1", or a NULL written after Up ran, makes
            // this ALTER fail and stops the rollback.
            AlterColumn("dbo.Rensatix_IMP", "TIPO", c => c.Int(nullable: false));
            AlterColumn("dbo.Rensatix_IMP", "NRO_HOJA", c => c.Int(nullable: false));
            DropColumn("dbo.Despacho_Reintegros", "Razon");
            DropColumn("dbo.Despacho_Reintegros", "PostEmbarque");
            DropColumn("dbo.Despacho_Reintegros", "FactAutoriz");
            DropColumn("dbo.Despacho_Reintegros", "EstadoReintegro");
            DropColumn("dbo.Despacho_Reintegros", "DescripcionImportadorExportador");
            DropColumn("dbo.Despacho_Reintegros", "DescripcionDespachante");
            DropColumn("dbo.Despacho_Reintegros", "FechaCumplido");
            DropColumn("dbo.Despacho_Reintegros", "CumplidaCerrada");
            DropColumn("dbo.Despacho_Reintegros", "CuitImportadorExportador");
            DropColumn("dbo.Despacho_Reintegros", "CuitDespachante");
            DropColumn("dbo.Despacho_Reintegros", "FechaCruceManifiesto");
            DropColumn("dbo.Despacho_Reintegros", "FechaAutorizacion");
            // These drops remove the Despacho_Garantia columns added in Up, in reverse order.
            DropColumn("dbo.Despacho_Garantia", "Bloqueo");
            DropColumn("dbo.Despacho_Garantia", "NPoliza");
            DropColumn("dbo.Despacho_Garantia", "LiquidacionUnoImporte");
            DropColumn("dbo.Despacho_Garantia", "LiquidacionUnoNro");
            DropColumn("dbo.Despacho_Garantia", "DocRefUno");
            DropColumn("dbo.Despacho_Garantia", "Garante");
            DropColumn("dbo.Despacho_Garantia", "DescripcionClase");
            DropColumn("dbo.Despacho_Garantia", "Clase");
            DropColumn("dbo.Despacho_Garantia", "DescripcionMotivo");
            DropColumn("dbo.Despacho_Garantia", "DescripcionEstado");
            DropColumn("dbo.Despacho_Garantia", "FechaEstado");
            DropColumn("dbo.Despacho_Garantia", "Estado");
            DropColumn("dbo.Despacho_Garantia", "DescripcionTipo");
            DropColumn("dbo.Despacho_Garantia", "Tipo");
            DropColumn("dbo.Despacho_Garantia", "DescripcionImportadorExportador");
            DropColumn("dbo.Despacho_Garantia", "CuitImportadorExportador");
            DropColumn("dbo.Despacho_Garantia", "DescripcionDespachante");
            DropColumn("dbo.Despacho_Garantia", "CuitDespachante");
            DropColumn("dbo.Despacho_Bloqueos", "fInterv");
            DropColumn("dbo.Despacho_Bloqueos", "EntidadBloqueo");
            DropColumn("dbo.Despacho_Bloqueos", "DescripcionRechPart");
            DropColumn("dbo.Despacho_Bloqueos", "DescripcionRech");
            DropColumn("dbo.Despacho_Bloqueos", "DescripcionEstadoInt");
            DropColumn("dbo.Despacho_Bloqueos", "DescripcionBloqueo");
            DropColumn("dbo.Despacho_Bloqueos", "CodigoEstadoInt");
            DropColumn("dbo.ConsultaMOA", "CuitDespachante");
            // Dropping Garantia last mirrors its creation as the first step of Up. This migration
            // adds no foreign key pointing at it, so no constraint has to be removed first.
            DropTable("dbo.Garantia");
        }
    }
}
