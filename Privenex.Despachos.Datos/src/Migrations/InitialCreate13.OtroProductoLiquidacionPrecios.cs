using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate13 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            
            CreateTable(
                "dbo.LIQUIDACIONPRECIOS",
                c => new
                    {
                        INCRNR = c.Decimal(nullable: false, identity: true, precision: 10, scale: 0),
                        TRCRNR = c.Decimal(nullable: false, precision: 10, scale: 0),
                        ORCRNR = c.Decimal(nullable: false, precision: 10, scale: 0),
                        MNCRNR = c.Decimal(nullable: false, precision: 10, scale: 0),
                        CIUCDDESP = c.Decimal(nullable: false, precision: 10, scale: 0),
                        CIUCDINICIAL = c.Decimal(nullable: false, precision: 10, scale: 0),
                        SECTOR = c.Decimal(nullable: false, precision: 10, scale: 0),
                        SUPERMERCADO = c.Decimal(nullable: false, precision: 10, scale: 0),
                        CODALM = c.Decimal(nullable: false, precision: 10, scale: 0),
                        CODBOD = c.Decimal(nullable: false, precision: 10, scale: 0),
                        VALTAR = c.Decimal(nullable: false, precision: 10, scale: 0),
                        UTILIDAD = c.Decimal(nullable: false, precision: 10, scale: 0),
                        APORENT = c.Decimal(nullable: false, precision: 10, scale: 0),
                        OBSERVACIONES = c.Decimal(nullable: false, precision: 10, scale: 0),
                        DOCDEST = c.Decimal(nullable: false, precision: 10, scale: 0),
                        MVCDNR = c.Decimal(nullable: false, precision: 10, scale: 0),
                        USUR01 = c.Decimal(nullable: false, precision: 10, scale: 0),
                        USUARMOD = c.Decimal(nullable: false, precision: 10, scale: 0),
                        FECHAR01 = c.Decimal(nullable: false, precision: 10, scale: 0),
                        FECHAMOD = c.Decimal(nullable: false, precision: 10, scale: 0),
                        AUTORZ01 = c.Decimal(nullable: false, precision: 10, scale: 0),
                    })
                .PrimaryKey(t => t.INCRNR);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.LIQUIDACIONPRECIOS");
        }
    }
}
