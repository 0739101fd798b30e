/*
 * Migration that makes OFIC the primary key of dbo.Rensatix_IEXTS in place of the identity ID
 * column, and adds a nullable Transferido date column.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate8 : DbMigration
    {
        public override void Up()
        {
            // The ID key must be dropped before OFIC can take its place and before ID can be
            // removed.
            DropPrimaryKey("dbo.Rensatix_IEXTS");
            AddColumn("dbo.Rensatix_IEXTS", "Transferido", c => c.DateTime());
            // A primary key column must be non-nullable with a bounded length, so existing rows
            // need unique, non-null OFIC values.
            AlterColumn("dbo.Rensatix_IEXTS", "OFIC", c => c.String(nullable: false, maxLength: 128));
            AddPrimaryKey("dbo.Rensatix_IEXTS", "OFIC");
            DropColumn("dbo.Rensatix_IEXTS", "ID");
        }
        
        public override void Down()
        {
            // ID comes back first so it can become the key again.
            AddColumn("dbo.Rensatix_IEXTS", "ID", c => c.Int(nullable: false, identity: true));
            DropPrimaryKey("dbo.Rensatix_IEXTS");
            AlterColumn("dbo.Rensatix_IEXTS", "OFIC", c => c.String());
            DropColumn("dbo.Rensatix_IEXTS", "Transferido");
            AddPrimaryKey("dbo.Rensatix_IEXTS", "ID");
        }
    }
}
