namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate13 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.MCLONG", "PRECIO_ESP02V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP03V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP04V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP05V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP06V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP07V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP08V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP09V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP10V", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP01E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP02E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP03E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP04E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP05E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP06E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP07E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP08E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP09E", c => c.Double(nullable: false));
            AddColumn("dbo.MCLONG", "PRECIO_ESP10E", c => c.Double(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.MCLONG", "PRECIO_ESP02V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP03V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP04V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP05V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP06V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP07V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP08V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP09V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP10V");
            DropColumn("dbo.MCLONG", "PRECIO_ESP01E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP02E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP03E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP04E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP05E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP06E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP07E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP08E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP09E");
            DropColumn("dbo.MCLONG", "PRECIO_ESP10E");
        }
    }
}
