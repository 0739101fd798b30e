/*
 * Adds CuitImpoExpo and progress fields to ArchivoDespacho and caps CuitDespachante at 20
 * characters; Down restores the unbounded column.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate54 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ArchivoDespacho", "CuitImpoExpo", c => c.String(maxLength: 20));
            AddColumn("dbo.ArchivoDespacho", "Progreso", c => c.Single(nullable: false));
            AddColumn("dbo.ArchivoDespacho", "DescripcionProgreso", c => c.String());
            // Narrowing an existing column fails if any stored value is longer than 20 characters.
            AlterColumn("dbo.ArchivoDespacho", "CuitDespachante", c => c.String(maxLength: 20));
        }
        
        public override void Down()
        {
            // Reverts to a string of unlimited length.
            AlterColumn("dbo.ArchivoDespacho", "CuitDespachante", c => c.String());
            DropColumn("dbo.ArchivoDespacho", "DescripcionProgreso");
            DropColumn("dbo.ArchivoDespacho", "Progreso");
            DropColumn("dbo.ArchivoDespacho", "CuitImpoExpo");
        }
    }
}
