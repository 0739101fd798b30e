/*
 * Migration that creates the dbo.DepositosAfectaciones table on Up and drops it on Down.
 */
namespace Privenex.Despachos.Datos.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate10 : DbMigration {
        public override void Up() {
            // Both required 128-character columns form a composite key, so one NumeroBoleta may
            // repeat only with a different MedioPagoAfectacion.
            CreateTable(
                "dbo.DepositosAfectaciones",
                c => new {
                        NumeroBoleta = c.String(nullable: false, maxLength: 128),
                        MedioPagoAfectacion = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => new { t.NumeroBoleta, t.MedioPagoAfectacion });
        }
        
        public override void Down() {
            DropTable("dbo.DepositosAfectaciones");
        }
    }
}
