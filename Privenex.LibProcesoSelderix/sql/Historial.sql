-- Database of the DamNet entity "HISTORIAL" (PROCESOXML: the official declarations read from the customs XML), as
-- ProcesoRETDA reads it with Dapper (the *RET classes) and the stored procedures it calls. The declaration tables serve
-- privenex.simi (024) and the Evritra library too; privenex.simi/sql/ProcesoXml.sql adds its other tables. The date
-- and amount columns the queries convert (FECHA_OFICIALIZACION with CONVERT(datetime, x, 103)) are plain datetime/decimal
-- here. Cross-database names:
-- INTERNOS (sql/Internos.sql) for the Selderix folders and returned dispatches.
IF OBJECT_ID(N'dbo.CARATULA_CARATULA', N'U') IS NULL
CREATE TABLE dbo.CARATULA_CARATULA (
    DESPACHO nvarchar(50) NOT NULL PRIMARY KEY,
    DESTINACION nvarchar(10) NULL,
    TIPO_IMPO_EXPO nvarchar(1) NULL,
    COMPRADOR_VENDEDOR nvarchar(200) NULL,
    CUIT_IMPO_EXPO nvarchar(20) NULL,
    NOMBRE_IMPO_EXPO nvarchar(200) NULL,
    FECHA_OFICIALIZACION datetime NULL,
    IDENTIFICADOR_PROPIO nvarchar(50) NULL,
    COD_ADUANA nvarchar(10) NULL,
    MONTO_FOB decimal(18, 4) NULL,
    DIVISA_FOB nvarchar(5) NULL,
    MONTO_FLETE decimal(18, 4) NULL,
    DIVISA_FLETE nvarchar(5) NULL,
    MONTO_SEGURO decimal(18, 4) NULL,
    DIVISA_SEGURO nvarchar(5) NULL,
    COTIZACION_PAGOS decimal(18, 6) NULL,
    BASE_IMPONIBLE decimal(18, 4) NULL,
    ESTADO_DECLARACION nvarchar(20) NULL,
    PESO_BRUTO_BULTOS decimal(18, 4) NULL,
    CONDICION_VENTA nvarchar(10) NULL,
    PAIS_DESTINO nvarchar(5) NULL,
    PESO_GUIA decimal(18, 4) NULL,
    FECHA_LLEGADA_TRANSPORTE datetime NULL,
    CUIT_DESPACHANTE nvarchar(20) NULL,
    CANTIDAD_BULTOS int NULL
)
GO
IF OBJECT_ID(N'dbo.CARATULA_BULTOS', N'U') IS NULL
CREATE TABLE dbo.CARATULA_BULTOS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    NRO_LINEA int NOT NULL,
    CODIGO_EMBALAJE nvarchar(10) NULL,
    TIPO_EMBALAJE nvarchar(50) NULL,
    NRO_BULTOS nvarchar(50) NULL,
    CANTIDAD_BULTOS_DECLARADOS decimal(18, 4) NULL,
    CANTIDAD_UNIDAD_MEDIDA decimal(18, 4) NULL,
    UNIDAD_MEDIDA nvarchar(10) NULL,
    CANTIDAD_DECLARADA decimal(18, 4) NULL,
    CANTIDAD_DISPONIBLE decimal(18, 4) NULL,
    FechaCarga datetime NULL
)
GO
IF OBJECT_ID(N'dbo.CARATULA_LIQUIDACION_ITEM', N'U') IS NULL
CREATE TABLE dbo.CARATULA_LIQUIDACION_ITEM (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    NRO_LINEA int NOT NULL,
    CODIGO_CONCEPTO nvarchar(10) NULL,
    TIPO_OBLIGACION nvarchar(10) NULL,
    MOTIVO_GARANTIA nvarchar(10) NULL,
    MONTO_CONCEPTO decimal(18, 4) NULL,
    BASE_IMPONIBLE decimal(18, 4) NULL,
    COEFICIENTE decimal(18, 6) NULL
)
GO
IF OBJECT_ID(N'dbo.CARATULA_INFORMACION_COMPLEMENTARIAS', N'U') IS NULL
CREATE TABLE dbo.CARATULA_INFORMACION_COMPLEMENTARIAS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    NRO_LINEA int NOT NULL,
    CODIGO nvarchar(50) NULL,
    SUFIJO_DATO_COMP nvarchar(10) NULL,
    VALOR nvarchar(max) NULL,
    FechaCarga datetime NULL
)
GO
IF OBJECT_ID(N'dbo.CARATULA_DOCUMENTOS', N'U') IS NULL
CREATE TABLE dbo.CARATULA_DOCUMENTOS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    CODIGO nvarchar(50) NULL,
    REFERENCIA nvarchar(200) NULL,
    PRESENCIA nvarchar(1) NULL
)
GO
IF OBJECT_ID(N'dbo.ITEMS_ARTICULOS', N'U') IS NULL
CREATE TABLE dbo.ITEMS_ARTICULOS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    NRO_ITEM nvarchar(10) NOT NULL,
    POSICION_ARANCELARIA nvarchar(30) NULL,
    UNIDAD_DECLARADA nvarchar(10) NULL,
    CANTIDAD_DECLARADA nvarchar(30) NULL,
    DECLARACION_A_CANCELAR nvarchar(50) NULL,
    NRO_ITEM_A_CANCELAR nvarchar(10) NULL,
    PAIS_ORIGEN nvarchar(5) NULL,
    PAIS_PROCEDENCIA nvarchar(5) NULL,
    PRECIO_UNITARIO decimal(18, 6) NULL,
    MONTO_FOB_DOL decimal(18, 4) NULL,
    MONTO_FOB_DIV decimal(18, 4) NULL,
    ESTADO_MERCADERIA nvarchar(5) NULL,
    PESO_NETO_KGR decimal(18, 4) NULL,
    MONTO_FLETE decimal(18, 4) NULL,
    MONTO_SEGURO decimal(18, 4) NULL,
    AJUSTE_A_DEDUCIR decimal(18, 4) NULL,
    AJUSTE_A_INCLUIR decimal(18, 4) NULL,
    CANTIDAD_ESTADISTICA decimal(18, 4) NULL,
    UNIDAD_ESTADISTICA nvarchar(10) NULL,
    BASE_IMPONIBLE_DOL decimal(18, 4) NULL,
    BASE_IMPONIBLE_DIV decimal(18, 4) NULL
)
GO
IF OBJECT_ID(N'dbo.ITEMS_SUBITEMS', N'U') IS NULL
CREATE TABLE dbo.ITEMS_SUBITEMS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    IDN_ITEM nvarchar(10) NOT NULL,
    NRO_SUBITEM nvarchar(10) NOT NULL,
    SUFIJOS_DE_VALOR nvarchar(max) NULL,
    CANTIDAD_DECLARADA nvarchar(30) NULL,
    MONTO_FOB decimal(18, 4) NULL,
    PRECIO_UNITARIO decimal(18, 6) NULL,
    MONTO_FOB_DOL decimal(18, 4) NULL,
    UNIDAD_DECLARADA nvarchar(10) NULL
)
GO
IF OBJECT_ID(N'dbo.ITEMS_LIQUIDACION_ITEM', N'U') IS NULL
CREATE TABLE dbo.ITEMS_LIQUIDACION_ITEM (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    IDN_ITEM nvarchar(10) NOT NULL,
    NRO_LINEA int NOT NULL,
    CODIGO_CONCEPTO nvarchar(10) NULL,
    TIPO_OBLIGACION nvarchar(10) NULL,
    MOTIVO_GARANTIA nvarchar(10) NULL,
    MONTO_CONCEPTO decimal(18, 4) NULL,
    BASE_IMPONIBLE decimal(18, 4) NULL,
    COEFICIENTE decimal(18, 6) NULL
)
GO
IF OBJECT_ID(N'dbo.ITEMS_BENEFICIOS_REINTEGROS', N'U') IS NULL
CREATE TABLE dbo.ITEMS_BENEFICIOS_REINTEGROS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    IDN_ITEM nvarchar(10) NOT NULL,
    NRO_LINEA int NOT NULL,
    CODIGO_CONCEPTO nvarchar(10) NULL,
    MONTO decimal(18, 4) NULL,
    MONTO_BASE decimal(18, 4) NULL,
    COEFICIENTE_APLICADO decimal(18, 6) NULL,
    FechaCarga datetime NULL
)
GO
IF OBJECT_ID(N'dbo.ITEMS_INFORMACION_COMPLEMENTARIAS', N'U') IS NULL
CREATE TABLE dbo.ITEMS_INFORMACION_COMPLEMENTARIAS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    IDN_ITEM nvarchar(10) NOT NULL,
    CODIGO nvarchar(50) NOT NULL,
    VALOR nvarchar(max) NULL,
    NRO_LINEA int NULL,
    SUFIJO_DATO_COMP nvarchar(10) NULL,
    FechaCarga datetime NULL
)
GO
-- State changes of each dispatch (Id_Estado 1, 3 or 5 mark its release); FechaMovEstado is text, '-' when unknown.
IF OBJECT_ID(N'dbo.Movimientos_Estados_Despachos', N'U') IS NULL
CREATE TABLE dbo.Movimientos_Estados_Despachos (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    Id_Estado int NOT NULL,
    FechaMovEstado nvarchar(30) NULL,
    Canal nvarchar(10) NULL,
    Fecha datetime NULL
)
GO
-- Release and channel of each dispatch as read from the MOA.
IF OBJECT_ID(N'dbo.DeclaracionMOA', N'U') IS NULL
CREATE TABLE dbo.DeclaracionMOA (
    NroDespacho nvarchar(50) NOT NULL PRIMARY KEY,
    FechaLiberacion datetime NULL,
    Canal nvarchar(10) NULL,
    FechaCambioCanal datetime NULL
)
GO
CREATE TYPE dbo.ListaString AS TABLE (Valor nvarchar(100) NOT NULL)
GO
-- ProcesoRETDA.Oficializaciones: the declarations of Selderix folders made official in [@Desde, @Hasta) whose dispatch
-- or interno contains @Busqueda, with their return state (FiltroBusquedaOficializaciones: 0 pending or returned,
-- 1 pending, 2 returned, 3 cannot be returned, 4 all).
CREATE PROCEDURE dbo.SelderixBusquedaOficializaciones @Busqueda nvarchar(50), @Desde datetime, @Hasta datetime, @Filtro int
AS
SELECT cc.*, moa.FechaLiberacion, moa.Canal, FechaCanal = moa.FechaCambioCanal,
    EstadoDevolucion = CASE WHEN dd.Despacho IS NULL THEN 0 WHEN dd.DevolucionCorrecta = 1 THEN 1 ELSE 2 END, dd.Observaciones
