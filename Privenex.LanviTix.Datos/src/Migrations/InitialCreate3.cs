/*
 * Adds NroDespacho, a nullable string column with no length limit, to ArchivoDespacho; Down drops
 * it, discarding any values stored there.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate3 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ArchivoDespacho", "NroDespacho", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ArchivoDespacho", "NroDespacho");
        }
    }
}
