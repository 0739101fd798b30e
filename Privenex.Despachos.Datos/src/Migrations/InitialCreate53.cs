/*
 * Renames the TLR1 declaration number column on dbo.Despacho from the InformacionComplementaria_
 * prefix to the Documentos_ prefix, in both directions.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate53 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho", "Documentos_NroDeclaracionTLR1", c => c.String());
            // No values are copied into the new column before this drop, so stored numbers are
            // lost; Down does the same in reverse.
            DropColumn("dbo.Despacho", "InformacionComplementaria_NroDeclaracionTLR1");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Despacho", "InformacionComplementaria_NroDeclaracionTLR1", c => c.String());
            DropColumn("dbo.Despacho", "Documentos_NroDeclaracionTLR1");
        }
    }
}
