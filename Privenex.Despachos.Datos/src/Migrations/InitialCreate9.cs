/*
 * Migration that swaps the Transferido column of dbo.Rensatix_IEXTS for a new nullable
 * FechaTransferido date column.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate9 : DbMigration
    {
        public override void Up()
        {
            // The new column is added and the old one dropped rather than renamed, so Transferido
            // values are not carried over.
            AddColumn("dbo.Rensatix_IEXTS", "FechaTransferido", c => c.DateTime());
            DropColumn("dbo.Rensatix_IEXTS", "Transferido");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Rensatix_IEXTS", "Transferido", c => c.DateTime());
            DropColumn("dbo.Rensatix_IEXTS", "FechaTransferido");
        }
    }
}
