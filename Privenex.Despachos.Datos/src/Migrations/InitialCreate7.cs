/*
 * Migration that changes the FOFIC column of dbo.Rensatix_IEXTS from a nullable DateTime to an
 * unlimited string, and back on Down.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate7 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Rensatix_IEXTS", "FOFIC", c => c.String());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Rensatix_IEXTS", "FOFIC", c => c.DateTime());
        }
    }
}
