/*
 * Entity Framework 6 migration step that creates a single-column keyed table and adds a required
 * boolean column to an existing table.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate58 : DbMigration
    {
        public override void Up()
        {
            // The table's only column is its primary key, so each dispatch number of up to 25
            // characters appears at most once.
            CreateTable(
                "dbo.Despacho_BloqueosAgrupados",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 25),
                    })
                .PrimaryKey(t => t.NroDespacho);
            
            // Existing rows read true in the new non-null column.
            AddColumn("dbo.Despacho_Bloqueos", "TransferidoBloqueosAgrupados", c => c.Boolean(nullable: false, defaultValue:true));
        }
    }
}
