/*
 * Lets stored numbers in three tables of the Despachos schema hold fractions, and turns them back
 * into whole numbers when the migration is undone. Up changes each listed column of Envio,
 * Despacho and Ruta to a double-precision column. Down turns the same columns, in the same order,
 * back into integer columns. The class is partial: its other part supplies the Id, the null Source
 * and the Target string that Entity Framework 6 reads through IMigrationMetadata. This part
 * supplies the schema changes through DbMigration, and Entity Framework calls Up when migrating
 * forward past this migration and Down when rolling back to an earlier one.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// Builds a list of column-change operations instead of running SQL directly. Entity
        /// Framework turns them into provider SQL after this method returns, runs it, and records
        /// the migration Id in its history table. Each call names the table with its schema prefix,
        /// so a wrong table or column name here only shows up as a failing statement when the
        /// migration runs. Only the column type is passed to c.Double(). No nullability, default or
        /// other setting is given, so those are left to the builder's defaults.
        /// </summary>
        public override void Up()
        {
            // The Envio block covers sixty-two columns, from Guias down to CostoAdicionalEntrega.
            // Down lists the same sixty-two in the same order. A column added to or removed from
            // one list must be matched in the other, or a rollback leaves it as a double.
            AlterColumn("Despachos.Envio", "Guias", c => c.Double());
            AlterColumn("Despachos.Envio", "Peso", c => c.Double());
            AlterColumn("Despachos.Envio", "HeadCounter", c => c.Double());
            AlterColumn("Despachos.Envio", "Lineal", c => c.Double());
            // Columns such as Recargo, Tarifa, Iva and Total become binary floating point here, so
            // a value such as 0.1 is held only approximately. Adding 0.1 and 0.2 read back from
            // two such columns gives 0.30000000000000004 rather than exactly 0.3.
            AlterColumn("Despachos.Envio", "Recargo", c => c.Double());
            AlterColumn("Despachos.Envio", "Tarifa", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoSeguro", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoCombustible", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoFacturado", c => c.Double());
            AlterColumn("Despachos.Envio", "Empaque", c => c.Double());
            AlterColumn("Despachos.Envio", "OtroRecargo", c => c.Double());
            AlterColumn("Despachos.Envio", "ValorMercancia", c => c.Double());
            AlterColumn("Despachos.Envio", "Manejo", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoAdicional", c => c.Double());
            AlterColumn("Despachos.Envio", "Pedido", c => c.Double());
            AlterColumn("Despachos.Envio", "Subtotal", c => c.Double());
            AlterColumn("Despachos.Envio", "Iva", c => c.Double());
            AlterColumn("Despachos.Envio", "Total", c => c.Double());
            // The volume columns and AjusteVolumen below can now keep fractions. A computed volume
            // of 1.25 is stored as 1.25, instead of the column holding only whole numbers such as
            // 1 or 2.
            AlterColumn("Despachos.Envio", "VolumenCalculado", c => c.Double());
            AlterColumn("Despachos.Envio", "VolumenDescarga", c => c.Double());
            AlterColumn("Despachos.Envio", "VolumenLevante", c => c.Double());
            AlterColumn("Despachos.Envio", "NetoProveedor", c => c.Double());
            AlterColumn("Despachos.Envio", "IvaProveedor", c => c.Double());
            AlterColumn("Despachos.Envio", "ImporteProveedor", c => c.Double());
            AlterColumn("Despachos.Envio", "TotalProveedor", c => c.Double());
            AlterColumn("Despachos.Envio", "AjusteVolumen", c => c.Double());
            AlterColumn("Despachos.Envio", "HeadCounterTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoAdicionalTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "ImporteTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "TarifaRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "ManejoRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "ValorMercanciaRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "SobreFleteComisionMinima", c => c.Double());
            AlterColumn("Despachos.Envio", "TarifaEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "ManejoEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "ValorMercanciaEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "EmpaqueTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "LinealTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoCombustibleTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "RecargoTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "OtroRecargoTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "NetoTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "SeguroTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "SobreFleteComision", c => c.Double());
            AlterColumn("Despachos.Envio", "SubtotalTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "IvaTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "TotalTransportador", c => c.Double());
            AlterColumn("Despachos.Envio", "IvaRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "TotalRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "IvaEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "TotalEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "SeguroRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "SeguroEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "SeguroRetorno", c => c.Double());
            AlterColumn("Despachos.Envio", "OtroRecargoRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "OtroRecargoEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoCombustibleRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoCombustibleEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "RecargoRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "RecargoEntrega", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoAdicionalRecoleccion", c => c.Double());
            AlterColumn("Despachos.Envio", "CostoAdicionalEntrega", c => c.Double());
            // The Despacho block has eighteen columns, Kilos through ValorMercanciaEntrega. Only
            // these are changed in that table; every other Despacho column keeps its current type,
            // since this migration issues nothing else for it.
            AlterColumn("Despachos.Despacho", "Kilos", c => c.Double());
            AlterColumn("Despachos.Despacho", "Volumen", c => c.Double());
            AlterColumn("Despachos.Despacho", "HeadCounter", c => c.Double());
            AlterColumn("Despachos.Despacho", "TarifaTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "SeguroTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "CostoAdicionalTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "ManejoTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "RecargoTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "TotalRecargoTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "CostoCombustibleTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "EmpaqueTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "ManejoEntrega", c => c.Double());
            AlterColumn("Despachos.Despacho", "HeadCounterEntrega", c => c.Double());
            AlterColumn("Despachos.Despacho", "CostoAdicionalEntrega", c => c.Double());
            AlterColumn("Despachos.Despacho", "TarifaEntrega", c => c.Double());
            AlterColumn("Despachos.Despacho", "OtroRecargoTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "ValorMercanciaTransportador", c => c.Double());
            AlterColumn("Despachos.Despacho", "ValorMercanciaEntrega", c => c.Double());
            // The Ruta block has eleven columns, Tarifa through CostoAdicionalCliente, and is the
            // last table this migration touches.
            AlterColumn("Despachos.Ruta", "Tarifa", c => c.Double());
            AlterColumn("Despachos.Ruta", "VueltaCompleta", c => c.Double());
            AlterColumn("Despachos.Ruta", "VueltaMedia", c => c.Double());
            AlterColumn("Despachos.Ruta", "Kilos", c => c.Double());
            AlterColumn("Despachos.Ruta", "Volumen", c => c.Double());
            AlterColumn("Despachos.Ruta", "Combustible", c => c.Double());
            AlterColumn("Despachos.Ruta", "Seguro", c => c.Double());
            AlterColumn("Despachos.Ruta", "Manejo", c => c.Double());
            AlterColumn("Despachos.Ruta", "Otro", c => c.Double());
            AlterColumn("Despachos.Ruta", "CostoAdicionalTransportador", c => c.Double());
            AlterColumn("Despachos.Ruta", "CostoAdicionalCliente", c => c.Double());
        }
        
        /// <summary>
        /// Reverses Up column by column, turning every widened column back into an integer column.
        /// An integer column cannot hold fractions, so a stored value such as 12.5 cannot survive
        /// unchanged: depending on the database, it is cut to a whole number or the change is
        /// refused. A value outside the 32-bit integer range, such as 3,000,000,000, cannot fit at
        /// all, and the rollback fails on that statement. Rolling back therefore needs the stored
        /// data checked first, not only the schema.
        /// </summary>
        public override void Down()
        {
            // Guias is the first Envio column to be narrowed. The list mirrors the Up list line
            // for line, which makes a missing or extra entry easy to spot by comparing the two.
            AlterColumn("Despachos.Envio", "Guias", c => c.Int());
            AlterColumn("Despachos.Envio", "Peso", c => c.Int());
            AlterColumn("Despachos.Envio", "HeadCounter", c => c.Int());
            AlterColumn("Despachos.Envio", "Lineal", c => c.Int());
            AlterColumn("Despachos.Envio", "Recargo", c => c.Int());
            AlterColumn("Despachos.Envio", "Tarifa", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoSeguro", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoCombustible", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoFacturado", c => c.Int());
            AlterColumn("Despachos.Envio", "Empaque", c => c.Int());
            AlterColumn("Despachos.Envio", "OtroRecargo", c => c.Int());
            AlterColumn("Despachos.Envio", "ValorMercancia", c => c.Int());
            AlterColumn("Despachos.Envio", "Manejo", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoAdicional", c => c.Int());
            AlterColumn("Despachos.Envio", "Pedido", c => c.Int());
            AlterColumn("Despachos.Envio", "Subtotal", c => c.Int());
            AlterColumn("Despachos.Envio", "Iva", c => c.Int());
            AlterColumn("Despachos.Envio", "Total", c => c.Int());
            AlterColumn("Despachos.Envio", "VolumenCalculado", c => c.Int());
            AlterColumn("Despachos.Envio", "VolumenDescarga", c => c.Int());
            AlterColumn("Despachos.Envio", "VolumenLevante", c => c.Int());
            AlterColumn("Despachos.Envio", "NetoProveedor", c => c.Int());
            AlterColumn("Despachos.Envio", "IvaProveedor", c => c.Int());
            AlterColumn("Despachos.Envio", "ImporteProveedor", c => c.Int());
            AlterColumn("Despachos.Envio", "TotalProveedor", c => c.Int());
            AlterColumn("Despachos.Envio", "AjusteVolumen", c => c.Int());
            AlterColumn("Despachos.Envio", "HeadCounterTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoAdicionalTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "ImporteTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "TarifaRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "ManejoRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "ValorMercanciaRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "SobreFleteComisionMinima", c => c.Int());
            AlterColumn("Despachos.Envio", "TarifaEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "ManejoEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "ValorMercanciaEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "EmpaqueTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "LinealTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoCombustibleTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "RecargoTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "OtroRecargoTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "NetoTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "SeguroTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "SobreFleteComision", c => c.Int());
            AlterColumn("Despachos.Envio", "SubtotalTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "IvaTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "TotalTransportador", c => c.Int());
            AlterColumn("Despachos.Envio", "IvaRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "TotalRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "IvaEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "TotalEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "SeguroRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "SeguroEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "SeguroRetorno", c => c.Int());
            AlterColumn("Despachos.Envio", "OtroRecargoRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "OtroRecargoEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoCombustibleRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoCombustibleEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "RecargoRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "RecargoEntrega", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoAdicionalRecoleccion", c => c.Int());
            AlterColumn("Despachos.Envio", "CostoAdicionalEntrega", c => c.Int());
            // The eighteen Despacho columns return to integers here. A value such as Kilos = 10.75
            // saved after Up is the kind of value that either loses its .75 or stops this step.
            AlterColumn("Despachos.Despacho", "Kilos", c => c.Int());
            AlterColumn("Despachos.Despacho", "Volumen", c => c.Int());
            AlterColumn("Despachos.Despacho", "HeadCounter", c => c.Int());
            AlterColumn("Despachos.Despacho", "TarifaTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "SeguroTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "CostoAdicionalTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "ManejoTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "RecargoTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "TotalRecargoTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "CostoCombustibleTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "EmpaqueTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "ManejoEntrega", c => c.Int());
            AlterColumn("Despachos.Despacho", "HeadCounterEntrega", c => c.Int());
            AlterColumn("Despachos.Despacho", "CostoAdicionalEntrega", c => c.Int());
            AlterColumn("Despachos.Despacho", "TarifaEntrega", c => c.Int());
            AlterColumn("Despachos.Despacho", "OtroRecargoTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "ValorMercanciaTransportador", c => c.Int());
            AlterColumn("Despachos.Despacho", "ValorMercanciaEntrega", c => c.Int());
            // The Ruta block is narrowed last, keeping the same table order as Up: Envio, then
            // Despacho, then Ruta.
            AlterColumn("Despachos.Ruta", "Tarifa", c => c.Int());
            AlterColumn("Despachos.Ruta", "VueltaCompleta", c => c.Int());
            AlterColumn("Despachos.Ruta", "VueltaMedia", c => c.Int());
            AlterColumn("Despachos.Ruta", "Kilos", c => c.Int());
            AlterColumn("Despachos.Ruta", "Volumen", c => c.Int());
            AlterColumn("Despachos.Ruta", "Combustible", c => c.Int());
            AlterColumn("Despachos.Ruta", "Seguro", c => c.Int());
            AlterColumn("Despachos.Ruta", "Manejo", c => c.Int());
            AlterColumn("Despachos.Ruta", "Otro", c => c.Int());
            AlterColumn("Despachos.Ruta", "CostoAdicionalTransportador", c => c.Int());
            // CostoAdicionalCliente is the last column restored. After Down completes, Entity
            // Framework removes this migration's Id from its history table, so migrating forward
            // again runs Up once more.
            AlterColumn("Despachos.Ruta", "CostoAdicionalCliente", c => c.Int());
        }
    }
}
