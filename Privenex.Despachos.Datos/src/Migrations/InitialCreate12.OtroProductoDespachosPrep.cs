/*
 * Redefines a fixed set of numeric columns across the dispatch tables as non-nullable doubles with
 * no declared default, and can undo that change. Entity Framework's migrator calls Up when it
 * applies this migration and Down when it rolls the database back past it. Each AlterColumn call
 * names a table in the dbo schema and one column, and its lambda gives the column's whole new
 * definition rather than changing a single attribute. Up and Down touch the same columns with the
 * same type and nullability. They differ only in the default of 0.0 that Down declares, and Down
 * walks the columns in the reverse order of Up.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate12 : DbMigration
    {
        /// <summary>
        /// Every column listed here becomes a double that is not nullable, with no defaultValue
        /// argument. With the SQL Server provider, that type maps to float NOT NULL. Columns not
        /// named here keep the definition they already had. To include another column, add a line
        /// here and a matching line in Down, at the mirrored position, so rollback restores it too.
        /// </summary>
        public override void Up()
        {
            // Package capacity in volume, weight and units. The same three column names appear
            // again below for the historic, preference and consecutive package tables, and every
            // one of them gets this identical definition.
            AlterColumn("dbo.DespachosPaqueteDetallados", "CapacidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaqueteDetallados", "CapacidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaqueteDetallados", "CapacidadUnidades", c => c.Double(nullable: false));
            // Historic package rows get the same three capacity columns as the detailed package
            // table, so both tables end with matching column types.
            AlterColumn("dbo.DespachosPaqueteHistoricoes", "CapacidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaqueteHistoricoes", "CapacidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaqueteHistoricoes", "CapacidadUnidades", c => c.Double(nullable: false));
            // First of the Cantidad trio (units, weight, volume). This is the most repeated
            // pattern in Up, and every occurrence receives the same double, non-null definition.
            AlterColumn("dbo.DespachosHistoricoPreps", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoPreps", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoPreps", "CantidadVolumen", c => c.Double(nullable: false));
            // The replica log table gets the same quantity trio, so its rows and the prep tables
            // share one numeric definition once Up has run.
            AlterColumn("dbo.DespachosLogReplicaPreps", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosLogReplicaPreps", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosLogReplicaPreps", "CantidadVolumen", c => c.Double(nullable: false));
            // Preference packages get the three capacity columns, with the same definition as the
            // detailed and historic package tables above.
            AlterColumn("dbo.DespachosPaquetePreferencias", "CapacidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaquetePreferencias", "CapacidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaquetePreferencias", "CapacidadUnidades", c => c.Double(nullable: false));
            // Quantity trio on the pedido-update table. The historic and not-confirmed pedido
            // tables below also get the trio, and the not-confirmed and base pedido tables add
            // FactorPesoEmpaque as a fourth column.
            AlterColumn("dbo.DespachosPedidoPrepActualizars", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPrepActualizars", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPrepActualizars", "CantidadVolumen", c => c.Double(nullable: false));
            // Backorder history gets only the quantity trio, with no packaging columns, in this
            // migration.
            AlterColumn("dbo.DespachosProcesoBackorderHistoricoes", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProcesoBackorderHistoricoes", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProcesoBackorderHistoricoes", "CantidadVolumen", c => c.Double(nullable: false));
            // Quantity trio for the OutEst prep table. Like the other tables here, only the
            // definition changes, not the name or the position.
            AlterColumn("dbo.DespachosProcesoOutEstPreps", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProcesoOutEstPreps", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProcesoOutEstPreps", "CantidadVolumen", c => c.Double(nullable: false));
            // The warehouse detail table has one Cantidad column instead of the trio. The two
            // DetalleBodegas tables further down also get a single Cantidad alter, and later some
            // extra columns.
            AlterColumn("dbo.DespachosDetallePrepBodegas", "Cantidad", c => c.Double(nullable: false));
            // Observation detail rows get the full quantity trio, unlike the single Cantidad of
            // the warehouse detail just above.
            AlterColumn("dbo.DespachosDetallePrepObservacions", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosDetallePrepObservacions", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosDetallePrepObservacions", "CantidadVolumen", c => c.Double(nullable: false));
            // Programacion tables add FactorPesoEmpaque and PesoEmpaqueTotal to the trio, which
            // makes five columns per table. The same five-column set is applied to the update,
            // historic, not-confirmed, partial-historic, partial and base programacion tables.
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "FactorPesoEmpaque", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "PesoEmpaqueTotal", c => c.Double(nullable: false));
            // Historic programacion gets the same five columns as the update table above, so
            // copies between the two see identical column types.
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "FactorPesoEmpaque", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "PesoEmpaqueTotal", c => c.Double(nullable: false));
            // AlterColumn uses the table name exactly as written, and Down uses the same name. If
            // the table is ever renamed, both methods must change together, or the alter will not
            // find its table.
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "FactorPesoEmpaque", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "PesoEmpaqueTotal", c => c.Double(nullable: false));
            // Only the trio of the partial-historic table is altered here; its two packaging
            // columns follow after the consultation history block. Each AlterColumn acts on one
            // column on its own, so the split leaves the same end state as a single contiguous
            // block.
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "CantidadVolumen", c => c.Double(nullable: false));
            // Exchange-rate and pre-freight subtotal values get the same double, non-null
            // definition as the quantities. They are therefore stored as binary floating point:
            // for example, 0.1 is kept as the nearest double and not as an exact decimal.
            AlterColumn("dbo.DespachosHistoricoConsultas", "TasaCambio", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsultas", "TasaCambioDolar", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsultas", "ValorSubtotalMCTAntesdeFlete", c => c.Double(nullable: false));
            // The two packaging columns of the partial-historic table complete its five-column
            // set, which was started before the consultation history block.
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "FactorPesoEmpaque", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "PesoEmpaqueTotal", c => c.Double(nullable: false));
            // Partial programacion gets the full five-column set in one contiguous block.
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "FactorPesoEmpaque", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "PesoEmpaqueTotal", c => c.Double(nullable: false));
            // Consecutive packages are the fourth and last table in Up that gets the three
            // capacity columns.
            AlterColumn("dbo.DespachosPaqueteConsecutivoes", "CapacidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaqueteConsecutivoes", "CapacidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaqueteConsecutivoes", "CapacidadUnidades", c => c.Double(nullable: false));
            // Single Cantidad alters for the historic and update DetalleBodegas tables. Their
            // volume and packaging columns are altered further down, separately.
            AlterColumn("dbo.DespachosProgramacionPrepHistDetalleBodegas", "Cantidad", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepActualizarDetalleBodegas", "Cantidad", c => c.Double(nullable: false));
            // Consolidated dispatch history money columns: Subtotal, Total, Acuerdo, SobreCosto
            // and IvaSobreCosto values, each in MCT, CAV and RLV form, fifteen columns in all. The
            // subtotal column for MCT is named ValorSubtotalFleteMCT, and any edit must use that
            // name exactly.
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSubtotalFleteMCT", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSubtotalCAV", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSubtotalRLV", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorTotalMCT", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorTotalCAV", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorTotalRLV", c => c.Double(nullable: false));
            // Acuerdo values in the three variants receive the same definition as the subtotal and
            // total columns above.
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorAcuerdoMCT", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorAcuerdoCAV", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorAcuerdoRLV", c => c.Double(nullable: false));
            // SobreCosto and IvaSobreCosto alternate by variant, MCT then CAV then RLV. Down lists
            // these six in the exact reverse order.
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSobreCostoMCT", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorIvaSobreCostoMCT", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSobreCostoCAV", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorIvaSobreCostoCAV", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSobreCostoRLV", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorIvaSobreCostoRLV", c => c.Double(nullable: false));
            // For the two DetalleBodegas tables, this migration alters Cantidad, CantidadVolumen,
            // FactorPesoEmpaque and PesoEmpaqueTotal, with no CantidadPeso or CantidadUnidades.
            AlterColumn("dbo.DespachosProgramacionPrepHistDetalleBodegas", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepHistDetalleBodegas", "FactorPesoEmpaque", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepHistDetalleBodegas", "PesoEmpaqueTotal", c => c.Double(nullable: false));
            // The update DetalleBodegas table gets the same three columns as the historic one just
            // above, which keeps the two in step.
            AlterColumn("dbo.DespachosProgramacionPrepActualizarDetalleBodegas", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepActualizarDetalleBodegas", "FactorPesoEmpaque", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPrepActualizarDetalleBodegas", "PesoEmpaqueTotal", c => c.Double(nullable: false));
            // Historic pedido rows get only the trio; FactorPesoEmpaque is added only on the base
            // and not-confirmed pedido tables below.
            AlterColumn("dbo.DespachosPedidoPrepHistoricoes", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPrepHistoricoes", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPrepHistoricoes", "CantidadVolumen", c => c.Double(nullable: false));
            // Package-to-order assignment: assigned quantity, weight and volume, plus
            // FactorPesoEmpaque. That makes four columns, without the PesoEmpaqueTotal used by the
            // programacion tables.
            AlterColumn("dbo.DespachosPaquetePedidoes", "CantidadAsignada", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaquetePedidoes", "PesoAsignado", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaquetePedidoes", "VolumenAsignado", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPaquetePedidoes", "FactorPesoEmpaque", c => c.Double(nullable: false));
            // Base pedido table: the trio plus FactorPesoEmpaque, four columns. The programacion
            // tables carry five.
            AlterColumn("dbo.DespachosPedidoPreps", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPreps", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPreps", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPreps", "FactorPesoEmpaque", c => c.Double(nullable: false));
            // Base programacion table: the full five-column set, the same as its update, historic,
            // not-confirmed and partial variants.
            AlterColumn("dbo.DespachosProgramacionPreps", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPreps", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPreps", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPreps", "FactorPesoEmpaque", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosProgramacionPreps", "PesoEmpaqueTotal", c => c.Double(nullable: false));
            // Last statements of Up. Down starts with this table, beginning with
            // FactorPesoEmpaque, because it reverses the order of Up.
            AlterColumn("dbo.DespachosPedidoPrepNoConfirmars", "CantidadUnidades", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPrepNoConfirmars", "CantidadPeso", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPrepNoConfirmars", "CantidadVolumen", c => c.Double(nullable: false));
            AlterColumn("dbo.DespachosPedidoPrepNoConfirmars", "FactorPesoEmpaque", c => c.Double(nullable: false));
        }
        
        /// <summary>
        /// Rolls back Up by declaring each column again as a non-null double, now with defaultValue
        /// 0.0. It runs from the last column Up altered to the first. Type and nullability are the
        /// same as in Up, so rollback changes only the declared default. Example: once Down has
        /// run, an insert into DespachosPedidoPreps that omits CantidadPeso stores 0.0. Under Up,
        /// the same insert has no declared default to use and must supply the value itself.
        /// </summary>
        public override void Down()
        {
            // Mirrors the final block of Up: the not-confirmed pedido columns in reverse order,
            // each with a 0.0 default.
            AlterColumn("dbo.DespachosPedidoPrepNoConfirmars", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPrepNoConfirmars", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPrepNoConfirmars", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPrepNoConfirmars", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Base programacion five columns, PesoEmpaqueTotal first, in the reverse of their
            // order in Up.
            AlterColumn("dbo.DespachosProgramacionPreps", "PesoEmpaqueTotal", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPreps", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPreps", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPreps", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPreps", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Base pedido four columns, reversed, each defaulting to 0.0.
            AlterColumn("dbo.DespachosPedidoPreps", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPreps", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPreps", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPreps", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Package-order assignment columns restored with a 0.0 default, from FactorPesoEmpaque
            // back to CantidadAsignada.
            AlterColumn("dbo.DespachosPaquetePedidoes", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaquetePedidoes", "VolumenAsignado", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaquetePedidoes", "PesoAsignado", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaquetePedidoes", "CantidadAsignada", c => c.Double(nullable: false, defaultValue: 0.0));
            // Historic pedido trio, reversed.
            AlterColumn("dbo.DespachosPedidoPrepHistoricoes", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPrepHistoricoes", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPrepHistoricoes", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Volume and packaging columns of the two DetalleBodegas tables, update table first,
            // because Up altered the historic one first.
            AlterColumn("dbo.DespachosProgramacionPrepActualizarDetalleBodegas", "PesoEmpaqueTotal", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepActualizarDetalleBodegas", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepActualizarDetalleBodegas", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepHistDetalleBodegas", "PesoEmpaqueTotal", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepHistDetalleBodegas", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepHistDetalleBodegas", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            // The fifteen consolidated history money columns, from ValorIvaSobreCostoRLV back to
            // ValorSubtotalFleteMCT, each given a 0.0 default.
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorIvaSobreCostoRLV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSobreCostoRLV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorIvaSobreCostoCAV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSobreCostoCAV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorIvaSobreCostoMCT", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSobreCostoMCT", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorAcuerdoRLV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorAcuerdoCAV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorAcuerdoMCT", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorTotalRLV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorTotalCAV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorTotalMCT", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSubtotalRLV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSubtotalCAV", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsDespachos", "ValorSubtotalFleteMCT", c => c.Double(nullable: false, defaultValue: 0.0));
            // Single Cantidad columns of the two DetalleBodegas tables. They are handled apart
            // from their other columns, matching their separate placement in Up.
            AlterColumn("dbo.DespachosProgramacionPrepActualizarDetalleBodegas", "Cantidad", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepHistDetalleBodegas", "Cantidad", c => c.Double(nullable: false, defaultValue: 0.0));
            // Consecutive package capacity columns, units first, reversing the order of Up.
            AlterColumn("dbo.DespachosPaqueteConsecutivoes", "CapacidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaqueteConsecutivoes", "CapacidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaqueteConsecutivoes", "CapacidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            // Partial programacion five columns, reversed.
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "PesoEmpaqueTotal", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepParcials", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // The partial-historic packaging pair is restored before the consultation history
            // block. This mirrors Up, where the pair came after that block.
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "PesoEmpaqueTotal", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            // Consultation history exchange-rate and subtotal values get a 0.0 default. After
            // rollback, a new row that omits TasaCambio reads as a rate of 0.0.
            AlterColumn("dbo.DespachosHistoricoConsultas", "ValorSubtotalMCTAntesdeFlete", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsultas", "TasaCambioDolar", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoConsultas", "TasaCambio", c => c.Double(nullable: false, defaultValue: 0.0));
            // Remaining trio of the partial-historic table, which completes the reversal of its
            // split block.
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepParcialHistoricoes", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // The not-confirmed programacion table, by the same name Up uses, gets its five
            // columns back with 0.0 defaults.
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "PesoEmpaqueTotal", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepNoConfirmar", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Historic programacion five columns, reversed.
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "PesoEmpaqueTotal", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepHistoricoes", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Update programacion five columns, reversed. This mirrors the first five-column block
            // of Up.
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "PesoEmpaqueTotal", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "FactorPesoEmpaque", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProgramacionPrepActualizars", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Observation detail trio, reversed.
            AlterColumn("dbo.DespachosDetallePrepObservacions", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosDetallePrepObservacions", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosDetallePrepObservacions", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Single Cantidad of the warehouse detail table, given a 0.0 default.
            AlterColumn("dbo.DespachosDetallePrepBodegas", "Cantidad", c => c.Double(nullable: false, defaultValue: 0.0));
            // OutEst prep trio, reversed.
            AlterColumn("dbo.DespachosProcesoOutEstPreps", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProcesoOutEstPreps", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProcesoOutEstPreps", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Backorder history trio, reversed.
            AlterColumn("dbo.DespachosProcesoBackorderHistoricoes", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProcesoBackorderHistoricoes", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosProcesoBackorderHistoricoes", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Pedido-update trio, reversed.
            AlterColumn("dbo.DespachosPedidoPrepActualizars", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPrepActualizars", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPedidoPrepActualizars", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Preference package capacity columns, units first.
            AlterColumn("dbo.DespachosPaquetePreferencias", "CapacidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaquetePreferencias", "CapacidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaquetePreferencias", "CapacidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            // Replica log trio, reversed.
            AlterColumn("dbo.DespachosLogReplicaPreps", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosLogReplicaPreps", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosLogReplicaPreps", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Historic prep trio, reversed.
            AlterColumn("dbo.DespachosHistoricoPreps", "CantidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoPreps", "CantidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosHistoricoPreps", "CantidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            // Historic package capacity columns, units first.
            AlterColumn("dbo.DespachosPaqueteHistoricoes", "CapacidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaqueteHistoricoes", "CapacidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaqueteHistoricoes", "CapacidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
            // Final statements of Down undo the first three alters of Up, which leaves every
            // column from Up declared again with its 0.0 default.
            AlterColumn("dbo.DespachosPaqueteDetallados", "CapacidadUnidades", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaqueteDetallados", "CapacidadPeso", c => c.Double(nullable: false, defaultValue: 0.0));
            AlterColumn("dbo.DespachosPaqueteDetallados", "CapacidadVolumen", c => c.Double(nullable: false, defaultValue: 0.0));
        }
    }
}
