/*
 * Adds three status lookup tables and links table LanviTix_DDT to each through a new optional
 * column, as an Entity Framework 6 migration. Up builds the lookup tables first, then adds,
 * indexes and constrains the columns. Down undoes the same steps in reverse order. The migration
 * metadata comes from the Id and Target properties, and Target reads the Resources field declared
 * in the other part of this class.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;

    public sealed partial class InitialCreate7 : DbMigration
    {
        public override void Up()
        {
            // The lookup tables must exist before the AddForeignKey calls below, because each
            // constraint needs its referenced table and primary key.
            CreateTable(
                "dbo.EstadoConversionLicencia",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ID);

            CreateTable(
                "dbo.EstadoOficializacion",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ID);

            CreateTable(
                "dbo.EstadoValidacion",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ID);

            // c.Int() without nullable: false gives a nullable column, so existing LanviTix_DDT
            // rows get NULL instead of needing a status value.
            AddColumn("dbo.LanviTix_DDT", "EstadoValidacionID", c => c.Int());
            AddColumn("dbo.LanviTix_DDT", "EstadoOficializacionID", c => c.Int());
            AddColumn("dbo.LanviTix_DDT", "EstadoConversionLicenciaID", c => c.Int());
            CreateIndex("dbo.LanviTix_DDT", "EstadoValidacionID");
            CreateIndex("dbo.LanviTix_DDT", "EstadoOficializacionID");
            CreateIndex("dbo.LanviTix_DDT", "EstadoConversionLicenciaID");
            // Each constraint points at the ID primary key of a lookup table created above.
            AddForeignKey("dbo.LanviTix_DDT", "EstadoConversionLicenciaID", "dbo.EstadoConversionLicencia", "ID");
            AddForeignKey("dbo.LanviTix_DDT", "EstadoOficializacionID", "dbo.EstadoOficializacion", "ID");
            AddForeignKey("dbo.LanviTix_DDT", "EstadoValidacionID", "dbo.EstadoValidacion", "ID");
        }

        public override void Down()
        {
            // Foreign keys go first, since their columns and referenced tables cannot be removed
            // while a constraint still uses them.
            DropForeignKey("dbo.LanviTix_DDT", "EstadoValidacionID", "dbo.EstadoValidacion");
            DropForeignKey("dbo.LanviTix_DDT", "EstadoOficializacionID", "dbo.EstadoOficializacion");
            DropForeignKey("dbo.LanviTix_DDT", "EstadoConversionLicenciaID", "dbo.EstadoConversionLicencia");
            DropIndex("dbo.LanviTix_DDT", new[] { "EstadoConversionLicenciaID" });
            DropIndex("dbo.LanviTix_DDT", new[] { "EstadoOficializacionID" });
            DropIndex("dbo.LanviTix_DDT", new[] { "EstadoValidacionID" });
            DropColumn("dbo.LanviTix_DDT", "EstadoConversionLicenciaID");
            DropColumn("dbo.LanviTix_DDT", "EstadoOficializacionID");
            DropColumn("dbo.LanviTix_DDT", "EstadoValidacionID");
            // The tables are dropped last, once no column references them.
            DropTable("dbo.EstadoValidacion");
            DropTable("dbo.EstadoOficializacion");
            DropTable("dbo.EstadoConversionLicencia");
        }

        string IMigrationMetadata.Id
        {
            // Entity Framework records this identifier in its migration history. If it changes,
            // the migration is treated as not yet applied.
            get { return "201911201403564_InitialCreate7"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            // The "Target" resource holds the model snapshot that Entity Framework compares
            // against when it detects model changes.
            get { return Resources.GetString("Target"); }
        }
    }
}
