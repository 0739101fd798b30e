/*
 * Adds three non-null boolean flags to LanviTix_DDT on Up and drops them in reverse order on Down.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate22 : DbMigration
    {
        public override void Up()
        {
            // The false default lets the database fill existing rows when a NOT NULL column is
            // added, so every row starts with the flag cleared.
            AddColumn("dbo.LanviTix_DDT", "ErrorValidacionAceptado", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.LanviTix_DDT", "ErrorOficializacionAceptado", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.LanviTix_DDT", "ErrorConversionAceptado", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.LanviTix_DDT", "ErrorConversionAceptado");
            DropColumn("dbo.LanviTix_DDT", "ErrorOficializacionAceptado");
            DropColumn("dbo.LanviTix_DDT", "ErrorValidacionAceptado");
        }
    }
}
