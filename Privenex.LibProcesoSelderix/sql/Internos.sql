-- Database of the DamNet entity "INTERNOS": the tables of ContextoDb (Privenex.LibProcesoSelderix), as its model maps them
-- (singular names, datetime columns, the decimal precisions and fixed-length columns set in OnModelCreating), and the stored
-- procedures ProcesoSelderixDA and ZaltanoDA call. Cross-database names: PROCESOXML is the database of the entity HISTORIAL
-- (sql/Historial.sql). The Evritra library (Privenex.LibreriaProcesoEvritra) uses catarticulos, ncm, SUFIDOS, unidades,
-- PAIS, caratula and subitems here too; it inserts caratula rows without idempresa, hence that column's default 0 (the
-- value the model saves when it is not set).
IF OBJECT_ID(N'dbo.AlertaIntervencion', N'U') IS NULL
CREATE TABLE [dbo].[AlertaIntervencion] (
    [ArticuloNro] [nvarchar](128) not null,
    [Ncm] [nvarchar](max) null,
    [Intervencion] [nvarchar](max) null,
    primary key ([ArticuloNro])
)
GO
IF OBJECT_ID(N'dbo.catarticulos', N'U') IS NULL
CREATE TABLE [dbo].[catarticulos] (
    [IdCatalogo] [nvarchar](20) not null,
    [IDARTICULO] [nvarchar](80) not null,
    [ncm] [nvarchar](15) null,
    [IdUnidad] [nvarchar](2) null,
    [Cantidad] [float] null,
    [Preciounitario] [float] null,
    [Estadistica] [nvarchar](2) null,
    [valorrelacionestadistica] [float] null,
    [IdPais] [nvarchar](3) null,
    [EstadoMerc] [nvarchar](1) null,
    [Sufijos] [nvarchar](255) null,
    [descripcion] [nvarchar](4000) null,
    [Biendeuso] [nvarchar](1) null,
    [codprorrateo] [nvarchar](30) null,
    [insumostemp] [nvarchar](20) null,
    [insumosacons] [nvarchar](20) null,
    [cancelaciones] [nvarchar](20) null,
    [cancCantidad] [nvarchar](10) null,
    [cancnroitem] [nvarchar](15) null,
    [cancnrosubitem] [nvarchar](15) null,
    [deresp] [nvarchar](50) null,
    [valorderesp] [nvarchar](50) null,
    [lapi] [nvarchar](1) null,
    [KGNETO] [float] null,
    [FOB] [float] null,
    [ITFILLER] [nvarchar](15) null,
    [otros] [nvarchar](1000) null,
    [codigoean] [nvarchar](14) null,
    [ArtKgUnitario] [float] null,
    [ONCCACategoria] [varchar](7) null,
    [ONCCACortes] [varchar](7) null,
    [usuario] [varchar](200) null,
    [fecha] [datetime] null,
    [estado] [varchar](20) null,
    [idpaisproc] [varchar](4) null,
    [naladisa] [varchar](10) null,
    [Descripcion_Rensatix] [nvarchar](400) null,
    [observacion1] [nvarchar](4000) null,
    [observacion2] [nvarchar](4000) null,
    [observacion3] [nvarchar](4000) null,
    [observacion4] [nvarchar](4000) null,
    [observacion5] [nvarchar](4000) null,
    [observacion6] [nvarchar](4000) null,
    [observacion7] [nvarchar](4000) null,
    [observacion8] [nvarchar](4000) null,
    [observacion9] [nvarchar](4000) null,
    [IDNormasOrigenNCM] [varchar](10) null,
    [IDNormasOrigenNALADISA] [varchar](10) null,
    [tieneSYDELIA] [int] null,
    [anexoSYDELIA] [varchar](10) null,
    [anexoLNAanterior] [varchar](10) null,
    primary key ([IdCatalogo], [IDARTICULO])
)
GO
IF OBJECT_ID(N'dbo.ArticuloProhibidoSelderix', N'U') IS NULL
CREATE TABLE [dbo].[ArticuloProhibidoSelderix] (
    [NroArticulo] [nvarchar](128) not null,
    primary key ([NroArticulo])
)
GO
IF OBJECT_ID(N'dbo.ArticuloSelderix', N'U') IS NULL
CREATE TABLE [dbo].[ArticuloSelderix] (
    [Interno] [nvarchar](50) not null,
    [LineaNro] [int] not null,
    [Ncm] [nvarchar](50) null,
    [PrecioUnitario] [decimal](18, 6) null,
    [Cantidad] [decimal](18, 2) null,
    [Total] [decimal](18, 2) null,
    [Catalogo] [nvarchar](50) null,
    [ArticuloNro] [nvarchar](50) null,
    [Estado] [int] not null,
    [PaisOrigen] [nvarchar](5) null,
    [PaisProcedencia] [nvarchar](5) null,
    [Sufijos] [nvarchar](max) null,
    [UnidadDeclarada] [nvarchar](5) null,
    [KgNeto] [decimal](18, 2) null,
    [Descripcion] [nvarchar](max) null,
    [EnCatalogo] [bit] not null,
    [NroFactura] [nvarchar](max) null,
    [FechaFactura] [datetime] null,
    [ValorFactura] [decimal](18, 2) null,
    [DivisaFactura] [nvarchar](max) null,
    [LineaNroFacturaSelderix] [int] null,
    [NroItemInterlog] [nvarchar](max) null,
    [NroSubitemInterlog] [nvarchar](max) null,
    [BienUso] [bit] null,
    [EstadoMercaderia] [int] null,
    [InsumosAConsumo] [decimal](18, 2) null,
    [UnidadEstadistica] [nvarchar](max) null,
    [CantidadEstadistica] [decimal](18, 2) null,
    [ConsignatarioFactura] [nvarchar](max) null,
    [VolumenTotalFactura] [decimal](18, 2) null,
    [ReferenciaSelderixImpoDefinitiva] [nvarchar](max) null,
    primary key ([Interno], [LineaNro])
)
GO
IF OBJECT_ID(N'dbo.CaratulaSelderix', N'U') IS NULL
CREATE TABLE [dbo].[CaratulaSelderix] (
    [Interno] [nvarchar](50) not null,
    [FechaCreacion] [datetime] not null,
    [Transferido] [bit] not null,
    [TipoOperacion] [int] not null,
    [MedioTransporte] [nvarchar](max) null,
    [FechaRecepcionDeSelderix] [datetime] not null,
    [Transportista] [nvarchar](max) null,
    [ReferenciaSelderix] [nvarchar](max) null,
    [EnviadoAInterlog] [bit] null,
    [Estado] [int] not null,
    [DocIdIC] [int] null,
    [DocTypeIC] [nvarchar](max) null,
    [FechaEntregaImpo] [datetime] null,
    [FechaLiberacionImpo] [datetime] null,
    [FechaModificacion] [datetime] null,
    [Usuario] [nvarchar](max) null,
    [ReferenciaSelderixAnterior] [nvarchar](max) null,
    primary key ([Interno])
)
GO
IF OBJECT_ID(N'dbo.caratula', N'U') IS NULL
CREATE TABLE [dbo].[caratula] (
    [interno] [nvarchar](40) not null,
    [idsubreg] [nvarchar](10) null,
    [idaduana] [nvarchar](4) null,
    [idaduanasal] [nvarchar](4) null,
    [cuitcliente] [nvarchar](11) null,
    [cuitdespaduana] [nvarchar](11) null,
    [idvendedor] [varchar](50) null,
    [fobdivisas] [money] null,
    [fobcoddivisas] [nvarchar](3) null,
    [fobdivcambio] [float] null,
    [fletedivisas] [money] null,
    [fletecoddivisas] [nvarchar](3) null,
    [fletedivcambio] [float] null,
    [segurodivisas] [money] null,
    [segurocoddivisas] [nvarchar](3) null,
    [seguroporcentaje] [money] null,
    [segurodivcambio] [float] null,
    [valoraprorratear] [money] null,
    [ajusteincluir] [money] null,
    [ajustededucir] [money] null,
    [idcondiciondeventa] [nvarchar](3) null,
    [idpaisdestino] [nvarchar](5) null,
    [motivodestsuspensiva] [varchar](11) null,
    [autorizdestsuspensiva] [varchar](11) null,
    [plazoautorizacion] [nvarchar](15) null,
    [cierreventa] [smalldatetime] null,
    [facilidadpago] [nvarchar](20) null,
    [facturas] [nvarchar](1) null,
    [factura1] [nvarchar](90) null,
    [factura2] [nvarchar](90) null,
    [factura3] [nvarchar](90) null,
    [factura4] [nvarchar](90) null,
    [factura5] [nvarchar](90) null,
    [factura6] [nvarchar](90) null,
    [factura7] [nvarchar](90) null,
    [factura8] [nvarchar](90) null,
    [factura9] [nvarchar](90) null,
    [factura10] [nvarchar](90) null,
    [fecha] [smalldatetime] null,
    [factorconver] [money] null,
    [via] [nvarchar](1) null,
    [cuittrans] [nvarchar](20) null,
    [trans] [nvarchar](80) null,
    [venemb] [nvarchar](80) null,
    [bandera] [nvarchar](3) null,
    [puertoemb] [nvarchar](60) null,
    [MARCABUL] [nvarchar](40) null,
    [BULNRO] [nvarchar](255) null,
    [BULCOD] [nvarchar](2) null,
    [BULTIP] [nvarchar](1) null,
    [BULPES] [float] null,
    [BULDES] [nvarchar](255) null,
    [DCEstMerc] [nvarchar](1) null,
    [DCforzarEstMerc] [nvarchar](1) null,
    [DCPaisOrigen] [nvarchar](3) null,
    [DCForzarPaisOrigen] [nvarchar](1) null,
    [DCPaisDestino] [nvarchar](3) null,
    [DCStandard] [nvarchar](1) null,
    [DCRegalias] [nvarchar](1) null,
    [DCKgNeto] [float] null,
    [DCComExt] [float] null,
    [DCBancos] [nvarchar](10) null,
    [fechaembarque] [nvarchar](10) null,
    [ONCCAAcuerdo] [varchar](7) null,
    [ONCCAElaborador] [varchar](7) null,
    [ONCCAEspecie] [varchar](7) null,
    [ONCCAFaneador] [varchar](7) null,
    [ONCCAMatadero] [varchar](7) null,
    [ONCCAMeccoorgbio] [varchar](7) null,
    [ONCCARes3106] [varchar](7) null,
    [ONCCASisPro] [varchar](7) null,
    [ONCCACategoria] [varchar](7) null,
    [ONCCACortes] [varchar](7) null,
    [ONCCAHabilitado] [varchar](1) null,
    [fechaalta] [datetime] null,
    [OpcionesIVa] [varchar](10) null,
    [OpcionesGanancias] [varchar](10) null,
    [Anexo_Vendedor] [nvarchar](50) null,
    [DATOCOMPRADOR] [varchar](40) null,
    [NROTRANSINTER] [varchar](30) null,
    [gastos_anteriores_fob] [float] null,
    [gastos_posteriores_fob] [float] null,
    [DJAI_FECHA_EMB_APROX] [datetime] null,
    [DJAI_FECHA_ARRIB_APROX] [datetime] null,
    [DC_DJAI_ForzarDescripcionMercaderia] [nvarchar](1) null,
    [DC_DJAI_DescripcionMercaderia] [nvarchar](400) null,
    [identificador_externo] [varchar](50) null,
    [CUITTRANSPORT] [varchar](11) null,
    [DJAI_FECHA_GIRO_DIV] [varchar](25) null,
    [DJAI_OTRO_GIRDIV] [varchar](25) null,
    [DJAI_PORCEN_GIRO] [varchar](25) null,
    [DJAI_TERCEROCUIT] [varchar](25) null,
    [idempresa] [int] not null default 0,
    [MercaderiaImpresionCaratula] [varchar](200) null,
    [idpaisfacturacion] [varchar](5) null,
    primary key ([interno])
)
GO
IF OBJECT_ID(N'dbo.catalogo', N'U') IS NULL
CREATE TABLE [dbo].[catalogo] (
    [idcatalogo] [nvarchar](20) not null,
    [descripcion] [nvarchar](100) null,
    [sufijoAA] [varchar](20) null,
    primary key ([idcatalogo])
)
GO
IF OBJECT_ID(N'dbo.DespachosDevueltosSelderix', N'U') IS NULL
CREATE TABLE [dbo].[DespachosDevueltosSelderix] (
    [Despacho] [nvarchar](128) not null,
    [DevolucionCorrecta] [bit] not null,
    [Observaciones] [nvarchar](max) null,
    primary key ([Despacho])
)
GO
IF OBJECT_ID(N'dbo.ErrorUsuarioDRAVARIOSelderix', N'U') IS NULL
CREATE TABLE [dbo].[ErrorUsuarioDRAVARIOSelderix] (
    [Id] [int] not null identity,
    [Interno] [nvarchar](max) null,
    [ReferenciaSelderix] [nvarchar](max) null,
    [Usuario] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    [Error] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.estadomercaderia', N'U') IS NULL
CREATE TABLE [dbo].[estadomercaderia] (
    [id] [nvarchar](128) not null,
    [Descripcion] [nvarchar](max) null,
    primary key ([id])
)
GO
IF OBJECT_ID(N'dbo.EventoCaratulaSelderix', N'U') IS NULL
CREATE TABLE [dbo].[EventoCaratulaSelderix] (
    [Id] [int] not null identity,
    [Interno] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    [Mensaje] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteATAOF', N'U') IS NULL
CREATE TABLE [dbo].[ReporteATAOF] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [FechaArribo] [datetime] null,
    [Dias] [int] null,
    [Motivo] [nvarchar](max) null,
    [Comentario] [nvarchar](max) null,
    [Via] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    [Forwarder] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteDiarioExpo', N'U') IS NULL
CREATE TABLE [dbo].[ReporteDiarioExpo] (
    [Id] [int] not null identity,
    [NroFactura] [nvarchar](max) null,
    [Carpeta] [nvarchar](max) null,
    [FechaFactura] [datetime] null,
    [Consignatario] [nvarchar](max) null,
    [PaisDestino] [nvarchar](max) null,
    [MedioTransporte] [nvarchar](max) null,
    [Transportista] [nvarchar](max) null,
    [DocumentoTransporte] [nvarchar](max) null,
    [Patentes] [nvarchar](max) null,
    [AgenteTransporte] [nvarchar](max) null,
    [CertificadoOrigen] [bit] null,
    [Intervencion] [nvarchar](max) null,
    [CertificacionGastos] [bit] null,
    [Courier] [bit] null,
    [DepositoFiscal] [nvarchar](max) null,
    [AduanaSalida] [nvarchar](max) null,
    [NroOficializacion] [nvarchar](max) null,
    [FechaOficializacion] [datetime] not null,
    [Bultos] [int] null,
    [PesoBruto] [decimal](18, 2) null,
    [Volumen] [decimal](18, 2) null,
    [CantidadUnidades] [decimal](18, 2) null,
    [ValorFactura] [decimal](18, 2) null,
    [DivisaFactura] [nvarchar](max) null,
    [CondicionVenta] [nvarchar](max) null,
    [BaseImponible] [decimal](18, 2) null,
    [ValorLiquidacion] [decimal](18, 2) null,
    [DiferenciaFCPE] [decimal](18, 2) null,
    [TipoCambio] [decimal](18, 2) null,
    [Canal] [nvarchar](max) null,
    [FechaLiberacion] [datetime] null,
    [FechaCumplido] [datetime] null,
    [GastosDORNENIA] [decimal](18, 2) null,
    [EstadoReintegro] [nvarchar](max) null,
    [Reintegros] [nvarchar](max) null,
    [AccionRequerida] [nvarchar](max) null,
    [FechaDevolucion] [datetime] null,
    [FechaReintegroPago] [datetime] null,
    [Multas] [bit] null,
    [MotivoDenuncia] [nvarchar](max) null,
    [NroSIGEA] [nvarchar](max) null,
    [MontoMulta] [decimal](18, 2) null,
    [FechaPagoMulta] [datetime] null,
    [NroDocumento] [nvarchar](max) null,
    [DerExpoAdic] [decimal](18, 2) null,
    [Fecha] [datetime] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteEntregado', N'U') IS NULL
CREATE TABLE [dbo].[ReporteEntregado] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [FechaArribo] [datetime] null,
    [FechaOficializacion] [datetime] null,
    [FechaLiberacion] [datetime] null,
    [FechaEntregado] [datetime] null,
    [Dias] [int] null,
    [Motivo] [nvarchar](max) null,
    [Comentario] [nvarchar](max) null,
    [Via] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    [Forwarder] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteExpoItem', N'U') IS NULL
CREATE TABLE [dbo].[ReporteExpoItem] (
    [Id] [int] not null identity,
    [Consignatario] [nvarchar](max) null,
    [PaisDestino] [nvarchar](max) null,
    [NroFactura] [nvarchar](max) null,
    [FechaFactura] [datetime] null,
    [CodArticulo] [nvarchar](max) null,
    [Oficializacion] [nvarchar](max) null,
    [FechaOficializacion] [datetime] null,
    [Aduana] [nvarchar](max) null,
    [PaisOrigen] [nvarchar](max) null,
    [PosicionArancelaria] [nvarchar](max) null,
    [CantidadDeclarada] [decimal](18, 2) null,
    [PrecioUnitario] [decimal](18, 2) null,
    [UnidadDeclarada] [nvarchar](max) null,
    [MontoFobDiv] [decimal](18, 2) null,
    [ReintegroFijo] [decimal](18, 2) null,
    [PorcReintegroFijo] [decimal](18, 2) null,
    [Canal] [nvarchar](max) null,
    [FechaLiberacion] [datetime] null,
    [FechaCanal] [datetime] null,
    [Carpeta] [nvarchar](max) null,
    [CarpetaSelderix] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    [DerExpoAdic] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteExtrazona', N'U') IS NULL
CREATE TABLE [dbo].[ReporteExtrazona] (
    [Id] [int] not null identity,
    [Interno] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [PaisOrigen] [nvarchar](max) null,
    [Forwarder] [nvarchar](max) null,
    [BaseImponible] [decimal](18, 2) null,
    [Monto] [decimal](18, 2) null,
    [Porcentaje] [decimal](18, 2) null,
    [Motivo] [nvarchar](max) null,
    [Comentario] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteImpo', N'U') IS NULL
CREATE TABLE [dbo].[ReporteImpo] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [FechaOficializacion] [datetime] null,
    [Despacho] [nvarchar](max) null,
    [Aduana] [nvarchar](max) null,
    [SIMI] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [PaisProcedencia] [nvarchar](max) null,
    [AjusteIncluir] [decimal](18, 2) null,
    [AjusteDeducir] [decimal](18, 2) null,
    [FechaArribo] [datetime] null,
    [TotalBultos] [decimal](18, 2) null,
    [PesoBruto] [decimal](18, 2) null,
    [PesoGuia] [decimal](18, 2) null,
    [Volumen] [decimal](18, 2) null,
    [CondicionVenta] [nvarchar](max) null,
    [MontoFob] [decimal](18, 2) null,
    [DivisaFob] [nvarchar](max) null,
    [BaseImponible] [decimal](18, 2) null,
    [MontoFlete] [decimal](18, 2) null,
    [DivisaFlete] [nvarchar](max) null,
    [MontoSeguro] [decimal](18, 2) null,
    [DivisaSeguro] [nvarchar](max) null,
    [DerImportacion] [decimal](18, 2) null,
    [TasaEstadistica] [decimal](18, 2) null,
    [Iva] [decimal](18, 2) null,
    [IvaAdic] [decimal](18, 2) null,
    [ImpGanancias] [decimal](18, 2) null,
    [Sim] [decimal](18, 2) null,
    [IngBrutos] [decimal](18, 2) null,
    [CombustLiquidos] [decimal](18, 2) null,
    [CombustLiquidosL246992] [decimal](18, 2) null,
    [ImpDioxidoCarbono] [decimal](18, 2) null,
    [AntImpGanExpo] [decimal](18, 2) null,
    [Canal] [nvarchar](max) null,
    [FechaLiberacion] [datetime] null,
    [NroFacturaSelderix] [nvarchar](max) null,
    [Estado] [nvarchar](max) null,
    [GastosCuentaYOrden] [nvarchar](max) null,
    [Honorarios] [decimal](18, 2) null,
    [NroDocumento] [nvarchar](max) null,
    [FechaEntrega] [datetime] null,
    [CarpetaSelderix] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    [NroFactura] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteImpoItem', N'U') IS NULL
CREATE TABLE [dbo].[ReporteImpoItem] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [FechaOficializacion] [datetime] null,
    [Despacho] [nvarchar](max) null,
    [Aduana] [nvarchar](max) null,
    [SIMI] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [PaisProcedencia] [nvarchar](max) null,
    [CodArticulo] [nvarchar](max) null,
    [PaisOrigen] [nvarchar](max) null,
    [PosicionArancelaria] [nvarchar](max) null,
    [CantidadDeclarada] [decimal](18, 2) null,
    [UnidadDeclarada] [nvarchar](max) null,
    [MontoFobDiv] [decimal](18, 2) null,
    [MontoFobDol] [decimal](18, 2) null,
    [MontoFlete] [decimal](18, 2) null,
    [DerImportacion] [decimal](18, 2) null,
    [PorcDerImportacion] [decimal](18, 2) null,
    [TasaEstadistica] [decimal](18, 2) null,
    [PorcTasaEstadistica] [decimal](18, 2) null,
    [Iva] [decimal](18, 2) null,
    [IvaAdicional] [decimal](18, 2) null,
    [ImpGanancias] [decimal](18, 2) null,
    [IngresosBrutos] [decimal](18, 2) null,
    [CombustLiquidos] [decimal](18, 2) null,
    [CombustLiquidosL246992] [decimal](18, 2) null,
    [ImpDioxidoCarbono] [decimal](18, 2) null,
    [FechaEntrega] [datetime] null,
    [FechaLiberacion] [datetime] null,
    [CarpetaSelderix] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteIntervencion', N'U') IS NULL
CREATE TABLE [dbo].[ReporteIntervencion] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [Modo] [nvarchar](max) null,
    [Tipo] [nvarchar](max) null,
    [FechaSolicitudVEP] [datetime] null,
    [NroVEP] [nvarchar](max) null,
    [FechaEnvioVEP] [datetime] null,
    [FechaPresentacion] [datetime] null,
    [FechaLiberacion] [datetime] null,
    [Fecha] [datetime] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteLIBEGA', N'U') IS NULL
CREATE TABLE [dbo].[ReporteLIBEGA] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [FechaArribo] [datetime] null,
    [FechaOficializacion] [datetime] null,
    [FechaLiberacion] [datetime] null,
    [Dias] [int] null,
    [Motivo] [nvarchar](max) null,
    [Comentario] [nvarchar](max) null,
    [Via] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    [Forwarder] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteOFLIB', N'U') IS NULL
CREATE TABLE [dbo].[ReporteOFLIB] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [FechaArribo] [datetime] null,
    [FechaOficializacion] [datetime] null,
    [Despacho] [nvarchar](max) null,
    [Dias] [int] null,
    [Motivo] [nvarchar](max) null,
    [Comentario] [nvarchar](max) null,
    [Via] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    [Forwarder] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteReqFondos', N'U') IS NULL
CREATE TABLE [dbo].[ReporteReqFondos] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [PaisProcedencia] [nvarchar](max) null,
    [Forwarder] [nvarchar](max) null,
    [BaseImponible] [decimal](18, 2) null,
    [DerImpo] [decimal](18, 2) null,
    [Coeficiente] [decimal](18, 2) null,
    [FechaOficPrevista] [datetime] null,
    [Fecha] [datetime] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteStatusSIMI', N'U') IS NULL
CREATE TABLE [dbo].[ReporteStatusSIMI] (
    [Id] [int] not null identity,
    [Carpeta] [nvarchar](max) null,
    [ReferenciaSelderix] [nvarchar](max) null,
    [SYDELIA] [nvarchar](max) null,
    [Modo] [nvarchar](max) null,
    [Aduana] [nvarchar](max) null,
    [OrdenCompra] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [FechaRecepcionXML] [datetime] null,
    [FechaOficializacion] [datetime] null,
    [NroOficializacion] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.ReporteVEP', N'U') IS NULL
CREATE TABLE [dbo].[ReporteVEP] (
    [Id] [int] not null identity,
    [Interno] [nvarchar](max) null,
    [NroBoleta] [nvarchar](max) null,
    [Proveedor] [nvarchar](max) null,
    [FechaOficializacion] [datetime] null,
    [Despacho] [nvarchar](max) null,
    [TipoOperacion] [nvarchar](max) null,
    [Pais] [nvarchar](max) null,
    [Monto] [decimal](18, 2) null,
    [Observaciones] [nvarchar](max) null,
    [Fecha] [datetime] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.IntervencionSelderix', N'U') IS NULL
CREATE TABLE [dbo].[IntervencionSelderix] (
    [Id] [int] not null identity,
    [Interno] [nvarchar](max) null,
    [TipoId] [int] not null,
    [FechaSolicitudVEP] [datetime] null,
    [NroVEP] [nvarchar](max) null,
    [FechaEnvioVEP] [datetime] null,
    [FechaPresentacion] [datetime] null,
    [FechaLiberacion] [datetime] null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.item', N'U') IS NULL
CREATE TABLE [dbo].[item] (
    [id] [int] not null,
    [interno] [nvarchar](40) not null,
    [IdCatalogo] [nvarchar](20) null,
    [IdArticulo] [nvarchar](20) null,
    [ncm] [nvarchar](15) null,
    [IdUnidad] [nvarchar](2) null,
    [Cantidad] [float] null,
    [Preciounitario] [money] null,
    [Estadistica] [nvarchar](2) null,
    [valorrelacionestadistica] [float] null,
    [idpais] [nvarchar](3) null,
    [EstadoMerc] [nvarchar](1) null,
    [SUFIJOS] [nvarchar](255) null,
    [descripcion] [nvarchar](4000) null,
    [Biendeuso] [nvarchar](1) null,
    [codprorrateo] [nvarchar](30) null,
    [insumostemp] [float] null,
    [insumosacons] [float] null,
    [cancelaciones] [nvarchar](20) null,
    [cancCantidad] [nvarchar](10) null,
    [cancnroitem] [nvarchar](15) null,
    [cancnrosubitem] [nvarchar](15) null,
    [naladisa] [nvarchar](50) null,
    [lista] [nvarchar](50) null,
    [totalkneto] [float] null,
    [idproc] [nvarchar](50) null,
    [ajusteinc] [float] null,
    [ajusteded] [float] null,
    [deresp] [nvarchar](50) null,
    [valorderesp] [float] null,
    [regalias] [nvarchar](1) null,
    [standard] [nvarchar](1) null,
    [lapi] [nvarchar](1) null,
    [FobTotal] [float] null,
    [TOTALKBRUTO] [float] null,
    [SBTREI] [float] null,
    [COFEXP] [float] null,
    [lman] [nvarchar](1) null,
    [ITFILLER] [varchar](80) null,
    [itflete] [float] null,
    [itseguro] [float] null,
    [itcomext] [float] null,
    [itmodif] [nvarchar](1) null,
    [ONCCACategoria] [varchar](7) null,
    [ONCCACortes] [varchar](7) null,
    [ONCCAAcuerdo] [varchar](7) null,
    [ONCCAElaborador] [varchar](7) null,
    [ONCCAEspecie] [varchar](7) null,
    [ONCCAFaneador] [varchar](7) null,
    [ONCCAMatadero] [varchar](7) null,
    [ONCCAMeccoorgbio] [varchar](7) null,
    [ONCCARes3106] [varchar](7) null,
    [ONCCASisPro] [varchar](7) null,
    [tipoitem] [varchar](1) null,
    [itemasociado] [varchar](4) null,
    [idpaisproc] [varchar](4) null,
    [OpcionesIVa] [varchar](10) null,
    [OpcionesGanancias] [varchar](10) null,
    [mineria] [varchar](5) null,
    [itventajas] [varchar](1) null,
    [item_asociado] [int] null,
    [codigoean] [varchar](28) null,
    primary key ([id], [interno])
)
GO
-- Zaltano's liquidation lines per item (entity ItemLiqZaltano), read by ZaltanoDA.ReporteItemLiq for the "Reporte
-- Liquidación Zaltano"; DESPACHO is not a column here: that query takes it from PROCESOXML's CARATULA_CARATULA.
IF OBJECT_ID(N'dbo.itemliq', N'U') IS NULL
CREATE TABLE [dbo].[itemliq] (
    [iditem] [int] not null,
    [valor] [float] null,
    [idconceptos] [nvarchar](255) not null,
    [conceptos] [nvarchar](255) null,
    [interno] [nvarchar](50) not null,
    [porcentaje] [float] null,
    [PGC] [nvarchar](1) null,
    [motivo] [nvarchar](255) null,
    [baseimp] [float] null,
    [total] [float] null,
    [porcentajeb] [numeric](18, 2) null,
    [PORCENTAJEC] [numeric](18, 2) null,
    primary key ([iditem], [idconceptos], [interno])
)
GO
IF OBJECT_ID(N'dbo.MapeoPaisSelderix', N'U') IS NULL
CREATE TABLE [dbo].[MapeoPaisSelderix] (
    [CodigoPaisSelderix] [nvarchar](50) not null,
    [CodigoPaisZaltano] [nvarchar](5) not null,
    primary key ([CodigoPaisSelderix], [CodigoPaisZaltano])
)
GO
IF OBJECT_ID(N'dbo.MapeoUnidadSelderix', N'U') IS NULL
CREATE TABLE [dbo].[MapeoUnidadSelderix] (
    [CodigoUnidadSelderix] [nvarchar](50) not null,
    [CodigoUnidadZaltano] [nvarchar](5) not null,
    primary key ([CodigoUnidadSelderix], [CodigoUnidadZaltano])
)
GO
IF OBJECT_ID(N'dbo.ncm', N'U') IS NULL
CREATE TABLE [dbo].[ncm] (
    [001] [nvarchar](10) not null,
    [002] [nvarchar](3) not null,
    [003] [nvarchar](1) not null,
    [004] [nvarchar](254) null,
    [005] [nvarchar](254) null,
    [006] [nvarchar](254) null,
    [007] [nvarchar](254) null,
    [008] [nvarchar](254) null,
    [009] [nvarchar](254) null,
    [010] [nvarchar](254) null,
    [011] [nvarchar](1) null,
    [012] [nvarchar](2) null,
    [013] [nvarchar](1) null,
    [014] [nvarchar](1) null,
    [015] [nvarchar](5) null,
    [016] [nvarchar](5) null,
    [017] [nvarchar](5) null,
    [018] [nvarchar](5) null,
    [019] [nvarchar](5) null,
    [020] [nvarchar](10) null,
    [021] [nvarchar](5) null,
    [022] [nvarchar](5) null,
    [023] [nvarchar](5) null,
    [024] [nvarchar](5) null,
    [025] [nvarchar](5) null,
    [026] [nvarchar](5) null,
    [027] [nvarchar](1) null,
    [028] [nvarchar](1) null,
    [029] [nvarchar](3) null,
    [030] [nvarchar](18) null,
    [031] [nvarchar](18) null,
    [032] [nvarchar](18) null,
    [033] [nvarchar](18) null,
    [034] [nvarchar](18) null,
    [035] [nvarchar](18) null,
    [036] [nvarchar](18) null,
    [037] [nvarchar](18) null,
    [038] [nvarchar](18) null,
    [039] [nvarchar](36) null,
    [040] [nvarchar](1) null,
    [041] [nvarchar](1) null,
    [042] [nvarchar](1) null,
    [043] [nvarchar](1) null,
    [044] [nvarchar](1) null,
    [045] [nvarchar](1) null,
    [046] [nvarchar](1) null,
    [047] [nvarchar](1) null,
    [048] [nvarchar](1) null,
    [049] [nvarchar](1) null,
    [050] [nvarchar](1) null,
    [051] [nvarchar](1) null,
    [052] [nvarchar](1) null,
    [053] [nvarchar](1) null,
    [054] [nvarchar](1) null,
    [055] [nvarchar](1) null,
    [056] [nvarchar](1) null,
    [057] [nvarchar](1) null,
    [058] [nvarchar](1) null,
    [059] [nvarchar](1) null,
    [060] [nvarchar](1) null,
    [061] [nvarchar](1) null,
    [062] [nvarchar](1) null,
    [063] [nvarchar](6) null,
    [064] [nvarchar](1) null,
    [065] [nvarchar](11) null,
    [066] [nvarchar](5) null,
    [067] [nvarchar](5) null,
    [068] [varchar](1) null,
    [069] [varchar](1) null,
    [070] [varchar](1) null,
    [071] [varchar](1) null,
    [072] [varchar](1) null,
    [073] [varchar](1) null,
    [074] [varchar](1) null,
    [075] [varchar](1) null,
    [076] [varchar](1) null,
    [POSICION_ARANCELARIA] [nvarchar](15) null,
    primary key ([001], [002], [003])
)
GO
IF OBJECT_ID(N'dbo.NcmEstampillaSelderix', N'U') IS NULL
CREATE TABLE [dbo].[NcmEstampillaSelderix] (
    [Ncm] [nvarchar](128) not null,
    primary key ([Ncm])
)
GO
IF OBJECT_ID(N'dbo.PAIS', N'U') IS NULL
CREATE TABLE [dbo].[PAIS] (
    [id] [nvarchar](5) not null,
    [descripcion] [nvarchar](30) null,
    primary key ([id])
)
GO
IF OBJECT_ID(N'dbo.ParametrosProcesoSelderix', N'U') IS NULL
CREATE TABLE [dbo].[ParametrosProcesoSelderix] (
    [Id] [int] not null identity,
    [CarpetaFtpInterlog] [nvarchar](max) null,
    [PuertoFtpInterlog] [int] not null,
    [NombreUsuarioFtpInterlog] [nvarchar](max) null,
    [PasswordFtpInterlog] [nvarchar](max) null,
    [EmailDesde] [nvarchar](max) null,
    [EmailPara] [nvarchar](max) null,
    [HostEmail] [nvarchar](max) null,
    [PuertoEmail] [int] not null,
    [NombreUsuarioEmail] [nvarchar](max) null,
    [PasswordEmail] [nvarchar](max) null,
    [UsarSSLEmail] [bit] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpo', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpo] (
    [Id] [int] not null identity,
    [request_id] [int] null,
    [doc_id] [int] null,
    [doc_type] [nvarchar](10) null,
    [Interno] [nvarchar](50) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoCustomsDocLine', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoCustomsDocLine] (
    [Id] [int] not null identity,
    [SelderixExpoCustomsDocumentId] [int] not null,
    [customs_doc_line_id] [int] null,
    [invoice_line_id] [int] null,
    [invoice_number] [nvarchar](60) null,
    [invoice_reference] [nvarchar](150) null,
    [customs_doc_line_qty] [decimal](18, 2) null,
    [customs_doc_line_price] [decimal](18, 2) null,
    [nr] [int] null,
    [vlr_insumos_imp_usd] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoCustomsDocument', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoCustomsDocument] (
    [Id] [int] not null identity,
    [SelderixExpoId] [int] not null,
    [customs_doc_id] [int] null,
    [customs_doc_type] [nvarchar](20) null,
    [customs_doc_description] [nvarchar](150) null,
    [customs_doc_shipping_number] [nvarchar](1000) null,
    [customs_doc_shipping_ref] [nvarchar](1000) null,
    [customs_doc_status_code] [nvarchar](20) null,
    [customs_doc_status_description] [nvarchar](150) null,
    [customs_doc_sending_date] [nvarchar](10) null,
    [customs_doc_currency] [nvarchar](20) null,
    [customs_doc_total] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoExporter', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoExporter] (
    [Id] [int] not null identity,
    [SelderixExpoShippingProcessId] [int] not null,
    [division] [nvarchar](20) null,
    [company_code] [nvarchar](30) null,
    [company_doc_type] [nvarchar](150) null,
    [company_doc_number] [nvarchar](30) null,
    [company_id] [int] null,
    [company_name] [nvarchar](120) null,
    [company_address] [nvarchar](120) null,
    [company_country] [nvarchar](150) null,
    [bill_center] [nvarchar](50) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoice', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoice] (
    [Id] [int] not null identity,
    [SelderixExpoShippingProcessId] [int] not null,
    [invoice_number] [nvarchar](60) null,
    [invoice_year] [int] null,
    [invoice_reference] [nvarchar](150) null,
    [invoice_currency] [nvarchar](20) null,
    [number] [nvarchar](60) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceDates', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceDates] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceId] [int] not null,
    [date_type_description] [nvarchar](4000) null,
    [date_expected] [nvarchar](10) null,
    [date_accomplishment] [nvarchar](10) null,
    [type] [nvarchar](20) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLine', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLine] (
    [PK] [int] not null identity,
    [SelderixExpoInvoiceId] [int] not null,
    [invoice_line_nr] [int] null,
    [invoice_line_item_code] [nvarchar](256) null,
    [invoice_line_item_description] [nvarchar](520) null,
    [invoice_line_unit] [nvarchar](20) null,
    [invoice_line_unit_description] [nvarchar](150) null,
    [invoice_line_fiscal_classification] [nvarchar](20) null,
    [id] [int] null,
    primary key ([PK])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItem', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItem] (
    [PK] [int] not null identity,
    [SelderixExpoInvoiceLineId] [int] not null,
    [item_code] [nvarchar](256) null,
    [item_description] [nvarchar](2000) null,
    [item_description_generic] [nvarchar](520) null,
    [item_description_invoice] [nvarchar](4000) null,
    [item_fiscal_classification_type] [nvarchar](20) null,
    [item_fiscal_classification] [nvarchar](20) null,
    [item_translation] [nvarchar](4000) null,
    [item_tecnical_description] [nvarchar](4000) null,
    [item_unit] [nvarchar](20) null,
    [item_unit_description] [nvarchar](150) null,
    [item_stat_unit] [nvarchar](150) null,
    [item_ad_valorem] [decimal](18, 2) null,
    [item_tax_value_aggregate] [decimal](18, 2) null,
    [item_tax_adtional] [decimal](18, 2) null,
    [item_tax_tabacos] [decimal](18, 2) null,
    [item_tax_ad_drinks] [decimal](18, 2) null,
    [item_tax_specific] [nchar](1) null,
    [item_tax_gas] [nchar](1) null,
    [item_tax_cars] [nchar](1) null,
    [id] [int] null,
    primary key ([PK])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItemAdditionalData', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemAdditionalData] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineAdditionalItemId] [int] not null,
    [additional_type_code] [nvarchar](20) null,
    [additional_type_description] [nvarchar](150) null,
    [additional_code] [nvarchar](20) null,
    [additional_description] [nvarchar](150) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItemDescriptionData', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemDescriptionData] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineAdditionalItemId] [int] not null,
    [item_type] [nvarchar](20) null,
    [item_application] [nvarchar](20) null,
    [item_country_code] [nvarchar](20) null,
    [item_country_description] [nvarchar](150) null,
    [item_language_code] [nvarchar](20) null,
    [item_language_description] [nvarchar](150) null,
    [item_entity_code] [nvarchar](30) null,
    [item_entity_address_code] [nvarchar](30) null,
    [item_description] [nvarchar](4000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItemMarks', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemMarks] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineAdditionalItemId] [int] not null,
    [item_internal_tax] [nchar](1) null,
    [item_stamps] [nchar](1) null,
    [item_label] [nchar](1) null,
    [item_previous_intervention] [nchar](1) null,
    [item_prohibition_restriction] [nchar](1) null,
    [item_antiduping] [nchar](1) null,
    [item_statistic_execution] [nchar](1) null,
    [item_certificate_origin] [nchar](1) null,
    [item_reference_value] [nchar](1) null,
    [item_sanitary_emergency] [nchar](1) null,
    [item_tariff_max] [nchar](1) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItemOtherDocs', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemOtherDocs] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineAdditionalItemId] [int] not null,
    [item_needs] [nchar](1) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItemSuffix', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemSuffix] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineAdditionalItemId] [int] not null,
    [item_suffix_code] [nvarchar](20) null,
    [item_suffix_value] [nvarchar](150) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDates', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineDates] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineId] [int] not null,
    [date_type_description] [nvarchar](4000) null,
    [date_expected] [nvarchar](10) null,
    [date_accomplishment] [nvarchar](10) null,
    [type] [nvarchar](20) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetail', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineDetail] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineId] [int] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetailDates', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineDetailDates] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineDetailId] [int] not null,
    [date_type_description] [nvarchar](4000) null,
    [date_expected] [nvarchar](10) null,
    [date_accomplishment] [nvarchar](10) null,
    [type] [nvarchar](20) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetailPartners', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineDetailPartners] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineDetailId] [int] not null,
    [type] [nvarchar](20) null,
    [partners_code] [nvarchar](30) null,
    [partners_name] [nvarchar](150) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetailText', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineDetailText] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineDetailId] [int] not null,
    [type] [nvarchar](30) null,
    [text_code] [nvarchar](30) null,
    [text_description] [nvarchar](4000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetailValues', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineDetailValues] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineDetailId] [int] not null,
    [type] [nvarchar](30) null,
    [value] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLinePartners', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLinePartners] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineId] [int] not null,
    [type] [nvarchar](20) null,
    [partners_code] [nvarchar](30) null,
    [partners_name] [nvarchar](150) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineText', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineText] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineId] [int] not null,
    [type] [nvarchar](30) null,
    [text_code] [nvarchar](30) null,
    [text_description] [nvarchar](4000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineValues', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceLineValues] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceLineId] [int] not null,
    [type] [nvarchar](30) null,
    [value] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoicePartners', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoicePartners] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceId] [int] not null,
    [type] [nvarchar](20) null,
    [partners_code] [nvarchar](30) null,
    [partners_name] [nvarchar](150) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceText', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceText] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceId] [int] not null,
    [type] [nvarchar](30) null,
    [text_code] [nvarchar](30) null,
    [text_description] [nvarchar](4000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceValues', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoInvoiceValues] (
    [Id] [int] not null identity,
    [SelderixExpoInvoiceId] [int] not null,
    [type] [nvarchar](30) null,
    [value] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcess', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoShippingProcess] (
    [Id] [int] not null identity,
    [SelderixExpoCustomsDocumentId] [int] not null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcessDates', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoShippingProcessDates] (
    [Id] [int] not null identity,
    [SelderixExpoShippingProcessId] [int] not null,
    [date_type_description] [nvarchar](4000) null,
    [date_expected] [nvarchar](10) null,
    [date_accomplishment] [nvarchar](10) null,
    [type] [nvarchar](20) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcessPartners', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoShippingProcessPartners] (
    [Id] [int] not null identity,
    [SelderixExpoShippingProcessId] [int] not null,
    [type] [nvarchar](20) null,
    [partners_code] [nvarchar](30) null,
    [partners_name] [nvarchar](150) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcessText', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoShippingProcessText] (
    [Id] [int] not null identity,
    [SelderixExpoShippingProcessId] [int] not null,
    [type] [nvarchar](30) null,
    [text_code] [nvarchar](30) null,
    [text_description] [nvarchar](4000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcessValues', N'U') IS NULL
CREATE TABLE [dbo].[SelderixExpoShippingProcessValues] (
    [Id] [int] not null identity,
    [SelderixExpoShippingProcessId] [int] not null,
    [type] [nvarchar](30) null,
    [value] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpo', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpo] (
    [Id] [int] not null identity,
    [request_id] [int] null,
    [doc_id] [int] null,
    [doc_tipo] [nvarchar](10) null,
    [Interno] [nvarchar](50) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbaqueAduanaDocumentoOrigem', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbaqueAduanaDocumentoOrigem] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueAduanaId] [int] not null,
    [documento_origem] [nvarchar](20) null,
    [nr_documento_origem] [nvarchar](1000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarque] (
    [Id] [int] not null identity,
    [SelderixImpoId] [int] not null,
    [embarque] [nvarchar](1000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduana', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueAduana] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [id_documento] [int] null,
    [documento] [nvarchar](20) null,
    [descripcion_documento] [nvarchar](150) null,
    [nr_despacho_documento] [nvarchar](1000) null,
    [referencia_documento] [nvarchar](1000) null,
    [nr_registro_documento] [nvarchar](1000) null,
    [situacion] [nvarchar](20) null,
    [descripcion_situacion] [nvarchar](150) null,
    [fecha_situacion] [nvarchar](10) null,
    [fecha_expiracion] [nvarchar](10) null,
    [moneda_documento] [nvarchar](20) null,
    [suma_total_documento] [decimal](18, 2) null,
    [via_transporte_codigo] [nvarchar](max) null,
    [via_transporte_descripcion] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduanaLineasDocumento', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumento] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueAduanaId] [int] not null,
    [id_linha] [int] null,
    [factura_documento] [nvarchar](25) null,
    [reference_vendor] [nvarchar](25) null,
    [factura_data] [nvarchar](10) null,
    [incoterms_factura] [nvarchar](20) null,
    [codigo_exportador] [nvarchar](60) null,
    [empresa_exportador] [nvarchar](150) null,
    [direccion_cod_exportador] [nvarchar](30) null,
    [direccion_exportador] [nvarchar](161) null,
    [cod_pais_exportador] [nvarchar](20) null,
    [origem_pais_exportador] [nvarchar](150) null,
    [codigo_proveedor] [nvarchar](60) null,
    [empresa_proveedor] [nvarchar](150) null,
    [direccion_cod_proveedor] [nvarchar](30) null,
    [direccion_proveedor] [nvarchar](161) null,
    [linea_factura] [int] null,
    [id_linea_factura] [int] null,
    [cantidades_linea] [decimal](18, 2) null,
    [unidad_medida_linea] [nvarchar](20) null,
    [precio_unitario_linea] [decimal](19, 6) null,
    [peso_unitario_linea] [decimal](18, 2) null,
    [usado_linea] [nchar](1) null,
    [codigo_fabricante] [nvarchar](60) null,
    [empresa_fabricante] [nvarchar](150) null,
    [codigo_pais_fabricante] [nvarchar](20) null,
    [descripcion_pais_fabricante] [nvarchar](150) null,
    [fabricante_part_number] [nvarchar](40) null,
    [cod_pais_linea] [nvarchar](20) null,
    [valor_pais_linea] [nvarchar](150) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueAduanaLineaDocumentoId] [int] not null,
    [usuario] [nvarchar](120) null,
    [cod_articulo] [nvarchar](256) null,
    [pos_arancelaria] [nvarchar](20) null,
    [tipo_licencia] [nvarchar](4) null,
    [traduccion] [nvarchar](4000) null,
    [declaracion] [nvarchar](4000) null,
    [articulo_factura] [nvarchar](256) null,
    [descripcion_material] [nvarchar](520) null,
    [pos_arancelaria_articulo] [nvarchar](8) null,
    [descripcion_articulo] [nvarchar](4000) null,
    [und_estad_articulo] [nvarchar](150) null,
    [articulo_ad_valorem] [decimal](18, 2) null,
    [articulo_impuestos_valor_agregado] [decimal](18, 2) null,
    [articulo_impuesto_adicional] [decimal](18, 2) null,
    [articulo_impuesto_tabacos] [decimal](18, 2) null,
    [articulo_impuesto_adicional_bebidas] [decimal](18, 2) null,
    [articulo_derechos_especifico] [nchar](1) null,
    [articulo_impuestos_combustibles] [nchar](1) null,
    [articulo_Impuestos_veiculos] [nchar](1) null,
    [codigo_articulo_factura] [nvarchar](256) null,
    [descripcion_generica_material] [nvarchar](520) null,
    [descripcion_factura] [nvarchar](520) null,
    [codigo_unidad_medida] [nvarchar](20) null,
    [descripcion_unidad_medida] [nvarchar](150) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialId] [int] not null,
    [codigo_tipo_adicional] [nvarchar](4000) null,
    [descripcion_tipo_adicional] [nvarchar](4000) null,
    [codigo_adicional] [nvarchar](4000) null,
    [descripcion_adicional] [nvarchar](4000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueAduanaLineaDocumentoMaterialId] [int] not null,
    [tipo] [nvarchar](20) null,
    [aplicacao] [nvarchar](15) null,
    [pais_codigo] [nvarchar](20) null,
    [pais_descripcion] [nvarchar](150) null,
    [idioma_codigo] [nvarchar](20) null,
    [idioma_descripcion] [nvarchar](150) null,
    [entidade_codigo] [nvarchar](60) null,
    [entidade_direccion_codigo] [nvarchar](30) null,
    [descripcion] [nvarchar](4000) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAgenteAduanal', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueAgenteAduanal] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [agente_aduanal_tp_documento] [nvarchar](150) null,
    [agente_aduanal_nr_documento] [nvarchar](20) null,
    [agente_aduanal_cod] [nvarchar](60) null,
    [agente_aduanal_empresa] [nvarchar](150) null,
    [agente_aduanal_direccion_cod] [nvarchar](30) null,
    [agente_aduanal_direccion] [nvarchar](161) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAgenteCarga', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueAgenteCarga] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [agente_carga_tp_documento] [nvarchar](150) null,
    [agente_carga_nr_documento] [nvarchar](20) null,
    [agente_carga_cod] [nvarchar](60) null,
    [agente_carga_empresa] [nvarchar](150) null,
    [agente_carga_direccion_cod] [nvarchar](30) null,
    [agente_carga_direccion] [nvarchar](161) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAgenteResp', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueAgenteResp] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [agente_resp_tp_documento] [nvarchar](150) null,
    [agente_resp_nr_documento] [nvarchar](20) null,
    [codigo_agente_resp] [nvarchar](60) null,
    [agente_resp_empresa] [nvarchar](150) null,
    [agente_resp_direccion_cod] [nvarchar](30) null,
    [agente_resp_direccion] [nvarchar](161) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueEmbalaje', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueEmbalaje] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [tipo_emb_codigo] [nvarchar](10) null,
    [tipo_emb_desc] [nvarchar](150) null,
    [total_bultos] [int] null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueFlete', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueFlete] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [tipo_flete] [nvarchar](20) null,
    [moneda_flete] [nvarchar](20) null,
    [valor_total_flete] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueImportador', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueImportador] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [division] [nvarchar](20) null,
    [cod_emp] [nvarchar](30) null,
    [empresa_tp_documento] [nvarchar](150) null,
    [empresa_nr_documento] [nvarchar](30) null,
    [id_cnpj_cuit_rut] [nvarchar](30) null,
    [razon_social] [nvarchar](120) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueSeguro', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueSeguro] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [moneda_seguro] [nvarchar](20) null,
    [seguro_moneda_nacional] [decimal](18, 2) null,
    [seguro_alicuota] [decimal](18, 2) null,
    [seguro_en_la_moneda] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueTransportista', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueTransportista] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueId] [int] not null,
    [transportista_tp_documento] [nvarchar](150) null,
    [transportista_nr_documento] [nvarchar](20) null,
    [codigo_transportista] [nvarchar](30) null,
    [transportista_empresa] [nvarchar](150) null,
    [transportista_direccion_cod] [nvarchar](30) null,
    [transportista_direccion] [nvarchar](161) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueValorFlete', N'U') IS NULL
CREATE TABLE [dbo].[SelderixImpoDadosEmbarqueValorFlete] (
    [Id] [int] not null identity,
    [SelderixImpoDadosEmbarqueFleteId] [int] not null,
    [valor_prepaid] [decimal](18, 2) null,
    [valor_collect] [decimal](18, 2) null,
    [valor_terrnacional] [decimal](18, 2) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.subitems', N'U') IS NULL
CREATE TABLE [dbo].[subitems] (
    [id] [int] not null identity,
    [id2] [nvarchar](50) null,
    [interno] [nvarchar](40) null,
    [IdCatalogo] [varchar](40) null,
    [IDARTICULO] [nvarchar](80) null,
    [ncm] [nvarchar](15) null,
    [IdUnidad] [nvarchar](2) null,
    [Cantidad] [float] null,
    [Preciounitario] [money] null,
    [Estadistica] [nvarchar](2) null,
    [valorrelacionestadistica] [float] null,
    [IdPais] [nvarchar](3) null,
    [EstadoMerc] [nvarchar](1) null,
    [descripcion] [nvarchar](4000) null,
    [Biendeuso] [nvarchar](1) null,
    [codprorrateo] [nvarchar](30) null,
    [insumostemp] [float] null,
    [insumosacons] [float] null,
    [cancelaciones] [nvarchar](20) null,
    [cancCantidad] [nvarchar](10) null,
    [cancnroitem] [nvarchar](15) null,
    [cancnrosubitem] [nvarchar](15) null,
    [deresp] [nvarchar](50) null,
    [valorderesp] [money] null,
    [SUFIJOS] [nvarchar](255) null,
    [lapi] [nvarchar](1) null,
    [KGNETO] [float] null,
    [KGBRUTO] [float] null,
    [FOB] [float] null,
    [SBTREI] [float] null,
    [ITFILLER] [varchar](80) null,
    [otros] [nvarchar](1000) null,
    [codigoean] [varchar](28) null,
    [ONCCACategoria] [varchar](7) null,
    [ONCCACortes] [varchar](7) null,
    [idext] [int] null,
    [certorig] [varchar](255) null,
    [ctit] [varchar](20) null,
    [tipoitem] [varchar](1) null,
    [idpaisproc] [varchar](4) null,
    [idexportacion] [int] null,
    [ajusteincluir] [float] null,
    [ajustededucir] [float] null,
    [naladisa] [varchar](10) null,
    [Descripcion_Rensatix] [nvarchar](400) null,
    [factura_nro] [varchar](30) null,
    [itventajas] [varchar](1) null,
    [NROITEM] [varchar](4) null,
    [NROSUBITEM] [varchar](4) null,
    [item_asociado] [int] null,
    [CodArtAlternativo] [varchar](50) null,
    [IDNormasOrigenNCM] [varchar](10) null,
    [IDNormasOrigenNALADISA] [varchar](10) null,
    primary key ([id])
)
GO
IF OBJECT_ID(N'dbo.subregimen', N'U') IS NULL
CREATE TABLE [dbo].[subregimen] (
    [id] [nvarchar](10) not null,
    [descripcion] [nvarchar](60) null,
    primary key ([id])
)
GO
IF OBJECT_ID(N'dbo.SUFIDOS', N'U') IS NULL
CREATE TABLE [dbo].[SUFIDOS] (
    [SIM] [nvarchar](14) not null,
    [SUFIJO] [nvarchar](4) not null,
    [NORMA] [nvarchar](13) null,
    [DETALLE] [nvarchar](136) null,
    primary key ([SIM], [SUFIJO])
)
GO
IF OBJECT_ID(N'dbo.TipoIntervencionSelderix', N'U') IS NULL
CREATE TABLE [dbo].[TipoIntervencionSelderix] (
    [Id] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([Id])
)
GO
IF OBJECT_ID(N'dbo.unidades', N'U') IS NULL
CREATE TABLE [dbo].[unidades] (
    [id] [nvarchar](255) not null,
    [Descripcion] [nvarchar](255) null,
    [simple] [nvarchar](255) null,
    primary key ([id])
)
GO
IF OBJECT_ID(N'dbo.ArticuloSelderix_CaratulaSelderix', N'F') IS NULL
ALTER TABLE [dbo].[ArticuloSelderix] ADD CONSTRAINT [ArticuloSelderix_CaratulaSelderix] foreign key ([Interno]) references [dbo].[CaratulaSelderix]([Interno]) on delete cascade
GO
IF OBJECT_ID(N'dbo.CaratulaSelderix_SelderixExpo', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpo] ADD CONSTRAINT [CaratulaSelderix_SelderixExpo] foreign key ([Interno]) references [dbo].[CaratulaSelderix]([Interno]) on delete cascade
GO
IF OBJECT_ID(N'dbo.CaratulaSelderix_SelderixImpo', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpo] ADD CONSTRAINT [CaratulaSelderix_SelderixImpo] foreign key ([Interno]) references [dbo].[CaratulaSelderix]([Interno]) on delete cascade
GO
IF OBJECT_ID(N'dbo.IntervencionSelderix_Tipo', N'F') IS NULL
ALTER TABLE [dbo].[IntervencionSelderix] ADD CONSTRAINT [IntervencionSelderix_Tipo] foreign key ([TipoId]) references [dbo].[TipoIntervencionSelderix]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpo_customs_document', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoCustomsDocument] ADD CONSTRAINT [SelderixExpo_customs_document] foreign key ([SelderixExpoId]) references [dbo].[SelderixExpo]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoCustomsDocument_customs_doc_line', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoCustomsDocLine] ADD CONSTRAINT [SelderixExpoCustomsDocument_customs_doc_line] foreign key ([SelderixExpoCustomsDocumentId]) references [dbo].[SelderixExpoCustomsDocument]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoCustomsDocument_shipping_process', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoShippingProcess] ADD CONSTRAINT [SelderixExpoCustomsDocument_shipping_process] foreign key ([SelderixExpoCustomsDocumentId]) references [dbo].[SelderixExpoCustomsDocument]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoice_date', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceDates] ADD CONSTRAINT [SelderixExpoInvoice_date] foreign key ([SelderixExpoInvoiceId]) references [dbo].[SelderixExpoInvoice]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoice_invoice_line', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLine] ADD CONSTRAINT [SelderixExpoInvoice_invoice_line] foreign key ([SelderixExpoInvoiceId]) references [dbo].[SelderixExpoInvoice]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoice_partners', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoicePartners] ADD CONSTRAINT [SelderixExpoInvoice_partners] foreign key ([SelderixExpoInvoiceId]) references [dbo].[SelderixExpoInvoice]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoice_text', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceText] ADD CONSTRAINT [SelderixExpoInvoice_text] foreign key ([SelderixExpoInvoiceId]) references [dbo].[SelderixExpoInvoice]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoice_value', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceValues] ADD CONSTRAINT [SelderixExpoInvoice_value] foreign key ([SelderixExpoInvoiceId]) references [dbo].[SelderixExpoInvoice]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLine_additional_item', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItem] ADD CONSTRAINT [SelderixExpoInvoiceLine_additional_item] foreign key ([SelderixExpoInvoiceLineId]) references [dbo].[SelderixExpoInvoiceLine]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLine_date', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineDates] ADD CONSTRAINT [SelderixExpoInvoiceLine_date] foreign key ([SelderixExpoInvoiceLineId]) references [dbo].[SelderixExpoInvoiceLine]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLine_detail', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineDetail] ADD CONSTRAINT [SelderixExpoInvoiceLine_detail] foreign key ([SelderixExpoInvoiceLineId]) references [dbo].[SelderixExpoInvoiceLine]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLine_partners', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLinePartners] ADD CONSTRAINT [SelderixExpoInvoiceLine_partners] foreign key ([SelderixExpoInvoiceLineId]) references [dbo].[SelderixExpoInvoiceLine]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLine_text', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineText] ADD CONSTRAINT [SelderixExpoInvoiceLine_text] foreign key ([SelderixExpoInvoiceLineId]) references [dbo].[SelderixExpoInvoiceLine]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLine_value', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineValues] ADD CONSTRAINT [SelderixExpoInvoiceLine_value] foreign key ([SelderixExpoInvoiceLineId]) references [dbo].[SelderixExpoInvoiceLine]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItem_data', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemAdditionalData] ADD CONSTRAINT [SelderixExpoInvoiceLineAdditionalItem_data] foreign key ([SelderixExpoInvoiceLineAdditionalItemId]) references [dbo].[SelderixExpoInvoiceLineAdditionalItem]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItem_item_additional_description', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemDescriptionData] ADD CONSTRAINT [SelderixExpoInvoiceLineAdditionalItem_item_additional_description] foreign key ([SelderixExpoInvoiceLineAdditionalItemId]) references [dbo].[SelderixExpoInvoiceLineAdditionalItem]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItem_item_marks', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemMarks] ADD CONSTRAINT [SelderixExpoInvoiceLineAdditionalItem_item_marks] foreign key ([SelderixExpoInvoiceLineAdditionalItemId]) references [dbo].[SelderixExpoInvoiceLineAdditionalItem]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItem_item_other_docs', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemOtherDocs] ADD CONSTRAINT [SelderixExpoInvoiceLineAdditionalItem_item_other_docs] foreign key ([SelderixExpoInvoiceLineAdditionalItemId]) references [dbo].[SelderixExpoInvoiceLineAdditionalItem]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineAdditionalItem_item_sulffix', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineAdditionalItemSuffix] ADD CONSTRAINT [SelderixExpoInvoiceLineAdditionalItem_item_sulffix] foreign key ([SelderixExpoInvoiceLineAdditionalItemId]) references [dbo].[SelderixExpoInvoiceLineAdditionalItem]([PK]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetail_data', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineDetailValues] ADD CONSTRAINT [SelderixExpoInvoiceLineDetail_data] foreign key ([SelderixExpoInvoiceLineDetailId]) references [dbo].[SelderixExpoInvoiceLineDetail]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetail_date', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineDetailDates] ADD CONSTRAINT [SelderixExpoInvoiceLineDetail_date] foreign key ([SelderixExpoInvoiceLineDetailId]) references [dbo].[SelderixExpoInvoiceLineDetail]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetail_partners', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineDetailPartners] ADD CONSTRAINT [SelderixExpoInvoiceLineDetail_partners] foreign key ([SelderixExpoInvoiceLineDetailId]) references [dbo].[SelderixExpoInvoiceLineDetail]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoInvoiceLineDetail_text', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoiceLineDetailText] ADD CONSTRAINT [SelderixExpoInvoiceLineDetail_text] foreign key ([SelderixExpoInvoiceLineDetailId]) references [dbo].[SelderixExpoInvoiceLineDetail]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcess_date', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoShippingProcessDates] ADD CONSTRAINT [SelderixExpoShippingProcess_date] foreign key ([SelderixExpoShippingProcessId]) references [dbo].[SelderixExpoShippingProcess]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcess_exporter', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoExporter] ADD CONSTRAINT [SelderixExpoShippingProcess_exporter] foreign key ([SelderixExpoShippingProcessId]) references [dbo].[SelderixExpoShippingProcess]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcess_invoice', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoInvoice] ADD CONSTRAINT [SelderixExpoShippingProcess_invoice] foreign key ([SelderixExpoShippingProcessId]) references [dbo].[SelderixExpoShippingProcess]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcess_partners', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoShippingProcessPartners] ADD CONSTRAINT [SelderixExpoShippingProcess_partners] foreign key ([SelderixExpoShippingProcessId]) references [dbo].[SelderixExpoShippingProcess]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcess_text', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoShippingProcessText] ADD CONSTRAINT [SelderixExpoShippingProcess_text] foreign key ([SelderixExpoShippingProcessId]) references [dbo].[SelderixExpoShippingProcess]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixExpoShippingProcess_value', N'F') IS NULL
ALTER TABLE [dbo].[SelderixExpoShippingProcessValues] ADD CONSTRAINT [SelderixExpoShippingProcess_value] foreign key ([SelderixExpoShippingProcessId]) references [dbo].[SelderixExpoShippingProcess]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpo_dados_embarque', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarque] ADD CONSTRAINT [SelderixImpo_dados_embarque] foreign key ([SelderixImpoId]) references [dbo].[SelderixImpo]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_aduana', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueAduana] ADD CONSTRAINT [SelderixImpoDadosEmbarque_aduana] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_agente_aduanal', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueAgenteAduanal] ADD CONSTRAINT [SelderixImpoDadosEmbarque_agente_aduanal] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_agente_carga', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueAgenteCarga] ADD CONSTRAINT [SelderixImpoDadosEmbarque_agente_carga] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_agente_resp', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueAgenteResp] ADD CONSTRAINT [SelderixImpoDadosEmbarque_agente_resp] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_embalaje', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueEmbalaje] ADD CONSTRAINT [SelderixImpoDadosEmbarque_embalaje] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_flete', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueFlete] ADD CONSTRAINT [SelderixImpoDadosEmbarque_flete] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_importador', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueImportador] ADD CONSTRAINT [SelderixImpoDadosEmbarque_importador] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_seguro', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueSeguro] ADD CONSTRAINT [SelderixImpoDadosEmbarque_seguro] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarque_transportista', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueTransportista] ADD CONSTRAINT [SelderixImpoDadosEmbarque_transportista] foreign key ([SelderixImpoDadosEmbarqueId]) references [dbo].[SelderixImpoDadosEmbarque]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduana_documento_origem', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbaqueAduanaDocumentoOrigem] ADD CONSTRAINT [SelderixImpoDadosEmbarqueAduana_documento_origem] foreign key ([SelderixImpoDadosEmbarqueAduanaId]) references [dbo].[SelderixImpoDadosEmbarqueAduana]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduana_lineas_documento', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumento] ADD CONSTRAINT [SelderixImpoDadosEmbarqueAduana_lineas_documento] foreign key ([SelderixImpoDadosEmbarqueAduanaId]) references [dbo].[SelderixImpoDadosEmbarqueAduana]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduanaLineasDocumento_articulos', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial] ADD CONSTRAINT [SelderixImpoDadosEmbarqueAduanaLineasDocumento_articulos] foreign key ([SelderixImpoDadosEmbarqueAduanaLineaDocumentoId]) references [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumento]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial_descripcion_adicional', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion] ADD CONSTRAINT [SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial_descripcion_adicional] foreign key ([SelderixImpoDadosEmbarqueAduanaLineaDocumentoMaterialId]) references [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial_SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales] ADD CONSTRAINT [SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial_SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales] foreign key ([SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialId]) references [dbo].[SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SelderixImpoDadosEmbarqueFlete_valor_flete', N'F') IS NULL
ALTER TABLE [dbo].[SelderixImpoDadosEmbarqueValorFlete] ADD CONSTRAINT [SelderixImpoDadosEmbarqueFlete_valor_flete] foreign key ([SelderixImpoDadosEmbarqueFleteId]) references [dbo].[SelderixImpoDadosEmbarqueFlete]([Id]) on delete cascade
GO
IF OBJECT_ID(N'dbo.SubitemZaltano_Caratula', N'F') IS NULL
ALTER TABLE [dbo].[subitems] ADD CONSTRAINT [SubitemZaltano_Caratula] foreign key ([interno]) references [dbo].[caratula]([interno])
GO
-- ZaltanoDA.ObtenerSufijos (and the Evritra library's AccesoDatos.BuscarSufijos): the value suffixes (SUFIDOS) of a
-- tariff position; callers pass POSICION_ARANCELARIA (e.g. 8413.70.10.000A), SIM holds its first 14 characters.
CREATE PROCEDURE dbo.ObtenerSufijos @Posicion nvarchar(20)
AS
SELECT SIM, SUFIJO, NORMA, DETALLE FROM SUFIDOS WHERE SIM = LEFT(@Posicion, 14) ORDER BY SUFIJO
GO
-- ProcesoSelderixDA.SeleccionarCarpetasSelderixDisponibles: Selderix folders created in [@Desde, @Hasta) whose
-- interno contains @Busqueda.
CREATE PROCEDURE dbo.BuscarCarpetasSelderixDisponibles @Desde datetime, @Hasta datetime, @Busqueda nvarchar(50)
AS
SELECT Interno AS Carpeta, FechaCreacion FROM CaratulaSelderix
WHERE FechaCreacion >= @Desde AND FechaCreacion < @Hasta AND Interno LIKE '%' + ISNULL(@Busqueda, '') + '%'
ORDER BY FechaCreacion DESC
GO
-- ProcesoSelderixDA.GuardarReportesExcel clears each report table for [@Desde, @Hasta) and then runs these procedures to
-- refill it. Each report row is one Selderix folder received in the range (Fecha = its reception date), with the
-- dispatch data of its official declaration (PROCESOXML.dbo.CARATULA_CARATULA by IDENTIFICADOR_PROPIO, release from
-- DeclaracionMOA). Motivo and Comentario start empty: the user fills them in the report screen.
CREATE PROCEDURE dbo.InsertExcelSelderixATAOF @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteATAOF (Carpeta, Proveedor, FechaArribo, Dias, Via, Fecha, Forwarder)
SELECT c.Interno, cc.COMPRADOR_VENDEDOR, cc.FECHA_LLEGADA_TRANSPORTE,
    DATEDIFF(day, cc.FECHA_LLEGADA_TRANSPORTE, CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103)),
    c.MedioTransporte, c.FechaRecepcionDeSelderix, c.Transportista
FROM CaratulaSelderix AS c INNER JOIN PROCESOXML.dbo.CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno AND cc.TIPO_IMPO_EXPO = 'I'
WHERE c.TipoOperacion = 0 AND c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
CREATE PROCEDURE dbo.InsertExcelSelderixOFLIB @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteOFLIB (Carpeta, Proveedor, FechaArribo, FechaOficializacion, Despacho, Dias, Via, Fecha, Forwarder)
SELECT c.Interno, cc.COMPRADOR_VENDEDOR, cc.FECHA_LLEGADA_TRANSPORTE, CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), cc.DESPACHO,
    DATEDIFF(day, CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), moa.FechaLiberacion), c.MedioTransporte, c.FechaRecepcionDeSelderix, c.Transportista
