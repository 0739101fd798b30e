/*
 * Adds two nullable text columns, Aduana and CuitDespachante, to ArchivoDespacho on Up; Down drops
 * them in reverse order, losing whatever values they held.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate21 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ArchivoDespacho", "Aduana", c => c.String());
            AddColumn("dbo.ArchivoDespacho", "CuitDespachante", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ArchivoDespacho", "CuitDespachante");
            DropColumn("dbo.ArchivoDespacho", "Aduana");
        }
    }
}