FROM CARATULA_CARATULA AS cc
LEFT JOIN DeclaracionMOA AS moa ON moa.NroDespacho = cc.DESPACHO
LEFT JOIN INTERNOS.dbo.DespachosDevueltosSelderix AS dd ON dd.Despacho = cc.DESPACHO
WHERE EXISTS (SELECT * FROM INTERNOS.dbo.CaratulaSelderix AS c WHERE c.Interno = cc.IDENTIFICADOR_PROPIO)
    AND CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103) >= @Desde AND CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103) < @Hasta
    AND (ISNULL(@Busqueda, '') = '' OR cc.DESPACHO LIKE '%' + @Busqueda + '%' OR cc.IDENTIFICADOR_PROPIO LIKE '%' + @Busqueda + '%')
    AND (@Filtro = 4
        OR (@Filtro = 0 AND (dd.Despacho IS NULL OR dd.DevolucionCorrecta = 1))
        OR (@Filtro = 1 AND dd.Despacho IS NULL)
        OR (@Filtro = 2 AND dd.DevolucionCorrecta = 1)
        OR (@Filtro = 3 AND dd.DevolucionCorrecta = 0))
ORDER BY cc.FECHA_OFICIALIZACION DESC
GO
-- ProcesoRETDA.BuscarOficializacionParaReporteEstadoActual: for the given internos, the import declarations that cancel
-- their SIMIs, the SIMIs, and the packages, items, folder settlement, item complementary data and item settlement of
-- those declarations, in that order.
CREATE PROCEDURE dbo.ExcelSelderixEstadoActual @Internos dbo.ListaString READONLY
AS
SELECT cc.* FROM CARATULA_CARATULA AS cc WHERE cc.TIPO_IMPO_EXPO = 'I' AND EXISTS (SELECT * FROM ITEMS_ARTICULOS AS ia
    INNER JOIN CARATULA_CARATULA AS simi ON simi.DESPACHO = ia.DECLARACION_A_CANCELAR
    WHERE ia.IDN_DESPACHO = cc.DESPACHO AND simi.IDENTIFICADOR_PROPIO IN (SELECT Valor FROM @Internos))
