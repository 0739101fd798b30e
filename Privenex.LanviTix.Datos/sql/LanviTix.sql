-- Database "LanviTixContext" (connection string LanviTixContext, also ConnectionString.LanviTix()): the tables of the EF
-- model (LanviTixContext over 038's classes, generated from it), the tables the data access reaches outside the
-- model (DespachoOficializado, LanviTix_TRC, LanviTix_TPR, LanviTix_Documentos), the rows of the state and type
-- tables (038's enums) and the stored procedures the DA classes call, written from their callers.
-- List parameters arrive as one comma-joined string ("3,7"); a NULL parameter does not filter.
-- Not-null flags and counters have DEFAULT 0 so that inserts naming only some columns (SimTxtDA, SqlUtils) work.

create table [dbo].[Accion] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[ArchivoDespacho] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    [IEXT] [nvarchar](max) null,
    [Subregimen] [nvarchar](max) null,
    [Aduana] [nvarchar](max) null,
    [CuitDespachante] [nvarchar](20) null,
    [FileIDRensatix] [int] null,
    [Contenido] [varbinary](max) null,
    [Hash] [nvarchar](max) null,
    [FechaCreado] [datetime] not null,
    [UserId] [int] not null default 0,
    [Error] [nvarchar](max) null,
    [CuitImpoExpo] [nvarchar](20) null,
    [Progreso] [real] not null default 0,
    [DescripcionProgreso] [nvarchar](max) null,
    [LanviTix_DDTID] [int] null,
    primary key ([ID])
);
create table [dbo].[AvisoCarga] (
    [ID] [int] not null identity,
    [FechaCreacion] [datetime] not null,
    [CuitDespachante] [nvarchar](max) null,
    [NroDespacho] [nvarchar](max) null,
    [FechaOficializacion] [datetime] null,
    [CuitImpoExpo] [nvarchar](max) null,
    [NombreImpoExpo] [nvarchar](max) null,
    [CodigoDeposito] [nvarchar](max) null,
    [NombreDeposito] [nvarchar](max) null,
    [Calle] [nvarchar](max) null,
    [NroPta] [nvarchar](max) null,
    [Localidad] [nvarchar](max) null,
    [Telefono] [nvarchar](max) null,
    [Fecha] [datetime] null,
    [Hora] [nvarchar](max) null,
    [Observaciones] [nvarchar](max) null,
    [Resultado] [nvarchar](max) null,
    [UserId] [int] not null default 0,
    [FechaProgramada] [datetime] null,
    [FechaResultado] [datetime] null,
    [Error] [nvarchar](max) null,
    [Progreso] [real] not null default 0,
    [DescripcionProgreso] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[BotonVentanaRensatix] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    [VentanaRensatixID] [int] not null,
    primary key ([ID])
);
create table [dbo].[ConversionLicencia] (
    [ID] [int] not null identity,
    [NroDespacho] [nvarchar](max) null,
    [Subregimen] [nvarchar](max) null,
    [CuitDespachante] [nvarchar](max) null,
    [EstadoConversionLicenciaID] [int] null,
    [Error] [nvarchar](max) null,
    [Progreso] [real] not null default 0,
    [DescripcionProgreso] [nvarchar](max) null,
    [LanviTix_DDTID] [int] null,
    [UserId] [int] not null default 0,
    primary key ([ID])
);
create table [dbo].[EstadoConversionLicencia] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[EstadoOficializacion] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[EstadoProcesoArchivoDespacho] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[EstadoProcesoAvisoCarga] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[EstadoProcesoConversionLicencia] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[EstadoProcesoDespacho] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[EstadoProcesoTelecarga] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[EstadoTokenDespachante] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[EstadoValidacion] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[HistorialAcciones] (
    [ID] [int] not null identity,
    [LanviTix_DDTID] [int] not null,
    [AccionID] [int] not null,
    [FechaInicio] [datetime] null,
    [FechaFin] [datetime] null,
    [UserId] [int] not null default 0,
    [Cancelado] [bit] not null default 0,
    [Error] [nvarchar](max) null,
    [Progreso] [real] not null default 0,
    [DescripcionProgreso] [nvarchar](max) null,
    [ItemActual] [int] null,
    [TipoValidacionID] [int] null,
    primary key ([ID])
);
create table [dbo].[HistorialAccionesRespuestas] (
    [HistorialAccionesID] [int] not null,
    [RespuestaVentanaRensatixID] [int] not null,
    [Fecha] [datetime] not null,
    [UserId] [int] null,
    primary key ([HistorialAccionesID], [RespuestaVentanaRensatixID])
);
create table [dbo].[LanviTix_ART] (
    [ID] [int] not null identity,
    [NART] [nvarchar](4) null,
    [LanviTix_DDTID] [int] not null,
    [NARTEXT] [nvarchar](4) null,
    [IESPNCE] [nvarchar](16) null,
    [LISTA] [nvarchar](16) null,
    [CARTPAYORI] [nvarchar](3) null,
    [CARTPAYPRC] [nvarchar](3) null,
    [CARTUNTDCL] [nvarchar](2) null,
    [QARTUNTDCL] [float] null,
    [CARTUNTEST] [nvarchar](2) null,
    [QARTUNTEST] [float] null,
    [QARTKGRNET] [float] null,
    [MARTFOB] [float] null,
    [MARTFOBDOL] [float] null,
    [MARTFLE] [float] null,
    [MARTASS] [float] null,
    [MARTAJUINC] [float] null,
    [MARTAJUDED] [float] null,
    [CARTTYP] [nvarchar](1) null,
    [NARTPRDFIN] [nvarchar](4) null,
    [NARTAPU] [nvarchar](4) null,
    [IESPNALGAT] [nvarchar](16) null,
    [IDDT] [nvarchar](16) null,
    [IDDTAPU] [nvarchar](16) null,
    [IARTESPAPU] [nvarchar](16) null,
    [CARTCRTTPF] [nvarchar](15) null,
    [LARTTXT] [nvarchar](500) null,
    [IDVD] [nvarchar](16) null,
    [ICPL] [nvarchar](16) null,
    [IBNF] [nvarchar](16) null,
    [ISRG] [nvarchar](16) null,
    [DARTIMPONI] [datetime] null,
    [CARTCIRVIS] [nvarchar](1) null,
    [CARTETA] [nvarchar](1) null,
    [CARTSTUDEV] [nvarchar](1) null,
    [CARTSBITEM] [nvarchar](1) null,
    [CARTUSO] [nvarchar](1) null,
    [CARTUNDE] [nvarchar](2) null,
    [QARTDE] [float] null,
    [MARTVALDE] [float] null,
    [QARTUNTAPU] [float] null,
    [QARTUNTDSP] [float] null,
    [MARTMONDSP] [float] null,
    [MARTCANDOL] [float] null,
    [MARTBASIMP] [float] null,
    [MARTBASDIV] [float] null,
    [MARTUNITAR] [float] null,
    [MARTPREOFI] [float] null,
    [CARTUNTOFI] [nvarchar](2) null,
    [MARTCOEFIC] [float] null,
    [CARTPRO] [nvarchar](16) null,
    [MARTINSTMP] [float] null,
    [MARTINSCON] [float] null,
    [IEXT] [nvarchar](20) null,
    [CARTLMAN] [nvarchar](1) null,
    [CARTNORMA] [nvarchar](16) null,
    [CARTVERIF] [nvarchar](1) null,
    [CARTREGLA] [nvarchar](10) null,
    [CARTPAGREG] [nvarchar](1) null,
    [CARTCALDST] [nvarchar](1) null,
    [QARTVALST] [float] null,
    [CARTCODEAN] [nvarchar](14) null,
    [NARTCUPO] [nvarchar](8) null,
    [CARTCUPO] [nvarchar](16) null,
    [CARTOCUPO] [nvarchar](16) null,
    [NARTOCUPO] [nvarchar](8) null,
    [CARTCATAL] [nvarchar](1) null,
    [CARTCRC] [nvarchar](20) null,
    [SYDELIA] [bit] null,
    [Salteado] [bit] not null default 0,
    primary key ([ID])
);
create table [dbo].[LanviTix_BUL] (
    [ID] [int] not null identity,
    [IDDT] [nvarchar](16) null,
    [LanviTix_DDTID] [int] not null,
    [NBULLIG] [nvarchar](3) null,
    [CBULNATEMB] [nvarchar](2) null,
    [CBULEXT] [nvarchar](1) null,
    [LBULNUMCLS] [nvarchar](100) null,
    [QBULDSO] [int] not null default 0,
    [QBULUMMBRT] [float] null,
    [CBULUNTMSR] [nvarchar](2) null,
    [QBULDECLAR] [int] null,
    [QBULDSP] [int] null,
    [QBULCANCUM] [int] null,
    [QBULPESCUM] [float] null,
    [DBULFECCUM] [datetime] null,
    primary key ([ID])
);
create table [dbo].[LanviTix_CCM] (
    [ID] [int] not null identity,
    [IDDT] [nvarchar](16) null,
    [LanviTix_DDTID] [int] not null,
    [NART] [float] null,
    [CCCM] [nvarchar](16) null,
    [MCCM] [nvarchar](40) null,
    [DESARROLLO] [float] null,
    [CCCMNART] [nvarchar](18) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_CIB] (
    [ID] [int] not null identity,
    [IDDT] [nvarchar](16) null,
    [LanviTix_DDTID] [int] not null,
    [CCIBEXENTO] [nvarchar](1) null,
    [CCIBINSCON] [nvarchar](1) null,
    [CCIBNUMINS] [nvarchar](12) null,
    [CCIBSTUIB] [nvarchar](1) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_CPL] (
    [ID] [int] not null identity,
    [ICPL] [nvarchar](16) null,
    [NART] [nvarchar](4) null,
    [LanviTix_DDTID] [int] not null,
    [CCPL] [nvarchar](16) null,
    [ICPLDIF] [nvarchar](1) null,
    [MCPL] [nvarchar](40) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_DCN] (
    [ID] [int] not null identity,
    [IDCN] [nvarchar](16) null,
    [NDCNART] [float] null,
    [LanviTix_DDTID] [int] not null,
    [IDCNAPU] [nvarchar](16) null,
    [NDCNARTAPU] [float] null,
    [NDCNSBTAPU] [float] null,
    [IDCNESPNCE] [nvarchar](16) null,
    [CDCNBUR] [nvarchar](3) null,
    [QDCNAPU] [float] null,
    [CDCNETA] [nvarchar](3) null,
    [DDCNETA] [datetime] null,
    [CDCNNCM] [nvarchar](1) null,
    [CDCNEXPEDT] [nvarchar](13) null,
    [CDCNEXPAPU] [nvarchar](50) null,
    [NDCNORDEN] [float] null,
    [CDCNRESOL] [nvarchar](10) null,
    [QETI] [float] null,
    [QIIM] [float] null,
    [CDCNPOST] [nvarchar](1) null,
    [IDCNCTC] [nvarchar](14) null,
    [NDCNVER] [int] null,
    [CDCNIREV] [nvarchar](1) null,
    [QDCNRESG] [float] null,
    [QDCNCONF] [float] null,
    primary key ([ID])
);
create table [dbo].[LanviTix_DDT] (
    [ID] [int] not null identity,
    [EstadoProcesoArchivoDespachoID] [int] null,
    [EstadoValidacionID] [int] null,
    [EstadoOficializacionID] [int] null,
    [EstadoConversionLicenciaID] [int] null,
    [SubregimenConvertir] [nvarchar](max) null,
    [ErrorValidacion] [nvarchar](max) null,
    [ErrorOficializacion] [nvarchar](max) null,
    [ErrorConversion] [nvarchar](max) null,
    [ErrorValidacionAceptado] [bit] not null default 0,
    [ErrorOficializacionAceptado] [bit] not null default 0,
    [ErrorConversionAceptado] [bit] not null default 0,
    [ValidacionCorrectaAceptada] [bit] not null default 0,
    [OficializacionCorrectaAceptada] [bit] not null default 0,
    [ConversionCorrectaAceptada] [bit] not null default 0,
    [PerfilVentanasRensatixID] [int] null,
    [IDDTEXT] [nvarchar](16) null,
    [IDDT] [nvarchar](16) null,
    [ISTA] [nvarchar](4) null,
    [ILIQ] [nvarchar](16) null,
    [IDSO] [nvarchar](16) null,
    [IDAL] [nvarchar](16) null,
    [IRVI] [nvarchar](16) null,
    [ITIT] [nvarchar](39) null,
    [IDVD] [nvarchar](16) null,
    [ICPL] [nvarchar](16) null,
    [IBNF] [nvarchar](16) null,
    [CDDTEXE] [nvarchar](2) null,
    [CDDTBUR] [nvarchar](3) null,
    [CDDTTYPDEC] [nvarchar](4) null,
    [NDDTSEQ] [nvarchar](6) null,
    [CDDTLTECLE] [nvarchar](1) null,
    [CDDTPRD] [nvarchar](3) null,
    [CDDTAGR] [nvarchar](11) null,
    [CDDTSTUDEV] [nvarchar](1) null,
    [CDDTSTUSGG] [nvarchar](1) null,
    [CDDTSTUBUL] [nvarchar](1) null,
    [CDDTETA] [nvarchar](4) null,
    [CDDTIMPEXP] [nvarchar](1) null,
    [CDDTCIRVIS] [nvarchar](1) null,
    [CDDTRAMO] [nvarchar](4) null,
    [CDDTPFXTIT] [nvarchar](5) null,
    [CDDTCRPZN1] [nvarchar](18) null,
    [CDDTCRPZN2] [int] null,
    [CDDTCRPZN3] [nvarchar](1) null,
    [CDDTISPAFF] [nvarchar](4) null,
    [CDDTBURDST] [nvarchar](3) null,
    [CDDTPAIDST] [nvarchar](3) null,
    [IDDTRECTIF] [nvarchar](16) null,
    [NDDTNUMCVT] [nvarchar](12) null,
    [CDDTMOT] [nvarchar](11) null,
    [LDDTNOMFOD] [nvarchar](50) null,
    [NDDTIMMIOE] [nvarchar](11) null,
    [LDDTNOMIOE] [nvarchar](30) null,
    [CDDTDEVASS] [nvarchar](3) null,
    [CDDTDEVFLE] [nvarchar](3) null,
    [CDDTDEVFOB] [nvarchar](3) null,
    [CDDTMOTREL] [nvarchar](4) null,
    [QDDTREGSUS] [int] null,
    [QDDTPROVEN] [int] null,
    [QDDTPROEMB] [int] null,
    [QDDTDPL] [int] null,
    [QDDTPDSBRT] [float] null,
    [QDDTBULTOS] [int] null,
    [MDDTASS] [float] null,
    [MDDTFLE] [float] null,
    [MDDTFOB] [float] null,
    [MDDTSEN] [float] null,
    [MDDTBASIMP] [float] null,
    [MDDTIMPDEV] [float] null,
    [CDDTDSTREM] [nvarchar](1) null,
    [CDDTTRANSP] [nvarchar](11) null,
    [CDDTMDETRN] [nvarchar](1) null,
    [CDDTMRQNUM] [nvarchar](80) null,
    [CDDTPAYTRN] [nvarchar](3) null,
    [NDDTIMMTRN] [nvarchar](20) null,
    [CDDTBANINT] [nvarchar](4) null,
    [CDDTINCOTE] [nvarchar](4) null,
    [CDDTDEP] [nvarchar](3) null,
    [CDDTCRUSER] [nvarchar](1) null,
    [CDDTFACPAG] [nvarchar](1) null,
    [CDDTPRECUM] [nvarchar](1) null,
    [CDDTCUMPLI] [nvarchar](1) null,
    [CDDTECO] [nvarchar](1) null,
    [CDDTPAGORE] [nvarchar](1) null,
    [CDDTEPL] [nvarchar](3) null,
    [DDDTDJV] [datetime] null,
    [DDDTOFICIA] [datetime] null,
    [DDDTPRESEN] [datetime] null,
    [DDDTBAE] [datetime] null,
    [DDDTPAGREM] [datetime] null,
    [DDDTARVTRN] [datetime] null,
    [DDDTAVIEMB] [datetime] null,
    [DDDTANULAT] [datetime] null,
    [DDDTBLOQUE] [datetime] null,
    [DDDTCANCEL] [datetime] null,
    [DDDTRECTIF] [datetime] null,
    [DDDTCUMPLI] [datetime] null,
    [DDDTSALIDA] [datetime] null,
    [DDDTEMBARQ] [datetime] null,
    [DDDTULTDUP] [datetime] null,
    [DDDTVENEMB] [datetime] null,
    [CDDTIVA] [nvarchar](1) null,
    [CDDTFRAC] [nvarchar](1) null,
    [IEXT] [nvarchar](20) null,
    [LDDTTXT] [nvarchar](250) null,
    [CDDTCIRCAR] [nvarchar](1) null,
    [CDDTFALSOB] [nvarchar](1) null,
    [CDDTFRAAFE] [nvarchar](1) null,
    [CDDTREGLA] [nvarchar](10) null,
    [ROTDDT] [nvarchar](20) null,
    [CDDTDWB] [nvarchar](1) null,
    [DDDTDWB] [datetime] null,
    [CDDTPAGDWB] [nvarchar](1) null,
    [CDDTGEN] [nvarchar](1) null,
    [CDDTKITID] [nvarchar](16) null,
    [CDDTORG] [nvarchar](4) null,
    [CDDTTIN] [nvarchar](4) null,
    [CDDTETAAUX] [nvarchar](4) null,
    [TipoValidacionID] [int] null,
    [ValidacionNocturna] [bit] not null default 0,
    primary key ([ID])
);
create table [dbo].[LanviTix_DHA] (
    [ID] [int] not null identity,
    [CDHACODBUR] [nvarchar](3) null,
    [LanviTix_DDTID] [int] not null,
    [DDHA] [datetime] null,
    [LDHA] [nvarchar](20) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_DIB] (
    [ID] [int] not null identity,
    [IDDT] [nvarchar](16) null,
    [LanviTix_DDTID] [int] not null,
    [CDIBJURIS] [nvarchar](3) null,
    [QDIBCOEFIC] [float] null,
    [CDIBVEN] [nvarchar](5) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_DVD] (
    [ID] [int] not null identity,
    [IDVD] [nvarchar](16) null,
    [NART] [nvarchar](4) null,
    [LanviTix_DDTID] [int] not null,
    [CDVDDOC] [nvarchar](16) null,
    [CDVDPRSDOC] [nvarchar](1) null,
    [LDVDREFDOC] [nvarchar](39) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_IEXTS] (
    [OFIC] [nvarchar](128) not null,
    [IDDT] [nvarchar](20) null,
    [LanviTix_DDTID] [int] not null,
    [IEXT] [nvarchar](20) null,
    [CDDTAGR] [nvarchar](20) null,
    [NDDTIMMIOE] [nvarchar](20) null,
    [REF] [nvarchar](50) null,
    [FOFIC] [datetime] null,
    [HOST] [nvarchar](50) null,
    [USR] [nvarchar](50) null,
    primary key ([OFIC])
);
create table [dbo].[LanviTix_IMP] (
    [ID] [int] not null identity,
    [LanviTix_DDTID] [int] not null,
    [NRO_HOJA] [int] null,
    [TIPO] [int] null,
    [NRO_CAMPO] [nvarchar](5) null,
    [VALOR] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_LIT] (
    [ID] [int] not null identity,
    [ILIQ] [nvarchar](16) null,
    [LanviTix_DDTID] [int] not null,
    [CLITTAX] [nvarchar](3) null,
    [CLITTYP] [nvarchar](1) null,
    [MLIT] [float] null,
    [MLITBOC] [float] null,
    [MLITSAL] [float] null,
    [CLITMOT] [nvarchar](4) null,
    [DLITVEN] [datetime] null,
    [CLIT_] [nvarchar](5) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_LPP] (
    [ID] [int] not null identity,
    [IDDT] [nvarchar](16) null,
    [LanviTix_DDTID] [int] not null,
    [CLPPTIPCTA] [nvarchar](3) null,
    [CLPPMDPAGO] [nvarchar](2) null,
    [CLPPBOL] [nvarchar](9) null,
    [MLPPIMPPAG] [float] null,
    [MLPPIMPCON] [float] null,
    [CLPPEXE] [nvarchar](2) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_LQA] (
    [ID] [int] not null identity,
    [ILIQ] [nvarchar](16) null,
    [NART] [nvarchar](4) null,
    [LanviTix_DDTID] [int] not null,
    [CLQATAX] [nvarchar](3) null,
    [CLQATYP] [nvarchar](1) null,
    [CLQAMOTGAR] [nvarchar](4) null,
    [MLQA] [float] null,
    [MLQABAS] [float] null,
    [QLQACOEFIC] [float] null,
    [MLQABOC] [float] null,
    [CLQA_] [nvarchar](5) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_SBT] (
    [ID] [int] not null identity,
    [IDDT] [nvarchar](16) null,
    [NART] [nvarchar](4) null,
    [LanviTix_DDTID] [int] not null,
    [ISBT] [nvarchar](4) null,
    [MSBTFOB] [float] null,
    [QSBTUNTDCL] [float] null,
    [MSBTUNITAR] [float] null,
    [LSBTMARCA] [nvarchar](40) null,
    [QSBTDE] [float] null,
    [CSBTSVL] [nvarchar](250) null,
    [IEXT] [nvarchar](20) null,
    [QSBTUNTDSP] [float] null,
    [ISBTREF] [nvarchar](4) null,
    [MSBTFOBDOL] [float] null,
    [QSBTUNTEST] [float] null,
    [QSBTVALST] [float] null,
    [CSBTCODEAN] [nvarchar](14) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_SRG] (
    [ID] [int] not null identity,
    [ISRG] [nvarchar](16) null,
    [NART] [nvarchar](4) null,
    [LanviTix_DDTID] [int] not null,
    [CSRG] [nvarchar](16) null,
    primary key ([ID])
);
create table [dbo].[NotificacionRensatix] (
    [ID] [int] not null identity,
    [Mensaje] [nvarchar](max) null,
    [HistorialAccionesID] [int] not null,
    [Hash] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[OpcionVentanaRensatix] (
    [ID] [int] not null identity,
    [Texto] [nvarchar](max) null,
    [VentanaRensatixID] [int] not null,
    primary key ([ID])
);
create table [dbo].[PerfilVentanasRensatix] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    [FechaCreacion] [datetime] not null,
    [FechaModificacion] [datetime] null,
    [UserIdCreador] [int] not null default 0,
    primary key ([ID])
);
create table [dbo].[Proceso] (
    [ID] [int] not null identity,
    [FechaCreado] [datetime] not null,
    [FechaUltimoEvento] [datetime] null,
    [Terminal] [bigint] not null default 0,
    [GrupoID] [int] null,
    primary key ([ID])
);
create table [dbo].[ProcesoArchivoDespacho] (
    [ID] [int] not null,
    [ArchivoDespachoID] [int] not null,
    [EstadoProcesoArchivoDespachoID] [int] not null,
    primary key ([ID])
);
create table [dbo].[ProcesoAvisoCarga] (
    [ID] [int] not null,
    [AvisoCargaID] [int] null,
    [EstadoProcesoAvisoCargaID] [int] not null,
    primary key ([ID])
);
create table [dbo].[ProcesoConversionLicencia] (
    [ID] [int] not null,
    [ConversionLicenciaID] [int] null,
    [EstadoProcesoConversionLicenciaID] [int] not null,
    [TokenDespachanteID] [int] null,
    primary key ([ID])
);
create table [dbo].[ProcesoDespacho] (
    [ID] [int] not null,
    [LanviTix_DDTID] [int] null,
    [EstadoProcesoDespachoID] [int] not null,
    [TokenDespachanteID] [int] null,
    primary key ([ID])
);
create table [dbo].[ProcesoTelecarga] (
    [ID] [int] not null,
    [EstadoProcesoTelecargaID] [int] not null,
    primary key ([ID])
);
create table [dbo].[RespuestaVentanaRensatix] (
    [ID] [int] not null identity,
    [Texto] [nvarchar](max) null,
    [PerfilVentanasRensatixID] [int] null,
    [VentanaRensatixID] [int] not null,
    [OpcionVentanaRensatixID] [int] null,
    [BotonVentanaRensatixID] [int] null,
    [UserId] [int] not null default 0,
    [Item] [int] null,
    [Salteada] [bit] not null default 0,
    primary key ([ID])
);
create table [dbo].[TipoValidacion] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[TipoVentanaRensatix] (
    [ID] [int] not null identity,
    [Nombre] [nvarchar](max) null,
    primary key ([ID])
);
create table [dbo].[TokenDespachante] (
    [ID] [int] not null identity,
    [CuitDespachante] [nvarchar](max) null,
    [FechaCargado] [datetime] not null,
    [UserIdCreador] [int] not null default 0,
    [Token] [nvarchar](max) null,
    [EstadoTokenDespachanteID] [int] not null,
    primary key ([ID])
);
create table [dbo].[UsuarioPerfilVentanasRensatix] (
    [PerfilVentanasRensatixID] [int] not null,
    [UserId] [int] not null default 0,
    [ValidacionesFinTest] [bit] not null default 0,
    [NrosAleatorios] [bit] not null default 0,
    [NrosDefault] [bit] not null default 0,
    [JustificarToFecha] [bit] not null default 0,
    [UltimaVentanaRensatix] [int] not null default 0,
    [UltimaUltimaFecha] [datetime] null,
    primary key ([PerfilVentanasRensatixID], [UserId])
);
create table [dbo].[VentanaRensatix] (
    [ID] [int] not null identity,
    [Titulo] [nvarchar](max) null,
    [Texto] [nvarchar](max) null,
    [Hash] [nvarchar](max) null,
    [EsVentanaError] [bit] not null default 0,
    [TipoVentanaRensatixID] [int] not null,
    [InputBoxID] [int] null,
    [InformacionAdicionalItem] [nvarchar](max) null,
    primary key ([ID])
);

-- Tables the data access uses outside the EF model.
create table [dbo].[DespachoOficializado] (
    [NroDespacho] [nvarchar](50) not null,
    [CuitDespachante] [nvarchar](20) null,
    [CuitImpoExpo] [nvarchar](20) null,
    [NombreDespachante] [nvarchar](200) null,
    [NombreImpoExpo] [nvarchar](200) null,
    [Aduana] [nvarchar](10) null,
    [PdfGenerado] [bit] not null default 0,
    [Procesado] [bit] not null default 0,
    [Aceptado] [bit] not null default 0,
    primary key ([NroDespacho])
);
create table [dbo].[LanviTix_TRC] (
    [ID] [int] not null identity,
    [LanviTix_DDTID] [int] not null,
    [CTRCNUMDOC] [nvarchar](20) null,
    [CTRCTIPDOC] [nvarchar](4) null,
    [LTRCDOMIC] [nvarchar](200) null,
    [LTRCNOMBRE] [nvarchar](200) null,
    [IDDT] [nvarchar](16) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_TPR] (
    [ID] [int] not null identity,
    [LanviTix_DDTID] [int] not null,
    [IDDT] [nvarchar](16) null,
    primary key ([ID])
);
create table [dbo].[LanviTix_Documentos] (
    [ID] [int] not null identity,
    [LanviTix_DDTID] [int] not null,
    [NART] [int] null,
    [NARTTEXT] [nvarchar](20) null,
    [DOCUMENTO] [nvarchar](50) null,
    [DESCRIPT] [nvarchar](max) null,
    [TAG] [nvarchar](50) null,
    [PRESCENCIA] [nvarchar](1) null,
    [REFERENCIA] [nvarchar](100) null,
    [RTAARA] [nvarchar](max) null,
    primary key ([ID])
);
-- Columns the data access reads outside the EF model: whom a notification is for (NotificacionRensatixDA; NotMapped in
-- 038) and the result of a cargo-notice process (ProcesoAvisoCargaDA.SeleccionarPendientes).
alter table [dbo].[NotificacionRensatix] add [CorrespondeDespachante] [bit] null, [CorrespondeImpoExpo] [bit] null;
alter table [dbo].[ProcesoAvisoCarga] add [Resultado] [nvarchar](max) null;

-- The rows of the state and type tables: the members of 038's enums.
SET IDENTITY_INSERT [dbo].[Accion] ON;
insert into [dbo].[Accion] ([ID], [Nombre]) values (1, 'Validacion');
insert into [dbo].[Accion] ([ID], [Nombre]) values (2, 'Oficializacion');
insert into [dbo].[Accion] ([ID], [Nombre]) values (3, 'Conversion');
SET IDENTITY_INSERT [dbo].[Accion] OFF;
SET IDENTITY_INSERT [dbo].[EstadoConversionLicencia] ON;
insert into [dbo].[EstadoConversionLicencia] ([ID], [Nombre]) values (1, 'ConvirtiendoLicencia');
insert into [dbo].[EstadoConversionLicencia] ([ID], [Nombre]) values (2, 'LicenciaConvertida');
insert into [dbo].[EstadoConversionLicencia] ([ID], [Nombre]) values (3, 'ErrorConversionLicencia');
insert into [dbo].[EstadoConversionLicencia] ([ID], [Nombre]) values (4, 'EsperandoRespuesta');
insert into [dbo].[EstadoConversionLicencia] ([ID], [Nombre]) values (5, 'Convertir');
SET IDENTITY_INSERT [dbo].[EstadoConversionLicencia] OFF;
SET IDENTITY_INSERT [dbo].[EstadoOficializacion] ON;
insert into [dbo].[EstadoOficializacion] ([ID], [Nombre]) values (1, 'Oficializando');
insert into [dbo].[EstadoOficializacion] ([ID], [Nombre]) values (2, 'Oficializado');
insert into [dbo].[EstadoOficializacion] ([ID], [Nombre]) values (3, 'ErrorOficializacion');
insert into [dbo].[EstadoOficializacion] ([ID], [Nombre]) values (4, 'EsperandoRespuesta');
insert into [dbo].[EstadoOficializacion] ([ID], [Nombre]) values (5, 'Oficializar');
insert into [dbo].[EstadoOficializacion] ([ID], [Nombre]) values (6, 'Cancelar');
insert into [dbo].[EstadoOficializacion] ([ID], [Nombre]) values (7, 'PreOficializando');
SET IDENTITY_INSERT [dbo].[EstadoOficializacion] OFF;
SET IDENTITY_INSERT [dbo].[EstadoProcesoArchivoDespacho] ON;
insert into [dbo].[EstadoProcesoArchivoDespacho] ([ID], [Nombre]) values (1012, 'Pendiente');
insert into [dbo].[EstadoProcesoArchivoDespacho] ([ID], [Nombre]) values (1013, 'IniciandoSesion');
insert into [dbo].[EstadoProcesoArchivoDespacho] ([ID], [Nombre]) values (1014, 'Finalizado');
insert into [dbo].[EstadoProcesoArchivoDespacho] ([ID], [Nombre]) values (1015, 'Cargando');
SET IDENTITY_INSERT [dbo].[EstadoProcesoArchivoDespacho] OFF;
SET IDENTITY_INSERT [dbo].[EstadoProcesoConversionLicencia] ON;
insert into [dbo].[EstadoProcesoConversionLicencia] ([ID], [Nombre]) values (1, 'Pendiente');
insert into [dbo].[EstadoProcesoConversionLicencia] ([ID], [Nombre]) values (2, 'IniciandoSesion');
insert into [dbo].[EstadoProcesoConversionLicencia] ([ID], [Nombre]) values (3, 'Cargando');
insert into [dbo].[EstadoProcesoConversionLicencia] ([ID], [Nombre]) values (4, 'Finalizado');
SET IDENTITY_INSERT [dbo].[EstadoProcesoConversionLicencia] OFF;
SET IDENTITY_INSERT [dbo].[EstadoProcesoDespacho] ON;
insert into [dbo].[EstadoProcesoDespacho] ([ID], [Nombre]) values (1, 'Pendiente');
insert into [dbo].[EstadoProcesoDespacho] ([ID], [Nombre]) values (2, 'IniciandoSesion');
insert into [dbo].[EstadoProcesoDespacho] ([ID], [Nombre]) values (3, 'Procesando');
insert into [dbo].[EstadoProcesoDespacho] ([ID], [Nombre]) values (4, 'Finalizado');
SET IDENTITY_INSERT [dbo].[EstadoProcesoDespacho] OFF;
SET IDENTITY_INSERT [dbo].[EstadoProcesoTelecarga] ON;
insert into [dbo].[EstadoProcesoTelecarga] ([ID], [Nombre]) values (1, 'Pendiente');
insert into [dbo].[EstadoProcesoTelecarga] ([ID], [Nombre]) values (2, 'Cargando');
insert into [dbo].[EstadoProcesoTelecarga] ([ID], [Nombre]) values (3, 'Finalizado');
SET IDENTITY_INSERT [dbo].[EstadoProcesoTelecarga] OFF;
SET IDENTITY_INSERT [dbo].[EstadoTokenDespachante] ON;
insert into [dbo].[EstadoTokenDespachante] ([ID], [Nombre]) values (1, 'Disponible');
insert into [dbo].[EstadoTokenDespachante] ([ID], [Nombre]) values (2, 'Utilizado');
insert into [dbo].[EstadoTokenDespachante] ([ID], [Nombre]) values (3, 'Vencido');
insert into [dbo].[EstadoTokenDespachante] ([ID], [Nombre]) values (4, 'Usando');
SET IDENTITY_INSERT [dbo].[EstadoTokenDespachante] OFF;
SET IDENTITY_INSERT [dbo].[EstadoValidacion] ON;
insert into [dbo].[EstadoValidacion] ([ID], [Nombre]) values (1, 'Validando');
insert into [dbo].[EstadoValidacion] ([ID], [Nombre]) values (2, 'Validado');
insert into [dbo].[EstadoValidacion] ([ID], [Nombre]) values (3, 'ErrorValidacion');
insert into [dbo].[EstadoValidacion] ([ID], [Nombre]) values (4, 'EsperandoRespuesta');
insert into [dbo].[EstadoValidacion] ([ID], [Nombre]) values (5, 'Validar');
insert into [dbo].[EstadoValidacion] ([ID], [Nombre]) values (6, 'Cancelar');
SET IDENTITY_INSERT [dbo].[EstadoValidacion] OFF;
SET IDENTITY_INSERT [dbo].[TipoValidacion] ON;
insert into [dbo].[TipoValidacion] ([ID], [Nombre]) values (1, 'Normal');
insert into [dbo].[TipoValidacion] ([ID], [Nombre]) values (2, 'Rapida');
SET IDENTITY_INSERT [dbo].[TipoValidacion] OFF;
SET IDENTITY_INSERT [dbo].[TipoVentanaRensatix] ON;
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (1, 'InputBox');
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (2, 'MessageBox');
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (3, 'ListView');
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (4, 'Documentos');
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (5, 'DocumentosError');
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (6, 'Bultos');
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (7, 'BultosError');
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (8, 'Certificaciones');
insert into [dbo].[TipoVentanaRensatix] ([ID], [Nombre]) values (9, 'CertificacionesError');
SET IDENTITY_INSERT [dbo].[TipoVentanaRensatix] OFF;
SET IDENTITY_INSERT [dbo].[EstadoProcesoAvisoCarga] ON;
insert into [dbo].[EstadoProcesoAvisoCarga] ([ID], [Nombre]) values (1, 'Pendiente');
insert into [dbo].[EstadoProcesoAvisoCarga] ([ID], [Nombre]) values (2, 'IniciandoSesion');
insert into [dbo].[EstadoProcesoAvisoCarga] ([ID], [Nombre]) values (3, 'Procesando');
insert into [dbo].[EstadoProcesoAvisoCarga] ([ID], [Nombre]) values (4, 'Finalizado');
SET IDENTITY_INSERT [dbo].[EstadoProcesoAvisoCarga] OFF;

-- Foreign keys of the EF model.
alter table [dbo].[ArchivoDespacho] add constraint [ArchivoDespacho_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]);
alter table [dbo].[ConversionLicencia] add constraint [ConversionLicencia_EstadoConversionLicencia] foreign key ([EstadoConversionLicenciaID]) references [dbo].[EstadoConversionLicencia]([ID]);
alter table [dbo].[ConversionLicencia] add constraint [ConversionLicencia_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]);
alter table [dbo].[HistorialAcciones] add constraint [HistorialAcciones_Accion] foreign key ([AccionID]) references [dbo].[Accion]([ID]) on delete cascade;
alter table [dbo].[HistorialAcciones] add constraint [HistorialAcciones_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[HistorialAccionesRespuestas] add constraint [HistorialAcciones_Respuestas] foreign key ([HistorialAccionesID]) references [dbo].[HistorialAcciones]([ID]) on delete cascade;
alter table [dbo].[HistorialAcciones] add constraint [HistorialAcciones_TipoValidacion] foreign key ([TipoValidacionID]) references [dbo].[TipoValidacion]([ID]);
alter table [dbo].[HistorialAccionesRespuestas] add constraint [HistorialAccionesRespuestas_RespuestaVentanaRensatix] foreign key ([RespuestaVentanaRensatixID]) references [dbo].[RespuestaVentanaRensatix]([ID]) on delete cascade;
alter table [dbo].[LanviTix_ART] add constraint [LanviTix_ART_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_BUL] add constraint [LanviTix_BUL_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_CCM] add constraint [LanviTix_CCM_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_CIB] add constraint [LanviTix_CIB_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_CPL] add constraint [LanviTix_CPL_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_DCN] add constraint [LanviTix_DCN_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_DDT] add constraint [LanviTix_DDT_EstadoConversionLicencia] foreign key ([EstadoConversionLicenciaID]) references [dbo].[EstadoConversionLicencia]([ID]);
alter table [dbo].[LanviTix_DDT] add constraint [LanviTix_DDT_EstadoOficializacion] foreign key ([EstadoOficializacionID]) references [dbo].[EstadoOficializacion]([ID]);
alter table [dbo].[LanviTix_DDT] add constraint [LanviTix_DDT_EstadoProcesoArchivoDespacho] foreign key ([EstadoProcesoArchivoDespachoID]) references [dbo].[EstadoProcesoArchivoDespacho]([ID]);
alter table [dbo].[LanviTix_DDT] add constraint [LanviTix_DDT_EstadoValidacion] foreign key ([EstadoValidacionID]) references [dbo].[EstadoValidacion]([ID]);
alter table [dbo].[LanviTix_DDT] add constraint [LanviTix_DDT_PerfilVentanasRensatix] foreign key ([PerfilVentanasRensatixID]) references [dbo].[PerfilVentanasRensatix]([ID]);
alter table [dbo].[LanviTix_DDT] add constraint [LanviTix_DDT_TipoValidacion] foreign key ([TipoValidacionID]) references [dbo].[TipoValidacion]([ID]);
alter table [dbo].[LanviTix_DHA] add constraint [LanviTix_DHA_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_DIB] add constraint [LanviTix_DIB_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_DVD] add constraint [LanviTix_DVD_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_IEXTS] add constraint [LanviTix_IEXTS_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_IMP] add constraint [LanviTix_IMP_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_LIT] add constraint [LanviTix_LIT_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_LPP] add constraint [LanviTix_LPP_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_LQA] add constraint [LanviTix_LQA_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_SBT] add constraint [LanviTix_SBT_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[LanviTix_SRG] add constraint [LanviTix_SRG_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]) on delete cascade;
alter table [dbo].[NotificacionRensatix] add constraint [NotificacionRensatix_HistorialAcciones] foreign key ([HistorialAccionesID]) references [dbo].[HistorialAcciones]([ID]) on delete cascade;
alter table [dbo].[OpcionVentanaRensatix] add constraint [OpcionVentanaRensatix_VentanaRensatix] foreign key ([VentanaRensatixID]) references [dbo].[VentanaRensatix]([ID]) on delete cascade;
alter table [dbo].[ProcesoArchivoDespacho] add constraint [ProcesoArchivoDespacho_ArchivoDespacho] foreign key ([ArchivoDespachoID]) references [dbo].[ArchivoDespacho]([ID]) on delete cascade;
alter table [dbo].[ProcesoArchivoDespacho] add constraint [ProcesoArchivoDespacho_EstadoProcesoArchivoDespacho] foreign key ([EstadoProcesoArchivoDespachoID]) references [dbo].[EstadoProcesoArchivoDespacho]([ID]) on delete cascade;
alter table [dbo].[ProcesoArchivoDespacho] add constraint [ProcesoArchivoDespacho_TypeConstraint_From_Proceso_To_ProcesoArchivoDespacho] foreign key ([ID]) references [dbo].[Proceso]([ID]);
alter table [dbo].[ProcesoAvisoCarga] add constraint [ProcesoAvisoCarga_AvisoCarga] foreign key ([AvisoCargaID]) references [dbo].[AvisoCarga]([ID]);
alter table [dbo].[ProcesoAvisoCarga] add constraint [ProcesoAvisoCarga_EstadoProcesoAvisoCarga] foreign key ([EstadoProcesoAvisoCargaID]) references [dbo].[EstadoProcesoAvisoCarga]([ID]) on delete cascade;
alter table [dbo].[ProcesoAvisoCarga] add constraint [ProcesoAvisoCarga_TypeConstraint_From_Proceso_To_ProcesoAvisoCarga] foreign key ([ID]) references [dbo].[Proceso]([ID]);
alter table [dbo].[ProcesoConversionLicencia] add constraint [ProcesoConversionLicencia_ConversionLicencia] foreign key ([ConversionLicenciaID]) references [dbo].[ConversionLicencia]([ID]);
alter table [dbo].[ProcesoConversionLicencia] add constraint [ProcesoConversionLicencia_EstadoProcesoConversionLicencia] foreign key ([EstadoProcesoConversionLicenciaID]) references [dbo].[EstadoProcesoConversionLicencia]([ID]) on delete cascade;
alter table [dbo].[ProcesoConversionLicencia] add constraint [ProcesoConversionLicencia_TokenDespachante] foreign key ([TokenDespachanteID]) references [dbo].[TokenDespachante]([ID]);
alter table [dbo].[ProcesoConversionLicencia] add constraint [ProcesoConversionLicencia_TypeConstraint_From_Proceso_To_ProcesoConversionLicencia] foreign key ([ID]) references [dbo].[Proceso]([ID]);
alter table [dbo].[ProcesoDespacho] add constraint [ProcesoDespacho_EstadoProcesoDespacho] foreign key ([EstadoProcesoDespachoID]) references [dbo].[EstadoProcesoDespacho]([ID]) on delete cascade;
alter table [dbo].[ProcesoDespacho] add constraint [ProcesoDespacho_LanviTix_DDT] foreign key ([LanviTix_DDTID]) references [dbo].[LanviTix_DDT]([ID]);
alter table [dbo].[ProcesoDespacho] add constraint [ProcesoDespacho_TokenDespachante] foreign key ([TokenDespachanteID]) references [dbo].[TokenDespachante]([ID]);
alter table [dbo].[ProcesoDespacho] add constraint [ProcesoDespacho_TypeConstraint_From_Proceso_To_ProcesoDespacho] foreign key ([ID]) references [dbo].[Proceso]([ID]);
alter table [dbo].[ProcesoTelecarga] add constraint [ProcesoTelecarga_EstadoProcesoTelecarga] foreign key ([EstadoProcesoTelecargaID]) references [dbo].[EstadoProcesoTelecarga]([ID]) on delete cascade;
alter table [dbo].[ProcesoTelecarga] add constraint [ProcesoTelecarga_TypeConstraint_From_Proceso_To_ProcesoTelecarga] foreign key ([ID]) references [dbo].[Proceso]([ID]);
alter table [dbo].[RespuestaVentanaRensatix] add constraint [RespuestaVentanaRensatix_BotonVentanaRensatix] foreign key ([BotonVentanaRensatixID]) references [dbo].[BotonVentanaRensatix]([ID]);
alter table [dbo].[RespuestaVentanaRensatix] add constraint [RespuestaVentanaRensatix_OpcionVentanaRensatix] foreign key ([OpcionVentanaRensatixID]) references [dbo].[OpcionVentanaRensatix]([ID]);
alter table [dbo].[RespuestaVentanaRensatix] add constraint [RespuestaVentanaRensatix_PerfilVentanasRensatix] foreign key ([PerfilVentanasRensatixID]) references [dbo].[PerfilVentanasRensatix]([ID]);
alter table [dbo].[TokenDespachante] add constraint [TokenDespachante_EstadoTokenDespachante] foreign key ([EstadoTokenDespachanteID]) references [dbo].[EstadoTokenDespachante]([ID]) on delete cascade;
alter table [dbo].[UsuarioPerfilVentanasRensatix] add constraint [UsuarioPerfilVentanasRensatix_PerfilVentanasRensatix] foreign key ([PerfilVentanasRensatixID]) references [dbo].[PerfilVentanasRensatix]([ID]) on delete cascade;
alter table [dbo].[BotonVentanaRensatix] add constraint [VentanaRensatix_Botones] foreign key ([VentanaRensatixID]) references [dbo].[VentanaRensatix]([ID]) on delete cascade;
alter table [dbo].[RespuestaVentanaRensatix] add constraint [VentanaRensatix_Respuestas] foreign key ([VentanaRensatixID]) references [dbo].[VentanaRensatix]([ID]) on delete cascade;
alter table [dbo].[VentanaRensatix] add constraint [VentanaRensatix_TipoVentanaRensatix] foreign key ([TipoVentanaRensatixID]) references [dbo].[TipoVentanaRensatix]([ID]) on delete cascade;
GO

-- Stored procedures of 001's DA classes.

CREATE PROCEDURE dbo.ArchivoDespachoDA_Seleccionar
    @ID int = NULL, @UserId int = NULL, @IEXT nvarchar(max) = NULL, @DespachoID int = NULL
AS
BEGIN
    SELECT * FROM dbo.ArchivoDespacho
    WHERE (@ID IS NULL OR ID = @ID) AND (@UserId IS NULL OR UserId = @UserId)
      AND (@IEXT IS NULL OR IEXT = @IEXT) AND (@DespachoID IS NULL OR LanviTix_DDTID = @DespachoID)
    ORDER BY ID DESC;
END
GO

-- The user's files whose declaration is already loaded (a file not yet linked to a LanviTix_DDT is provisional).
CREATE PROCEDURE dbo.ArchivoDespachoDA_SeleccionarSinProvisorio
    @UserId int = NULL
AS
BEGIN
    SELECT * FROM dbo.ArchivoDespacho
    WHERE (@UserId IS NULL OR UserId = @UserId) AND LanviTix_DDTID IS NOT NULL
    ORDER BY ID DESC;
END
GO

CREATE PROCEDURE dbo.ArchivoDespachoDA_EliminarPorDespacho
    @DespachoID int
AS
BEGIN
    DELETE FROM dbo.ProcesoArchivoDespacho WHERE ArchivoDespachoID IN (SELECT ID FROM dbo.ArchivoDespacho WHERE LanviTix_DDTID = @DespachoID);
    DELETE FROM dbo.ArchivoDespacho WHERE LanviTix_DDTID = @DespachoID;
END
GO

CREATE PROCEDURE dbo.AvisoCargaDA_Seleccionar
    @AvisoCargaID int = NULL, @CuitsDespachantesCommaSeparated nvarchar(max) = NULL
AS
BEGIN
    SELECT * FROM dbo.AvisoCarga
    WHERE (@AvisoCargaID IS NULL OR ID = @AvisoCargaID)
      AND (@CuitsDespachantesCommaSeparated IS NULL OR ',' + @CuitsDespachantesCommaSeparated + ',' LIKE '%,' + CuitDespachante + ',%')
    ORDER BY ID DESC;
END
GO

CREATE PROCEDURE dbo.BotonVentanaRensatixDA_Seleccionar
    @ID int = NULL, @VentanaRensatixID int = NULL
AS
BEGIN
    SELECT * FROM dbo.BotonVentanaRensatix
    WHERE (@ID IS NULL OR ID = @ID) AND (@VentanaRensatixID IS NULL OR VentanaRensatixID = @VentanaRensatixID)
    ORDER BY ID;
END
GO

CREATE PROCEDURE dbo.OpcionVentanaRensatixDA_Seleccionar
    @ID int = NULL, @VentanaRensatixID int = NULL
AS
BEGIN
    SELECT * FROM dbo.OpcionVentanaRensatix
    WHERE (@ID IS NULL OR ID = @ID) AND (@VentanaRensatixID IS NULL OR VentanaRensatixID = @VentanaRensatixID)
    ORDER BY ID;
END
GO

CREATE PROCEDURE dbo.VentanaRensatixDA_Seleccionar
    @ID int = NULL
AS
BEGIN
    SELECT * FROM dbo.VentanaRensatix WHERE (@ID IS NULL OR ID = @ID) ORDER BY ID;
END
GO

CREATE PROCEDURE dbo.ConversionLicenciaDA_Seleccionar
    @ID int = NULL, @EstadoConversionLicenciaID int = NULL, @NroDespacho nvarchar(max) = NULL, @CuitsDespachantesCommaSeparated nvarchar(max) = NULL
AS
BEGIN
    SELECT * FROM dbo.ConversionLicencia
    WHERE (@ID IS NULL OR ID = @ID) AND (@EstadoConversionLicenciaID IS NULL OR EstadoConversionLicenciaID = @EstadoConversionLicenciaID)
      AND (@NroDespacho IS NULL OR NroDespacho = @NroDespacho)
      AND (@CuitsDespachantesCommaSeparated IS NULL OR ',' + @CuitsDespachantesCommaSeparated + ',' LIKE '%,' + CuitDespachante + ',%')
    ORDER BY ID DESC;
END
GO

CREATE PROCEDURE dbo.DespachoOficializadoDA_Seleccionar
    @NroDespacho nvarchar(50) = NULL, @CuitsDespachantesCommaSeparated nvarchar(max) = NULL, @CuitsImpoExpoCommaSeparated nvarchar(max) = NULL
AS
BEGIN
    SELECT * FROM dbo.DespachoOficializado
    WHERE (@NroDespacho IS NULL OR NroDespacho = @NroDespacho)
      AND (@CuitsDespachantesCommaSeparated IS NULL OR ',' + @CuitsDespachantesCommaSeparated + ',' LIKE '%,' + CuitDespachante + ',%')
      AND (@CuitsImpoExpoCommaSeparated IS NULL OR ',' + @CuitsImpoExpoCommaSeparated + ',' LIKE '%,' + CuitImpoExpo + ',%')
    ORDER BY NroDespacho;
END
GO

-- The declarations matching every filter given, newest first, one page (@Pagina from 1) with the total in
-- CantidadRegistros. Referencia is the name of the declaration's file; CargaFinalizada: its file finished loading
-- (EstadoProcesoArchivoDespachoID 1014) or it was not loaded from a file.
CREATE PROCEDURE dbo.DespachoDA_Seleccionar
    @Pagina int, @TamañoPagina int,
    @DespachoID int = NULL, @NroDespacho nvarchar(50) = NULL, @cuitsDespachante nvarchar(max) = NULL, @CuitsImporExport nvarchar(max) = NULL,
    @estadoValidacionID nvarchar(max) = NULL, @estadosConversionLicenciaID nvarchar(max) = NULL, @estadosOficializacionID nvarchar(max) = NULL,
    @aduanas nvarchar(max) = NULL, @IdentificadorPropio nvarchar(50) = NULL, @Referencia nvarchar(max) = NULL, @subRegimenes nvarchar(max) = NULL,
    @CargaFinalizada bit = 1
AS
BEGIN
    SELECT d.*, COUNT(*) OVER () AS CantidadRegistros,
           (SELECT TOP 1 a.Nombre FROM dbo.ArchivoDespacho a WHERE a.LanviTix_DDTID = d.ID ORDER BY a.ID DESC) AS Referencia,
           CASE WHEN d.EstadoProcesoArchivoDespachoID IS NULL OR d.EstadoProcesoArchivoDespachoID = 1014 THEN 1 ELSE 0 END AS CargaFinalizada
    FROM dbo.LanviTix_DDT d
    WHERE (@DespachoID IS NULL OR d.ID = @DespachoID)
      AND (@NroDespacho IS NULL OR d.IDDT = @NroDespacho)
      AND (@cuitsDespachante IS NULL OR ',' + @cuitsDespachante + ',' LIKE '%,' + d.CDDTAGR + ',%')
      AND (@CuitsImporExport IS NULL OR ',' + @CuitsImporExport + ',' LIKE '%,' + d.NDDTIMMIOE + ',%')
      AND (@estadoValidacionID IS NULL OR ',' + @estadoValidacionID + ',' LIKE '%,' + CAST(d.EstadoValidacionID AS nvarchar(10)) + ',%')
      AND (@estadosConversionLicenciaID IS NULL OR ',' + @estadosConversionLicenciaID + ',' LIKE '%,' + CAST(d.EstadoConversionLicenciaID AS nvarchar(10)) + ',%')
      AND (@estadosOficializacionID IS NULL OR ',' + @estadosOficializacionID + ',' LIKE '%,' + CAST(d.EstadoOficializacionID AS nvarchar(10)) + ',%')
      AND (@aduanas IS NULL OR ',' + @aduanas + ',' LIKE '%,' + d.CDDTBUR + ',%')
      AND (@subRegimenes IS NULL OR ',' + @subRegimenes + ',' LIKE '%,' + d.ISTA + ',%')
      AND (@IdentificadorPropio IS NULL OR d.IEXT LIKE '%' + @IdentificadorPropio + '%')
      AND (@Referencia IS NULL OR EXISTS (SELECT 1 FROM dbo.ArchivoDespacho a WHERE a.LanviTix_DDTID = d.ID AND a.Nombre LIKE '%' + @Referencia + '%'))
      AND ((@CargaFinalizada = 1 AND (d.EstadoProcesoArchivoDespachoID IS NULL OR d.EstadoProcesoArchivoDespachoID = 1014))
        OR (@CargaFinalizada = 0 AND d.EstadoProcesoArchivoDespachoID <> 1014))
    ORDER BY d.ID DESC
    OFFSET (@Pagina - 1) * @TamañoPagina ROWS FETCH NEXT @TamañoPagina ROWS ONLY;
END
GO

CREATE PROCEDURE dbo.DespachoDA_SeleccionarSinPaginar
    @DespachoID int = NULL, @NroDespacho nvarchar(50) = NULL, @cuitsDespachante nvarchar(max) = NULL, @CuitsImporExport nvarchar(max) = NULL,
    @estadoValidacionID nvarchar(max) = NULL, @estadosConversionLicenciaID nvarchar(max) = NULL, @estadosOficializacionID nvarchar(max) = NULL,
    @aduanas nvarchar(max) = NULL, @IdentificadorPropio nvarchar(50) = NULL, @Referencia nvarchar(max) = NULL, @subRegimenes nvarchar(max) = NULL,
    @CargaFinalizada bit = 1
AS
BEGIN
    SELECT d.*, COUNT(*) OVER () AS CantidadRegistros,
           (SELECT TOP 1 a.Nombre FROM dbo.ArchivoDespacho a WHERE a.LanviTix_DDTID = d.ID ORDER BY a.ID DESC) AS Referencia,
           CASE WHEN d.EstadoProcesoArchivoDespachoID IS NULL OR d.EstadoProcesoArchivoDespachoID = 1014 THEN 1 ELSE 0 END AS CargaFinalizada
    FROM dbo.LanviTix_DDT d
    WHERE (@DespachoID IS NULL OR d.ID = @DespachoID)
      AND (@NroDespacho IS NULL OR d.IDDT = @NroDespacho)
      AND (@cuitsDespachante IS NULL OR ',' + @cuitsDespachante + ',' LIKE '%,' + d.CDDTAGR + ',%')
      AND (@CuitsImporExport IS NULL OR ',' + @CuitsImporExport + ',' LIKE '%,' + d.NDDTIMMIOE + ',%')
      AND (@estadoValidacionID IS NULL OR ',' + @estadoValidacionID + ',' LIKE '%,' + CAST(d.EstadoValidacionID AS nvarchar(10)) + ',%')
      AND (@estadosConversionLicenciaID IS NULL OR ',' + @estadosConversionLicenciaID + ',' LIKE '%,' + CAST(d.EstadoConversionLicenciaID AS nvarchar(10)) + ',%')
      AND (@estadosOficializacionID IS NULL OR ',' + @estadosOficializacionID + ',' LIKE '%,' + CAST(d.EstadoOficializacionID AS nvarchar(10)) + ',%')
      AND (@aduanas IS NULL OR ',' + @aduanas + ',' LIKE '%,' + d.CDDTBUR + ',%')
      AND (@subRegimenes IS NULL OR ',' + @subRegimenes + ',' LIKE '%,' + d.ISTA + ',%')
      AND (@IdentificadorPropio IS NULL OR d.IEXT LIKE '%' + @IdentificadorPropio + '%')
      AND (@Referencia IS NULL OR EXISTS (SELECT 1 FROM dbo.ArchivoDespacho a WHERE a.LanviTix_DDTID = d.ID AND a.Nombre LIKE '%' + @Referencia + '%'))
      AND ((@CargaFinalizada = 1 AND (d.EstadoProcesoArchivoDespachoID IS NULL OR d.EstadoProcesoArchivoDespachoID = 1014))
        OR (@CargaFinalizada = 0 AND d.EstadoProcesoArchivoDespachoID <> 1014))
    ORDER BY d.ID DESC;
END
GO

-- Queues the given declarations for validation (EstadoValidacion 5 = Validar) with their results reset, and
-- records a validation action (Accion 1) by the user for each, as DespachoDA.ValidacionNocturna does one by one.
CREATE PROCEDURE dbo.DespachoDA_ValidacionMasiva
    @DespachosID nvarchar(max), @UserId int
AS
BEGIN
    UPDATE dbo.LanviTix_DDT
    SET EstadoValidacionID = 5, ErrorValidacion = '', ErrorValidacionAceptado = 0, ValidacionCorrectaAceptada = 0,
        EstadoOficializacionID = NULL, ErrorOficializacion = '', ErrorOficializacionAceptado = 0
    WHERE ',' + @DespachosID + ',' LIKE '%,' + CAST(ID AS nvarchar(10)) + ',%';
    INSERT INTO dbo.HistorialAcciones (LanviTix_DDTID, AccionID, FechaInicio, UserId, Cancelado, Progreso)
    SELECT ID, 1, GETDATE(), @UserId, 0, 0 FROM dbo.LanviTix_DDT
    WHERE ',' + @DespachosID + ',' LIKE '%,' + CAST(ID AS nvarchar(10)) + ',%';
END
GO

CREATE PROCEDURE dbo.Despacho_Bultos_BUL_DA_Seleccionar
    @ID int = NULL, @LanviTix_DDTID int = NULL
AS
BEGIN
    SELECT * FROM dbo.LanviTix_BUL
    WHERE (@ID IS NULL OR ID = @ID) AND (@LanviTix_DDTID IS NULL OR LanviTix_DDTID = @LanviTix_DDTID)
    ORDER BY ID;
END
GO

CREATE PROCEDURE dbo.Despacho_Documentos_DVD_DA_Seleccionar
    @ID int = NULL, @LanviTix_DDTID int = NULL, @NroItem nvarchar(4) = NULL, @Codigo nvarchar(16) = NULL
AS
BEGIN
    SELECT * FROM dbo.LanviTix_DVD
    WHERE (@ID IS NULL OR ID = @ID) AND (@LanviTix_DDTID IS NULL OR LanviTix_DDTID = @LanviTix_DDTID)
      AND (@NroItem IS NULL OR NART = @NroItem) AND (@Codigo IS NULL OR CDVDDOC = @Codigo)
    ORDER BY ID;
END
GO

CREATE PROCEDURE dbo.Despacho_IEXTS_DA_Seleccionar
    @DespachoID int = NULL
AS
BEGIN
    SELECT * FROM dbo.LanviTix_IEXTS WHERE (@DespachoID IS NULL OR LanviTix_DDTID = @DespachoID);
END
GO

CREATE PROCEDURE dbo.Despacho_InformacionComplementaria_CPL_DA_Seleccionar
    @ID int = NULL, @LanviTix_DDTID int = NULL, @NroItem nvarchar(4) = NULL
AS
BEGIN
    SELECT * FROM dbo.LanviTix_CPL
    WHERE (@ID IS NULL OR ID = @ID) AND (@LanviTix_DDTID IS NULL OR LanviTix_DDTID = @LanviTix_DDTID)
      AND (@NroItem IS NULL OR NART = @NroItem)
    ORDER BY ID;
END
GO

CREATE PROCEDURE dbo.Item_ART_DA_Seleccionar
    @ID int = NULL, @LanviTix_DDTID int = NULL
AS
BEGIN
    SELECT * FROM dbo.LanviTix_ART
    WHERE (@ID IS NULL OR ID = @ID) AND (@LanviTix_DDTID IS NULL OR LanviTix_DDTID = @LanviTix_DDTID)
    ORDER BY NART, ID;
END
GO

CREATE PROCEDURE dbo.Item_ART_DA_Eliminar
    @ID nvarchar(max)
AS
BEGIN
    DELETE FROM dbo.LanviTix_ART WHERE ',' + @ID + ',' LIKE '%,' + CAST(ID AS nvarchar(10)) + ',%';
END
GO

CREATE PROCEDURE dbo.Item_ART_DA_EliminarPorDespacho
    @DespachoID int
AS
BEGIN
    DELETE FROM dbo.LanviTix_ART WHERE LanviTix_DDTID = @DespachoID;
END
GO

CREATE PROCEDURE dbo.Item_Subitems_SBT_DA_Seleccionar
    @ID int = NULL, @LanviTix_DDTID int = NULL, @NroItem nvarchar(4) = NULL
AS
BEGIN
    SELECT * FROM dbo.LanviTix_SBT
    WHERE (@ID IS NULL OR ID = @ID) AND (@LanviTix_DDTID IS NULL OR LanviTix_DDTID = @LanviTix_DDTID)
      AND (@NroItem IS NULL OR NART = @NroItem)
    ORDER BY NART, ISBT, ID;
END
GO

CREATE PROCEDURE dbo.Item_Ventajas_SRG_DA_Seleccionar
    @ID int = NULL, @LanviTix_DDTID int = NULL, @NroItem nvarchar(4) = NULL
AS
BEGIN
    SELECT * FROM dbo.LanviTix_SRG
    WHERE (@ID IS NULL OR ID = @ID) AND (@LanviTix_DDTID IS NULL OR LanviTix_DDTID = @LanviTix_DDTID)
      AND (@NroItem IS NULL OR NART = @NroItem)
    ORDER BY NART, ID;
END
GO

-- The profiles of the user (created by it or assigned to it) or the one asked for.
CREATE PROCEDURE dbo.PerfilVentanasRensatix_Seleccionar
    @UserId int = NULL, @PerfilID int = NULL
AS
BEGIN
    SELECT p.* FROM dbo.PerfilVentanasRensatix p
    WHERE (@PerfilID IS NULL OR p.ID = @PerfilID)
      AND (@UserId IS NULL OR p.UserIdCreador = @UserId
           OR EXISTS (SELECT 1 FROM dbo.UsuarioPerfilVentanasRensatix u WHERE u.PerfilVentanasRensatixID = p.ID AND u.UserId = @UserId))
    ORDER BY p.Nombre;
END
GO

-- Process rows join their Proceso base row (TPT), so the shared columns come back too.
CREATE PROCEDURE dbo.ProcesoArchivoDespachoDA_Seleccionar
    @ArchivoDespachoID int = NULL, @EstadosProcesoArchivoDespachoID nvarchar(max) = NULL
AS
BEGIN
    SELECT p.*, pa.ArchivoDespachoID, pa.EstadoProcesoArchivoDespachoID
    FROM dbo.ProcesoArchivoDespacho pa INNER JOIN dbo.Proceso p ON p.ID = pa.ID
    WHERE (@ArchivoDespachoID IS NULL OR pa.ArchivoDespachoID = @ArchivoDespachoID)
      AND (@EstadosProcesoArchivoDespachoID IS NULL OR ',' + @EstadosProcesoArchivoDespachoID + ',' LIKE '%,' + CAST(pa.EstadoProcesoArchivoDespachoID AS nvarchar(10)) + ',%')
    ORDER BY p.ID;
END
GO

CREATE PROCEDURE dbo.ProcesoAvisoCargaDA_Seleccionar
    @AvisoCargaID int = NULL, @EstadosID nvarchar(max) = NULL
AS
BEGIN
    SELECT p.*, pa.AvisoCargaID, pa.EstadoProcesoAvisoCargaID
    FROM dbo.ProcesoAvisoCarga pa INNER JOIN dbo.Proceso p ON p.ID = pa.ID
    WHERE (@AvisoCargaID IS NULL OR pa.AvisoCargaID = @AvisoCargaID)
      AND (@EstadosID IS NULL OR ',' + @EstadosID + ',' LIKE '%,' + CAST(pa.EstadoProcesoAvisoCargaID AS nvarchar(10)) + ',%')
    ORDER BY p.ID;
END
GO

CREATE PROCEDURE dbo.ProcesoConversionLicenciaDA_Seleccionar
    @ConversionLicenciaID int = NULL, @EstadosProcesoConversionLicenciaID nvarchar(max) = NULL
AS
BEGIN
    SELECT p.*, pc.ConversionLicenciaID, pc.EstadoProcesoConversionLicenciaID, pc.TokenDespachanteID
    FROM dbo.ProcesoConversionLicencia pc INNER JOIN dbo.Proceso p ON p.ID = pc.ID
    WHERE (@ConversionLicenciaID IS NULL OR pc.ConversionLicenciaID = @ConversionLicenciaID)
      AND (@EstadosProcesoConversionLicenciaID IS NULL OR ',' + @EstadosProcesoConversionLicenciaID + ',' LIKE '%,' + CAST(pc.EstadoProcesoConversionLicenciaID AS nvarchar(10)) + ',%')
    ORDER BY p.ID;
END
GO

CREATE PROCEDURE dbo.ProcesoDespachoDA_Seleccionar
    @DespachoID int = NULL, @EstadosProcesoDespachoID nvarchar(max) = NULL
AS
BEGIN
    SELECT p.*, pd.LanviTix_DDTID, pd.EstadoProcesoDespachoID, pd.TokenDespachanteID
    FROM dbo.ProcesoDespacho pd INNER JOIN dbo.Proceso p ON p.ID = pd.ID
    WHERE (@DespachoID IS NULL OR pd.LanviTix_DDTID = @DespachoID)
      AND (@EstadosProcesoDespachoID IS NULL OR ',' + @EstadosProcesoDespachoID + ',' LIKE '%,' + CAST(pd.EstadoProcesoDespachoID AS nvarchar(10)) + ',%')
    ORDER BY p.ID;
END
GO

CREATE PROCEDURE dbo.ProcesoDespachoDA_EliminarPorDespacho
    @DespachoID int
AS
BEGIN
    DECLARE @Procesos TABLE (ID int);
    INSERT INTO @Procesos (ID) SELECT ID FROM dbo.ProcesoDespacho WHERE LanviTix_DDTID = @DespachoID;
    DELETE FROM dbo.ProcesoDespacho WHERE ID IN (SELECT ID FROM @Procesos);
    DELETE FROM dbo.Proceso WHERE ID IN (SELECT ID FROM @Procesos);
END
GO

CREATE PROCEDURE dbo.ProcesoTelecargaDA_Seleccionar
    @EstadosProcesoTelecargaID nvarchar(max) = NULL
AS
BEGIN
    SELECT p.*, pt.EstadoProcesoTelecargaID
    FROM dbo.ProcesoTelecarga pt INNER JOIN dbo.Proceso p ON p.ID = pt.ID
    WHERE (@EstadosProcesoTelecargaID IS NULL OR ',' + @EstadosProcesoTelecargaID + ',' LIKE '%,' + CAST(pt.EstadoProcesoTelecargaID AS nvarchar(10)) + ',%')
    ORDER BY p.ID;
END
GO

-- Answers filtered by id, profile, window (by id or by its hash) or by the action that used them.
CREATE PROCEDURE dbo.RespuestaVentanaRensatixDA_Seleccionar
    @ID int = NULL, @PerfilID int = NULL, @HashVentana nvarchar(max) = NULL, @VentanaRensatixID int = NULL, @HistorialAccionesID int = NULL
AS
BEGIN
    SELECT r.* FROM dbo.RespuestaVentanaRensatix r
    WHERE (@ID IS NULL OR r.ID = @ID) AND (@PerfilID IS NULL OR r.PerfilVentanasRensatixID = @PerfilID)
      AND (@VentanaRensatixID IS NULL OR r.VentanaRensatixID = @VentanaRensatixID)
      AND (@HashVentana IS NULL OR EXISTS (SELECT 1 FROM dbo.VentanaRensatix v WHERE v.ID = r.VentanaRensatixID AND v.Hash = @HashVentana))
      AND (@HistorialAccionesID IS NULL OR EXISTS (SELECT 1 FROM dbo.HistorialAccionesRespuestas h WHERE h.RespuestaVentanaRensatixID = r.ID AND h.HistorialAccionesID = @HistorialAccionesID))
    ORDER BY r.ID;
END
GO

-- The highest item answered in the actions of the declaration (NULL when none).
CREATE PROCEDURE dbo.RespuestaVentanaRensatixDA_ObtenerUltimoItem
    @DespachoID int
AS
BEGIN
    SELECT MAX(r.Item) FROM dbo.RespuestaVentanaRensatix r
    INNER JOIN dbo.HistorialAccionesRespuestas hr ON hr.RespuestaVentanaRensatixID = r.ID
    INNER JOIN dbo.HistorialAcciones h ON h.ID = hr.HistorialAccionesID
    WHERE h.LanviTix_DDTID = @DespachoID;
END
GO

CREATE PROCEDURE dbo.TokenDespachanteDA_Seleccionar
    @ID int = NULL, @CuitsDespachantes nvarchar(max) = NULL, @EstadoTokenDespachanteID int = NULL
AS
BEGIN
    SELECT * FROM dbo.TokenDespachante
    WHERE (@ID IS NULL OR ID = @ID) AND (@EstadoTokenDespachanteID IS NULL OR EstadoTokenDespachanteID = @EstadoTokenDespachanteID)
      AND (@CuitsDespachantes IS NULL OR ',' + @CuitsDespachantes + ',' LIKE '%,' + CuitDespachante + ',%')
    ORDER BY ID;
END
GO

-- The oldest available token (EstadoTokenDespachante 1) of the broker.
CREATE PROCEDURE dbo.TokenDespachanteDA_ObtenerPrimerToken
    @CuitDespachante nvarchar(20)
AS
BEGIN
    SELECT TOP 1 * FROM dbo.TokenDespachante
    WHERE CuitDespachante = @CuitDespachante AND EstadoTokenDespachanteID = 1
    ORDER BY FechaCargado, ID;
END
GO
