using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
namespace Privenex.Despachos.Datos.Migrations
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.COM_DESPACHO",
                c => new
                    {
                        ID = c.String(nullable: false, maxLength: 128),
                        NO_COM_DESPACHO = c.String(),
                        NO_COM_CODIGO = c.String(),
                        NO_COM_BODEGA = c.String(),
                        ID_EMPRESA = c.String(),
                        ID_SUCURSAL = c.String(),
                        ID_CENTRO_COSTO = c.String(),
                        IN_ACTIVO = c.Boolean(nullable: false),
                        TMS_CREACION = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.COM_DESPACHO_ESTADO",
                c => new
                    {
                        ID = c.String(nullable: false, maxLength: 128),
                        TX_CODIGO = c.String(),
                        TX_DESCRIPCION = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.COM_DESPACHO_ARTICULO",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ID_COM_DESPACHO = c.String(),
                        ID_ARTICULO = c.String(),
                        IN_CONSOLIDADOR = c.String(),
                        TX_OBSERVACION = c.String(),
                        IN_DESPACHO_PARCIAL = c.String(),
                        IN_DESCONSOLIDADO = c.String(),
                        IN_BACK = c.String(),
                        TX_DETALLE = c.String(),
                        TX_OBSERVACION_ARTICULO = c.String(),
                        TX_USUARIO_CONSOLIDA = c.String(),
                        TMS_CONSOLIDADO = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.COM_DESPACHO_TIPO",
                c => new
                    {
                        ID = c.String(nullable: false, maxLength: 128),
                        TX_DESCRIPCION = c.String(),
                    })
                .PrimaryKey(t => t.ID);
        }
        
        public override void Down()
        {
            DropTable("dbo.COM_DESPACHO_TIPO");
            DropTable("dbo.COM_DESPACHO_ARTICULO");
            DropTable("dbo.COM_DESPACHO_ESTADO");
            DropTable("dbo.COM_DESPACHO");
        }
    }
}