SELECT simi.* FROM CARATULA_CARATULA AS simi WHERE simi.IDENTIFICADOR_PROPIO IN (SELECT Valor FROM @Internos)
SELECT cb.* FROM CARATULA_BULTOS AS cb WHERE cb.IDN_DESPACHO IN (SELECT ia.IDN_DESPACHO FROM ITEMS_ARTICULOS AS ia
    INNER JOIN CARATULA_CARATULA AS simi ON simi.DESPACHO = ia.DECLARACION_A_CANCELAR WHERE simi.IDENTIFICADOR_PROPIO IN (SELECT Valor FROM @Internos))
SELECT ia.* FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS simi ON simi.DESPACHO = ia.DECLARACION_A_CANCELAR
    WHERE simi.IDENTIFICADOR_PROPIO IN (SELECT Valor FROM @Internos)
SELECT liq.* FROM CARATULA_LIQUIDACION_ITEM AS liq WHERE liq.IDN_DESPACHO IN (SELECT ia.IDN_DESPACHO FROM ITEMS_ARTICULOS AS ia
    INNER JOIN CARATULA_CARATULA AS simi ON simi.DESPACHO = ia.DECLARACION_A_CANCELAR WHERE simi.IDENTIFICADOR_PROPIO IN (SELECT Valor FROM @Internos))
