/*
 * Makes the numbered Tarifa columns of dbo.ConceptosVehiculo, Tarifa2 through Tarifa100 (99
 * columns), non-nullable doubles, and can make them nullable again. Entity Framework's migration
 * runner calls Up when it moves the database forward past this migration and Down when it rolls
 * back below it. Neither method touches the database directly: each only queues column-alter
 * operations that EF later turns into SQL. The other partial part of InitialCreate13 implements
 * IMigrationMetadata with the Id, a null Source and a Target model snapshot read from resources.
 * EF uses the Id to place this step in its migration history.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// Queues one AlterColumn per column in ascending order, from Tarifa2 to Tarifa100, each
        /// declaring the column as double with nullable set to false. No defaultValue or
        /// defaultValueSql is passed, so nothing here rewrites existing rows. A stored value such
        /// as 12.5 comes through unchanged, but a single row holding NULL in any of these columns
        /// makes the database reject that ALTER. So the precondition for Up is that every row
        /// already has a number in all 99 columns; fill or clear NULLs before running it.
        /// </summary>
        public override void Up()
        {
            // Tarifa2 is the lowest-numbered column changed, and the names then rise by one
            // without a gap up to Tarifa100. That gives 100 - 2 + 1 = 99 calls here and 99
            // matching calls in Down. Adding or removing a column in this list means making the
            // same change in Down. Otherwise a rollback leaves that column nullable or
            // non-nullable when it should be the reverse.
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa2", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa3", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa4", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa5", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa6", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa7", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa8", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa9", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa10", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa11", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa12", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa13", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa14", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa15", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa16", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa17", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa18", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa19", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa20", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa21", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa22", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa23", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa24", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa25", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa26", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa27", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa28", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa29", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa30", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa31", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa32", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa33", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa34", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa35", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa36", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa37", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa38", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa39", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa40", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa41", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa42", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa43", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa44", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa45", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa46", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa47", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa48", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa49", c => c.Double(nullable: false));
            // Each call names one column and restates its type as double, so the store type stays
            // the same and only nullability changes. The calls share no state and do not depend on
            // one another. Their order matters only in that Down, read from the bottom up, should
            // list the same columns.
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa50", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa51", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa52", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa53", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa54", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa55", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa56", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa57", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa58", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa59", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa60", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa61", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa62", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa63", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa64", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa65", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa66", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa67", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa68", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa69", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa70", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa71", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa72", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa73", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa74", c => c.Double(nullable: false));
            // c.Double maps to the provider's double-precision floating-point type. Values such as
            // 0.1 are therefore kept as binary approximations, before and after this step. Up does
            // not change that; it only changes whether the column may be left empty.
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa75", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa76", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa77", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa78", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa79", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa80", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa81", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa82", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa83", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa84", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa85", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa86", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa87", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa88", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa89", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa90", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa91", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa92", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa93", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa94", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa95", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa96", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa97", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa98", c => c.Double(nullable: false));
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa99", c => c.Double(nullable: false));
            // Tarifa100 is the last column Up changes and the first one Down reverts. This keeps
            // the two methods exact mirrors of each other.
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa100", c => c.Double(nullable: false));
        }
        
        /// <summary>
        /// Undoes Up by redefining the same 99 columns as nullable doubles, going from Tarifa100
        /// down to Tarifa2, so its steps are Up's steps in reverse. Only the constraint is relaxed:
        /// stored numbers are not converted back to NULL. For example, a row that held 0 in Tarifa7
        /// after Up still holds 0 after Down. Running Up again afterwards succeeds only if no NULL
        /// has been written to these columns in the meantime.
        /// </summary>
        public override void Down()
        {
            // Calling Double() without a nullable argument leaves nullability unspecified, which
            // EF treats as nullable. Widening a column to accept NULL cannot conflict with any
            // value already stored. Unlike Up, this step therefore has no data precondition and
            // needs no default value.
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa100", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa99", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa98", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa97", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa96", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa95", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa94", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa93", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa92", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa91", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa90", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa89", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa88", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa87", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa86", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa85", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa84", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa83", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa82", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa81", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa80", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa79", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa78", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa77", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa76", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa75", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa74", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa73", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa72", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa71", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa70", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa69", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa68", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa67", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa66", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa65", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa64", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa63", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa62", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa61", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa60", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa59", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa58", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa57", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa56", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa55", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa54", c => c.Double());
            // Every column from Tarifa100 down to Tarifa2 appears exactly once in each method.
            // Comparing the two lists by count, 99 each, and by name is a quick check that an edit
            // kept Up and Down paired.
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa53", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa52", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa51", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa50", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa49", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa48", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa47", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa46", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa45", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa44", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa43", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa42", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa41", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa40", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa39", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa38", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa37", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa36", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa35", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa34", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa33", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa32", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa31", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa30", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa29", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa28", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa27", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa26", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa25", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa24", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa23", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa22", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa21", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa20", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa19", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa18", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa17", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa16", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa15", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa14", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa13", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa12", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa11", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa10", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa9", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa8", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa7", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa6", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa5", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa4", c => c.Double());
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa3", c => c.Double());
            // Tarifa2 closes the rollback and mirrors the first column Up alters. Once this call
            // runs, all 99 numbered Tarifa columns handled here accept NULL again.
            AlterColumn("dbo.ConceptosVehiculo", "Tarifa2", c => c.Double());
        }
    }
}
