using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
namespace Privenex.Despachos.Datos.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.DespachosCabeceras",
                c => new
                    {
                        Id = c.String(nullable: false, maxLength: 128),
                        TipoId = c.String(nullable: false, maxLength: 128),
                        Numero = c.String(),
                        Fecha = c.DateTime(),
                        PersonalId = c.String(nullable: false, maxLength: 128),
                        PedidoCabeceraId = c.String(maxLength: 128),
                        FacturaId = c.String(maxLength: 128),
                        MesaId = c.String(maxLength: 128),
                        TipoConsumoId = c.String(maxLength: 128),
                        ClienteId = c.String(maxLength: 128),
                        ClientePedido = c.String(),
                        ClienteNu = c.String(),
                        ClienteNo = c.String(),
                        EsManual = c.Boolean(nullable: false),
                        EsAnulado = c.Boolean(nullable: false),
                        UsuarioRegistro = c.String(),
                        UsuarioModifica = c.String(),
                        UsuarioElimina = c.String(),
                        FechaRegistro = c.DateTime(),
                        FechaModifica = c.DateTime(),
                        FechaElimina = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Tipos", t => t.TipoId)
                .ForeignKey("dbo.Personales", t => t.PersonalId)
                .Index(t => t.TipoId)
                .Index(t => t.PersonalId);
            
            CreateTable(
                "dbo.DespachosDetalles",
                c => new
                    {
                        Id = c.String(nullable: false, maxLength: 128),
                        DespachoCabeceraId = c.String(nullable: false, maxLength: 128),
                        ProductoId = c.String(nullable: false, maxLength: 128),
                        ProductoUsuarioId = c.String(maxLength: 128),
                        DescuentoId = c.String(maxLength: 128),
                        TipoLocalId = c.String(nullable: false, maxLength: 128),
                        TiempoPreparacionId = c.String(nullable: false, maxLength: 128),
                        PrecioCompra = c.Single(nullable: false),
                        Valor = c.Single(nullable: false),
                        ValorCombo = c.Single(nullable: false),
                        PuntoVenta = c.Single(nullable: false),
                        PuntoVentaCombo = c.Single(nullable: false),
                        Descuento = c.Single(nullable: false),
                        Utilidad = c.Single(nullable: false),
                        UtilidadCombo = c.Single(nullable: false),
                        Cantidad = c.String(maxLength: 128),
                        PrecioVenta = c.Single(nullable: false),
                        ValorIva = c.Single(nullable: false),
                        ValorDescuento = c.Single(nullable: false),
                        Total = c.Single(nullable: false),
                        Observacion = c.String(),
                        PrecioCajeroPreciol = c.Single(nullable: false),
                        PrecioCajeroCombo = c.Single(nullable: false),
                        ParaLlevar = c.Boolean(nullable: false),
                        TiempoPreparacion = c.Boolean(nullable: false),
                        EsManual = c.Boolean(nullable: false),
                        EsAnulado = c.Boolean(nullable: false),
                        UsuarioRegistro = c.String(),
                        UsuarioModifica = c.String(),
                        UsuarioElimina = c.String(),
                        FechaRegistro = c.DateTime(),
                        FechaModifica = c.DateTime(),
                        FechaElimina = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.DespachosCabeceras", t => t.DespachoCabeceraId, cascadeDelete: true)
                .Index(t => t.DespachoCabeceraId);

        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DespachosDetalles", "DespachoCabeceraId", "dbo.DespachosCabeceras");
            DropForeignKey("dbo.DespachosCabeceras", "PersonalId", "dbo.Personales");
            DropForeignKey("dbo.DespachosCabeceras", "TipoId", "dbo.Tipos");
            DropIndex("dbo.DespachosDetalles", new[] { "DespachoCabeceraId" });
            DropIndex("dbo.DespachosCabeceras", new[] { "PersonalId" });
            DropIndex("dbo.DespachosCabeceras", new[] { "TipoId" });
            DropTable("dbo.DespachosDetalles");
            DropTable("dbo.DespachosCabeceras");
        }
    }
}
