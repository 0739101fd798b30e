/*
 * Empty migration: Up and Down change no schema, so applying it only records its history entry.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate37 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
