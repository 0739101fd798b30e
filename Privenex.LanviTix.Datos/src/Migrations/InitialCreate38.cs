/*
 * Changes the Terminal column of ProcesoDespacho and ProcesoArchivoDespacho from int to bigint,
 * and Down turns both back to int.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate38 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ProcesoDespacho", "Terminal", c => c.Long());
            AlterColumn("dbo.ProcesoArchivoDespacho", "Terminal", c => c.Long());
        }
        
        /// <summary>
        /// Narrowing back fails if any stored Terminal value no longer fits in int.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.ProcesoArchivoDespacho", "Terminal", c => c.Int());
            AlterColumn("dbo.ProcesoDespacho", "Terminal", c => c.Int());
        }
    }
}
