namespace Privenex.LanviTix.Datos.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate31 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate31));
        
        string IMigrationMetadata.Id
        {
            get { return "202005191514301_InitialCreate31"; }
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
            AddColumn("dbo.LanviTix_ART", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_BUL", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_CCM", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_CIB", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_CPL", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_DCN", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_DHA", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_DIB", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_DVD", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_IEXTS", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_IMP", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_LIT", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_LPP", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_LQA", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_SBT", "LanviTix_DDTID", c => c.Int(nullable: false));
            AddColumn("dbo.LanviTix_SRG", "LanviTix_DDTID", c => c.Int(nullable: false));
            CreateIndex("dbo.LanviTix_ART", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_BUL", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_CCM", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_CIB", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_CPL", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_DCN", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_DHA", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_DIB", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_DVD", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_IEXTS", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_IMP", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_LIT", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_LPP", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_LQA", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_SBT", "LanviTix_DDTID");
            CreateIndex("dbo.LanviTix_SRG", "LanviTix_DDTID");
            AddForeignKey("dbo.LanviTix_ART", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_BUL", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_CCM", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_CIB", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_CPL", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_DCN", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_DHA", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_DIB", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_DVD", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_IEXTS", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_IMP", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_LIT", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_LPP", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_LQA", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_SBT", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
            AddForeignKey("dbo.LanviTix_SRG", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.LanviTix_SRG", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_SBT", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_LQA", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_LPP", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_LIT", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_IMP", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_IEXTS", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_DVD", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_DIB", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_DHA", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_DCN", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_CPL", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_CIB", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_CCM", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_BUL", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.LanviTix_ART", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropIndex("dbo.LanviTix_SRG", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_SBT", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_LQA", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_LPP", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_LIT", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_IMP", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_IEXTS", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_DVD", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_DIB", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_DHA", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_DCN", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_CPL", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_CIB", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_CCM", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_BUL", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.LanviTix_ART", new[] { "LanviTix_DDTID" });
            DropColumn("dbo.LanviTix_SRG", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_SBT", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_LQA", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_LPP", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_LIT", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_IMP", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_IEXTS", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_DVD", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_DIB", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_DHA", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_DCN", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_CPL", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_CIB", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_CCM", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_BUL", "LanviTix_DDTID");
            DropColumn("dbo.LanviTix_ART", "LanviTix_DDTID");
        }
    }
}
