namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Aduanas",
                c => new
                    {
                        Codigo = c.Int(nullable: false),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            CreateTable(
                "dbo.AduanaLugarOperativo",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        Codigo = c.Int(nullable: false),
                        Descripcion = c.String(),
                        CUIT = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Aduanas", t => t.Codigo)
                .ForeignKey("dbo.CuitLoginAFIP", t => t.CUIT)
                .Index(t => t.Codigo)
                .Index(t => t.CUIT);
            
            CreateTable(
                "dbo.CuitLoginAFIP",
                c => new
                    {
                        CUIT = c.Long(nullable: false),
                        NroApoderado = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Contrasenia = c.String(),
                    })
                .PrimaryKey(t => t.CUIT);
            
            CreateTable(
                "dbo.ArchivoEstados",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        Archivo = c.String(),
                        CamposArchivoEstados = c.String(),
                        SubEstados = c.String(),
                        TablaMapeo = c.String(),
                        CampoKeyExtra = c.String(),
                        CampoValorExtra = c.String(),
                        Desactivar = c.Boolean(nullable: false),
                        CampoFuncionMapeo = c.String(),
                        SubEstadosExc = c.String(),
                        Accion = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Conceptos",
                c => new
                    {
                        Codigo = c.String(nullable: false, maxLength: 128),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            CreateTable(
                "dbo.Despacho",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        CUIT = c.Long(nullable: false),
                        EstadoActual_Fecha = c.DateTime(),
                        EstadoActual_Codigo = c.String(maxLength: 10),
                        EstadoActual_CodigoErrores = c.Int(),
                        EstadoActual_Error = c.String(),
                        NroMicDta = c.String(),
                        AnioImputacion = c.String(),
                        DepositoLugarOperativo = c.String(),
                        TipoCarga = c.String(maxLength: 128),
                        CodigoEmpresaTransportista = c.Long(),
                        DescripcionEmpresaTransportista = c.String(),
                        NroManifiesto = c.Long(),
                        ValorAduanaCalculado = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TieneBloqueos = c.Boolean(nullable: false),
                        MarcaModeloVersion_ID = c.Int(),
                        MarcaModeloVersion_ID_Referencia = c.Int(),
                        MarcaVehiculo = c.String(),
                        ModeloVehiculo = c.String(),
                        NroIdentificacionVehiculo = c.String(),
                        NroMotor = c.String(),
                        VersionVehiculo = c.String(),
                        Funcionario_CUIT = c.Long(),
                        Funcionario_Apellido = c.String(),
                        Funcionario_CUITFuncionarioFirmante = c.Long(),
                        Funcionario_CodigoDespachanteOficial = c.Int(),
                        Funcionario_DireccionFuncionario = c.String(),
                        Funcionario_DireccionReparticionActuante = c.String(),
                        Funcionario_Nombres = c.String(),
                        Funcionario_ReparticionActuante = c.String(),
                        Funcionario_Telefono = c.String(),
                        TotalNotificacionesEspontaneas = c.Int(nullable: false),
                        FechaOficializacion = c.DateTime(),
                        FechaVencimientoOficializacion = c.DateTime(),
                        FechaVencimientoPago = c.DateTime(),
                        MicDtaTransporte_AnioMicDtaTransporte = c.Int(),
                        MicDtaTransporte_CodigoAduanaMicDta = c.Int(),
                        MicDtaTransporte_FechaConfeccionMicDta = c.DateTime(),
                        MicDtaTransporte_NroMicDtaTransporte = c.Long(),
                        Moneda = c.String(maxLength: 10),
                        NroFinalizacionDespacho_FechaFinalizacion = c.DateTime(),
                        NroFinalizacionDespacho_NroOperacion = c.Int(),
                        ReferenciaInterna = c.String(),
                        PaisOrigen = c.String(maxLength: 10),
                        PaisProcedencia = c.String(maxLength: 10),
                        PosicionArancelaria = c.String(),
                        ViaTransporte = c.String(maxLength: 10),
                        TipoCambio = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TotalBultos = c.Int(nullable: false),
                        TotalBultosParcialConformado = c.Int(nullable: false),
                        TotalLineasParcialConformado = c.Int(nullable: false),
                        TotalPesoNeto = c.Double(nullable: false),
                        TotalPesoNetoParcialConformado = c.Double(nullable: false),
                    })
                .PrimaryKey(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_BeneficioReintegro",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroLinea = c.Int(nullable: false),
                        NroAyudaSIM_BeneficioReintegro = c.String(),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroLinea })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_Bloqueos",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        Sector = c.Int(nullable: false),
                        Posicion = c.Int(nullable: false),
                        FechaHoraSolicitado = c.DateTime(nullable: false),
                        FechaHoraLevantado = c.DateTime(),
                        DescripcionLevantado = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho", t => t.NroDespacho)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_Bultos",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        Cantidad = c.Int(nullable: false),
                        Tipo = c.String(maxLength: 128),
                        NroTrackingLote = c.String(),
                        Observaciones = c.String(),
                        NroLinea = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.NroLinea, t.NroDespacho })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_Documentos",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        Codigo = c.String(maxLength: 128),
                        NombreArchivo = c.String(),
                        Tipo = c.String(maxLength: 128),
                        NroLinea = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.NroLinea, t.NroDespacho })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.EstadosDeclaracion",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        Codigo = c.String(nullable: false, maxLength: 10),
                        Fecha = c.DateTime(nullable: false),
                        Nombre = c.String(),
                        CodigoEstadoAduana = c.String(),
                        DescripcionEstadoAduana = c.String(),
                        NroOperacion = c.Int(),
                        TextoSalidaAutomatica = c.String(),
                        NroItem = c.Int(),
                        FuncionarioApellido = c.String(),
                        FuncionarioNombre = c.String(),
                        FuncionarioCUIT = c.String(),
                        FuncionarioDireccion = c.String(),
                        FuncionarioTelefono = c.String(),
                        FuncionarioCodigoDespachanteOficial = c.Int(),
                        NroTicket = c.String(),
                        NroDespacho_FechaOficializacion = c.DateTime(),
                        NroDespacho_FechaVencimientoPago = c.DateTime(),
                        TextoInformado = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho", t => t.NroDespacho)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_LiquidacionTotal",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho", t => t.NroDespacho)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_Embarques",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        FactorConversion = c.Int(),
                        NroEmbarque = c.String(),
                        NroItem = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho", t => t.NroDespacho)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_Garantia",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroLinea = c.Int(nullable: false),
                        MontoGarantiaOficializacionOriginal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MontoGarantiaOficializacionFinal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MontoGarantiaPorConcepto = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroLinea })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_HistorialEstados",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        NroOperacion_NroIntAlfa = c.String(),
                        NroOperacion_NroOperLog = c.String(),
                        CodigoEstado = c.String(),
                        Fecha = c.DateTime(),
                        SubEstados = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Despacho_InformacionComplementaria",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroLinea = c.Int(nullable: false),
                        Texto = c.String(),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroLinea })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_IngresosBrutos",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        Despacho_NroDespacho = c.String(nullable: false, maxLength: 128),
                        TotalCalculadoDestinoFinal = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => t.NroDespacho)
                .ForeignKey("dbo.Despacho", t => t.Despacho_NroDespacho)
                .Index(t => t.Despacho_NroDespacho);
            
            CreateTable(
                "dbo.Despacho_IngresosBrutosItem",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroLinea = c.Int(nullable: false),
                        BaseImponibleCalculoDestinoFinal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MontoLiquidado = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroLinea })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_Liquidacion",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroLinea = c.Int(nullable: false),
                        CodigoConcepto = c.String(),
                        DescripcionConcepto = c.String(),
                        DescripcionCuenta = c.String(),
                        LiquidacionTotalID = c.Int(nullable: false),
                        TipoMovimiento = c.String(),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroLinea })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .ForeignKey("dbo.Despacho_LiquidacionTotal", t => t.LiquidacionTotalID)
                .Index(t => t.NroDespacho)
                .Index(t => t.LiquidacionTotalID);
            
            CreateTable(
                "dbo.Despacho_Liquidacion_GarantiaLinea",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        Garantia = c.String(),
                        Monto = c.String(),
                        MontoParcial = c.String(),
                        Despacho_Liquidacion_NroDespacho = c.String(maxLength: 128),
                        Despacho_Liquidacion_NroLinea = c.Int(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho_Liquidacion", t => new { t.Despacho_Liquidacion_NroDespacho, t.Despacho_Liquidacion_NroLinea })
                .Index(t => new { t.Despacho_Liquidacion_NroDespacho, t.Despacho_Liquidacion_NroLinea });
            
            CreateTable(
                "dbo.Despacho_Liquidacion_PagLinea",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        ConceptoNombre = c.String(),
                        ConceptoModo = c.String(),
                        ConceptoValor = c.Decimal(nullable: false, precision: 18, scale: 2),
                        BaseImponibleNombre = c.String(),
                        BaseImponibleModo = c.String(),
                        BaseImponibleValor = c.Decimal(nullable: false, precision: 18, scale: 2),
                        PercepcionNombre = c.String(),
                        PercepcionModo = c.String(),
                        PercepcionValor = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ExclarecimientoByPass = c.String(),
                        CantidadBase = c.Int(nullable: false),
                        MonedaBaseNombre = c.String(),
                        Despacho_Liquidacion_NroDespacho = c.String(maxLength: 128),
                        Despacho_Liquidacion_NroLinea = c.Int(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho_Liquidacion", t => new { t.Despacho_Liquidacion_NroDespacho, t.Despacho_Liquidacion_NroLinea })
                .Index(t => new { t.Despacho_Liquidacion_NroDespacho, t.Despacho_Liquidacion_NroLinea });
            
            CreateTable(
                "dbo.Despacho_LiquidacionItem",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroLinea = c.Int(nullable: false),
                        TipoPercepcion = c.Int(),
                        NroPercepcion = c.Int(),
                        AliquotaPercepcion = c.Decimal(nullable: false, precision: 18, scale: 2),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroLinea })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_LiquidacionLinea",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroLinea = c.Int(nullable: false),
                        AliquotaPercepcion = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TipoPercepcion = c.Int(),
                        NroPercepcion = c.Int(),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroLinea })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_Reintegros",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        CUITBeneficiario = c.String(),
                        MontoMonedaAduana = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MontoMonedaReintegro = c.Decimal(nullable: false, precision: 18, scale: 2),
                        NroExpedienteSimetricoAyudaSIM = c.String(),
                        TipoCalculo = c.String(),
                        TipoConfiguracion = c.String(),
                        TipoReintegroBeneficio = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho", t => t.NroDespacho)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Despacho_Terceros",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        CUIT = c.String(),
                        TipoRelacion = c.String(),
                        Denominacion_Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho", t => t.NroDespacho)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.DespachoHistorico",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        CUIT = c.Long(nullable: false),
                        EstadoActual_Fecha = c.DateTime(),
                        EstadoActual_Codigo = c.String(maxLength: 10),
                        EstadoActual_CodigoErrores = c.Int(),
                        EstadoActual_Error = c.String(),
                        NroMicDta = c.String(),
                        AnioImputacion = c.String(),
                        DepositoLugarOperativo = c.String(),
                        TipoCarga = c.String(maxLength: 128),
                        CodigoEmpresaTransportista = c.Long(),
                        DescripcionEmpresaTransportista = c.String(),
                        NroManifiesto = c.Int(),
                        ValorAduanaCalculado = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TieneBloqueos = c.Boolean(nullable: false),
                        MarcaVehiculo = c.String(),
                        ModeloVehiculo = c.String(),
                        NroIdentificacionVehiculo = c.String(),
                        NroMotor = c.String(),
                        VersionVehiculo = c.String(),
                        FechaOficializacion = c.DateTime(),
                        FechaVencimientoOficializacion = c.DateTime(),
                        FechaVencimientoPago = c.DateTime(),
                        MicDtaTransporte_AnioMicDtaTransporte = c.Int(),
                        MicDtaTransporte_CodigoAduanaMicDta = c.Int(),
                        MicDtaTransporte_FechaConfeccionMicDta = c.DateTime(),
                        MicDtaTransporte_NroMicDtaTransporte = c.Long(),
                        Moneda = c.String(maxLength: 10),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.DespachoPendienteAFIP",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        CUITLogin = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.CUITLogin });
            
            CreateTable(
                "dbo.Divisas",
                c => new
                    {
                        Codigo = c.String(nullable: false, maxLength: 10),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            CreateTable(
                "dbo.Estados",
                c => new
                    {
                        Codigo = c.String(nullable: false, maxLength: 10),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            CreateTable(
                "dbo.EstadosWebService",
                c => new
                    {
                        Codigo = c.String(nullable: false, maxLength: 10),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            CreateTable(
                "dbo.FechasReadyPendientes",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        CUIT = c.Long(nullable: false),
                        CUITLogin = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Item",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroItem = c.Int(nullable: false),
                        CodigoPaisOrigenMercaderia = c.String(maxLength: 10),
                        CodigoPaisProcedencia = c.String(maxLength: 10),
                        CodigoUnidadesMedida = c.String(maxLength: 10),
                        Cotizacion = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Descripcion = c.String(),
                        DescripcionMercaderia = c.String(),
                        DestinacionSIM = c.String(),
                        DNILocalZpe = c.String(),
                        PosicionArancelaria_TextoSH = c.String(),
                        PrecioItem = c.Decimal(nullable: false, precision: 18, scale: 2),
                        PrecioUnitario = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TieneInfoVehiculo = c.Boolean(nullable: false),
                        UnidadesMedida_CantidadUnidadesMedida = c.Double(nullable: false),
                        UnidadesMedida_Peso = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ValorAduana = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MarcaModeloVersion_ID = c.Int(),
                        MarcaModeloVersion_ID_Referencia = c.Int(),
                        FormulaInsumos_Codigo = c.String(),
                        FormulaInsumos_Descripcion = c.String(),
                        ClasificacionMercaderia_Codigo = c.String(),
                        ClasificacionMercaderia_Descripcion = c.String(),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroItem })
                .ForeignKey("dbo.Despacho", t => t.NroDespacho, cascadeDelete: true)
                .Index(t => t.NroDespacho);
            
            CreateTable(
                "dbo.Item_Documentos",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroItem = c.Int(nullable: false),
                        NroLinea = c.Int(nullable: false),
                        Codigo = c.String(maxLength: 128),
                        NombreArchivo = c.String(),
                        Tipo = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroItem, t.NroLinea })
                .ForeignKey("dbo.Item", t => new { t.NroDespacho, t.NroItem }, cascadeDelete: true)
                .Index(t => new { t.NroDespacho, t.NroItem });
            
            CreateTable(
                "dbo.Item_InformacionComplementaria",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroItem = c.Int(nullable: false),
                        NroLinea = c.Int(nullable: false),
                        Texto = c.String(),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroItem, t.NroLinea })
                .ForeignKey("dbo.Item", t => new { t.NroDespacho, t.NroItem }, cascadeDelete: true)
                .Index(t => new { t.NroDespacho, t.NroItem });
            
            CreateTable(
                "dbo.Item_Liquidacion",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroItem = c.Int(nullable: false),
                        NroLinea = c.Int(nullable: false),
                        IngresoDivisa = c.Int(nullable: false),
                        Local = c.Int(nullable: false),
                        NroDespachoFinalizacion = c.String(),
                        Precio = c.String(),
                        PrecioLinea = c.String(),
                        TipoMovimiento = c.String(),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroItem, t.NroLinea })
                .ForeignKey("dbo.Item", t => new { t.NroDespacho, t.NroItem }, cascadeDelete: true)
                .Index(t => new { t.NroDespacho, t.NroItem });
            
            CreateTable(
                "dbo.Item_Subitems",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroItem = c.Int(nullable: false),
                        NroSubitem = c.Int(nullable: false),
                        Nombre = c.String(),
                        NroSIM = c.String(),
                        NuevoValor = c.String(maxLength: 128),
                        TipoInformacion = c.String(maxLength: 128),
                        TipoValor = c.String(maxLength: 128),
                        Valor = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroItem, t.NroSubitem })
                .ForeignKey("dbo.Item", t => new { t.NroDespacho, t.NroItem }, cascadeDelete: true)
                .Index(t => new { t.NroDespacho, t.NroItem });
            
            CreateTable(
                "dbo.Item_Ventajas",
                c => new
                    {
                        NroDespacho = c.String(nullable: false, maxLength: 128),
                        NroItem = c.Int(nullable: false),
                        NroLinea = c.Int(nullable: false),
                        Ventaja = c.String(),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroItem, t.NroLinea })
                .ForeignKey("dbo.Item", t => new { t.NroDespacho, t.NroItem }, cascadeDelete: true)
                .Index(t => new { t.NroDespacho, t.NroItem });
            
            CreateTable(
                "dbo.MarcaModeloVersion",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Obligaciones",
                c => new
                    {
                        ID = c.String(nullable: false, maxLength: 128),
                        RubroCuenta = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Paises",
                c => new
                    {
                        Codigo = c.String(nullable: false, maxLength: 128),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            CreateTable(
                "dbo.RelacionesNoMostrar",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        CampoRelacion = c.String(),
                        RelacionOperLog = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.ReportesCampos",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        Campo = c.String(),
                        Orden = c.Int(nullable: false),
                        DescripcionCortaColumna = c.String(),
                        Alineacion = c.Int(nullable: false),
                        Ancho = c.Int(nullable: false),
                        BloqueadoUsuario = c.Boolean(nullable: false),
                        Filtrable = c.Boolean(nullable: false),
                        VisiblePrincipal = c.Boolean(nullable: false),
                        ReporteOrigenID = c.Int(nullable: false),
                        AgrupamientoNombre = c.String(),
                        AgrupamientoOrden = c.Int(nullable: false),
                        FormatoMonto = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.STA",
                c => new
                    {
                        id = c.Int(nullable: false, identity: true),
                        ano = c.Int(nullable: false),
                        aduana = c.Int(nullable: false),
                        est_cod = c.Int(nullable: false),
                        est_nombre = c.String(),
                        numero = c.Decimal(nullable: false, precision: 18, scale: 2),
                        reg_confirmado_guardado = c.DateTime(nullable: false),
                        usuario_guardado = c.String(),
                        fecha_respuesta = c.DateTime(nullable: false),
                        At_nro = c.Int(nullable: false),
                        cuit_titular = c.Long(nullable: false),
                        cuit_imp_exp = c.Long(),
                        nombre_imp_exp = c.String(),
                        despa_cod = c.Int(nullable: false),
                        despachante = c.String(),
                        responde = c.Int(),
                        fecha_mail = c.DateTime(nullable: false),
                        mensaje = c.String(),
                        mensaje_web = c.String(),
                        mail_copia = c.String(),
                    })
                .PrimaryKey(t => t.id);
            
            CreateTable(
                "dbo.UnidadesMedida",
                c => new
                    {
                        Codigo = c.String(nullable: false, maxLength: 10),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            CreateTable(
                "dbo.UnidadesNegocio",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Ventajas",
                c => new
                    {
                        Ventaja = c.String(nullable: false, maxLength: 128),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.Ventaja);
            
            CreateTable(
                "dbo.ViasTransporte",
                c => new
                    {
                        Codigo = c.String(nullable: false, maxLength: 10),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.AduanaLugarOperativo", "CUIT", "dbo.CuitLoginAFIP");
            DropForeignKey("dbo.AduanaLugarOperativo", "Codigo", "dbo.Aduanas");
            DropForeignKey("dbo.Item_Ventajas", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item_Subitems", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item_Liquidacion", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item_InformacionComplementaria", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item_Documentos", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Terceros", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Reintegros", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_LiquidacionLinea", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_LiquidacionItem", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Liquidacion", "LiquidacionTotalID", "dbo.Despacho_LiquidacionTotal");
            DropForeignKey("dbo.Despacho_Liquidacion_PagLinea", new[] { "Despacho_Liquidacion_NroDespacho", "Despacho_Liquidacion_NroLinea" }, "dbo.Despacho_Liquidacion");
            DropForeignKey("dbo.Despacho_Liquidacion_GarantiaLinea", new[] { "Despacho_Liquidacion_NroDespacho", "Despacho_Liquidacion_NroLinea" }, "dbo.Despacho_Liquidacion");
            DropForeignKey("dbo.Despacho_Liquidacion", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_IngresosBrutosItem", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_IngresosBrutos", "Despacho_NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_InformacionComplementaria", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Garantia", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Embarques", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_LiquidacionTotal", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.EstadosDeclaracion", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_BeneficioReintegro", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Documentos", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Bultos", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Bloqueos", "NroDespacho", "dbo.Despacho");
            DropIndex("dbo.Item_Ventajas", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item_Subitems", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item_Liquidacion", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item_InformacionComplementaria", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item_Documentos", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Terceros", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Reintegros", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_LiquidacionLinea", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_LiquidacionItem", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Liquidacion_PagLinea", new[] { "Despacho_Liquidacion_NroDespacho", "Despacho_Liquidacion_NroLinea" });
            DropIndex("dbo.Despacho_Liquidacion_GarantiaLinea", new[] { "Despacho_Liquidacion_NroDespacho", "Despacho_Liquidacion_NroLinea" });
            DropIndex("dbo.Despacho_Liquidacion", new[] { "LiquidacionTotalID" });
            DropIndex("dbo.Despacho_Liquidacion", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_IngresosBrutosItem", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_IngresosBrutos", new[] { "Despacho_NroDespacho" });
            DropIndex("dbo.Despacho_InformacionComplementaria", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Garantia", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Embarques", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_LiquidacionTotal", new[] { "NroDespacho" });
            DropIndex("dbo.EstadosDeclaracion", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_BeneficioReintegro", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Documentos", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Bultos", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Bloqueos", new[] { "NroDespacho" });
            DropIndex("dbo.AduanaLugarOperativo", new[] { "CUIT" });
            DropIndex("dbo.AduanaLugarOperativo", new[] { "Codigo" });
            DropTable("dbo.ViasTransporte");
            DropTable("dbo.Ventajas");
            DropTable("dbo.UnidadesNegocio");
            DropTable("dbo.UnidadesMedida");
            DropTable("dbo.STA");
            DropTable("dbo.ReportesCampos");
            DropTable("dbo.RelacionesNoMostrar");
            DropTable("dbo.Paises");
            DropTable("dbo.Obligaciones");
            DropTable("dbo.MarcaModeloVersion");
            DropTable("dbo.Item_Ventajas");
            DropTable("dbo.Item_Subitems");
            DropTable("dbo.Item_Liquidacion");
            DropTable("dbo.Item_InformacionComplementaria");
            DropTable("dbo.Item_Documentos");
            DropTable("dbo.Item");
            DropTable("dbo.FechasReadyPendientes");
            DropTable("dbo.EstadosWebService");
            DropTable("dbo.Estados");
            DropTable("dbo.Divisas");
            DropTable("dbo.DespachoPendienteAFIP");
            DropTable("dbo.DespachoHistorico");
            DropTable("dbo.Despacho_Terceros");
            DropTable("dbo.Despacho_Reintegros");
            DropTable("dbo.Despacho_LiquidacionLinea");
            DropTable("dbo.Despacho_LiquidacionItem");
            DropTable("dbo.Despacho_Liquidacion_PagLinea");
            DropTable("dbo.Despacho_Liquidacion_GarantiaLinea");
            DropTable("dbo.Despacho_Liquidacion");
            DropTable("dbo.Despacho_IngresosBrutosItem");
            DropTable("dbo.Despacho_IngresosBrutos");
            DropTable("dbo.Despacho_InformacionComplementaria");
            DropTable("dbo.Despacho_HistorialEstados");
            DropTable("dbo.Despacho_Garantia");
            DropTable("dbo.Despacho_Embarques");
            DropTable("dbo.Despacho_LiquidacionTotal");
            DropTable("dbo.EstadosDeclaracion");
            DropTable("dbo.Despacho_BeneficioReintegro");
            DropTable("dbo.Despacho_Documentos");
            DropTable("dbo.Despacho_Bultos");
            DropTable("dbo.Despacho_Bloqueos");
            DropTable("dbo.Despacho");
            DropTable("dbo.Conceptos");
            DropTable("dbo.ArchivoEstados");
            DropTable("dbo.CuitLoginAFIP");
            DropTable("dbo.AduanaLugarOperativo");
            DropTable("dbo.Aduanas");
        }
    }
}
