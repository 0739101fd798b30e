/*
 * Defines a migration whose Up and Down are both empty, so applying or reverting it leaves the
 * schema unchanged.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DepositosAfectaciones : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
