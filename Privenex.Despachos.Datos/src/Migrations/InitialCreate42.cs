/*
 * Adds a nullable CUITLogin string column to both GOP list tables, and Down drops both again.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate42 : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing rows simply get null and need no default.
            AddColumn("dbo.ListaPendientesGOPCaratula", "CUITLogin", c => c.String());
            AddColumn("dbo.ListaPendientesGOPEstados", "CUITLogin", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ListaPendientesGOPEstados", "CUITLogin");
            DropColumn("dbo.ListaPendientesGOPCaratula", "CUITLogin");
        }
    }
}
