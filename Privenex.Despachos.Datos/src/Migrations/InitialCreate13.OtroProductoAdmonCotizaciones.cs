/*
 * Migration step that, when applied, redefines 97 existing numeric columns in two tables,
 * dbo.Admon_Cotizaciones and dbo.Admon_Pool_carga_Detail, as non-nullable double columns. On
 * rollback it applies the same double, non-nullable definition to the same columns in reverse
 * order. The class is split across two partial declarations. This half derives from DbMigration
 * and supplies Up and Down. The designer half implements IMigrationMetadata: it gives the migrator
 * the Id string that is recorded in the migrations history table, and a Target model snapshot read
 * from the class's embedded resources under the key Target. The migrator orders migrations by that
 * Id and calls Up when moving past this step and Down when moving back below it.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// Each AlterColumn call only adds an operation to the migration's list. Entity Framework
        /// turns that list into SQL after Up returns, so the statements run in the order written
        /// here. On SQL Server a double maps to float, and nullable: false makes each column NOT
        /// NULL. No defaultValue is passed. If any existing row holds NULL in one of these columns,
        /// the database rejects that ALTER and the migration stops at that point.
        /// </summary>
        public override void Up()
        {
            // The first 35 calls, from porteo_poliza through utilidad, target
            // dbo.Admon_Cotizaciones. Each call gives the schema-qualified table and the column
            // exactly as named in the database. A column name that does not exist in that table
            // makes the generated ALTER fail.
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_poliza", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_Km_extras", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_operador", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_petroleo", c => c.Double(nullable: false));
            // The eight porteo_ columns, from poliza through toneladas_reales, are matched later
            // by eight pago_efectivo_ columns with the same suffixes. Both groups receive the same
            // type, so copying a value from one group to the other loses nothing to conversion.
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_peaje", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_adicionales", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_KmPorLitro", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_toneladas_reales", c => c.Double(nullable: false));
            // The three TIV_ columns get the same float NOT NULL definition as their neighbours.
            // Code that reads them cannot receive a database NULL once Up has run, so a nullable
            // check on these fields is never the one that fires.
            AlterColumn("dbo.Admon_Cotizaciones", "TIV_mmi", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "TIV_comision", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "TIV_otros", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "valor_seguro", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "valor_carga", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "narcotico", c => c.Double(nullable: false));
            // Start of the pago_efectivo_ group. It is listed in the same suffix order as the
            // porteo_ group above (poliza, Km_extras, operador, petroleo, peaje, adicionales,
            // KmPorLitro, toneladas_reales), which makes the two groups easy to compare line by
            // line.
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_poliza", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_Km_extras", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_operador", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_petroleo", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_peaje", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_adicionales", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_KmPorLitro", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_toneladas_reales", c => c.Double(nullable: false));
            // From cruce_frontera through Otros_cargos each line alters one separate charge
            // column. Because these columns are NOT NULL, an absent charge has to be stored as a
            // number. A double property that is never assigned holds 0.0, and that is the value
            // that would be written.
            AlterColumn("dbo.Admon_Cotizaciones", "cruce_frontera", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "conductor_ext", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "carga_descarga", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "toll_keys", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "transbordo", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "paradas", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "TPIPS_Fee", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "Otros_cargos", c => c.Double(nullable: false));
            // As float columns these totals keep binary floating-point values, not exact decimals.
            // For example, adding 0.1 and 0.2 as doubles gives 0.30000000000000004, not 0.3.
            // Comparing a stored total with a recomputed one using exact equality can therefore
            // fail, unless both sides are rounded first or compared within a tolerance.
            AlterColumn("dbo.Admon_Cotizaciones", "total_a_cobrar", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "costo_proveedor", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "flete_neto", c => c.Double(nullable: false));
            // margen and utilidad are defined here as ordinary stored columns, not computed
            // columns. The database keeps whatever value is written to them and does not
            // recalculate them from the other columns in the row.
            AlterColumn("dbo.Admon_Cotizaciones", "margen", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "utilidad", c => c.Double(nullable: false));
            // From here the remaining 62 calls target dbo.Admon_Pool_carga_Detail. The table name
            // is the only thing that changes in the pattern: each column still becomes a NOT NULL
            // double with no default value.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "carga_unid", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "precio_unidad", c => c.Double(nullable: false));
            // From DRC onward the columns come in 30 pairs. Each name is followed directly by the
            // same name with a T prefix: DRC then TDRC, FEBC then TFEBC. Keeping each pair next to
            // each other lets Down reverse them as a unit.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "DRC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TDRC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "FEBC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TFEBC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "FEC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TFEC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "IngCou", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TIngCou", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "UB", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TUB", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "AB", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TAB", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "ACD", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TACD", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "ADF", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TADF", c => c.Double(nullable: false));
            // SideLoader, Heavy_Machine_Transp and Crane_Forklift keep their mixed-case,
            // underscored names exactly as they appear in the table. Changing their spelling here
            // would point the ALTER at a different column.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "SideLoader", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TSideLoader", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Heavy_Machine_Transp", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THeavy_Machine_Transp", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Crane_Forklift", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TCrane_Forklift", c => c.Double(nullable: false));
            // The HR columns carry the suffixes 16, 20, 22, 24, 40 and 48. Each suffix is a
            // separate pair of columns, not a row keyed by size. Adding another size therefore
            // means adding two more columns and another migration, not just inserting data.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR16", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR16", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR22", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR22", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR24", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR24", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR48", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR48", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HC40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THC40", c => c.Double(nullable: false));
            // IT20 and IT40 follow the same pair layout. Each base column is altered before its T
            // twin, and Down reverses that order within the pair.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "IT20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TIT20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "IT40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TIT40", c => c.Double(nullable: false));
            // The Open_Top, Reefer, Flat_Bed and Collapsible pairs each come in a 20 and a 40
            // variant. That gives eight columns per family in this table and 32 alter calls across
            // the four families.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Open_Top_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TOpen_Top_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Open_Top_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TOpen_Top_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Reefer_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TReefer_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Reefer_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TReefer_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Flat_Bed_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TFlat_Bed_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Flat_Bed_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TFlat_Bed_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Collapsible_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TCollapsible_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Collapsible_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TCollapsible_40", c => c.Double(nullable: false));
            // Car_Carrier and Tankers close the list. Up ends with TTankers, which is why Down
            // begins with that same column.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Car_Carrier", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TCar_Carrier", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Tankers", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TTankers", c => c.Double(nullable: false));
        }
        
        /// <summary>
        /// Down runs when the database is migrated back to a step before this one. It issues one
        /// AlterColumn for each of the 97 columns altered in Up, in exactly the reverse order, with
        /// the same non-nullable double definition. After a rollback the columns therefore keep
        /// float NOT NULL, and the stored values are not touched by any data operation.
        /// </summary>
        public override void Down()
        {
            // Reverse order means the last column altered by Up is the first one altered here. The
            // order inside each pair flips too, so each T-prefixed column now comes before its
            // base column.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TTankers", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Tankers", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TCar_Carrier", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Car_Carrier", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TCollapsible_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Collapsible_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TCollapsible_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Collapsible_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TFlat_Bed_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Flat_Bed_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TFlat_Bed_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Flat_Bed_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TReefer_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Reefer_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TReefer_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Reefer_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TOpen_Top_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Open_Top_40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TOpen_Top_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Open_Top_20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TIT40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "IT40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TIT20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "IT20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THC40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HC40", c => c.Double(nullable: false));
            // The HR and HC pairs run from 48 down to 16 in Down, the reverse of their ascending
            // order in Up. Any new size column added to Up should be mirrored at the matching
            // mirrored position here.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR48", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR48", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR40", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR24", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR24", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR22", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR22", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR20", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THR16", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "HR16", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TCrane_Forklift", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Crane_Forklift", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "THeavy_Machine_Transp", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "Heavy_Machine_Transp", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TSideLoader", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "SideLoader", c => c.Double(nullable: false));
            // The pairs from ADF back to DRC are reversed just like the container pairs above. For
            // every one of the 30 pairs, the T column is altered just before its base column.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TADF", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "ADF", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TACD", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "ACD", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TAB", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "AB", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TUB", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "UB", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TIngCou", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "IngCou", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TFEC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "FEC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TFEBC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "FEBC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "TDRC", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "DRC", c => c.Double(nullable: false));
            // precio_unidad and carga_unid were the first two Admon_Pool_carga_Detail columns in
            // Up, so they are the last for that table here. They are the only columns in that
            // table without a T-prefixed twin.
            AlterColumn("dbo.Admon_Pool_carga_Detail", "precio_unidad", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Pool_carga_Detail", "carga_unid", c => c.Double(nullable: false));
            // Rollback of dbo.Admon_Cotizaciones starts at utilidad, the last of its 35 columns in
            // Up, and works back toward porteo_poliza. All Admon_Pool_carga_Detail columns are
            // therefore handled before any of this table's columns.
            AlterColumn("dbo.Admon_Cotizaciones", "utilidad", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "margen", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "flete_neto", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "costo_proveedor", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "total_a_cobrar", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "Otros_cargos", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "TPIPS_Fee", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "paradas", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "transbordo", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "toll_keys", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "carga_descarga", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "conductor_ext", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "cruce_frontera", c => c.Double(nullable: false));
            // The pago_efectivo_ group is reversed as a block, from toneladas_reales back to
            // poliza. It is handled before the porteo_ group, the opposite of the order in Up.
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_toneladas_reales", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_KmPorLitro", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_adicionales", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_peaje", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_petroleo", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_operador", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_Km_extras", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "pago_efectivo_poliza", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "narcotico", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "valor_carga", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "valor_seguro", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "TIV_otros", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "TIV_comision", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "TIV_mmi", c => c.Double(nullable: false));
            // The porteo_ group is the last block reversed, because it was the first block in Up.
            // Its eight columns appear here in the reverse of their suffix order.
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_toneladas_reales", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_KmPorLitro", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_adicionales", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_peaje", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_petroleo", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_operador", c => c.Double(nullable: false));
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_Km_extras", c => c.Double(nullable: false));
            // porteo_poliza was the first column Up altered, so it is the final statement of the
            // rollback. If an earlier ALTER in Down fails, the statements after it, including this
            // one, are not run.
            AlterColumn("dbo.Admon_Cotizaciones", "porteo_poliza", c => c.Double(nullable: false));
        }
    }
}
