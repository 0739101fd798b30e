/*
 * Changes ProcesoConversionLicencia.Terminal from int to bigint.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate39 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ProcesoConversionLicencia", "Terminal", c => c.Long());
        }
        
        /// <summary>
        /// Converting back fails if a stored Terminal value exceeds the int range.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.ProcesoConversionLicencia", "Terminal", c => c.Int());
        }
    }
}
