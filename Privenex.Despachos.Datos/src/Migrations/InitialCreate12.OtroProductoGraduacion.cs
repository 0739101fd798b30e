namespace Privenex.Despachos.Datos.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate12 : DbMigration, IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate12));
        
        string IMigrationMetadata.Id
        {
            get { return "202003281524365_InitialCreate12"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up() {
            AlterColumn("dbo.Graduacion", "grc", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grd", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gre", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grf", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grg", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grh", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gri", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grj", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grk", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grl", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grm", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grn", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gro", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grp", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grq", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grr", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grs", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grt", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gru", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grv", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grw", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grx", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gry", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "grz", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsa", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsb", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsc", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsd", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gse", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsf", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsg", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsh", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsi", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsj", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsk", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsl", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsm", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsn", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gso", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsp", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsq", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsr", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gss", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gst", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsu", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsv", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsw", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsx", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsy", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gsz", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gta", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtb", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtc", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtd", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gte", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtf", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtg", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gth", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gti", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtj", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtk", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtl", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtm", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtn", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gto", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtp", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtq", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtr", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gts", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtt", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtu", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtv", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtw", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtx", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gty", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gtz", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gua", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gub", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "guc", c => c.Double(nullable: false));
            AlterColumn("dbo.Graduacion", "gud", c => c.Double(nullable: false));
        }
        
        public override void Down() {
            AlterColumn("dbo.Graduacion", "gud", c => c.Double());
            AlterColumn("dbo.Graduacion", "guc", c => c.Double());
            AlterColumn("dbo.Graduacion", "gub", c => c.Double());
            AlterColumn("dbo.Graduacion", "gua", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtz", c => c.Double());
            AlterColumn("dbo.Graduacion", "gty", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtx", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtw", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtv", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtu", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtt", c => c.Double());
            AlterColumn("dbo.Graduacion", "gts", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtr", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtq", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtp", c => c.Double());
            AlterColumn("dbo.Graduacion", "gto", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtn", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtm", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtl", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtk", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtj", c => c.Double());
            AlterColumn("dbo.Graduacion", "gti", c => c.Double());
            AlterColumn("dbo.Graduacion", "gth", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtg", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtf", c => c.Double());
            AlterColumn("dbo.Graduacion", "gte", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtd", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtc", c => c.Double());
            AlterColumn("dbo.Graduacion", "gtb", c => c.Double());
            AlterColumn("dbo.Graduacion", "gta", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsz", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsy", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsx", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsw", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsv", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsu", c => c.Double());
            AlterColumn("dbo.Graduacion", "gst", c => c.Double());
            AlterColumn("dbo.Graduacion", "gss", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsr", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsq", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsp", c => c.Double());
            AlterColumn("dbo.Graduacion", "gso", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsn", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsm", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsl", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsk", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsj", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsi", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsh", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsg", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsf", c => c.Double());
            AlterColumn("dbo.Graduacion", "gse", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsd", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsc", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsb", c => c.Double());
            AlterColumn("dbo.Graduacion", "gsa", c => c.Double());
            AlterColumn("dbo.Graduacion", "grz", c => c.Double());
            AlterColumn("dbo.Graduacion", "gry", c => c.Double());
            AlterColumn("dbo.Graduacion", "grx", c => c.Double());
            AlterColumn("dbo.Graduacion", "grw", c => c.Double());
            AlterColumn("dbo.Graduacion", "grv", c => c.Double());
            AlterColumn("dbo.Graduacion", "gru", c => c.Double());
            AlterColumn("dbo.Graduacion", "grt", c => c.Double());
            AlterColumn("dbo.Graduacion", "grs", c => c.Double());
            AlterColumn("dbo.Graduacion", "grr", c => c.Double());
            AlterColumn("dbo.Graduacion", "grq", c => c.Double());
            AlterColumn("dbo.Graduacion", "grp", c => c.Double());
            AlterColumn("dbo.Graduacion", "gro", c => c.Double());
            AlterColumn("dbo.Graduacion", "grn", c => c.Double());
            AlterColumn("dbo.Graduacion", "grm", c => c.Double());
            AlterColumn("dbo.Graduacion", "grl", c => c.Double());
            AlterColumn("dbo.Graduacion", "grk", c => c.Double());
            AlterColumn("dbo.Graduacion", "grj", c => c.Double());
            AlterColumn("dbo.Graduacion", "gri", c => c.Double());
            AlterColumn("dbo.Graduacion", "grh", c => c.Double());
            AlterColumn("dbo.Graduacion", "grg", c => c.Double());
            AlterColumn("dbo.Graduacion", "grf", c => c.Double());
            AlterColumn("dbo.Graduacion", "gre", c => c.Double());
            AlterColumn("dbo.Graduacion", "grd", c => c.Double());
            AlterColumn("dbo.Graduacion", "grc", c => c.Double());
        }
    }
}