FROM CaratulaSelderix AS c INNER JOIN PROCESOXML.dbo.CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno AND cc.TIPO_IMPO_EXPO = 'I'
LEFT JOIN PROCESOXML.dbo.DeclaracionMOA AS moa ON moa.NroDespacho = cc.DESPACHO
WHERE c.TipoOperacion = 0 AND c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
CREATE PROCEDURE dbo.InsertExcelSelderixLIBEGA @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteLIBEGA (Carpeta, Proveedor, FechaArribo, FechaOficializacion, FechaLiberacion, Dias, Via, Fecha, Forwarder)
SELECT c.Interno, cc.COMPRADOR_VENDEDOR, cc.FECHA_LLEGADA_TRANSPORTE, CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), moa.FechaLiberacion,
    DATEDIFF(day, moa.FechaLiberacion, c.FechaEntregaImpo), c.MedioTransporte, c.FechaRecepcionDeSelderix, c.Transportista
FROM CaratulaSelderix AS c INNER JOIN PROCESOXML.dbo.CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno AND cc.TIPO_IMPO_EXPO = 'I'
LEFT JOIN PROCESOXML.dbo.DeclaracionMOA AS moa ON moa.NroDespacho = cc.DESPACHO
WHERE c.TipoOperacion = 0 AND c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
CREATE PROCEDURE dbo.InsertExcelSelderixEntregado @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteEntregado (Carpeta, Proveedor, FechaArribo, FechaOficializacion, FechaLiberacion, FechaEntregado, Dias, Via, Fecha, Forwarder)
SELECT c.Interno, cc.COMPRADOR_VENDEDOR, cc.FECHA_LLEGADA_TRANSPORTE, CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), moa.FechaLiberacion,
    c.FechaEntregaImpo, DATEDIFF(day, cc.FECHA_LLEGADA_TRANSPORTE, c.FechaEntregaImpo), c.MedioTransporte, c.FechaRecepcionDeSelderix, c.Transportista
