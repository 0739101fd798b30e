namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate48 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate48));
        
        string IMigrationMetadata.Id
        {
            get { return "201908052255121_InitialCreate48"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.Finanzas", "P521", c => c.Double());
            AddColumn("dbo.Finanzas", "P522", c => c.Double());
            AddColumn("dbo.Finanzas", "P551", c => c.Double());
            AddColumn("dbo.Finanzas", "G521", c => c.Double());
            AddColumn("dbo.Finanzas", "G522", c => c.Double());
            AddColumn("dbo.Finanzas", "G551", c => c.Double());
            AddColumn("dbo.Finanzas", "C521", c => c.Double());
            AddColumn("dbo.Finanzas", "C522", c => c.Double());
            AddColumn("dbo.Finanzas", "C551", c => c.Double());
            AddColumn("dbo.Finanzas", "D521", c => c.Double());
            AddColumn("dbo.Finanzas", "D522", c => c.Double());
            AddColumn("dbo.Finanzas", "D551", c => c.Double());
            AddColumn("dbo.Finanzas", "V521", c => c.Double());
            AddColumn("dbo.Finanzas", "V522", c => c.Double());
            AddColumn("dbo.Finanzas", "V551", c => c.Double());
            AddColumn("dbo.Finanzas", "F521", c => c.Double());
            AddColumn("dbo.Finanzas", "F522", c => c.Double());
            AddColumn("dbo.Finanzas", "F551", c => c.Double());
            AddColumn("dbo.Finanzas", "X521", c => c.Double());
            AddColumn("dbo.Finanzas", "X522", c => c.Double());
            AddColumn("dbo.Finanzas", "X551", c => c.Double());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Finanzas", "X551");
            DropColumn("dbo.Finanzas", "X522");
            DropColumn("dbo.Finanzas", "X521");
            DropColumn("dbo.Finanzas", "F551");
            DropColumn("dbo.Finanzas", "F522");
            DropColumn("dbo.Finanzas", "F521");
            DropColumn("dbo.Finanzas", "V551");
            DropColumn("dbo.Finanzas", "V522");
            DropColumn("dbo.Finanzas", "V521");
            DropColumn("dbo.Finanzas", "D551");
            DropColumn("dbo.Finanzas", "D522");
            DropColumn("dbo.Finanzas", "D521");
            DropColumn("dbo.Finanzas", "C551");
            DropColumn("dbo.Finanzas", "C522");
            DropColumn("dbo.Finanzas", "C521");
            DropColumn("dbo.Finanzas", "G551");
            DropColumn("dbo.Finanzas", "G522");
            DropColumn("dbo.Finanzas", "G521");
            DropColumn("dbo.Finanzas", "P551");
            DropColumn("dbo.Finanzas", "P522");
            DropColumn("dbo.Finanzas", "P521");
        }
    }
}
