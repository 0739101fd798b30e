/*
 * Extends the Despachos table in the OPED schema with numbered quantity columns, Cantidad_6
 * through Cantidad_94, and removes those same columns on rollback. This class is one half of a
 * partial class. The other half supplies the migration Id and the serialized model read from the
 * Target resource, and the migration runner records this step under that Id once Up succeeds. Up
 * and Down must stay exact mirrors, so every column added in Up has a matching drop in Down.
 * Otherwise, rolling back and reapplying would fail on a column that already exists or is missing.
 * The count is 94 - 6 + 1 = 89 columns each way.
 */
namespace Privenex.Despachos.Datos.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate13 : DbMigration {
        /// <summary>
        /// Runs when the database is migrated forward to this step. Each AddColumn call only queues
        /// an operation. The migrations framework turns the queued list into SQL after Up returns,
        /// keeping the order of the calls, so a wrong table or column name shows up when that SQL
        /// runs rather than here.
        /// </summary>
        public override void Up() {
            // c.Double() is called without nullable: false, so each new column allows NULL. Rows
            // already in the table get NULL in every new column and need no default value, which
            // means code reading Cantidad_6 to Cantidad_94 must handle a missing value.
            AddColumn("OPED.Despachos", "Cantidad_6", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_7", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_8", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_9", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_10", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_11", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_12", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_13", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_14", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_15", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_16", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_17", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_18", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_19", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_20", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_21", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_22", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_23", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_24", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_25", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_26", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_27", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_28", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_29", c => c.Double());
            // The suffixes run from 6 upward without gaps; Cantidad_30 is the 25th column added
            // (30 - 6 + 1). Any column renamed or removed in this list must be changed the same
            // way in Down.
            AddColumn("OPED.Despachos", "Cantidad_30", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_31", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_32", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_33", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_34", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_35", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_36", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_37", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_38", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_39", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_40", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_41", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_42", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_43", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_44", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_45", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_46", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_47", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_48", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_49", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_50", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_51", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_52", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_53", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_54", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_55", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_56", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_57", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_58", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_59", c => c.Double());
            // Every call repeats the schema-qualified table name as its own string literal, and
            // nothing ties them to one constant. If the table name changes, every literal here and
            // in Down must change together.
            AddColumn("OPED.Despachos", "Cantidad_60", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_61", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_62", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_63", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_64", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_65", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_66", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_67", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_68", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_69", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_70", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_71", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_72", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_73", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_74", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_75", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_76", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_77", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_78", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_79", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_80", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_81", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_82", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_83", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_84", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_85", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_86", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_87", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_88", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_89", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_90", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_91", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_92", c => c.Double());
            AddColumn("OPED.Despachos", "Cantidad_93", c => c.Double());
            // The final call, so the range ends at 94 inclusive; this matches the first drop in
            // Down.
            AddColumn("OPED.Despachos", "Cantidad_94", c => c.Double());
        }
        
        /// <summary>
        /// Runs when the database is rolled back to the migration before this one. It drops the 89
        /// columns in the reverse of the order Up added them, so the last column added is the first
        /// one removed. Dropping discards whatever values were stored in these columns. Rolling
        /// forward again recreates them holding NULL, so the earlier data is not restored.
        /// </summary>
        public override void Down() {
            // Starts with Cantidad_94, the column Up added last. Columns of OPED.Despachos that
            // this migration did not add are left as they are.
            DropColumn("OPED.Despachos", "Cantidad_94");
            DropColumn("OPED.Despachos", "Cantidad_93");
            DropColumn("OPED.Despachos", "Cantidad_92");
            DropColumn("OPED.Despachos", "Cantidad_91");
            DropColumn("OPED.Despachos", "Cantidad_90");
            DropColumn("OPED.Despachos", "Cantidad_89");
            DropColumn("OPED.Despachos", "Cantidad_88");
            DropColumn("OPED.Despachos", "Cantidad_87");
            DropColumn("OPED.Despachos", "Cantidad_86");
            DropColumn("OPED.Despachos", "Cantidad_85");
            DropColumn("OPED.Despachos", "Cantidad_84");
            DropColumn("OPED.Despachos", "Cantidad_83");
            DropColumn("OPED.Despachos", "Cantidad_82");
            DropColumn("OPED.Despachos", "Cantidad_81");
            DropColumn("OPED.Despachos", "Cantidad_80");
            DropColumn("OPED.Despachos", "Cantidad_79");
            DropColumn("OPED.Despachos", "Cantidad_78");
            DropColumn("OPED.Despachos", "Cantidad_77");
            DropColumn("OPED.Despachos", "Cantidad_76");
            DropColumn("OPED.Despachos", "Cantidad_75");
            DropColumn("OPED.Despachos", "Cantidad_74");
            DropColumn("OPED.Despachos", "Cantidad_73");
            DropColumn("OPED.Despachos", "Cantidad_72");
            DropColumn("OPED.Despachos", "Cantidad_71");
            DropColumn("OPED.Despachos", "Cantidad_70");
            DropColumn("OPED.Despachos", "Cantidad_69");
            DropColumn("OPED.Despachos", "Cantidad_68");
            DropColumn("OPED.Despachos", "Cantidad_67");
            DropColumn("OPED.Despachos", "Cantidad_66");
            DropColumn("OPED.Despachos", "Cantidad_65");
            DropColumn("OPED.Despachos", "Cantidad_64");
            DropColumn("OPED.Despachos", "Cantidad_63");
            DropColumn("OPED.Despachos", "Cantidad_62");
            DropColumn("OPED.Despachos", "Cantidad_61");
            DropColumn("OPED.Despachos", "Cantidad_60");
            DropColumn("OPED.Despachos", "Cantidad_59");
            DropColumn("OPED.Despachos", "Cantidad_58");
            DropColumn("OPED.Despachos", "Cantidad_57");
            DropColumn("OPED.Despachos", "Cantidad_56");
            DropColumn("OPED.Despachos", "Cantidad_55");
            DropColumn("OPED.Despachos", "Cantidad_54");
            DropColumn("OPED.Despachos", "Cantidad_53");
            DropColumn("OPED.Despachos", "Cantidad_52");
            DropColumn("OPED.Despachos", "Cantidad_51");
            // Cantidad_50 sits midway through the rollback: by this point 45 drops (94 down to 50)
            // have been queued, and 44 remain (49 down to 6).
            DropColumn("OPED.Despachos", "Cantidad_50");
            DropColumn("OPED.Despachos", "Cantidad_49");
            DropColumn("OPED.Despachos", "Cantidad_48");
            DropColumn("OPED.Despachos", "Cantidad_47");
            DropColumn("OPED.Despachos", "Cantidad_46");
            DropColumn("OPED.Despachos", "Cantidad_45");
            DropColumn("OPED.Despachos", "Cantidad_44");
            DropColumn("OPED.Despachos", "Cantidad_43");
            DropColumn("OPED.Despachos", "Cantidad_42");
            DropColumn("OPED.Despachos", "Cantidad_41");
            DropColumn("OPED.Despachos", "Cantidad_40");
            DropColumn("OPED.Despachos", "Cantidad_39");
            DropColumn("OPED.Despachos", "Cantidad_38");
            DropColumn("OPED.Despachos", "Cantidad_37");
            DropColumn("OPED.Despachos", "Cantidad_36");
            DropColumn("OPED.Despachos", "Cantidad_35");
            DropColumn("OPED.Despachos", "Cantidad_34");
            DropColumn("OPED.Despachos", "Cantidad_33");
            DropColumn("OPED.Despachos", "Cantidad_32");
            DropColumn("OPED.Despachos", "Cantidad_31");
            DropColumn("OPED.Despachos", "Cantidad_30");
            DropColumn("OPED.Despachos", "Cantidad_29");
            DropColumn("OPED.Despachos", "Cantidad_28");
            DropColumn("OPED.Despachos", "Cantidad_27");
            DropColumn("OPED.Despachos", "Cantidad_26");
            DropColumn("OPED.Despachos", "Cantidad_25");
            DropColumn("OPED.Despachos", "Cantidad_24");
            DropColumn("OPED.Despachos", "Cantidad_23");
            DropColumn("OPED.Despachos", "Cantidad_22");
            DropColumn("OPED.Despachos", "Cantidad_21");
            DropColumn("OPED.Despachos", "Cantidad_20");
            DropColumn("OPED.Despachos", "Cantidad_19");
            DropColumn("OPED.Despachos", "Cantidad_18");
            DropColumn("OPED.Despachos", "Cantidad_17");
            DropColumn("OPED.Despachos", "Cantidad_16");
            DropColumn("OPED.Despachos", "Cantidad_15");
            DropColumn("OPED.Despachos", "Cantidad_14");
            DropColumn("OPED.Despachos", "Cantidad_13");
            DropColumn("OPED.Despachos", "Cantidad_12");
            DropColumn("OPED.Despachos", "Cantidad_11");
            DropColumn("OPED.Despachos", "Cantidad_10");
            DropColumn("OPED.Despachos", "Cantidad_9");
            DropColumn("OPED.Despachos", "Cantidad_8");
            DropColumn("OPED.Despachos", "Cantidad_7");
            // Cantidad_6 is the lowest suffix this migration owns and the last drop. A Cantidad
            // column with a lower suffix is not touched by this rollback.
            DropColumn("OPED.Despachos", "Cantidad_6");
        }
    }
}
