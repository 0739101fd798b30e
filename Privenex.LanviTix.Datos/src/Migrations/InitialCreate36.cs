/*
 * Entity Framework 6 code-first migration that reshapes the dispatch schema. Up adds two tracking
 * columns to dbo.ProcesoDespacho, removes NroDespacho from dbo.ArchivoDespacho, and removes
 * FechaTransferido, NombreArchivoJson and NroDespacho from each of seventeen LanviTix_ tables.
 * Down reverses each step in the opposite order. The other half of this partial class implements
 * IMigrationMetadata, giving the migration Id and the Target model snapshot that Migrations uses
 * to order and compare migrations.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate36 : DbMigration
    {
        /// <summary>
        /// Runs when the database is migrated forward past this migration. Each call queues one
        /// schema operation, and the operations run in the order written. Every DropColumn here
        /// discards that column's stored values, so running Down afterwards brings the columns back
        /// empty.
        /// </summary>
        public override void Up()
        {
            // Declared with c.DateTime() and no nullable argument, so the column is nullable and
            // rows that already exist simply hold NULL.
            AddColumn("dbo.ProcesoDespacho", "FechaUltimoEvento", c => c.DateTime());
            // Declared nullable: false with no default value or default SQL given here. Whatever
            // value existing rows receive is left to the provider's SQL generator.
            AddColumn("dbo.ProcesoDespacho", "LoginFinalizado", c => c.Boolean(nullable: false));
            // Only NroDespacho is removed from ArchivoDespacho; the LanviTix_ tables below lose
            // NombreArchivoJson and FechaTransferido as well.
            DropColumn("dbo.ArchivoDespacho", "NroDespacho");
            // From here to the end of Up, the same three columns are dropped from each LanviTix_
            // table, with each table's three drops grouped together. Seventeen tables give 51
            // drops, or 52 counting ArchivoDespacho above.
            DropColumn("dbo.LanviTix_DDT", "FechaTransferido");
            DropColumn("dbo.LanviTix_DDT", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_DDT", "NroDespacho");
            DropColumn("dbo.LanviTix_ART", "FechaTransferido");
            DropColumn("dbo.LanviTix_ART", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_ART", "NroDespacho");
            DropColumn("dbo.LanviTix_BUL", "FechaTransferido");
            DropColumn("dbo.LanviTix_BUL", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_BUL", "NroDespacho");
            DropColumn("dbo.LanviTix_CCM", "FechaTransferido");
            DropColumn("dbo.LanviTix_CCM", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_CCM", "NroDespacho");
            DropColumn("dbo.LanviTix_CIB", "FechaTransferido");
            DropColumn("dbo.LanviTix_CIB", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_CIB", "NroDespacho");
            DropColumn("dbo.LanviTix_CPL", "FechaTransferido");
            DropColumn("dbo.LanviTix_CPL", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_CPL", "NroDespacho");
            DropColumn("dbo.LanviTix_DCN", "FechaTransferido");
            DropColumn("dbo.LanviTix_DCN", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_DCN", "NroDespacho");
            DropColumn("dbo.LanviTix_DHA", "FechaTransferido");
            DropColumn("dbo.LanviTix_DHA", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_DHA", "NroDespacho");
            DropColumn("dbo.LanviTix_DIB", "FechaTransferido");
            DropColumn("dbo.LanviTix_DIB", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_DIB", "NroDespacho");
            DropColumn("dbo.LanviTix_DVD", "FechaTransferido");
            DropColumn("dbo.LanviTix_DVD", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_DVD", "NroDespacho");
            DropColumn("dbo.LanviTix_IEXTS", "FechaTransferido");
            DropColumn("dbo.LanviTix_IEXTS", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_IEXTS", "NroDespacho");
            // For LanviTix_IMP, NroDespacho is dropped first rather than last. The three drops do
            // not depend on each other, so the order within this group does not change the result.
            DropColumn("dbo.LanviTix_IMP", "NroDespacho");
            DropColumn("dbo.LanviTix_IMP", "FechaTransferido");
            DropColumn("dbo.LanviTix_IMP", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_LIT", "FechaTransferido");
            DropColumn("dbo.LanviTix_LIT", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_LIT", "NroDespacho");
            DropColumn("dbo.LanviTix_LPP", "FechaTransferido");
            DropColumn("dbo.LanviTix_LPP", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_LPP", "NroDespacho");
            DropColumn("dbo.LanviTix_LQA", "FechaTransferido");
            DropColumn("dbo.LanviTix_LQA", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_LQA", "NroDespacho");
            DropColumn("dbo.LanviTix_SBT", "FechaTransferido");
            DropColumn("dbo.LanviTix_SBT", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_SBT", "NroDespacho");
            DropColumn("dbo.LanviTix_SRG", "FechaTransferido");
            DropColumn("dbo.LanviTix_SRG", "NombreArchivoJson");
            DropColumn("dbo.LanviTix_SRG", "NroDespacho");
        }
        
        /// <summary>
        /// Undoes Up by working through the tables in reverse. Removed columns are re-created with
        /// the types declared here: NroDespacho and NombreArchivoJson as nullable strings,
        /// FechaTransferido as a nullable DateTime. Their former data is not restored, so every row
        /// holds NULL.
        /// </summary>
        public override void Down()
        {
            // Each AddColumn names its table and column exactly as Up dropped them. If a name or
            // type differs, a later Up followed by Down leaves a schema that no longer matches the
            // Target snapshot.
            AddColumn("dbo.LanviTix_SRG", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_SRG", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_SRG", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_SBT", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_SBT", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_SBT", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_LQA", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_LQA", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_LQA", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_LPP", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_LPP", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_LPP", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_LIT", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_LIT", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_LIT", "FechaTransferido", c => c.DateTime());
            // The LanviTix_IMP columns are re-added in the reverse of Up's order for that table.
            // Because they are independent, this ordering has no effect on the result.
            AddColumn("dbo.LanviTix_IMP", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_IMP", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_IMP", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_IEXTS", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_IEXTS", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_IEXTS", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_DVD", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_DVD", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_DVD", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_DIB", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_DIB", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_DIB", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_DHA", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_DHA", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_DHA", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_DCN", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_DCN", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_DCN", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_CPL", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_CPL", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_CPL", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_CIB", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_CIB", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_CIB", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_CCM", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_CCM", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_CCM", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_BUL", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_BUL", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_BUL", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_ART", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_ART", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_ART", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.LanviTix_DDT", "NroDespacho", c => c.String());
            AddColumn("dbo.LanviTix_DDT", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.LanviTix_DDT", "FechaTransferido", c => c.DateTime());
            // Restores the one column Up removed from ArchivoDespacho. It comes back as a nullable
            // string.
            AddColumn("dbo.ArchivoDespacho", "NroDespacho", c => c.String());
            // The ProcesoDespacho columns are dropped last, mirroring Up, which added them first.
            // Any values written to LoginFinalizado or FechaUltimoEvento after Up ran are lost at
            // this point.
            DropColumn("dbo.ProcesoDespacho", "LoginFinalizado");
            DropColumn("dbo.ProcesoDespacho", "FechaUltimoEvento");
        }
    }
}
