/*
 * Adds two nullable string columns to dbo.Despacho on upgrade and drops them on downgrade; rows
 * that already exist get null in both.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho", "Ticket", c => c.String());
            AddColumn("dbo.Despacho", "SIGEA", c => c.String());
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse order of Up, so Down undoes it step by step.
            DropColumn("dbo.Despacho", "SIGEA");
            DropColumn("dbo.Despacho", "Ticket");
        }
    }
}
