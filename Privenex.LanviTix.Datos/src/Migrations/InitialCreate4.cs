/*
 * Adds the nullable string column IEXT to ArchivoDespacho, and Down drops it again, losing
 * whatever data the column held.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate4 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ArchivoDespacho", "IEXT", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ArchivoDespacho", "IEXT");
        }
    }
}