FROM CaratulaSelderix AS c INNER JOIN PROCESOXML.dbo.CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno AND cc.TIPO_IMPO_EXPO = 'I'
LEFT JOIN PROCESOXML.dbo.DeclaracionMOA AS moa ON moa.NroDespacho = cc.DESPACHO
WHERE c.TipoOperacion = 0 AND c.FechaEntregaImpo IS NOT NULL AND c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
CREATE PROCEDURE dbo.InsertExcelSelderixExtrazona @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteExtrazona (Interno, Proveedor, PaisOrigen, Forwarder, BaseImponible, Fecha)
SELECT c.Interno, cc.COMPRADOR_VENDEDOR, (SELECT TOP 1 a.PaisOrigen FROM ArticuloSelderix AS a WHERE a.Interno = c.Interno ORDER BY a.LineaNro),
    c.Transportista, CAST(cc.BASE_IMPONIBLE AS decimal(18, 2)), c.FechaRecepcionDeSelderix
FROM CaratulaSelderix AS c INNER JOIN PROCESOXML.dbo.CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno AND cc.TIPO_IMPO_EXPO = 'I'
WHERE c.TipoOperacion = 0 AND c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
CREATE PROCEDURE dbo.InsertExcelSelderixReqFondos @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteReqFondos (Carpeta, Proveedor, PaisProcedencia, Forwarder, BaseImponible, Fecha)
SELECT c.Interno, cc.COMPRADOR_VENDEDOR, (SELECT TOP 1 a.PaisProcedencia FROM ArticuloSelderix AS a WHERE a.Interno = c.Interno ORDER BY a.LineaNro),
    c.Transportista, CAST(cc.BASE_IMPONIBLE AS decimal(18, 2)), c.FechaRecepcionDeSelderix
