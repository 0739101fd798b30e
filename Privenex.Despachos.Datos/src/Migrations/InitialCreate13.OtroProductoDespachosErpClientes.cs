/*
 * Adds to the dbo.DespachosERP_Clientes table one capacity column and a run of per-day double
 * columns, one for each day from 10 Jul through 30 Sep, and removes them again on rollback. The
 * Entity Framework 6 migration runner calls Up and Down. It pairs this DbMigration half of the
 * partial class with the IMigrationMetadata half, which supplies the migration Id and the Target
 * model snapshot read from resources. Up adds 84 columns in calendar order and Down drops the same
 * 84 in exact reverse order, so a change to one body needs the matching change in the other. Daily
 * columns up to 30 Ago are nullable, and those from 31 Ago on are created NOT NULL.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// Up runs when the database is migrated forward past this migration. Every call targets
        /// the same table, so each column name must be unique within the list and must not already
        /// exist on the table, or that AddColumn fails.
        /// </summary>
        public override void Up()
        {
            // c.Double() with no arguments leaves nullability unset, so no NOT NULL clause is
            // emitted and the column is nullable. Existing rows therefore get NULL for
            // CapacidadPorSemana, and no default value is needed.
            AddColumn("dbo.DespachosERP_Clientes", "CapacidadPorSemana", c => c.Double());
            // The daily series starts here with one column per day, named CantidadActualPostu_
            // plus a two-digit day plus the month abbreviation as written (Jul, Ago, Sep). July
            // runs from day 10 to day 31, giving 22 columns.
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_10_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_11_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_12_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_13_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_14_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_15_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_16_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_17_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_18_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_19_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_20_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_21_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_22_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_23_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_24_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_25_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_26_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_27_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_28_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_29_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_30_Jul", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_31_Jul", c => c.Double());
            // August starts at 01 right after 31_Jul. Days are always zero-padded, so day 5 is
            // _05_Ago and not _5_Ago, and any name built for these columns has to pad the same way
            // to match.
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_01_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_02_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_03_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_04_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_05_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_06_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_07_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_08_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_09_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_10_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_11_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_12_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_13_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_14_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_15_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_16_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_17_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_18_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_19_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_20_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_21_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_22_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_23_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_24_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_25_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_26_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_27_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_28_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_29_Ago", c => c.Double());
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_30_Ago", c => c.Double());
            // From 31_Ago onward each column is created with nullable: false, so the generated SQL
            // declares it NOT NULL. No defaultValue is passed, so existing rows need a value
            // supplied by the SQL generator. EF6's SQL Server generator uses the CLR default for a
            // non-nullable column added without one, which is 0 for double. Passing an explicit
            // defaultValue here would change what existing rows receive.
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_31_Ago", c => c.Double(nullable: false));
            // September covers 01 to 30, which gives 30 columns, all NOT NULL like 31_Ago. That
            // makes 31 non-nullable daily columns against 52 nullable ones from 10_Jul to 30_Ago.
            // Counting CapacidadPorSemana, Up adds 53 nullable columns and 31 NOT NULL columns.
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_01_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_02_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_03_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_04_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_05_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_06_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_07_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_08_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_09_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_10_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_11_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_12_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_13_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_14_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_15_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_16_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_17_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_18_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_19_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_20_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_21_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_22_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_23_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_24_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_25_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_26_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_27_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_28_Sep", c => c.Double(nullable: false));
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_29_Sep", c => c.Double(nullable: false));
            // This is the last column Up adds, and 30_Sep is the first column Down drops. Checking
            // that pair is a quick way to confirm the two lists are still mirror images after an
            // edit.
            AddColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_30_Sep", c => c.Double(nullable: false));
        }
        
        /// <summary>
        /// Down runs when the database is rolled back to a migration before this one. It removes
        /// every column Up added, and any values stored in them are lost, because DropColumn
        /// removes the column with its data.
        /// </summary>
        public override void Down()
        {
            // The columns do not depend on one another, so the drop order is not required for
            // correctness. Mirroring Up keeps the 84 DropColumn calls lined up one-to-one with the
            // 84 AddColumn calls, so a missing or extra name is easy to spot.
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_30_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_29_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_28_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_27_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_26_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_25_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_24_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_23_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_22_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_21_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_20_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_19_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_18_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_17_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_16_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_15_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_14_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_13_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_12_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_11_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_10_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_09_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_08_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_07_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_06_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_05_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_04_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_03_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_02_Sep");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_01_Sep");
            // 31_Ago is the last NOT NULL column dropped. From here down to 10_Jul every dropped
            // column is one of the nullable ones Up added without arguments.
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_31_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_30_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_29_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_28_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_27_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_26_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_25_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_24_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_23_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_22_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_21_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_20_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_19_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_18_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_17_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_16_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_15_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_14_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_13_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_12_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_11_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_10_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_09_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_08_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_07_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_06_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_05_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_04_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_03_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_02_Ago");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_01_Ago");
            // The July columns are dropped last among the daily ones, from 31 down to 10. They
            // match the 22 columns that Up adds first.
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_31_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_30_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_29_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_28_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_27_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_26_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_25_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_24_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_23_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_22_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_21_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_20_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_19_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_18_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_17_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_16_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_15_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_14_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_13_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_12_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_11_Jul");
            DropColumn("dbo.DespachosERP_Clientes", "CantidadActualPostu_10_Jul");
            // CapacidadPorSemana was the first column Up added, so Down drops it last. After this
            // call the table has the same set of columns it had before Up ran.
            DropColumn("dbo.DespachosERP_Clientes", "CapacidadPorSemana");
        }
    }
}
