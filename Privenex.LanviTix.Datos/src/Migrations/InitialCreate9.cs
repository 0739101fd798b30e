namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate9 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ProcesoDespacho",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Numero = c.Int(nullable: false),
                        LanviTix_DDTID = c.Int(nullable: false),
                        EstadoDespachoID = c.Int(),
                        Fecha = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.LanviTix_DDT", t => t.LanviTix_DDTID)
                .Index(t => t.LanviTix_DDTID);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ProcesoDespacho", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropIndex("dbo.ProcesoDespacho", new[] { "LanviTix_DDTID" });
            DropTable("dbo.ProcesoDespacho");
        }

        string IMigrationMetadata.Id
        {
            get { return "201911272042577_InitialCreate9"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate9));
    }
}
