/*
 * Changes the storage type of the despacho_manual columns in the cubicacion.cubicacionesdet table
 * to double, with one AlterColumn call per column for the suffixes 01 through 85. The class is
 * partial. The half that implements IMigrationMetadata supplies the identifier string that Entity
 * Framework records in its migration history, and it loads the Target model snapshot from the
 * class's embedded resources. This half supplies the schema steps. Entity Framework calls Up when
 * it moves the database forward past this migration and calls Down when it rolls back through it.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// Each AlterColumn call queues an operation instead of running it at once. Entity
        /// Framework turns every queued operation into SQL for the configured provider and executes
        /// them in the order they were added. All 85 calls name the same schema-qualified table,
        /// and the cubicacion prefix on the first argument is what places each change in that
        /// schema. Without the prefix, the table name would be resolved against the default schema.
        /// </summary>
        public override void Up()
        {
            // c.Double() is called with no nullable argument, which Entity Framework treats as a
            // column that accepts NULL. How the values already stored in the column are carried
            // over to the new type is left to the database engine's own rules for altering a
            // column.
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual01", c => c.Double());
            // Each column name is the fixed prefix despacho_manual plus a two-digit, zero-padded
            // number, so 1 is written 01 and 85 stays 85. Every name must match an existing column
            // of the table exactly. If one does not, its generated statement fails when the
            // migration runs.
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual02", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual03", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual04", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual05", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual06", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual07", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual08", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual09", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual10", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual11", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual12", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual13", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual14", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual15", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual16", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual17", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual18", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual19", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual20", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual21", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual22", c => c.Double());
            // These calls all carry the same column definition. Giving one column a different
            // type, or passing nullable: false, changes only that column's statement and leaves
            // the other 84 as they are.
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual23", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual24", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual25", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual26", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual27", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual28", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual29", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual30", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual31", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual32", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual33", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual34", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual35", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual36", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual37", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual38", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual39", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual40", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual41", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual42", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual43", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual44", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual45", c => c.Double());
            // This is the last of the 85 changes, matching suffixes 01 through 85 on consecutive
            // calls. Editing this list changes only the SQL this migration runs. The Target
            // snapshot read by the metadata half is a separate resource, and an edit here does not
            // regenerate it.
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual46", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual47", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual48", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual49", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual50", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual51", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual52", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual53", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual54", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual55", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual56", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual57", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual58", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual59", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual60", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual61", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual62", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual63", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual64", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual65", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual66", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual67", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual68", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual69", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual70", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual71", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual72", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual73", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual74", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual75", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual76", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual77", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual78", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual79", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual80", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual81", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual82", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual83", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual84", c => c.Double());
            AlterColumn("cubicacion.cubicacionesdet", "despacho_manual85", c => c.Double());
        }
        
        /// <summary>
        /// This method holds no operations, so rolling back through this migration runs no SQL
        /// against cubicacionesdet. The 85 columns keep the double type that Up gave them, and only
        /// the history record for this migration's identifier is removed.
        /// </summary>
        public override void Down()
        {
        }
    }
}
