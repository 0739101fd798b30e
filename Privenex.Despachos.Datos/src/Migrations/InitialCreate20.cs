/*
 * Adds a nullable string column, NroDespacho, to Rensatix_IMP when applied; Down drops it, which
 * loses any stored values.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate20 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Rensatix_IMP", "NroDespacho", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Rensatix_IMP", "NroDespacho");
        }
    }
}
