/*
 * Migration that creates a table for additional digitized documents of a dispatch and adds a
 * required Boolean flag to DespachoPendienteAFIP. Down undoes both steps in reverse order.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate43 : DbMigration
    {
        public override void Up()
        {
            // Rows are keyed by the pair NroDespacho plus SIGEA, so one dispatch number can appear
            // once for each SIGEA value. Both key columns are required and capped at 128
            // characters, while the other string columns have no length limit and may be null.
            CreateTable(
                "dbo.Despacho_DocumentacionAdicionalDigitalizacion",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        SIGEA = c.String(nullable: false, maxLength: 128),
                        ViaTransporte = c.Int(nullable: false),
                        DescViaTransporte = c.String(),
                        Archivo = c.String(),
                        Nombre = c.String(),
                        TamanioEnMb = c.Single(nullable: false),
                        FechaDigitalizacion = c.DateTime(),
                        Usuario = c.String(),
                        IdFirma = c.Int(nullable: false),
                        IdEmpresa = c.Int(nullable: false),
                        IdSector = c.Int(nullable: false),
                        IdDespachante = c.Int(nullable: false),
                        IdCliente = c.Int(nullable: false),
                        NroDespachoAsociado = c.Int(nullable: false),
                        SigeaAsociado = c.Int(nullable: false),
                        IdAduana = c.Int(nullable: false),
                        IdDestino = c.Int(nullable: false),
                        IdTipoDocumento = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.SIGEA });
            
            // The column is non-nullable, so rows already in DespachoPendienteAFIP must receive a
            // value when it is added.
            AddColumn("dbo.DespachoPendienteAFIP", "FinConsultaEstadosReintegros", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // The column is dropped before the table, reversing Up, so each step undoes its
            // matching one.
            DropColumn("dbo.DespachoPendienteAFIP", "FinConsultaEstadosReintegros");
            DropTable("dbo.Despacho_DocumentacionAdicionalDigitalizacion");
        }
    }
}
