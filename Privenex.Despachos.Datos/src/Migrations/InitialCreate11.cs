/*
 * Migration whose Down step drops the dbo.Finanzas table when rolled back.
 */
namespace Privenex.Despachos.Datos.Migrations {
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate11 : DbMigration {
        public override void Down() {
            DropTable("dbo.Finanzas");
        }
    }
}
