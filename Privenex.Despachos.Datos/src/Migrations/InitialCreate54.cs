 namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
#if MIGRACION_REPETIDA
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
#endif
    public sealed partial class InitialCreate54 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Finanzas2",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        TipoDocumentoDepositario = c.String(),
                        NroDocumentoDepositario = c.String(),
                        Acuenta = c.Int(),
                        CodigoDespacho = c.String(),
                        TipoDocumentoCliente = c.String(),
                        NroDocumentoCliente = c.String(),
                        TipoErrorDespacho = c.Int(),
                        ClaseDespacho = c.String(),
                        FechaGeneracion = c.DateTime(),
                        FechaOficializacion = c.DateTime(),
                        NroDocumentoSIM = c.String(),
                        NroDeclaracionDespacho = c.String(),
                        OficinaVencimientoSIM = c.String(),
                        PrestacionVencimientoSIM = c.String(),
                        FechaVencimientoSIM = c.DateTime(),
                        Cuotas = c.Int(),
                        TotalDespacho = c.Double(),
                        Divisa = c.Int(),
                        GeneradoEn = c.DateTime(),
                        TipoDevolucion = c.String(),
                        NroDepositoFiscal = c.String(),
                        TipoOrigenDespacho = c.String(),
                        RetiradoPorFiscalizacion = c.String(),
                        NroBoletaReintegro = c.String(),
                        CodigoOperacionBoleta = c.String(),
                        ActuadorCabDespacho = c.Long(),
                        AutorizanteCabDespacho = c.Long(),
                        CodigoDevolucion = c.Int(),
                        RolDocumentoAutorizado = c.String(),
                        TipoValorOtorgado = c.String(),
                        ValorOtorgado = c.Double(),
                        Cuit = c.String(),
                        Id = c.String(),
                        SerieCUIT = c.String(),
                        Nombre = c.String(maxLength: 128),
                        DFE = c.String(),
                        CD = c.String(),
                        RectificadoPor = c.Long(),
                        Oficializado = c.String(),
                        FechaIngresoCabDespacho = c.DateTime(),
                        EstadoCabDespacho = c.Int(),
                        Eliminada = c.String(),
                        ActuadorEliminacion = c.String(),
                        FechaEliminacion = c.DateTime(),
                        CodEliminacionDespacho = c.Int(),
                        Autentica = c.Int(),
                        CPCEID = c.Int(),
                        FormaDePago = c.String(),
                        FechaOficializacionTransmision = c.DateTime(),
                        FechaOficializacionRecepcion = c.DateTime(),
                        CodigoBba = c.Int(),
                        MotivoReintegro = c.String(),
                        FechaGeneracionNotaCreditoNd = c.DateTime(),
                        FechaPagoNotaCreditoNd = c.DateTime(),
                        BandaNotaCreditoNd = c.String(),
                        TasaEstadistica = c.Double(),
                        TotalDespachoConTECalculada = c.Double(),
                        DespChequeo = c.String(maxLength: 128),
                        SolicitaCheqAnticipado = c.Int(),
                        GrabarMalla = c.String(),
                        TipoFinalidadOperacion = c.String(),
                        ZonaPrimariaEntrada = c.String(),
                        ZonaPrimariaSalida = c.String(),
                        Impreso = c.DateTime(),
                        IdImpresion = c.String(),
                        VencimientoPago = c.DateTime(),
                        FiscalizacionPVDigital = c.String(),
                        ComprobanteGarantia = c.String(),
                        TipoCondicionPagoCE = c.Int(),
                        FechaIngresoPagoReintegro = c.DateTime(),
                        IDCanal = c.Long(),
                        PagoAutomaticoZF = c.String(),
                        AduanaCircuito = c.String(),
                        PendienteCorreccion = c.String(),
                        NotificadoPara = c.String(),
                        MotivoRetiroFiscalizacion = c.String(),
                        SolicitadoPor = c.String(),
                        ComprobanteRetiroFiscalizacion = c.String(),
                        DespachoAnticipadoPagado = c.String(),
                        DespachoReintegroAutomatico = c.String(),
                        TNDesMercaderia = c.String(),
                        TotalDESPACHONCalculado = c.Double(),
                        CondPagoEntUrgente = c.String(),
                        CodigoCondicionPago = c.Int(),
                        NroOrdenServicio = c.Long(),
                        NroOficializacionTransmision = c.Long(),
                        NroOficializacionRecepcion = c.Long(),
                        NroBoletaBBA = c.String(),
                        CodigoBoleta = c.String(),
                        NroNotaCreditoND = c.String(),
                        InfIntDedAFSoftExce = c.String(),
                        NroOperacionSIGEADigital = c.String(),
                        CodigoEntidadFinanciera = c.String(),
                        IDMotivoFiscalizacion = c.String(),
                        IDDocumentoFiscalizacion = c.String(),
                        FormalidadAnticipada = c.String(),
                        NroDigitosLoteRechazado = c.Int(),
                        NroConsultaDJVIntango = c.Long(),
                        Estadistica = c.String(),
                        MotivoPreimpreso = c.String(),
                        AduProcDesp = c.String(),
                        CodDespVinculado = c.String(),
                        FechaOficializacionEG64 = c.DateTime(),
                        MotivoRetiroFiscalizacionEG64 = c.String(),
                        TipoDocumentoClienteExportador = c.String(),
                        NroDocumentoClienteExportador = c.String(),
                        PosicionSim = c.String(),
                        NombreCliente = c.String(),
                        NombreClienteExportador = c.String(),
                        NroDispensa = c.String(),
                        FechaPresentacionPaquetePago = c.DateTime(),
                        GeneradoCSV = c.DateTime(),
                        TotalDerechoDespacho = c.Double(),
                        EstadoDeLiquidacionDigital = c.String(),
                        FechaRegistracionCodigoOrigenSIM = c.DateTime(),
                        PuestaContable = c.DateTime(),
                        DespachodeembarqueCSV = c.DateTime(),
                        FechaPuestaControlDigital = c.DateTime(),
                        TasaEstadisticaPorItem = c.Int(),
                        FirmaBancaria = c.String(),
                        NotificarFiscalizacionExterior = c.String(),
                        ImporteBRomaneosNoSOA = c.String(),
                        IdEnvio = c.String(),
                        Resultado = c.String(),
                        FechaGenerarCsv = c.DateTime(),
                        DepositoFiscalOrigen = c.String(),
                        FechaPA0 = c.DateTime(),
                        ClaveProduccion = c.Int(),
                        FLETE = c.Double(),
                        TipoDocumentoClienteImportador = c.String(),
                        NroDocumentoClienteImportador = c.String(),
                        NombreClienteImportador = c.String(),
                        DD = c.Double(),
                        OPERACIONAmerafinanciar = c.Double(),
                        IC = c.Double(),
                        CondicionVentaKIOS = c.String(),
                        MonedaOperacionTransaccion = c.String(),
                        DERECHOEXPORT = c.Double(),
                        MONTO_FOB_EN_PESOS = c.Double(),
                        PagoAnticipado = c.String(),
                        MONTOFOBENDOLARES = c.Double(),
                        TipoOrigenEmbarque = c.String(),
                        RecaudacionBancaria = c.String(),
                        CotizacionMonedaExtranjera = c.Double(),
                        SEGURO = c.Double(),
                        MOTIVO_ANULACION_RESOLUCION = c.String(),
                        COTIZACIONMOAFIJA = c.String(),
                        TipoLiquidacionEnParcializadas = c.String(),
                        Consignatario = c.String(),
                        MaxAnio1964SinBOnif = c.DateTime(),
                        OrigenPago = c.String(),
                        PagoAutomatico = c.String(),
                    })
                .PrimaryKey(t => t.NroDespacho);
            
            CreateTable(
                "dbo.HistorialConsultaMOA",
                c => new
                    {
                        ID = c.Long(nullable: false, identity: true),
                        HoraDesde = c.DateTime(),
                        HoraHasta = c.DateTime(),
                        CantidadDeConsultasDiariasCUIT = c.Long(nullable: false),
                        TipoConsultaMOAID = c.Long(nullable: false),
                        FechaConsulta = c.DateTime(nullable: false, storeType: "date"),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.TipoConsultaMOA", t => t.TipoConsultaMOAID, cascadeDelete: true)
                .Index(t => t.TipoConsultaMOAID);
            
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaDeclaracionesInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaDeclaracionesFin", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosFin", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaGarantiasInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaGarantiasFin", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaTercerosInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaTercerosFin", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaDepositosAfectacionesInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaDepositosAfectacionesFin", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosBloqueosInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosBloqueosFin", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaLiquidacionInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaLiquidacionFin", c => c.DateTime());
            AddColumn("dbo.Despacho", "NrosBoleta", c => c.String());
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.HistorialConsultaMOA", "TipoConsultaMOAID", "dbo.TipoConsultaMOA");
            DropIndex("dbo.HistorialConsultaMOA", new[] { "TipoConsultaMOAID" });
            DropColumn("dbo.Despacho", "NrosBoleta");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaLiquidacionFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaLiquidacionInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosBloqueosFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosBloqueosInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaDepositosAfectacionesFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaDepositosAfectacionesInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaTercerosFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaTercerosInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaGarantiasFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaGarantiasInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaReintegrosInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaDeclaracionesFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaDeclaracionesInicio");
            DropTable("dbo.HistorialConsultaMOA");
            DropTable("dbo.Finanzas2");
        }
    }
}