SELECT iic.* FROM ITEMS_INFORMACION_COMPLEMENTARIAS AS iic WHERE iic.IDN_DESPACHO IN (SELECT ia.IDN_DESPACHO FROM ITEMS_ARTICULOS AS ia
    INNER JOIN CARATULA_CARATULA AS simi ON simi.DESPACHO = ia.DECLARACION_A_CANCELAR WHERE simi.IDENTIFICADOR_PROPIO IN (SELECT Valor FROM @Internos))
SELECT iliq.* FROM ITEMS_LIQUIDACION_ITEM AS iliq WHERE iliq.IDN_DESPACHO IN (SELECT ia.IDN_DESPACHO FROM ITEMS_ARTICULOS AS ia
    INNER JOIN CARATULA_CARATULA AS simi ON simi.DESPACHO = ia.DECLARACION_A_CANCELAR WHERE simi.IDENTIFICADOR_PROPIO IN (SELECT Valor FROM @Internos))
GO
-- ProcesoRETDA.SeleccionarReporteREM1: the declarations of Selderix folders made official in [@FechaDesde, @FechaHasta).
CREATE PROCEDURE dbo.ExcelSelderixReporteREM @FechaDesde datetime, @FechaHasta datetime
AS
SELECT cc.*, moa.FechaLiberacion, moa.Canal, FechaCanal = moa.FechaCambioCanal
FROM CARATULA_CARATULA AS cc LEFT JOIN DeclaracionMOA AS moa ON moa.NroDespacho = cc.DESPACHO
WHERE EXISTS (SELECT * FROM INTERNOS.dbo.CaratulaSelderix AS c WHERE c.Interno = cc.IDENTIFICADOR_PROPIO)
    AND CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103) >= @FechaDesde AND CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103) < @FechaHasta
