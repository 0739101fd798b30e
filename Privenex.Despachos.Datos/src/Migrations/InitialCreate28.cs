/*
 * Adds a text column named NombreArchivoJson to each of seventeen dbo.Rensatix_ tables when the
 * migration is applied, and drops it from the same tables when it is rolled back. The Entity
 * Framework 6 migrations runner calls Up or Down. The other half of this partial class supplies
 * the migration Id, which orders it among the other migrations, and the Target model snapshot read
 * from resources.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate28 : DbMigration
    {
        /// <summary>
        /// Each AddColumn call only records an operation. Entity Framework runs the recorded
        /// operations in the order written when the migration is applied.
        /// </summary>
        public override void Up()
        {
            // c.String() is called with no arguments, so the column is nullable, has no length
            // limit and has no default value. Existing rows therefore get null and no data has to
            // be filled in.
            AddColumn("dbo.Rensatix_ART", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_BUL", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_CCM", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_CIB", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_CPL", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_DCN", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_DDT", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_DHA", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_DIB", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_DVD", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_IEXTS", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_IMP", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_LIT", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_LPP", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_LQA", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_SBT", "NombreArchivoJson", c => c.String());
            AddColumn("dbo.Rensatix_SRG", "NombreArchivoJson", c => c.String());
        }
        
        /// <summary>
        /// Down drops the columns in the reverse of the table order used in Up. Any values stored
        /// in NombreArchivoJson are lost when the migration is rolled back.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Rensatix_SRG", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_SBT", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_LQA", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_LPP", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_LIT", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_IMP", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_IEXTS", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_DVD", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_DIB", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_DHA", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_DDT", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_DCN", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_CPL", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_CIB", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_CCM", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_BUL", "NombreArchivoJson");
            DropColumn("dbo.Rensatix_ART", "NombreArchivoJson");
        }
    }
}
