/*
 * Changes the stored type of a set of dispatch columns from whole numbers to double-precision
 * floats, and back again on rollback. Entity Framework's migrator calls Up when the database moves
 * forward past this migration and Down when it moves back before it. Each AlterColumn call only
 * records an operation; the migrator then turns the recorded operations into SQL for the
 * configured provider and runs them in the order listed. Down restores integer columns, except the
 * three latitude columns, which it restores as strings. The same field names recur across the
 * dispatch, grouped-dispatch and change-history tables, and both methods change all copies of a
 * field together.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// Applies the forward change. AlterColumn describes the whole new column definition. Any
        /// setting not given here, such as nullability or a default value, therefore comes from
        /// Entity Framework's defaults for a double column, not from the old column. Every call in
        /// this method passes c.Double() with no further arguments, so all altered columns end up
        /// with the same facets.
        /// </summary>
        public override void Up()
        {
            // Widening an integer column to double keeps every existing value exactly. A double
            // holds every whole number up to 2^53, and all 32-bit integers fall inside that range.
            // For example, 2147483647 is still 2147483647 after this statement runs.
            AlterColumn("Despachos.tbDespacho", "despachoComentarios", c => c.Double());
            // The columns from here through despachoHoraCumplimiento are the date and hour fields
            // of tbDespacho. They hold numbers both before and after this change. The entity
            // property mapped to each column must be a type that a double column can be read into,
            // or loading rows fails once this migration is applied.
            AlterColumn("Despachos.tbDespacho", "despachoFechaEntrada", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoHoraCargueInicio", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoHoraCargueFin", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoFechaSalidaOrigen", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoFechaLlegadaDestino", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoFechaSalidaDestino", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoFechaLlegadaOrigen", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoFechaSalidaVacio", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoFechaAnulacion", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoFechaCumplimiento", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoHoraCumplimiento", c => c.Double());
            // tbDespachoAgrupado gets the same twelve columns, in the same order, as the
            // tbDespacho block above. Keeping the blocks aligned makes it easy to see that no
            // table was skipped when a column is added or removed here and in Down.
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoComentarios", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaEntrada", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoHoraCargueInicio", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoHoraCargueFin", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaSalidaOrigen", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaLlegadaDestino", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaSalidaDestino", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaLlegadaOrigen", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaSalidaVacio", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaAnulacion", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaCumplimiento", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoHoraCumplimiento", c => c.Double());
            // The five barcode-table columns get the same double type. These are the only columns
            // of tbDespachoCodigoBarras that this migration touches.
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasContenedorFecha", c => c.Double());
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasLlegada", c => c.Double());
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasSalida", c => c.Double());
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasCarga", c => c.Double());
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasDescarga", c => c.Double());
            // tbDespachoHistorialCambios is the third copy of the twelve date and hour fields. Its
            // types are changed in step with tbDespacho and tbDespachoAgrupado, so the three
            // tables keep matching column types for these fields.
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoComentarios", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaEntrada", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoHoraCargueInicio", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoHoraCargueFin", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaSalidaOrigen", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaLlegadaDestino", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaSalidaDestino", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaLlegadaOrigen", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaSalidaVacio", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaAnulacion", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaCumplimiento", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoHoraCumplimiento", c => c.Double());
            // Only the date and hour columns of tbDespachoSeguimiento change here. Down turns both
            // back to integers.
            AlterColumn("Despachos.tbDespachoSeguimiento", "seguimientoDespachoFecha", c => c.Double());
            AlterColumn("Despachos.tbDespachoSeguimiento", "seguimientoDespachoHora", c => c.Double());
            // The money columns of tbDespachosDocumentosInformacionFinanciera can now keep
            // fractions. A value such as 1500.75 is stored with its .75, whereas Down later brings
            // it back to a whole number.
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_VrFlete", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_VrPeajes", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_CXP", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_CXPPeajes", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Descuentos", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Anticipo", c => c.Double());
            // The Manifiesto_ amounts of tbDespachosInformacionFinanciera, for both client and
            // carrier values, move to double in one block. The matching Down lines restore them in
            // exactly the reverse order.
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrFletePagarCliente", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrFleteCumplidoCliente", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrAnticipoCliente", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrPagarTransportador", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrCumplidoTransportador", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrAnticipoTransportador", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrSaldoTransportador", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrSaldoCliente", c => c.Double());
            // From here on, most concepts are altered in five places at once. Three of them are
            // the despacho-prefixed columns of the three dispatch tables. The other two are the
            // Documentos_ and Manifiesto_ columns of the two financial tables. Adding such a
            // concept later means editing all five lines here and all five in Down.
            AlterColumn("Despachos.tbDespacho", "despachoDevolucion", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoDevolucion", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoDevolucion", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Devolucion", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_Devolucion", c => c.Double());
            // Same five-table pattern for the excedente fields: three dispatch tables, then the
            // documents and manifest financial tables.
            AlterColumn("Despachos.tbDespacho", "despachoExcedente", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoExcedente", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoExcedente", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Excedente", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_Excedente", c => c.Double());
            // Same five-table pattern for the seguro fields. The column names differ only by
            // prefix across the financial tables.
            AlterColumn("Despachos.tbDespacho", "despachoSeguro", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoSeguro", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoSeguro", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Seguro", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_Seguro", c => c.Double());
            // The withholding columns follow the same five-table pattern. The ICA block below does
            // the same.
            AlterColumn("Despachos.tbDespacho", "despachoRetencionFuente", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoRetencionFuente", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoRetencionFuente", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_RetencionFuente", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_RetencionFuente", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoRetencionICA", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoRetencionICA", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoRetencionICA", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_RetencionICA", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_RetencionICA", c => c.Double());
            // The tax columns follow the same five-table pattern. As with the other amounts, a
            // fractional value such as 19.5 is kept after this change.
            AlterColumn("Despachos.tbDespacho", "despachoImpuestos", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoImpuestos", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoImpuestos", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Impuestos", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_Impuestos", c => c.Double());
            // The carrier-freight columns follow the same five-table pattern.
            AlterColumn("Despachos.tbDespacho", "despachoFleteTransportador", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFleteTransportador", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFleteTransportador", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_FleteTransportador", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_FleteTransportador", c => c.Double());
            // These three CXP columns break the five-table pattern. Two of them live in the
            // manifest financial table and one in the documents financial table, with no copy in
            // the dispatch tables.
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_CXP", c => c.Double());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_CXPCliente", c => c.Double());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_CXPSoporte", c => c.Double());
            // The weight columns exist only in the three dispatch tables. After this change a
            // weight such as 1234.5 keeps its half. The bruto and tara blocks below repeat the
            // same three-table pattern.
            AlterColumn("Despachos.tbDespacho", "despachoPesoNeto", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoPesoNeto", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoPesoNeto", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoPesoBruto", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoPesoBruto", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoPesoBruto", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoPesoTara", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoPesoTara", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoPesoTara", c => c.Double());
            // Latitude and longitude become doubles in all three dispatch tables, so a coordinate
            // such as 4.6097 is stored with its decimals. Down does not treat the two alike:
            // longitude goes back to integer, latitude back to string.
            AlterColumn("Despachos.tbDespacho", "despachoLatitud", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoLongitud", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoLatitud", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoLongitud", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoLatitud", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoLongitud", c => c.Double());
            // The three cubicacion columns, in each of the three dispatch tables, are the last
            // fields changed. Down starts with these same nine columns because it runs the list
            // backwards.
            AlterColumn("Despachos.tbDespacho", "despachoCantidadCubicacion", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoValorCubicacion", c => c.Double());
            AlterColumn("Despachos.tbDespacho", "despachoTotalValorCubicacion", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoCantidadCubicacion", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoValorCubicacion", c => c.Double());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoTotalValorCubicacion", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoCantidadCubicacion", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoValorCubicacion", c => c.Double());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoTotalValorCubicacion", c => c.Double());
        }
        
        /// <summary>
        /// Undoes Up by restoring the earlier column types, with each line pairing with one Up line
        /// in reverse order. Going from double to int is a narrowing conversion that the database
        /// applies to existing rows, so fractional parts do not survive. A stored value outside the
        /// 32-bit range (above 2147483647 or below -2147483648) cannot be converted, and the
        /// statement that meets it fails.
        /// </summary>
        public override void Down()
        {
            // Example: a stored 2500.75 in one of these cubicacion columns comes back as a whole
            // number without the .75. Whether the fraction is cut or rounded is decided by the
            // database conversion, not by this code.
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoTotalValorCubicacion", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoValorCubicacion", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoCantidadCubicacion", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoTotalValorCubicacion", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoValorCubicacion", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoCantidadCubicacion", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoTotalValorCubicacion", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoValorCubicacion", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoCantidadCubicacion", c => c.Int());
            // Longitude returns to an integer column, so a value such as -74.08 loses its decimals
            // on rollback.
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoLongitud", c => c.Int());
            // Latitude is restored as text rather than as an integer. After a rollback, latitude
            // and longitude of the same row therefore sit in columns of different types. No
            // maximum length is given, so the provider picks its default string type. Existing
            // numbers are turned into text by the database's own formatting, which may not keep
            // every digit.
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoLatitud", c => c.String());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoLongitud", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoLatitud", c => c.String());
            AlterColumn("Despachos.tbDespacho", "despachoLongitud", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoLatitud", c => c.String());
            // The weights go back to integers in all three dispatch tables, so a weight of 1234.9
            // keeps only its whole part.
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoPesoTara", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoPesoTara", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoPesoTara", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoPesoBruto", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoPesoBruto", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoPesoBruto", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoPesoNeto", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoPesoNeto", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoPesoNeto", c => c.Int());
            // The three CXP columns are reversed in the opposite order to their Up lines, so each
            // line still pairs with one Up line.
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_CXPSoporte", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_CXPCliente", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_CXP", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_FleteTransportador", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_FleteTransportador", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFleteTransportador", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFleteTransportador", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFleteTransportador", c => c.Int());
            // Each five-table concept is reversed as a unit, starting with the financial tables
            // and ending with tbDespacho. That is the mirror of the order used in Up.
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_Impuestos", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Impuestos", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoImpuestos", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoImpuestos", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoImpuestos", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_RetencionICA", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_RetencionICA", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoRetencionICA", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoRetencionICA", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoRetencionICA", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_RetencionFuente", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_RetencionFuente", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoRetencionFuente", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoRetencionFuente", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoRetencionFuente", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_Seguro", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Seguro", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoSeguro", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoSeguro", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoSeguro", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_Excedente", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Excedente", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoExcedente", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoExcedente", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoExcedente", c => c.Int());
            // The devolucion columns are the first five-table concept in Up, so they are the last
            // such block here.
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_Devolucion", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Devolucion", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoDevolucion", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoDevolucion", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoDevolucion", c => c.Int());
            // Rolling back the manifest amounts drops any cents or other fractions entered while
            // the columns were doubles. For example, 980.40 returns as a whole number.
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrSaldoCliente", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrSaldoTransportador", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrAnticipoTransportador", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrCumplidoTransportador", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrPagarTransportador", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrAnticipoCliente", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrFleteCumplidoCliente", c => c.Int());
            AlterColumn("Despachos.tbDespachosInformacionFinanciera", "Manifiesto_VrFletePagarCliente", c => c.Int());
            // The documents financial amounts return to integers under the same narrowing rules as
            // the manifest amounts above.
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Anticipo", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_Descuentos", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_CXPPeajes", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_CXP", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_VrPeajes", c => c.Int());
            AlterColumn("Despachos.tbDespachosDocumentosInformacionFinanciera", "Documentos_VrFlete", c => c.Int());
            // The tracking date and hour columns go back to integers. Any fractional part stored
            // since Up ran is lost.
            AlterColumn("Despachos.tbDespachoSeguimiento", "seguimientoDespachoHora", c => c.Int());
            AlterColumn("Despachos.tbDespachoSeguimiento", "seguimientoDespachoFecha", c => c.Int());
            // The change-history copies of the twelve date and hour fields are restored like the
            // other two dispatch tables. This keeps all three tables matching after a rollback, as
            // they matched after Up.
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoHoraCumplimiento", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaCumplimiento", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaAnulacion", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaSalidaVacio", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaLlegadaOrigen", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaSalidaDestino", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaLlegadaDestino", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaSalidaOrigen", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoHoraCargueFin", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoHoraCargueInicio", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoFechaEntrada", c => c.Int());
            AlterColumn("Despachos.tbDespachoHistorialCambios", "despachoComentarios", c => c.Int());
            // The barcode columns return to integers in the reverse of their Up order, ending with
            // codigoBarrasContenedorFecha.
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasDescarga", c => c.Int());
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasCarga", c => c.Int());
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasSalida", c => c.Int());
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasLlegada", c => c.Int());
            AlterColumn("Despachos.tbDespachoCodigoBarras", "codigoBarrasContenedorFecha", c => c.Int());
            // The grouped-dispatch date and hour block is restored before the tbDespacho block,
            // which mirrors Up, where tbDespacho came first.
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoHoraCumplimiento", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaCumplimiento", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaAnulacion", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaSalidaVacio", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaLlegadaOrigen", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaSalidaDestino", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaLlegadaDestino", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaSalidaOrigen", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoHoraCargueFin", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoHoraCargueInicio", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoFechaEntrada", c => c.Int());
            AlterColumn("Despachos.tbDespachoAgrupado", "despachoComentarios", c => c.Int());
            // The tbDespacho date and hour fields are the last block restored, matching their
            // place as the first block changed in Up.
            AlterColumn("Despachos.tbDespacho", "despachoHoraCumplimiento", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFechaCumplimiento", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFechaAnulacion", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFechaSalidaVacio", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFechaLlegadaOrigen", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFechaSalidaDestino", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFechaLlegadaDestino", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFechaSalidaOrigen", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoHoraCargueFin", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoHoraCargueInicio", c => c.Int());
            AlterColumn("Despachos.tbDespacho", "despachoFechaEntrada", c => c.Int());
            // despachoComentarios is the final statement because it was the first in Up. After it
            // runs, every column this migration changed is back to the type Down assigns it.
            AlterColumn("Despachos.tbDespacho", "despachoComentarios", c => c.Int());
        }
    }
}