FROM CaratulaSelderix AS c LEFT JOIN PROCESOXML.dbo.CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno AND cc.TIPO_IMPO_EXPO = 'I'
WHERE c.TipoOperacion = 0 AND c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
CREATE PROCEDURE dbo.InsertExcelSelderixStatusSIMI @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteStatusSIMI (Carpeta, ReferenciaSelderix, Modo, Aduana, Proveedor, FechaRecepcionXML, FechaOficializacion, NroOficializacion, Fecha)
SELECT c.Interno, c.ReferenciaSelderix, c.MedioTransporte, cc.COD_ADUANA, cc.COMPRADOR_VENDEDOR, c.FechaRecepcionDeSelderix,
    CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), cc.DESPACHO, c.FechaRecepcionDeSelderix
FROM CaratulaSelderix AS c LEFT JOIN PROCESOXML.dbo.CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno AND cc.TIPO_IMPO_EXPO = 'I'
WHERE c.TipoOperacion = 0 AND c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
CREATE PROCEDURE dbo.InsertExcelSelderixVEP @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteVEP (Interno, NroBoleta, Proveedor, FechaOficializacion, Despacho, TipoOperacion, Pais, Fecha)
SELECT c.Interno, i.NroVEP, cc.COMPRADOR_VENDEDOR, CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), cc.DESPACHO,
    CASE c.TipoOperacion WHEN 1 THEN 'Exportacion' ELSE 'Importacion' END, cc.PAIS_DESTINO, c.FechaRecepcionDeSelderix
FROM CaratulaSelderix AS c INNER JOIN IntervencionSelderix AS i ON i.Interno = c.Interno AND i.NroVEP IS NOT NULL
LEFT JOIN PROCESOXML.dbo.CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno
WHERE c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
CREATE PROCEDURE dbo.InsertExcelSelderixIntervenciones @Desde datetime, @Hasta datetime
AS
INSERT INTO ReporteIntervencion (Carpeta, Modo, Tipo, FechaSolicitudVEP, NroVEP, FechaEnvioVEP, FechaPresentacion, FechaLiberacion, Fecha)
SELECT c.Interno, c.MedioTransporte, t.Nombre, i.FechaSolicitudVEP, i.NroVEP, i.FechaEnvioVEP, i.FechaPresentacion, i.FechaLiberacion, c.FechaRecepcionDeSelderix
FROM IntervencionSelderix AS i INNER JOIN CaratulaSelderix AS c ON c.Interno = i.Interno
LEFT JOIN TipoIntervencionSelderix AS t ON t.Id = i.TipoId
WHERE c.FechaRecepcionDeSelderix >= @Desde AND c.FechaRecepcionDeSelderix < @Hasta
GO
