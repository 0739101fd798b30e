/*
 * Adds Subregimen, a nullable string column, to ArchivoDespacho; rolling back with Down drops it
 * together with its data.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate5 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ArchivoDespacho", "Subregimen", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ArchivoDespacho", "Subregimen");
        }
    }
}
