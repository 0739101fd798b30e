namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate13 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AlterColumn("despacho.DTDESPACHOS", "QPLATOS", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QTEMP", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QSOBRANTE", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QOPER1", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QOPER2", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QENVASES", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QBASURA", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QSERVIDO", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QPLATOS_P", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QTEMP_P", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QSOBRANTE_P", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QRESTANTE_P", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QINGR", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QPRODUCIDO", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QSOBRANTE_R", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QBASURA_R", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QPLATOS_N", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QTEMP_N", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QSOBRANTE_N", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QRESTANTE_N", c => c.Double(nullable: false));
            AlterColumn("despacho.DTDESPACHOS", "QINGR_N", c => c.Double(nullable: false));
        }
        
        public override void Down()
        {
        }
    }
}
