/*
 * Adds a nullable integer GrupoID column to the ProcesoArchivoDespacho and ProcesoDespacho tables
 * on Up, so existing rows get NULL; Down drops both columns and their values.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate20 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ProcesoArchivoDespacho", "GrupoID", c => c.Int());
            AddColumn("dbo.ProcesoDespacho", "GrupoID", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ProcesoDespacho", "GrupoID");
            DropColumn("dbo.ProcesoArchivoDespacho", "GrupoID");
        }
    }
}
