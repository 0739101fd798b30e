/*
 * Extends the dbo.vInventario table with forty double-valued columns through an Entity Framework 6
 * code-first migration. Up adds them in two numbered blocks, Impuesto1Id to Impuesto20Id and
 * Impuesto101Id to Impuesto120Id. Down drops the same forty in reverse order, so rolling back
 * restores the schema this migration started from. The migrations runner calls Up when moving the
 * database forward past this migration and Down when targeting an earlier one. The two methods
 * share no state, but they must stay symmetric.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate12 : DbMigration
    {
        /// <summary>
        /// Each AddColumn call queues an operation instead of running SQL at once; the migrator
        /// turns the queue into statements in the order written, so the columns are appended to the
        /// table in this order.
        /// </summary>
        public override void Up()
        {
            
            // Because of nullable: false, rows already in the table must receive a value for each
            // new column; no default is given here, so that value comes from the SQL the provider
            // generates.
            AddColumn("dbo.vInventario", "Impuesto1Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto2Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto3Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto4Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto5Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto6Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto7Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto8Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto9Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto10Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto11Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto12Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto13Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto14Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto15Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto16Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto17Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto18Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto19Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto20Id", c => c.Double(nullable: false));
            // The numbering jumps from 20 to 101 and no columns 21 to 100 exist, so code that
            // builds these names from an index must use only 1 to 20 and 101 to 120, forty names
            // in all.
            AddColumn("dbo.vInventario", "Impuesto101Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto102Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto103Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto104Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto105Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto106Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto107Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto108Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto109Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto110Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto111Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto112Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto113Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto114Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto115Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto116Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto117Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto118Id", c => c.Double(nullable: false));
            AddColumn("dbo.vInventario", "Impuesto119Id", c => c.Double(nullable: false));
            // Impuesto120Id is the last column added, and Down removes it first.
            AddColumn("dbo.vInventario", "Impuesto120Id", c => c.Double(nullable: false));
        }
        
        /// <summary>
        /// Down must name exactly the columns Up adds: a column left out here survives a rollback,
        /// and one named here that Up never created makes the rollback fail when the drop runs.
        /// </summary>
        public override void Down()
        {
            // Drops run from Impuesto120Id back to Impuesto1Id, the exact reverse of Up; this
            // migration creates no keys or indexes on these columns, so the order mirrors Up
            // rather than being forced by a dependency.
            DropColumn("dbo.vInventario", "Impuesto120Id");
            DropColumn("dbo.vInventario", "Impuesto119Id");
            DropColumn("dbo.vInventario", "Impuesto118Id");
            DropColumn("dbo.vInventario", "Impuesto117Id");
            DropColumn("dbo.vInventario", "Impuesto116Id");
            DropColumn("dbo.vInventario", "Impuesto115Id");
            DropColumn("dbo.vInventario", "Impuesto114Id");
            DropColumn("dbo.vInventario", "Impuesto113Id");
            DropColumn("dbo.vInventario", "Impuesto112Id");
            DropColumn("dbo.vInventario", "Impuesto111Id");
            DropColumn("dbo.vInventario", "Impuesto110Id");
            DropColumn("dbo.vInventario", "Impuesto109Id");
            DropColumn("dbo.vInventario", "Impuesto108Id");
            DropColumn("dbo.vInventario", "Impuesto107Id");
            DropColumn("dbo.vInventario", "Impuesto106Id");
            DropColumn("dbo.vInventario", "Impuesto105Id");
            DropColumn("dbo.vInventario", "Impuesto104Id");
            DropColumn("dbo.vInventario", "Impuesto103Id");
            DropColumn("dbo.vInventario", "Impuesto102Id");
            DropColumn("dbo.vInventario", "Impuesto101Id");
            // The first block follows, dropped from 20 down to 1.
            DropColumn("dbo.vInventario", "Impuesto20Id");
            DropColumn("dbo.vInventario", "Impuesto19Id");
            DropColumn("dbo.vInventario", "Impuesto18Id");
            DropColumn("dbo.vInventario", "Impuesto17Id");
            DropColumn("dbo.vInventario", "Impuesto16Id");
            DropColumn("dbo.vInventario", "Impuesto15Id");
            DropColumn("dbo.vInventario", "Impuesto14Id");
            DropColumn("dbo.vInventario", "Impuesto13Id");
            DropColumn("dbo.vInventario", "Impuesto12Id");
            DropColumn("dbo.vInventario", "Impuesto11Id");
            DropColumn("dbo.vInventario", "Impuesto10Id");
            DropColumn("dbo.vInventario", "Impuesto9Id");
            DropColumn("dbo.vInventario", "Impuesto8Id");
            DropColumn("dbo.vInventario", "Impuesto7Id");
            DropColumn("dbo.vInventario", "Impuesto6Id");
            DropColumn("dbo.vInventario", "Impuesto5Id");
            DropColumn("dbo.vInventario", "Impuesto4Id");
            DropColumn("dbo.vInventario", "Impuesto3Id");
            DropColumn("dbo.vInventario", "Impuesto2Id");
            // Dropping a column discards its stored values, so running Down and then Up again
            // leaves every row with a generated value instead of the data it held before.
            DropColumn("dbo.vInventario", "Impuesto1Id");
        }
    }
}
