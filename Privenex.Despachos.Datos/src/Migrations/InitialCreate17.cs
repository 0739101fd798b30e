/*
 * Adds a nullable FechaEmbarque date-time column to Despacho; Down drops it, which discards any
 * dates stored in it.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate17 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho", "FechaEmbarque", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho", "FechaEmbarque");
        }
    }
}
