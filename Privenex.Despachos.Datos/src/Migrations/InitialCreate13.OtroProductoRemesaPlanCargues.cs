/*
 * Changes the factor and value columns of the GenFacturas and OpRemesaPlanCargues tables to
 * non-nullable double when the migration is applied. Entity Framework's migration runner calls Up
 * when moving the database forward past this migration and Down when moving back. The metadata
 * half of this partial class supplies the Id and model snapshot that identify this step.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// Each AlterColumn call queues one column change, and the changes run in the order listed.
        /// On SQL Server a Double column is stored as float. No default value is given, so any
        /// existing row that holds NULL in one of these columns makes its NOT NULL alteration fail.
        /// </summary>
        public override void Up()
        {
            // The next nineteen calls all target GenFacturas: its taxable, exempt, discount and
            // credit bases, then the adjustment and the derived values down to the net total.
            AlterColumn("GenFacturas", "BaseIVA", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "BaseIVAExento", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "BaseDescuento", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "BaseDescuentoIVA", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "BaseDescuentoIVAExento", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "BaseCredito", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "BaseCreditoIVA", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "BaseCreditoIVAExento", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "Ajuste", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorIVA", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorDescuento", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorDescuentoIVA", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorDescuentoIVAExento", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorAnticipo", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorIngreso", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorCredito", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorCreditoIVA", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorCreditoIVAExento", c => c.Double(nullable: false));
            AlterColumn("GenFacturas", "ValorNeto", c => c.Double(nullable: false));
            // From here on every call targets OpRemesaPlanCargues. ValorDescuento,
            // ValorDescuentoIVA and ValorIngreso also appear on GenFacturas above, but each
            // AlterColumn changes only the table named in its own call.
            AlterColumn("OpRemesaPlanCargues", "FactorFCA", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorLMA", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorPartido", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorPeso", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorPrecinto", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorSobreestiba", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorVolumen", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorFlete", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorDescuento", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorDescuentoIVA", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorVariable", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorIngreso", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorDescuentoROA", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorEfectivo", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorAdministracion", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorFlete", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "FactorSeguro", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorROAAdministracion", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorROAFlete", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorROASeguro", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorParqueo", c => c.Double(nullable: false));
            AlterColumn("OpRemesaPlanCargues", "ValorImpuestos", c => c.Double(nullable: false));
        }
        
        /// <summary>
        /// Moving back past this migration runs no statements, so the columns keep the type and
        /// nullability that Up gave them.
        /// </summary>
        public override void Down()
        {
        }
    }
}
