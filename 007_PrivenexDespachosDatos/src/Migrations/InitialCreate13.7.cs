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
                        INCRNR = c.Double(nullable: false, identity: true, precision: 10, scale: 0),
                        TRCRNR = c.Double(nullable: false, precision: 10, scale: 0),
                        ORCRNR = c.Double(nullable: false, precision: 10, scale: 0),
                        MNCRNR = c.Double(nullable: false, precision: 10, scale: 0),
                        CIUCDDESP = c.Double(nullable: false, precision: 10, scale: 0),
                        CIUCDINICIAL = c.Double(nullable: false, precision: 10, scale: 0),
                        SECTOR = c.Double(nullable: false, precision: 10, scale: 0),
                        SUPERMERCADO = c.Double(nullable: false, precision: 10, scale: 0),
                        CODALM = c.Double(nullable: false, precision: 10, scale: 0),
                        CODBOD = c.Double(nullable: false, precision: 10, scale: 0),
                        VALTAR = c.Double(nullable: false, precision: 10, scale: 0),
                        UTILIDAD = c.Double(nullable: false, precision: 10, scale: 0),
                        APORENT = c.Double(nullable: false, precision: 10, scale: 0),
                        OBSERVACIONES = c.Double(nullable: false, precision: 10, scale: 0),
                        DOCDEST = c.Double(nullable: false, precision: 10, scale: 0),
                        MVCDNR = c.Double(nullable: false, precision: 10, scale: 0),
                        USUR01 = c.Double(nullable: false, precision: 10, scale: 0),
                        USUARMOD = c.Double(nullable: false, precision: 10, scale: 0),
                        FECHAR01 = c.Double(nullable: false, precision: 10, scale: 0),
                        FECHAMOD = c.Double(nullable: false, precision: 10, scale: 0),
                        AUTORZ01 = c.Double(nullable: false, precision: 10, scale: 0),
                    })
                .PrimaryKey(t => t.INCRNR);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.LIQUIDACIONPRECIOS");
        }
    }
}
