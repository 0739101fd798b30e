namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate1 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.EstadoPSAD",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(nullable: false, maxLength: 100),
                        Descripcion = c.String(maxLength: 100),
                        AceptaTransferencia = c.String(maxLength: 1),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_ART",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        UBI = c.String(nullable: false, maxLength: 6),
                        FEC = c.DateTime(nullable: false),
                        HOR = c.String(nullable: false, maxLength: 6),
                        EST = c.String(nullable: false, maxLength: 1),
                        LOG = c.String(nullable: false, maxLength: 1),
                        UBIANT = c.String(nullable: false, maxLength: 6),
                        FECANT = c.DateTime(nullable: false),
                        DESPV1 = c.String(nullable: false, maxLength: 4),
                        DESPV2 = c.String(nullable: false, maxLength: 4),
                        TRAN = c.String(nullable: false, maxLength: 1),
                        TIPOINS = c.String(nullable: false, maxLength: 1),
                        SEC = c.String(nullable: false, maxLength: 2),
                        TIPO = c.String(nullable: false, maxLength: 1),
                        PARTIDAA = c.String(nullable: false, maxLength: 12),
                        PARTIDAB = c.String(nullable: false, maxLength: 12),
                        NCMA = c.String(nullable: false, maxLength: 12),
                        NCMB = c.String(nullable: false, maxLength: 12),
                        PS = c.String(nullable: false, maxLength: 3),
                        SUP = c.Int(nullable: false),
                        CAPACIDAD = c.Int(nullable: false),
                        PAIS = c.String(nullable: false, maxLength: 3),
                        ABASTECEDOR = c.String(nullable: false, maxLength: 3),
                        ADUABAS = c.String(nullable: false, maxLength: 3),
                        PRC_DEARMADAS = c.String(nullable: false, maxLength: 1),
                        PRC_AVERIAS = c.String(nullable: false, maxLength: 1),
                        PRC_MOTIVO = c.String(nullable: false, maxLength: 500),
                        PRC_FALTANTE_1ERACTA = c.String(nullable: false, maxLength: 1),
                        PRC_FALTANTE_DEBE = c.String(nullable: false, maxLength: 1),
                        PRC_FALTANTE_CANTIDAD_DEBE = c.Int(nullable: false),
                        PRC_FALTANTE_BULTOS_DEBE = c.Int(nullable: false),
                        PRC_FALTANTE_PESO_DEBE = c.Int(nullable: false),
                        PRC_FALTANTE_HABER = c.String(nullable: false, maxLength: 1),
                        PRC_FALTANTE_CANTIDAD_HABER = c.Int(nullable: false),
                        PRC_FALTANTE_BULTOS_HABER = c.Int(nullable: false),
                        PRC_FALTANTE_PESO_HABER = c.Int(nullable: false),
                        PRC_SOBRANTE = c.String(nullable: false, maxLength: 1),
                        PRC_SOBRANTE_CANTIDAD = c.Int(nullable: false),
                        PRC_SOBRANTE_BULTOS = c.Int(nullable: false),
                        PRC_SOBRANTE_PESO = c.Int(nullable: false),
                        PRC_ERROR_NOM = c.String(nullable: false, maxLength: 1),
                        PRC_ERROR_SISTEMA = c.String(nullable: false, maxLength: 1),
                        PRC_ERROR_TEXTIL = c.String(nullable: false, maxLength: 1),
                        PRC_DEMORAS = c.String(nullable: false, maxLength: 1),
                        PRC_INFRACCION = c.String(nullable: false, maxLength: 1),
                        PRC_INFRACCION_MONTO = c.Int(nullable: false),
                        PRC_CAMBIOA = c.String(nullable: false, maxLength: 1),
                        PRC_CAMBIOA_ESTADO = c.String(nullable: false, maxLength: 1),
                        PRC_CAMBIOA_FECHA = c.String(nullable: false, maxLength: 10),
                        PRC_CAMBIOB = c.String(nullable: false, maxLength: 1),
                        PRC_CAMBIOB_ESTADO = c.String(nullable: false, maxLength: 1),
                        PRC_CAMBIOB_FECHA = c.String(nullable: false, maxLength: 10),
                        PRC_CAMBIOC = c.String(nullable: false, maxLength: 1),
                        PRC_CAMBIOC_ESTADO = c.String(nullable: false, maxLength: 1),
                        PRC_CAMBIOC_FECHA = c.String(nullable: false, maxLength: 10),
                        PRC_USUARIO = c.String(nullable: false, maxLength: 8),
                        PRC_FECHA = c.DateTime(nullable: false),
                        PRC_FEC_TRANS = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_BUL",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        RECID = c.String(nullable: false, maxLength: 1),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        FEC = c.DateTime(nullable: false),
                        HOR = c.String(nullable: false, maxLength: 6),
                        LOG = c.String(nullable: false, maxLength: 1),
                        SEC = c.String(nullable: false, maxLength: 2),
                        PB1 = c.String(nullable: false, maxLength: 12),
                        PB2 = c.String(nullable: false, maxLength: 12),
                        BULTOS = c.Int(nullable: false),
                        BAJA = c.String(nullable: false, maxLength: 1),
                        MOTBAJA = c.String(nullable: false, maxLength: 50),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_CCM",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        COD = c.String(nullable: false, maxLength: 3),
                        BAJA = c.String(nullable: false, maxLength: 1),
                        FECHA = c.DateTime(nullable: false),
                        NOM = c.String(nullable: false, maxLength: 40),
                        SEC = c.String(nullable: false, maxLength: 2),
                        SEL = c.String(nullable: false, maxLength: 250),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_CIB",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        COD = c.String(nullable: false, maxLength: 3),
                        BAJA = c.String(nullable: false, maxLength: 1),
                        FECHA = c.DateTime(nullable: false),
                        NOM = c.String(nullable: false, maxLength: 40),
                        SEC = c.String(nullable: false, maxLength: 2),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_CPL",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        COD = c.String(nullable: false, maxLength: 3),
                        BAJA = c.String(nullable: false, maxLength: 1),
                        FECHA = c.DateTime(nullable: false),
                        NOM = c.String(nullable: false, maxLength: 40),
                        SEC = c.String(nullable: false, maxLength: 2),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_DCN",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        SEC = c.String(nullable: false, maxLength: 2),
                        NROTITAR = c.String(nullable: false, maxLength: 8),
                        CUITAR = c.String(nullable: false, maxLength: 11),
                        NROCONT = c.String(nullable: false, maxLength: 5),
                        FECNAC = c.DateTime(nullable: false),
                        FECVEN = c.DateTime(nullable: false),
                        NOY = c.String(nullable: false, maxLength: 30),
                        APY = c.String(nullable: false, maxLength: 30),
                        NOC = c.String(nullable: false, maxLength: 30),
                        APC = c.String(nullable: false, maxLength: 30),
                        CAR = c.String(nullable: false, maxLength: 30),
                        TIPMOT = c.String(nullable: false, maxLength: 2),
                        PATENTE = c.String(nullable: false, maxLength: 12),
                        FECEMI = c.DateTime(nullable: false),
                        CODDORNIC = c.String(nullable: false, maxLength: 230),
                        OBSDORNIC = c.String(nullable: false, maxLength: 230),
                        CODAUTROD = c.String(nullable: false, maxLength: 4),
                        APNOYAUT = c.String(nullable: false, maxLength: 60),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_DDT",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        UBI = c.String(nullable: false, maxLength: 6),
                        FEC = c.DateTime(nullable: false),
                        HOR = c.String(nullable: false, maxLength: 6),
                        EST = c.String(nullable: false, maxLength: 1),
                        LOG = c.String(nullable: false, maxLength: 1),
                        TIPO = c.String(nullable: false, maxLength: 1),
                        SEC = c.String(nullable: false, maxLength: 2),
                        UNIDAD = c.String(nullable: false, maxLength: 1),
                        FECINI = c.DateTime(nullable: false),
                        FECFIN = c.DateTime(nullable: false),
                        PARTIDA = c.String(nullable: false, maxLength: 12),
                        NCM = c.String(nullable: false, maxLength: 12),
                        EXP = c.String(nullable: false, maxLength: 23),
                        ACONDIC = c.String(nullable: false, maxLength: 1),
                        BULTOS = c.Int(nullable: false),
                        PESO = c.Int(nullable: false),
                        VALOR = c.Int(nullable: false),
                        DOC_TRANSPORTE = c.String(nullable: false, maxLength: 1),
                        CONTENEDOR = c.String(nullable: false, maxLength: 1),
                        DEVOLUCION = c.String(nullable: false, maxLength: 1),
                        DESTINO = c.String(nullable: false, maxLength: 6),
                        POSGRA = c.String(nullable: false, maxLength: 1),
                        FAC_EXP = c.String(nullable: false, maxLength: 20),
                        CTL_CUBRIMIENTO = c.String(nullable: false, maxLength: 1),
                        OFIC_ACTUACION = c.String(nullable: false, maxLength: 1),
                        registraImpForm = c.String(nullable: false, maxLength: 1),
                        ImpDiPoliza = c.String(nullable: false, maxLength: 19),
                        Consignatario = c.String(maxLength: 40),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_DHA",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        Disponibilidad = c.String(maxLength: 1),
                        FECHA = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_DIB",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        SEC = c.String(nullable: false, maxLength: 2),
                        SEL = c.String(maxLength: 4),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_DVD",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        DEPOSITO_ACTUAL = c.String(nullable: false, maxLength: 6),
                        DEPOSITO_ANTERIOR = c.String(nullable: false, maxLength: 6),
                        FECHA = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_IMP",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        RECID = c.String(nullable: false, maxLength: 1),
                        SEC = c.String(nullable: false, maxLength: 2),
                        FECHA_PRESENTACION = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_LIT",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        RECID = c.String(nullable: false, maxLength: 1),
                        EST = c.String(nullable: false, maxLength: 1),
                        FECHA = c.DateTime(nullable: false),
                        REFERENCIA = c.String(maxLength: 12),
                        DESTINO = c.String(maxLength: 12),
                        ULT_NUM = c.String(maxLength: 4),
                        ULT_ANI = c.String(maxLength: 4),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_LPP",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        SEC = c.String(nullable: false, maxLength: 2),
                        ANTERIOR = c.String(nullable: false, maxLength: 20),
                        POSTERIOR = c.String(nullable: false, maxLength: 20),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_LQA",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        FECHA = c.DateTime(),
                        RECID = c.String(nullable: false, maxLength: 1),
                        ANULADA = c.String(nullable: false, maxLength: 1),
                        ORIGEN = c.String(nullable: false, maxLength: 1),
                        NROEXPORIGEN = c.String(nullable: false, maxLength: 18),
                        FECHAORIGEN = c.DateTime(),
                        DEPOSITO = c.String(nullable: false, maxLength: 6),
                        HORA = c.String(nullable: false, maxLength: 5),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_SBT",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        FEC = c.DateTime(),
                        RECID = c.String(nullable: false, maxLength: 1),
                        RESULTADO = c.String(nullable: false, maxLength: 1),
                        ORIGEN = c.String(nullable: false, maxLength: 1),
                        PROVEEDOR = c.String(nullable: false, maxLength: 3),
                        MERCADERIA = c.String(nullable: false, maxLength: 1),
                        MOTIVO = c.String(nullable: false, maxLength: 50),
                        BULTOS = c.Int(nullable: false),
                        TIPO_BULTOS = c.String(nullable: false, maxLength: 2),
                        PESO = c.Int(nullable: false),
                        MARCAS_ANOTADAS = c.String(nullable: false, maxLength: 50),
                        PRESCRITA = c.String(nullable: false, maxLength: 1),
                        DIAS_PRESCRIPCION = c.Int(nullable: false),
                        FECHA_PRIMERA_SUBASTA = c.DateTime(),
                        PRECIO_PRIMERA_SUBASTA = c.Int(nullable: false),
                        FECHA_SUBASTA = c.DateTime(),
                        PRECIO_SUBASTA = c.Int(nullable: false),
                        COMPRADOR = c.String(nullable: false, maxLength: 3),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Rensatix_SRG",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        NUM = c.String(nullable: false, maxLength: 4),
                        ANI = c.String(nullable: false, maxLength: 4),
                        EST = c.String(nullable: false, maxLength: 1),
                        RECID = c.String(nullable: false, maxLength: 1),
                    })
                .PrimaryKey(t => t.ID);
            
            AddColumn("dbo.Despacho", "NumeroLegajo", c => c.String(maxLength: 6));
            AddColumn("dbo.Despacho", "NroFactura", c => c.String(maxLength: 20));
            AddColumn("dbo.Despacho", "EtiquetaOneil", c => c.String(maxLength: 10));
            AddColumn("dbo.Despacho", "NumeroCajaID", c => c.Int());
            AddColumn("dbo.Despacho", "TramiteID", c => c.Int());
            AddColumn("dbo.Despacho", "TransporteID", c => c.Int());
            AddColumn("dbo.Despacho", "EstadoPSADID", c => c.Int());
            AddColumn("dbo.Despacho", "CuitTransporte", c => c.String(maxLength: 11));
            AddColumn("dbo.Despacho", "UnidadServicio", c => c.String(maxLength: 20));
            AddColumn("dbo.Despacho", "Facturado", c => c.String(nullable: false, maxLength: 1));
            AddColumn("dbo.Despacho", "CantidadPaginas", c => c.Int(nullable: false));
            AddColumn("dbo.Despacho", "Familia1Desde", c => c.Int());
            AddColumn("dbo.Despacho", "Familia1Hasta", c => c.Int());
            AddColumn("dbo.Despacho", "Familia2Desde", c => c.Int());
            AddColumn("dbo.Despacho", "Familia2Hasta", c => c.Int());
            AddColumn("dbo.Despacho", "Familia3Desde", c => c.Int());
            AddColumn("dbo.Despacho", "Familia3Hasta", c => c.Int());
            AddColumn("dbo.Despacho", "Familia4Desde", c => c.Int());
            AddColumn("dbo.Despacho", "Familia4Hasta", c => c.Int());
            AddColumn("dbo.Despacho", "Familia5Desde", c => c.Int());
            AddColumn("dbo.Despacho", "Familia5Hasta", c => c.Int());
            AddColumn("dbo.Despacho", "UnidadNegocio", c => c.String(maxLength: 50));
            AddColumn("dbo.Despacho", "FechaTransferenciaFacturacion", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaWsDok", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEstadoAFIP", c => c.DateTime());
            AddColumn("dbo.Despacho", "PdfExiste", c => c.String(maxLength: 1));
            AddColumn("dbo.Despacho", "FechaPdfExiste", c => c.DateTime());
            AddColumn("dbo.Despacho", "NroReferenciaDigitalizacion", c => c.Int());
            AddColumn("dbo.Despacho", "ReferenciaDigitalizacion", c => c.String(maxLength: 1));
            AddColumn("dbo.Despacho", "IndicacionLugarFisico", c => c.String(maxLength: 250));
            AddColumn("dbo.Despacho", "CantidadFojas", c => c.Int());
            AddColumn("dbo.DespachoPendienteAFIP", "CaratulaCargada", c => c.String(nullable: false, maxLength: 1));
            AddColumn("dbo.DespachoPendienteAFIP", "ItemsCargados", c => c.String(nullable: false, maxLength: 15));
            AddColumn("dbo.DespachoPendienteAFIP", "EstadosCargados", c => c.String(nullable: false, maxLength: 15));
            AddColumn("dbo.DespachoPendienteAFIP", "BloqueosCargados", c => c.String(nullable: false, maxLength: 15));
            AddColumn("dbo.DespachoPendienteAFIP", "LiquidacionesCargadas", c => c.String(nullable: false, maxLength: 15));
            CreateIndex("dbo.Despacho", "EstadoPSADID");
            AddForeignKey("dbo.Despacho", "EstadoPSADID", "dbo.EstadoPSAD", "ID");
        }
    }
}
