/*
 * Gives Despacho_Liquidacion a required boolean flag and removes twenty-one numeric columns from
 * Finanzas, with Down undoing both for rollback. Entity Framework picks this class by the Id in
 * its metadata part and runs Up or Down in sequence with the other migrations.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate49 : DbMigration
    {
        public override void Up()
        {
            // The column is declared non-nullable, so rows already in Despacho_Liquidacion must
            // receive a value when it is added.
            AddColumn("dbo.Despacho_Liquidacion", "ErrorTranferirFinanzas", c => c.Boolean(nullable: false));
            // Seven letter prefixes times the suffixes 521, 522 and 551 give the twenty-one
            // columns dropped here, and any values they held are lost.
            DropColumn("dbo.Finanzas", "P521");
            DropColumn("dbo.Finanzas", "P522");
            DropColumn("dbo.Finanzas", "P551");
            DropColumn("dbo.Finanzas", "G521");
            DropColumn("dbo.Finanzas", "G522");
            DropColumn("dbo.Finanzas", "G551");
            DropColumn("dbo.Finanzas", "C521");
            DropColumn("dbo.Finanzas", "C522");
            DropColumn("dbo.Finanzas", "C551");
            DropColumn("dbo.Finanzas", "D521");
            DropColumn("dbo.Finanzas", "D522");
            DropColumn("dbo.Finanzas", "D551");
            DropColumn("dbo.Finanzas", "V521");
            DropColumn("dbo.Finanzas", "V522");
            DropColumn("dbo.Finanzas", "V551");
            DropColumn("dbo.Finanzas", "F521");
            DropColumn("dbo.Finanzas", "F522");
            DropColumn("dbo.Finanzas", "F551");
            DropColumn("dbo.Finanzas", "X521");
            DropColumn("dbo.Finanzas", "X522");
            DropColumn("dbo.Finanzas", "X551");
        }
        
        /// <summary>
        /// Re-adds the Finanzas columns in the reverse of the order Up dropped them, then removes
        /// the flag.
        /// </summary>
        public override void Down()
        {
            // Restored columns are nullable doubles, so after rollback every existing row holds
            // null in them rather than its old value.
            AddColumn("dbo.Finanzas", "X551", c => c.Double());
            AddColumn("dbo.Finanzas", "X522", c => c.Double());
            AddColumn("dbo.Finanzas", "X521", c => c.Double());
            AddColumn("dbo.Finanzas", "F551", c => c.Double());
            AddColumn("dbo.Finanzas", "F522", c => c.Double());
            AddColumn("dbo.Finanzas", "F521", c => c.Double());
            AddColumn("dbo.Finanzas", "V551", c => c.Double());
            AddColumn("dbo.Finanzas", "V522", c => c.Double());
            AddColumn("dbo.Finanzas", "V521", c => c.Double());
            AddColumn("dbo.Finanzas", "D551", c => c.Double());
            AddColumn("dbo.Finanzas", "D522", c => c.Double());
            AddColumn("dbo.Finanzas", "D521", c => c.Double());
            AddColumn("dbo.Finanzas", "C551", c => c.Double());
            AddColumn("dbo.Finanzas", "C522", c => c.Double());
            AddColumn("dbo.Finanzas", "C521", c => c.Double());
            AddColumn("dbo.Finanzas", "G551", c => c.Double());
            AddColumn("dbo.Finanzas", "G522", c => c.Double());
            AddColumn("dbo.Finanzas", "G521", c => c.Double());
            AddColumn("dbo.Finanzas", "P551", c => c.Double());
            AddColumn("dbo.Finanzas", "P522", c => c.Double());
            AddColumn("dbo.Finanzas", "P521", c => c.Double());
            // Dropping the flag last mirrors Up, where it was added first.
            DropColumn("dbo.Despacho_Liquidacion", "ErrorTranferirFinanzas");
        }
    }
}
