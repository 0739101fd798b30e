namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Looks up resources by this type's full name.
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate));

        string IMigrationMetadata.Id
        {
            // Must match the MigrationId recorded in the history table, or Entity Framework sees
            // this migration as unapplied.
            get { return "201910022053312_InitialCreate"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            // Stored model snapshot; the next migration is scaffolded as a difference against it.
            get { return Resources.GetString("Target"); }
        }

#if LANVITIX_REPETIDO // repite el Down de InitialCreate.cs
        /// <summary>
        /// Rollback drops all seventeen tables together with their rows.
        /// </summary>
        public override void Down()
        {
            DropTable("dbo.LanviTix_SRG");
            DropTable("dbo.LanviTix_SBT");
            DropTable("dbo.LanviTix_LQA");
            DropTable("dbo.LanviTix_LPP");
            DropTable("dbo.LanviTix_LIT");
            DropTable("dbo.LanviTix_IMP");
            DropTable("dbo.LanviTix_IEXTS");
            DropTable("dbo.LanviTix_DVD");
            DropTable("dbo.LanviTix_DIB");
            DropTable("dbo.LanviTix_DHA");
            DropTable("dbo.LanviTix_DDT");
            DropTable("dbo.LanviTix_DCN");
            DropTable("dbo.LanviTix_CPL");
            DropTable("dbo.LanviTix_CIB");
            DropTable("dbo.LanviTix_CCM");
            DropTable("dbo.LanviTix_BUL");
            DropTable("dbo.LanviTix_ART");
        }
#endif
    }
}
