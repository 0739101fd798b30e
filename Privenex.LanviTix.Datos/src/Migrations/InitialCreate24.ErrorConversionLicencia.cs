using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Privenex.LanviTix.Datos.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate24 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate24));

        string IMigrationMetadata.Id
        {
            get { return "202004202056154_InitialCreate24"; }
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
            AddColumn("dbo.ConversionLicencia", "Error", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ConversionLicencia", "Error");
        }
    }
}
