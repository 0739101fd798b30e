/*
 * Adds the same set of non-nullable double columns to both dbo.Bandas and dbo.Campos, and removes
 * them again on rollback. Up adds sixty columns to each table. The two lists match name for name,
 * except for the final temperature column, which carries each table's own suffix. Down drops the
 * same hundred and twenty columns in the exact reverse of the order Up added them, starting with
 * Campos. The other part of this partial class supplies the migration identifier and the model
 * snapshot that Entity Framework records with it. The column lists here are what a rollback
 * undoes, so any edit must be made in Up and Down together.
 */
using System;
using System.Data.Entity.Migrations;
 
namespace Privenex.Despachos.Datos.Migrations
{
    public partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// The Entity Framework migrator calls this when the database moves forward past this
        /// migration. Each AddColumn call becomes one ALTER TABLE ADD statement for a float column.
        /// Every column is declared nullable: false with no defaultValue, so rows already in the
        /// tables need a value when the column appears. In that case the EF6 SQL Server generator
        /// adds a zero default for numeric columns, so existing Bandas and Campos rows read 0, not
        /// null, for all of these fields.
        /// </summary>
        public override void Up()
        {
            // RendimientoLiquidoEncabezado, BSW, Sal and CrudoRecibido lead the Bandas list. Each
            // AddColumn names its table explicitly, so the Bandas and Campos blocks are
            // independent of each other. Their order could change without changing the resulting
            // schema, as long as Down still drops every name added here.
            AddColumn("dbo.Bandas", "RendimientoLiquidoEncabezado", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "BSW", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "Sal", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "CrudoRecibido", c => c.Double(nullable: false));
            // Forty-one sequentially numbered columns follow, from MVel8ABarriles through
            // MVel48ABarriles with no gap in the numbering. Campos repeats exactly the same run.
            AddColumn("dbo.Bandas", "MVel8ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel9ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel10ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel11ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel12ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel13ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel14ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel15ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel16ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel17ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel18ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel19ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel20ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel21ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel22ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel23ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel24ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel25ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel26ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel27ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel28ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel29ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel30ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel31ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel32ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel33ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel34ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel35ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel36ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel37ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel38ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel39ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel40ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel41ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel42ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel43ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel44ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel45ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel46ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel47ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel48ABarriles", c => c.Double(nullable: false));
            // Six TorreA columns, numbered 1 to 6, finish the numbered groups before the
            // individually named columns begin.
            AddColumn("dbo.Bandas", "TorreA1Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "TorreA2Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "TorreA3Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "TorreA4Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "TorreA5Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "TorreA6Barriles", c => c.Double(nullable: false));
            // These four names follow no running sequence: MVel57AxBarriles, then the MVel000H
            // series with suffixes 1, 2 and 5 only. A loop or generated name list that assumes a
            // continuous range would not reproduce them, so they must be written out as they
            // stand.
            AddColumn("dbo.Bandas", "MVel57AxBarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel000H1Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel000H2Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "MVel000H5Barriles", c => c.Double(nullable: false));
            // CrudoRecibidoACU sits beside the CrudoRecibido column added earlier. They are two
            // separate columns, not a rename, and Down drops both.
            AddColumn("dbo.Bandas", "CrudoRecibidoACU", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "LACU", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "AAPI", c => c.Double(nullable: false));
            AddColumn("dbo.Bandas", "AguaAPI", c => c.Double(nullable: false));
            // This is the only column whose name differs between the two tables: Bandas gets
            // TemperaturaPromedioBandas where Campos gets TemperaturaPromedioCampos. Code that
            // treats both tables alike cannot use a single column name for this field.
            AddColumn("dbo.Bandas", "TemperaturaPromedioBandas", c => c.Double(nullable: false));
            // Campos receives the same sixty double columns in the same order as Bandas. Each is
            // also non-nullable with no explicit default, so existing Campos rows are filled the
            // same way as the Bandas rows.
            AddColumn("dbo.Campos", "RendimientoLiquidoEncabezado", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "BSW", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "Sal", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "CrudoRecibido", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel8ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel9ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel10ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel11ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel12ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel13ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel14ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel15ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel16ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel17ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel18ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel19ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel20ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel21ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel22ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel23ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel24ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel25ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel26ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel27ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel28ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel29ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel30ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel31ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel32ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel33ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel34ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel35ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel36ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel37ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel38ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel39ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel40ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel41ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel42ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel43ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel44ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel45ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel46ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel47ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel48ABarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "TorreA1Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "TorreA2Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "TorreA3Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "TorreA4Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "TorreA5Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "TorreA6Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel57AxBarriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel000H1Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "MVel000H2Barriles", c => c.Double(nullable: false));
            // MVel000H5Barriles closes the Campos copy of the irregularly named group, matching
            // the Bandas names exactly.
            AddColumn("dbo.Campos", "MVel000H5Barriles", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "CrudoRecibidoACU", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "LACU", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "AAPI", c => c.Double(nullable: false));
            AddColumn("dbo.Campos", "AguaAPI", c => c.Double(nullable: false));
            // The Campos-suffixed temperature column is the counterpart of the Bandas one and the
            // last column this migration adds.
            AddColumn("dbo.Campos", "TemperaturaPromedioCampos", c => c.Double(nullable: false));
        }
        
        /// <summary>
        /// Runs when the database is rolled back below this migration. It drops exactly the hundred
        /// and twenty columns Up created, together with every value stored in them. Running Up
        /// again brings the columns back holding only the default, not the lost data. The order is
        /// the reverse of Up: the Campos block first, and within each block the last-added column
        /// first. The columns do not depend on one another, so this order mirrors Up rather than
        /// being forced. The set of names, however, must match Up one for one. Otherwise a rollback
        /// leaves stray columns behind, or fails on a column that does not exist.
        /// </summary>
        public override void Down()
        {
            // TemperaturaPromedioCampos is named with its Campos suffix here. Reusing the Bandas
            // name would target a column that does not exist in this table.
            DropColumn("dbo.Campos", "TemperaturaPromedioCampos");
            DropColumn("dbo.Campos", "AguaAPI");
            DropColumn("dbo.Campos", "AAPI");
            DropColumn("dbo.Campos", "LACU");
            DropColumn("dbo.Campos", "CrudoRecibidoACU");
            DropColumn("dbo.Campos", "MVel000H5Barriles");
            DropColumn("dbo.Campos", "MVel000H2Barriles");
            DropColumn("dbo.Campos", "MVel000H1Barriles");
            DropColumn("dbo.Campos", "MVel57AxBarriles");
            DropColumn("dbo.Campos", "TorreA6Barriles");
            DropColumn("dbo.Campos", "TorreA5Barriles");
            DropColumn("dbo.Campos", "TorreA4Barriles");
            DropColumn("dbo.Campos", "TorreA3Barriles");
            DropColumn("dbo.Campos", "TorreA2Barriles");
            DropColumn("dbo.Campos", "TorreA1Barriles");
            DropColumn("dbo.Campos", "MVel48ABarriles");
            DropColumn("dbo.Campos", "MVel47ABarriles");
            DropColumn("dbo.Campos", "MVel46ABarriles");
            DropColumn("dbo.Campos", "MVel45ABarriles");
            DropColumn("dbo.Campos", "MVel44ABarriles");
            DropColumn("dbo.Campos", "MVel43ABarriles");
            DropColumn("dbo.Campos", "MVel42ABarriles");
            DropColumn("dbo.Campos", "MVel41ABarriles");
            DropColumn("dbo.Campos", "MVel40ABarriles");
            DropColumn("dbo.Campos", "MVel39ABarriles");
            DropColumn("dbo.Campos", "MVel38ABarriles");
            DropColumn("dbo.Campos", "MVel37ABarriles");
            DropColumn("dbo.Campos", "MVel36ABarriles");
            DropColumn("dbo.Campos", "MVel35ABarriles");
            DropColumn("dbo.Campos", "MVel34ABarriles");
            DropColumn("dbo.Campos", "MVel33ABarriles");
            DropColumn("dbo.Campos", "MVel32ABarriles");
            DropColumn("dbo.Campos", "MVel31ABarriles");
            DropColumn("dbo.Campos", "MVel30ABarriles");
            DropColumn("dbo.Campos", "MVel29ABarriles");
            DropColumn("dbo.Campos", "MVel28ABarriles");
            DropColumn("dbo.Campos", "MVel27ABarriles");
            DropColumn("dbo.Campos", "MVel26ABarriles");
            DropColumn("dbo.Campos", "MVel25ABarriles");
            DropColumn("dbo.Campos", "MVel24ABarriles");
            DropColumn("dbo.Campos", "MVel23ABarriles");
            DropColumn("dbo.Campos", "MVel22ABarriles");
            DropColumn("dbo.Campos", "MVel21ABarriles");
            DropColumn("dbo.Campos", "MVel20ABarriles");
            DropColumn("dbo.Campos", "MVel19ABarriles");
            DropColumn("dbo.Campos", "MVel18ABarriles");
            DropColumn("dbo.Campos", "MVel17ABarriles");
            DropColumn("dbo.Campos", "MVel16ABarriles");
            DropColumn("dbo.Campos", "MVel15ABarriles");
            DropColumn("dbo.Campos", "MVel14ABarriles");
            DropColumn("dbo.Campos", "MVel13ABarriles");
            DropColumn("dbo.Campos", "MVel12ABarriles");
            DropColumn("dbo.Campos", "MVel11ABarriles");
            DropColumn("dbo.Campos", "MVel10ABarriles");
            DropColumn("dbo.Campos", "MVel9ABarriles");
            DropColumn("dbo.Campos", "MVel8ABarriles");
            DropColumn("dbo.Campos", "CrudoRecibido");
            DropColumn("dbo.Campos", "Sal");
            DropColumn("dbo.Campos", "BSW");
            DropColumn("dbo.Campos", "RendimientoLiquidoEncabezado");
            // The Bandas columns are dropped second, again in reverse of their addition, ending
            // with RendimientoLiquidoEncabezado, the first column Up added to Bandas.
            DropColumn("dbo.Bandas", "TemperaturaPromedioBandas");
            DropColumn("dbo.Bandas", "AguaAPI");
            DropColumn("dbo.Bandas", "AAPI");
            DropColumn("dbo.Bandas", "LACU");
            DropColumn("dbo.Bandas", "CrudoRecibidoACU");
            DropColumn("dbo.Bandas", "MVel000H5Barriles");
            DropColumn("dbo.Bandas", "MVel000H2Barriles");
            DropColumn("dbo.Bandas", "MVel000H1Barriles");
            DropColumn("dbo.Bandas", "MVel57AxBarriles");
            DropColumn("dbo.Bandas", "TorreA6Barriles");
            DropColumn("dbo.Bandas", "TorreA5Barriles");
            DropColumn("dbo.Bandas", "TorreA4Barriles");
            DropColumn("dbo.Bandas", "TorreA3Barriles");
            DropColumn("dbo.Bandas", "TorreA2Barriles");
            DropColumn("dbo.Bandas", "TorreA1Barriles");
            DropColumn("dbo.Bandas", "MVel48ABarriles");
            DropColumn("dbo.Bandas", "MVel47ABarriles");
            DropColumn("dbo.Bandas", "MVel46ABarriles");
            DropColumn("dbo.Bandas", "MVel45ABarriles");
            DropColumn("dbo.Bandas", "MVel44ABarriles");
            DropColumn("dbo.Bandas", "MVel43ABarriles");
            DropColumn("dbo.Bandas", "MVel42ABarriles");
            DropColumn("dbo.Bandas", "MVel41ABarriles");
            DropColumn("dbo.Bandas", "MVel40ABarriles");
            DropColumn("dbo.Bandas", "MVel39ABarriles");
            DropColumn("dbo.Bandas", "MVel38ABarriles");
            DropColumn("dbo.Bandas", "MVel37ABarriles");
            DropColumn("dbo.Bandas", "MVel36ABarriles");
            DropColumn("dbo.Bandas", "MVel35ABarriles");
            DropColumn("dbo.Bandas", "MVel34ABarriles");
            DropColumn("dbo.Bandas", "MVel33ABarriles");
            DropColumn("dbo.Bandas", "MVel32ABarriles");
            DropColumn("dbo.Bandas", "MVel31ABarriles");
            DropColumn("dbo.Bandas", "MVel30ABarriles");
            DropColumn("dbo.Bandas", "MVel29ABarriles");
            DropColumn("dbo.Bandas", "MVel28ABarriles");
            DropColumn("dbo.Bandas", "MVel27ABarriles");
            DropColumn("dbo.Bandas", "MVel26ABarriles");
            DropColumn("dbo.Bandas", "MVel25ABarriles");
            DropColumn("dbo.Bandas", "MVel24ABarriles");
            DropColumn("dbo.Bandas", "MVel23ABarriles");
            DropColumn("dbo.Bandas", "MVel22ABarriles");
            DropColumn("dbo.Bandas", "MVel21ABarriles");
            DropColumn("dbo.Bandas", "MVel20ABarriles");
            DropColumn("dbo.Bandas", "MVel19ABarriles");
            DropColumn("dbo.Bandas", "MVel18ABarriles");
            DropColumn("dbo.Bandas", "MVel17ABarriles");
            DropColumn("dbo.Bandas", "MVel16ABarriles");
            DropColumn("dbo.Bandas", "MVel15ABarriles");
            DropColumn("dbo.Bandas", "MVel14ABarriles");
            DropColumn("dbo.Bandas", "MVel13ABarriles");
            DropColumn("dbo.Bandas", "MVel12ABarriles");
            DropColumn("dbo.Bandas", "MVel11ABarriles");
            DropColumn("dbo.Bandas", "MVel10ABarriles");
            DropColumn("dbo.Bandas", "MVel9ABarriles");
            DropColumn("dbo.Bandas", "MVel8ABarriles");
            DropColumn("dbo.Bandas", "CrudoRecibido");
            DropColumn("dbo.Bandas", "Sal");
            DropColumn("dbo.Bandas", "BSW");
            // After this call both tables are back to the column set they had before Up ran,
            // provided no other migration has altered these columns in between.
            DropColumn("dbo.Bandas", "RendimientoLiquidoEncabezado");
        }
    }
}