ORDER BY cc.FECHA_OFICIALIZACION
GO
-- ProcesoRETDA.ReporteDiarioExpo: one FilaReporteDiarioExpo per export declaration made official in [@Desde, @Hasta)
-- (Excel.GenerarReporteDiarioExpo then adds the invoice data of its Selderix folder).
CREATE PROCEDURE dbo.ExcelSelderixDiarioExpo @Desde datetime, @Hasta datetime
AS
SELECT Carpeta = cc.IDENTIFICADOR_PROPIO, NroDocumento = cc.DESPACHO, NroOficializacion = cc.DESPACHO,
    FechaOficializacion = CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), PaisDestino = cc.PAIS_DESTINO, AduanaSalida = cc.COD_ADUANA,
    Bultos = cc.CANTIDAD_BULTOS, PesoBruto = cc.PESO_BRUTO_BULTOS, CondicionVenta = cc.CONDICION_VENTA, BaseImponible = cc.BASE_IMPONIBLE,
    TipoCambio = cc.COTIZACION_PAGOS, Canal = moa.Canal, FechaLiberacion = moa.FechaLiberacion, Fecha = CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103)
FROM CARATULA_CARATULA AS cc LEFT JOIN DeclaracionMOA AS moa ON moa.NroDespacho = cc.DESPACHO
WHERE cc.TIPO_IMPO_EXPO = 'E' AND CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103) >= @Desde AND CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103) < @Hasta
ORDER BY cc.DESPACHO
GO
-- ProcesoRETDA.BuscarDatosParaXmlInfoExpo: official date, release and channel of the latest export declaration of an interno.
CREATE PROCEDURE dbo.ProcesoSelderixBuscarDatosParaXmlInfoExpo @Interno nvarchar(50)
AS
SELECT TOP 1 FechaOfic = CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), moa.FechaLiberacion, moa.Canal, FechaCanal = moa.FechaCambioCanal
FROM CARATULA_CARATULA AS cc LEFT JOIN DeclaracionMOA AS moa ON moa.NroDespacho = cc.DESPACHO
WHERE cc.IDENTIFICADOR_PROPIO = @Interno AND cc.TIPO_IMPO_EXPO = 'E'
ORDER BY CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103) DESC
GO
-- ProcesoRETDA.BuscarInternosConFechaLiberacionParaDevolucion: released declarations of Selderix folders still waiting
-- for their date return (EstadoOperacion PendienteFechas 2, PendienteFechaEntrega 4, PendienteFechaLiberacion 5).
CREATE PROCEDURE dbo.ProcesoSelderixBuscarDatosParaXmlFechas
AS
SELECT Interno = c.Interno, TipoOperacion = c.TipoOperacion, Despacho = cc.DESPACHO, moa.Canal, FechaCanal = moa.FechaCambioCanal,
    FechaOficializacion = CONVERT(datetime, cc.FECHA_OFICIALIZACION, 103), moa.FechaLiberacion
FROM INTERNOS.dbo.CaratulaSelderix AS c
INNER JOIN CARATULA_CARATULA AS cc ON cc.IDENTIFICADOR_PROPIO = c.Interno AND cc.TIPO_IMPO_EXPO = CASE c.TipoOperacion WHEN 1 THEN 'E' ELSE 'I' END
INNER JOIN DeclaracionMOA AS moa ON moa.NroDespacho = cc.DESPACHO
WHERE c.Estado IN (2, 4, 5) AND moa.FechaLiberacion IS NOT NULL
GO
