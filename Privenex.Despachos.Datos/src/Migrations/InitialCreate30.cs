/*
 * Adds a string column named NroDespacho to sixteen Rensatix_ tables with an Entity Framework 6
 * migration, and removes those same columns again when rolled back. The other half of this partial
 * class supplies the migration Id and reads the Target model snapshot from resources, so Entity
 * Framework can order and record this step.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate30 : DbMigration
    {
        /// <summary>
        /// Runs when the database is migrated forward past this migration, issuing one column
        /// addition per table.
        /// </summary>
        public override void Up()
        {
            // c.String() sets no maximum length or nullability, so the provider's defaults decide
            // the column type and whether existing rows may hold no value.
            AddColumn("dbo.Rensatix_ART", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_BUL", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_CCM", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_CIB", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_CPL", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_DCN", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_DDT", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_DHA", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_DIB", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_DVD", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_IEXTS", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_LIT", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_LPP", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_LQA", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_SBT", "NroDespacho", c => c.String());
            AddColumn("dbo.Rensatix_SRG", "NroDespacho", c => c.String());
        }
        
        /// <summary>
        /// Undoes Up so the schema matches the previous migration; each column added there must be
        /// dropped here.
        /// </summary>
        public override void Down()
        {
            // Drops run in the reverse of the order used in Up, starting with Rensatix_SRG and
            // ending with Rensatix_ART.
            DropColumn("dbo.Rensatix_SRG", "NroDespacho");
            DropColumn("dbo.Rensatix_SBT", "NroDespacho");
            DropColumn("dbo.Rensatix_LQA", "NroDespacho");
            DropColumn("dbo.Rensatix_LPP", "NroDespacho");
            DropColumn("dbo.Rensatix_LIT", "NroDespacho");
            DropColumn("dbo.Rensatix_IEXTS", "NroDespacho");
            DropColumn("dbo.Rensatix_DVD", "NroDespacho");
            DropColumn("dbo.Rensatix_DIB", "NroDespacho");
            DropColumn("dbo.Rensatix_DHA", "NroDespacho");
            DropColumn("dbo.Rensatix_DDT", "NroDespacho");
            DropColumn("dbo.Rensatix_DCN", "NroDespacho");
            DropColumn("dbo.Rensatix_CPL", "NroDespacho");
            DropColumn("dbo.Rensatix_CIB", "NroDespacho");
            DropColumn("dbo.Rensatix_CCM", "NroDespacho");
            DropColumn("dbo.Rensatix_BUL", "NroDespacho");
            DropColumn("dbo.Rensatix_ART", "NroDespacho");
        }
    }
}
