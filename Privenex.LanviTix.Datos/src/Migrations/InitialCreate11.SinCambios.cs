/*
 * Declares an Entity Framework migration whose Up and Down steps change no schema.
 */
namespace Privenex.LanviTix.Datos.Migrations {
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate11 : DbMigration {
        public override void Up() {}
        public override void Down() {}
    }
}
