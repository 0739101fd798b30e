/*
 * Supplies Entity Framework migration metadata for InitialCreate58 and its Down step, which
 * removes the TransferidoBloqueosAgrupados column from Despacho_Bloqueos and then drops the
 * Despacho_BloqueosAgrupados table.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class InitialCreate58 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Looks up resources stored under this class's type; the Target property reads its value
        /// from here.
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate58));
        
        string IMigrationMetadata.Id
        {
            get { return "202001231616385_InitialCreate58"; }
        }
        
        string IMigrationMetadata.Source
        {
            // Returns null, so this migration supplies no source model.
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho_Bloqueos", "TransferidoBloqueosAgrupados");
            DropTable("dbo.Despacho_BloqueosAgrupados");
        }
    }
}
