/*
 * Creates the dbo.DETALLE_FA_PROGRAMACION table with a composite primary key on its two integer
 * ids, and Down drops that table again.
 */
using System.Data.Entity.Migrations;
namespace Privenex.Despachos.Datos.Migrations
{
    public partial class InitialCreate14 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.DETALLE_FA_PROGRAMACION",
                c => new
                    {
                        Id_TransaccionDetalle = c.Int(nullable: false),
                        Id_Programacion = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.Id_TransaccionDetalle, t.Id_Programacion });
            
        }
        
        /// <summary>
        /// Drops the whole table, so any rows stored in it are lost.
        /// </summary>
        public override void Down()
        {
            DropTable("dbo.DETALLE_FA_PROGRAMACION");
        }
    }
}
