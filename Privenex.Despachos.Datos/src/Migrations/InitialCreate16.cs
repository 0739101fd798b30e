/*
 * Adds a nullable date-time column, TransferidoDespacho, to Despacho_InformacionComplementaria
 * when applied, and drops it again when rolled back, so existing rows start out null.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate16 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho_InformacionComplementaria", "TransferidoDespacho", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho_InformacionComplementaria", "TransferidoDespacho");
        }
    }
}
