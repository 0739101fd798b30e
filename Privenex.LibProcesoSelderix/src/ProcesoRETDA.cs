/*
 * Reads customs declaration data (headers, items, subitems, packages, liquidations, complementary
 * information, refunds and state movements) from SQL Server through Dapper and returns it as lists
 * or out parameters. A connection string is resolved once in the static constructor, and every
 * method then opens its own SqlConnection for the length of the call, so nothing else is shared
 * between calls. The date-range report methods run one query per table in sequence, each repeating
 * the same despacho filter, so the lists line up and rows can be matched to their header by
 * IDN_DESPACHO. The other methods look up one despacho or interno, call stored procedures, or
 * rewrite IDENTIFICADOR_PROPIO.
 */
using Privenex.DamNet;
using Privenex.LibProcesoSelderix.Entidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using System.Linq;
using System.Diagnostics;
using Privenex.LibProcesoSelderix.Entidades.Excel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;

namespace Privenex.LibProcesoSelderix
{
    /// <summary>
    /// All members are static, so the class only groups these queries around the shared connection
    /// string.
    /// </summary>
    public class ProcesoRETDA
    {
        /// <summary>
        /// Written only by the static constructor and read by every method, each of which builds a
        /// new SqlConnection from it.
        /// </summary>
        private static string ConnectionString;
        /// <summary>
        /// Runs once, before the first use of any member. If it throws, the runtime caches the
        /// failure and every later access to the class raises TypeInitializationException, so a
        /// configuration problem cannot be retried without restarting the process.
        /// </summary>
        static ProcesoRETDA()
        {
            try
            {
                DamNetMain dam = new DamNetMain();
                // Resolves the connection entry named "HISTORIAL" through DamNetMain; a missing or
                // broken configuration surfaces as the wrapped exception below.
                DatosConexionNet con = dam.getDatosConexion("HISTORIAL");
                ConnectionString = con.ConnectionStringNet;
                // SqlMapper.AddTypeHandler registers handlers in Dapper's process-wide map, so
                // these three handlers affect every Dapper query in the application, not only the
                // ones in this class.
                SqlMapper.AddTypeHandler(new DecimalTypeHandler());
                SqlMapper.AddTypeHandler(new DateTimeTypeHandler());
                SqlMapper.AddTypeHandler(new FixDecimalTypeHandler());
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, so the real cause is still
                // visible behind the generic message.
                throw new Exception("No se pudo conectarse con la base de datos. Por favor, verifique que el archivo DataAccessConfig exista y esté correctamente configurado", ex);
            }
        }

        #region REPORTE REM3
        /// <summary>
        /// Adds up Valor for the interno's expense rows whose ItemGasto is in the fixed code list.
        /// SQL SUM over zero rows yields NULL, so the result is null rather than 0 when the interno
        /// has no matching expenses.
        /// </summary>
        public static decimal? HonorariosInterno(string Interno)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                return con.QueryFirstOrDefault<decimal?>(@"SELECT SUM(Valor) FROM PRIVENEX2000.dbo.JBADetalleGastos 
                    WHERE ItemGasto IN ('72001','720088','720082','720010','720015') AND Interno=@Interno",
                    new
                    {
                        Interno = Interno
                    });
            }
        }
        
        /// <summary>
        /// Loads everything the import report needs for a date range in ten sequential queries.
        /// Each query keeps only import declarations ('I') oficialized in [Desde, Hasta) that have
        /// at least one item whose DECLARACION_A_CANCELAR points to an existing declaration. The
        /// only exception is the simis query, which returns those cancelled declarations
        /// themselves. Because every query repeats that filter, the lists describe the same set of
        /// despachos and can be joined by IDN_DESPACHO.
        /// </summary>
        public static void OficializacionesPorFechaParaReporteImpo(DateTime Desde, DateTime Hasta, out List<CaratulaCaratulaRET> caratulas,
            out List<CaratulaCaratulaRET> simis, out List<ItemsArticulosRET> items, out List<ItemsSubitemsRET> subitems,
            out List<CaratulaLiquidacionItemRET> liqCaratula, out List<CaratulaInfComplementariaRET> infCompCaratula,
            out List<ItemsInfComplementariaRET> infCompItems, out List<ItemsBeneficiosReintegrosRET> itemsBeneReint,
            out List<ItemsLiquidacionItemRET> itemsLiq, out List<CaratulaBultosRET> caratulasBultos)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                // Opening the connection once keeps it open for all ten queries; Dapper would
                // otherwise open and close a closed connection around each call.
                con.Open();

                Logs.logger.Debug("Buscando caratula_caratula");
                // Only the header query uses DynamicParameters with an explicit DbType.DateTime;
                // the later queries pass anonymous objects and let Dapper infer the types.
                DynamicParameters param = new DynamicParameters();
                param.Add("Desde", Desde, DbType.DateTime);
                param.Add("Hasta", Hasta, DbType.DateTime);
                // FECHA_OFICIALIZACION is converted with style 103 (dd/mm/yyyy) before comparing,
                // and the range is half-open: a row dated exactly Hasta is excluded, so Hasta
                // should be the day after the last wanted day. NroFactura concatenates every
                // commercial-invoice reference with PRESENCIA 's' using FOR XML PATH, each
                // followed by "; ". For example, references A and B give "A; B; ". STUFF with
                // length 0 removes nothing, and the value is NULL when the despacho has no
                // document rows. The MOA left join supplies FechaLiberacion, Canal and FechaCanal,
                // and these are NULL when there is no MOA row.
                caratulas = (con.Query<CaratulaCaratulaRET>(
                    @"SELECT cc.DESPACHO,cc.DESTINACION,cc.TIPO_IMPO_EXPO,cc.FECHA_OFICIALIZACION,
                    cc.COMPRADOR_VENDEDOR,CC.COD_ADUANA, DescCodAduana=a.descripcion,cc.IDENTIFICADOR_PROPIO,DescPaisDestino=p.descripcion,CC.MONTO_FOB,CC.DIVISA_FOB,cc.MONTO_FLETE,cc.DIVISA_FLETE,
                    cc.MONTO_SEGURO,cc.DIVISA_SEGURO,cc.BASE_IMPONIBLE,cc.PESO_BRUTO_BULTOS,cc.CONDICION_VENTA, CC.COTIZACION_PAGOS ,CC.PAIS_DESTINO , CC.ESTADO_DECLARACION,
                    cc.FECHA_LLEGADA_TRANSPORTE,DescDivisaFob=d1.descripcion,DescDivisaFlete=d2.descripcion,DescDivisaSeguro=d3.descripcion,
                    moa.FechaLiberacion,moa.Canal,FechaCanal=moa.FechaCambioCanal,
                     NroFactura =(SELECT DISTINCT STUFF((
                        SELECT CD2.REFERENCIA + '; '
                        FROM ProcesoXML.dbo.CARATULA_DOCUMENTOS CD2
                        WHERE (CD2.PRESENCIA = 's') AND (CD2.CODIGO = 'FACTURACOMERCIAL') AND (CD2.IDN_DESPACHO = CD.IDN_DESPACHO)
                        FOR XML PATH('')), 1, 0, '')FROM ProcesoXML.dbo.CARATULA_DOCUMENTOS CD
                        WHERE CD.IDN_DESPACHO = cc.DESPACHO)
                    FROM CARATULA_CARATULA AS cc LEFT JOIN DeclaracionMOA AS moa ON moa.NroDespacho=cc.DESPACHO
                     LEFT JOIN [PRIVENEX2000].[dbo].[aduana] AS a ON cc.COD_ADUANA=a.id 
                    LEFT JOIN [PRIVENEX2000].[dbo].[PAIS] AS p ON p.id=cc.PAIS_DESTINO
                    LEFT JOIN [PRIVENEX2000].[dbo].[divisas] AS d1 ON d1.id=cc.DIVISA_FOB
                    LEFT JOIN [PRIVENEX2000].[dbo].[divisas] AS d2 ON d2.id=cc.DIVISA_FLETE
                    LEFT JOIN [PRIVENEX2000].[dbo].[divisas] AS d3 ON d3.id=cc.DIVISA_SEGURO
                    LEFT JOIN [PrivenexSeguimiento].[dbo].[SeguimientoOperaciones] AS so ON so.Despacho=cc.DESPACHO
                    WHERE EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='I'", param, commandTimeout: int.MaxValue)).ToList();

                Logs.logger.Debug("Buscando simis");
                // Reverse direction from the header query. This returns the declarations that are
                // cancelled by items of the import despachos in range. The date and type filter
                // applies to the cancelling despacho cc2, not to the cancelled one, so a returned
                // row may be older than Desde or of another type.
                simis = (con.Query<CaratulaCaratulaRET>(
                    @"SELECT cc.* FROM CARATULA_CARATULA AS cc WHERE EXISTS(SELECT * FROM
                    ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.IDN_DESPACHO=cc2.DESPACHO WHERE ia.DECLARACION_A_CANCELAR=cc.DESPACHO
                    AND CONVERT(datetime,cc2.FECHA_OFICIALIZACION,103)>=@Desde  AND CONVERT(datetime,cc2.FECHA_OFICIALIZACION,103)<@Hasta AND cc2.TIPO_IMPO_EXPO='I')"
                    , new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue)).ToList();

                Logs.logger.Debug("Buscando caratula_bultos");
                // The join to CARATULA_CARATULA only supplies the header's date and type for the
                // filter; only the package columns are returned.
                caratulasBultos = (con.Query<CaratulaBultosRET>(
                    @"SELECT cb.* FROM CARATULA_BULTOS AS cb INNER JOIN CARATULA_CARATULA AS cc ON cb.IDN_DESPACHO=cc.DESPACHO
                    WHERE EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='I'"
                    , new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue)).ToList();

                Logs.logger.Debug("Buscando items");
                // Left joins add text descriptions for origin country, provenance country and
                // declared unit. A code with no catalogue row still yields the item, with a NULL
                // description.
                items = (con.Query<ItemsArticulosRET>(
                    @"SELECT ia.IDN_DESPACHO,ia.NRO_ITEM,ia.CANTIDAD_DECLARADA,ia.DECLARACION_A_CANCELAR,
                    ia.NRO_ITEM_A_CANCELAR,DescPaisOrigen=p.descripcion,
                    DescPaisProcedencia=p2.descripcion,ia.POSICION_ARANCELARIA,DescUnidadDeclarada=u.Descripcion,ia.PRECIO_UNITARIO,ia.MONTO_FOB_DOL,
                    ia.MONTO_FOB_DIV,ia.ESTADO_MERCADERIA,ia.MONTO_FLETE,ia.MONTO_SEGURO,ia.AJUSTE_A_DEDUCIR,ia.AJUSTE_A_INCLUIR,IA.PAIS_ORIGEN,IA.PAIS_PROCEDENCIA,IA.UNIDAD_DECLARADA,
                    IA.UNIDAD_ESTADISTICA,IA.BASE_IMPONIBLE_DIV,IA.BASE_IMPONIBLE_DOL,IA.PESO_NETO_KGR,IA.CANTIDAD_ESTADISTICA
                    FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc ON ia.IDN_DESPACHO=cc.DESPACHO
                    LEFT JOIN [PRIVENEX2000].[dbo].[PAIS] AS p ON ia.PAIS_ORIGEN=p.id LEFT JOIN [PRIVENEX2000].[dbo].[PAIS] AS p2 ON ia.PAIS_PROCEDENCIA=p2.id
                    LEFT JOIN [PRIVENEX2000].[dbo].[unidades] AS u ON ia.UNIDAD_DECLARADA=u.id WHERE
                    EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia2 INNER JOIN CARATULA_CARATULA AS cc2 ON ia2.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia2.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='I'"
                    , new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue)).ToList();

                Logs.logger.Debug("Buscando subitems");
                // Subitems are related to their item through IDN_ITEM, so they can be matched to
                // items by IDN_DESPACHO plus item number.
                subitems = (con.Query<ItemsSubitemsRET>(
                    @"SELECT sub.IDN_DESPACHO,sub.IDN_ITEM,sub.NRO_SUBITEM,sub.SUFIJOS_DE_VALOR,
                    sub.MONTO_FOB,sub.CANTIDAD_DECLARADA,sub.PRECIO_UNITARIO,sub.MONTO_FOB_DOL
	                FROM ITEMS_SUBITEMS AS sub INNER JOIN CARATULA_CARATULA AS cc ON sub.IDN_DESPACHO=cc.DESPACHO WHERE
                    EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta
                    AND cc.TIPO_IMPO_EXPO='I'"
                    , new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue
                    )).ToList();

                Logs.logger.Debug("Buscando caratula_liquidacion_item");
                // Header-level liquidation lines for the same despacho set; a despacho may have
                // any number of lines, keyed by NRO_LINEA.
                liqCaratula = (con.Query<CaratulaLiquidacionItemRET>(
                    @"SELECT liq.NRO_LINEA,liq.IDN_DESPACHO,liq.CODIGO_CONCEPTO,
                    liq.TIPO_OBLIGACION,liq.MOTIVO_GARANTIA,liq.MONTO_CONCEPTO,liq.BASE_IMPONIBLE,liq.COEFICIENTE
                    FROM CARATULA_LIQUIDACION_ITEM AS liq INNER JOIN CARATULA_CARATULA AS cc ON liq.IDN_DESPACHO=cc.DESPACHO
                    WHERE EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='I'"
                    , new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue)).ToList();

                Logs.logger.Debug("Buscando caratula_informacion_complementaria");
                // Complementary information for the header, one row per CODIGO and line, returned
                // as raw VALOR text.
                infCompCaratula = (con.Query<CaratulaInfComplementariaRET>(
					@"SELECT cic.IDN_DESPACHO,cic.NRO_LINEA,cic.CODIGO,cic.SUFIJO_DATO_COMP,cic.VALOR
					FROM CARATULA_INFORMACION_COMPLEMENTARIAS AS cic INNER JOIN CARATULA_CARATULA AS cc ON cic.IDN_DESPACHO=cc.DESPACHO
					WHERE EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='I'"
					, new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue)).ToList();

                Logs.logger.Debug("Buscando items_informacion_complementaria");
                // Returns every column of the item-level complementary information, so the mapped
                // type must tolerate whatever columns the table has.
                infCompItems = (con.Query<ItemsInfComplementariaRET>(
                    @"SELECT iic.* FROM ITEMS_INFORMACION_COMPLEMENTARIAS AS iic
                    INNER JOIN CARATULA_CARATULA AS cc ON iic.IDN_DESPACHO=cc.DESPACHO WHERE EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta
                    AND cc.TIPO_IMPO_EXPO='I'"
                    , new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue)).ToList();

                Logs.logger.Debug("Buscando items_beneficios_reintegros");
                // Refund and benefit lines per item, linked by IDN_DESPACHO and IDN_ITEM.
                itemsBeneReint = (con.Query<ItemsBeneficiosReintegrosRET>(
                    @"SELECT iBenReint.NRO_LINEA,iBenReint.CODIGO_CONCEPTO,iBenReint.MONTO,iBenReint.MONTO_BASE,iBenReint.COEFICIENTE_APLICADO,
                    iBenReint.IDN_DESPACHO,iBenReint.IDN_ITEM FROM ITEMS_BENEFICIOS_REINTEGROS AS iBenReint INNER JOIN CARATULA_CARATULA AS cc ON iBenReint.IDN_DESPACHO=cc.DESPACHO
                    WHERE EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta
                    AND cc.TIPO_IMPO_EXPO='I'"
                    , new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue)).ToList();

                Logs.logger.Debug("Buscando items_liquidacion_item");
                // Item-level liquidation lines; the SQL is kept in a variable but filtered exactly
                // like the other queries.
                string sqlItemsLiq = @"SELECT iliq.NRO_LINEA,iliq.CODIGO_CONCEPTO,iliq.TIPO_OBLIGACION,iliq.MOTIVO_GARANTIA,iliq.CODIGO_CONCEPTO,iliq.BASE_IMPONIBLE,
                    iliq.COEFICIENTE,iliq.MONTO_CONCEPTO,iliq.IDN_DESPACHO,iliq.IDN_ITEM FROM ITEMS_LIQUIDACION_ITEM AS iliq INNER JOIN CARATULA_CARATULA AS cc ON iliq.IDN_DESPACHO=cc.DESPACHO
                    WHERE EXISTS(SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc2 ON ia.DECLARACION_A_CANCELAR=cc2.DESPACHO
                    AND ia.IDN_DESPACHO=cc.DESPACHO) AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta
                    AND cc.TIPO_IMPO_EXPO='I'";
                itemsLiq = (con.Query<ItemsLiquidacionItemRET>(sqlItemsLiq, new { Desde = Desde, Hasta = Hasta }, commandTimeout: int.MaxValue)).ToList();
            }
        }

        /// <summary>
        /// Export counterpart of the import report for declarations of type 'E'. Unlike the import
        /// version, there is no requirement that an item cancel another declaration, and no simis
        /// list is produced. Only the header query also restricts CUIT_IMPO_EXPO to a fixed value.
        /// The related lists are filtered only by date and type, so they can hold rows whose
        /// despacho is not among caratulas. The header query and the item-liquidation query set a
        /// 120-second timeout, while the rest use the default command timeout.
        /// </summary>
        public static void OficializacionesPorFechaParaReporteExpo(DateTime Desde, DateTime Hasta, out List<CaratulaCaratulaRET> caratulas,
                out List<ItemsArticulosRET> items, out List<ItemsSubitemsRET> subitems,
                out List<CaratulaLiquidacionItemRET> liqCaratula, out List<CaratulaInfComplementariaRET> infCompCaratula,
                out List<ItemsInfComplementariaRET> infCompItems, out List<ItemsBeneficiosReintegrosRET> itemsBeneReint,
                out List<ItemsLiquidacionItemRET> itemsLiq, out List<CaratulaBultosRET> caratulasBultos)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();

                Logs.logger.Debug("Buscando caratula_caratula");
                DynamicParameters param = new DynamicParameters();
                param.Add("Desde", Desde, DbType.DateTime);
                param.Add("Hasta", Hasta, DbType.DateTime);
                // FechaLiberacion is taken from the state-movement table. It uses the first
                // movement row whose state is 1 for despachos containing 'IDA', 'IT' or 'ET', any
                // row in state 3, or a row in state 5 or 3 for despachos containing 'EC'. The
                // value is NULL when no row qualifies.
                caratulas = (con.Query<CaratulaCaratulaRET>(
                    @"SELECT cc.DESPACHO,cc.DESTINACION,cc.TIPO_IMPO_EXPO,cc.FECHA_OFICIALIZACION,
                    cc.COMPRADOR_VENDEDOR,CC.COD_ADUANA, DescCodAduana=a.descripcion,cc.IDENTIFICADOR_PROPIO,DescPaisDestino=p.descripcion,CC.MONTO_FOB,CC.DIVISA_FOB,cc.MONTO_FLETE,cc.DIVISA_FLETE,
                    cc.MONTO_SEGURO,cc.DIVISA_SEGURO,cc.BASE_IMPONIBLE,cc.PESO_BRUTO_BULTOS,cc.CONDICION_VENTA, CC.COTIZACION_PAGOS ,CC.PAIS_DESTINO , CC.ESTADO_DECLARACION,
                    FechaLiberacion= ( SELECT top 1 cast(FechaMovEstado as Datetime)
                        FROM ProcesoXML.dbo.[Movimientos_Estados_Despachos]
                        WHERE (idn_despacho = cc.DESPACHO)
                        and ((((CHARINDEX('IDA',IDN_DESPACHO ) > 0) or (CHARINDEX('IT',IDN_DESPACHO ) > 0) or (CHARINDEX('ET', IDN_DESPACHO) > 0)) and [Id_Estado] = 1)
                        Or ([Id_Estado] = 3)
                        or ((CHARINDEX('EC',IDN_DESPACHO) > 0) and ((Id_Estado = 5) OR Id_Estado = 3))))
                    FROM CARATULA_CARATULA AS cc LEFT JOIN [PRIVENEX2000].[dbo].[aduana] AS a ON cc.COD_ADUANA=a.id 
                    LEFT JOIN [PRIVENEX2000].[dbo].[PAIS] AS p ON p.id=cc.PAIS_DESTINO
                    LEFT JOIN [PrivenexSeguimiento].[dbo].[SeguimientoOperaciones] AS so ON so.Despacho=cc.DESPACHO
                    WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='E' AND cc.CUIT_IMPO_EXPO ='30516984674'",
                    param, commandTimeout: 120)).ToList();

                Logs.logger.Debug("Buscando caratula_bultos");
                // The remaining queries use the same half-open date range and style-103 conversion
                // as the header query.
                caratulasBultos = (con.Query<CaratulaBultosRET>(
                    @"SELECT cb.* FROM CARATULA_BULTOS AS cb INNER JOIN CARATULA_CARATULA AS cc ON cb.IDN_DESPACHO=cc.DESPACHO
                    WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='E'"
                    , new { Desde = Desde, Hasta = Hasta })).ToList();

                Logs.logger.Debug("Buscando items");
                // Same item columns and description joins as the import report, except that
                // NRO_ITEM_A_CANCELAR is not selected here.
                items = (con.Query<ItemsArticulosRET>(
                    @"SELECT ia.IDN_DESPACHO,ia.NRO_ITEM,ia.CANTIDAD_DECLARADA,ia.DECLARACION_A_CANCELAR,DescPaisOrigen=p.descripcion,
                    DescPaisProcedencia=p2.descripcion,ia.POSICION_ARANCELARIA,DescUnidadDeclarada=u.Descripcion,ia.PRECIO_UNITARIO,ia.MONTO_FOB_DOL,
                    ia.MONTO_FOB_DIV,ia.ESTADO_MERCADERIA,ia.MONTO_FLETE,ia.MONTO_SEGURO,ia.AJUSTE_A_DEDUCIR,ia.AJUSTE_A_INCLUIR,IA.PAIS_ORIGEN,IA.PAIS_PROCEDENCIA,IA.UNIDAD_DECLARADA,
                    IA.UNIDAD_ESTADISTICA,IA.BASE_IMPONIBLE_DIV,IA.BASE_IMPONIBLE_DOL,IA.PESO_NETO_KGR,IA.CANTIDAD_ESTADISTICA
                    FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc ON ia.IDN_DESPACHO=cc.DESPACHO
                    LEFT JOIN [PRIVENEX2000].[dbo].[PAIS] AS p ON ia.PAIS_ORIGEN=p.id LEFT JOIN [PRIVENEX2000].[dbo].[PAIS] AS p2 ON ia.PAIS_PROCEDENCIA=p2.id
                    LEFT JOIN [PRIVENEX2000].[dbo].[unidades] AS u ON ia.UNIDAD_DECLARADA=u.id WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta
                    AND cc.TIPO_IMPO_EXPO='E'"
                    , new { Desde = Desde, Hasta = Hasta })).ToList();

                Logs.logger.Debug("Buscando subitems");
                // Subitems for every export despacho oficialized in the range.
                subitems = (con.Query<ItemsSubitemsRET>(
                    @"SELECT sub.IDN_DESPACHO,sub.IDN_ITEM,sub.NRO_SUBITEM,sub.SUFIJOS_DE_VALOR,
                    sub.MONTO_FOB,sub.CANTIDAD_DECLARADA,sub.PRECIO_UNITARIO,sub.MONTO_FOB_DOL
	                FROM ITEMS_SUBITEMS AS sub INNER JOIN CARATULA_CARATULA AS cc ON sub.IDN_DESPACHO=cc.DESPACHO WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='E'"
                    , new { Desde = Desde, Hasta = Hasta }
                    )).ToList();

                Logs.logger.Debug("Buscando caratula_liquidacion_item");
                // Header liquidation lines for export despachos in range.
                liqCaratula = (con.Query<CaratulaLiquidacionItemRET>(
                    @"SELECT liq.NRO_LINEA,liq.IDN_DESPACHO,liq.CODIGO_CONCEPTO,
                    liq.TIPO_OBLIGACION,liq.MOTIVO_GARANTIA,liq.MONTO_CONCEPTO,liq.BASE_IMPONIBLE,liq.COEFICIENTE
                    FROM CARATULA_LIQUIDACION_ITEM AS liq INNER JOIN CARATULA_CARATULA AS cc ON liq.IDN_DESPACHO=cc.DESPACHO
                    WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='E'"
                    , new { Desde = Desde, Hasta = Hasta })).ToList();

                Logs.logger.Debug("Buscando caratula_informacion_complementaria");
                // Header complementary information for export despachos in range.
                infCompCaratula = (con.Query<CaratulaInfComplementariaRET>(
					@"SELECT cic.IDN_DESPACHO,cic.NRO_LINEA,cic.CODIGO,cic.SUFIJO_DATO_COMP,cic.VALOR
					FROM CARATULA_INFORMACION_COMPLEMENTARIAS AS cic INNER JOIN CARATULA_CARATULA AS cc ON cic.IDN_DESPACHO=cc.DESPACHO
					WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='E'"
					, new { Desde = Desde, Hasta = Hasta })).ToList();

                Logs.logger.Debug("Buscando items_informacion_complementaria");
                // All columns of the item complementary information for export despachos in range.
                infCompItems = (con.Query<ItemsInfComplementariaRET>(
                    @"SELECT iic.* FROM ITEMS_INFORMACION_COMPLEMENTARIAS AS iic
                    INNER JOIN CARATULA_CARATULA AS cc ON iic.IDN_DESPACHO=cc.DESPACHO WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='E'"
                    , new { Desde = Desde, Hasta = Hasta })).ToList();

                Logs.logger.Debug("Buscando items_beneficios_reintegros");
                // Refunds and benefits are where export items carry their reintegro amounts and
                // coefficients.
                itemsBeneReint = (con.Query<ItemsBeneficiosReintegrosRET>(
                    @"SELECT iBenReint.NRO_LINEA,iBenReint.CODIGO_CONCEPTO,iBenReint.MONTO,iBenReint.MONTO_BASE,iBenReint.COEFICIENTE_APLICADO,
                    iBenReint.IDN_DESPACHO,iBenReint.IDN_ITEM FROM ITEMS_BENEFICIOS_REINTEGROS AS iBenReint INNER JOIN CARATULA_CARATULA AS cc ON iBenReint.IDN_DESPACHO=cc.DESPACHO
                    WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='E'"
                    , new { Desde = Desde, Hasta = Hasta })).ToList();

                Logs.logger.Debug("Buscando items_liquidacion_item");
                // Item liquidation lines for export despachos; the query runs with the 120-second
                // timeout below.
                string sqlItemsLiq = @"SELECT iliq.NRO_LINEA,iliq.CODIGO_CONCEPTO,iliq.TIPO_OBLIGACION,iliq.MOTIVO_GARANTIA,iliq.CODIGO_CONCEPTO,iliq.BASE_IMPONIBLE,
                    iliq.COEFICIENTE,iliq.MONTO_CONCEPTO,iliq.IDN_DESPACHO,iliq.IDN_ITEM FROM ITEMS_LIQUIDACION_ITEM AS iliq INNER JOIN CARATULA_CARATULA AS cc ON iliq.IDN_DESPACHO=cc.DESPACHO
                    WHERE CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta AND cc.TIPO_IMPO_EXPO='E'";
                itemsLiq = (con.Query<ItemsLiquidacionItemRET>(sqlItemsLiq, new { Desde = Desde, Hasta = Hasta }, commandTimeout: 120)).ToList();
            }
        }
        #endregion

        /// <summary>
        /// The search is done entirely by the stored procedure. Dapper sends the Filtro enum as its
        /// underlying integer value.
        /// </summary>
        public static List<CaratulaCaratulaRET> Oficializaciones(string Busqueda, DateTime Desde, DateTime Hasta, FiltroBusquedaOficializaciones Filtro)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                return con.Query<CaratulaCaratulaRET>("SelderixBusquedaOficializaciones", new { Busqueda = Busqueda, Desde = Desde, Hasta = Hasta, Filtro = Filtro },
                    commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Gets the current-state data for a set of internos in one stored-procedure call, then
        /// fills Canal and FechaCanal for each header with one extra query per header.
        /// </summary>
        public static void BuscarOficializacionParaReporteEstadoActual(IEnumerable<string> Internos, out List<CaratulaCaratulaRET> caratulas, out List<CaratulaCaratulaRET> simis, 
            out List<CaratulaBultosRET> caratulasBultos, out List<ItemsArticulosRET> items, out List<CaratulaLiquidacionItemRET> liqCaratula, out List<ItemsInfComplementariaRET> infCompItems,
            out List<ItemsLiquidacionItemRET> itemsLiq)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                
                Logs.logger.Debug("Buscando caratula_caratula");
                // Builds a one-column table for the dbo.ListaString table-valued parameter.
                // Duplicate internos are added as separate rows, and an empty sequence sends an
                // empty table.
                DataTable dt = new DataTable();
                dt.Columns.Add("Valor", typeof(string));
                foreach (var i in Internos)
                {
                    dt.Rows.Add(i);
                }

                var resultados = con.QueryMultiple(@"ExcelSelderixEstadoActual", new { Internos = dt.AsTableValuedParameter("dbo.ListaString") }, 
                    commandType: CommandType.StoredProcedure);

                // Dapper's GridReader returns result sets strictly in order, so these seven reads
                // must stay in the same order as the SELECTs inside ExcelSelderixEstadoActual;
                // reordering them maps rows to the wrong types.
                caratulas = resultados.Read<CaratulaCaratulaRET>().ToList();
                simis = resultados.Read<CaratulaCaratulaRET>().ToList();
                caratulasBultos = resultados.Read<CaratulaBultosRET>().ToList();
                items = resultados.Read<ItemsArticulosRET>().ToList();
                liqCaratula = resultados.Read<CaratulaLiquidacionItemRET>().ToList();
                infCompItems = resultados.Read<ItemsInfComplementariaRET>().ToList();
                itemsLiq = resultados.Read<ItemsLiquidacionItemRET>().ToList();

                // All result sets have been read before these per-header queries run on the same
                // connection. The cost grows with the number of headers, at one query each.
                foreach (var c in caratulas)
                {
                    // FechaMovEstado values of '-' become NULL and fall back to Fecha. Rows are
                    // numbered by effective date across the declaration, and only the row with
                    // the earliest effective date is kept.
                    var canales = con.QueryFirstOrDefault(@"SELECT Canal,Fecha FROM (SELECT ROW_NUMBER() OVER 
                        (PARTITION BY IDN_DESPACHO 
                        ORDER BY (isnull(cast(nullif(FechaMovEstado,'-') as Datetime),Fecha))) AS Fila,Canal,Fecha 
                        FROM Movimientos_Estados_Despachos WHERE IDN_DESPACHO=@Despacho) AS x WHERE Fila=1", new { Despacho = c.DESPACHO });

                    // The dynamic row is null when the despacho has no state-movement rows; the
                    // header then keeps whatever Canal and FechaCanal the procedure returned.
                    if (canales != null)
                    {
                        c.Canal = canales.Canal;
                        c.FechaCanal = canales.Fecha;
                    }
                }
            }
        }
        
        /// <summary>
        /// When EsImpoDefinitivo is true, the interno identifies the cancelled declaration, and the
        /// method returns a declaration whose items cancel it. Otherwise it returns the declaration
        /// that carries the interno itself. The method returns null when nothing matches, and
        /// returns whichever matching row the server yields first when several match.
        /// </summary>
        public static CaratulaCaratulaRET BuscarCaratulaRensatixPorInterno(string Interno, bool EsImpoDefinitivo)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                if (EsImpoDefinitivo)
                {
                    string sql = @"SELECT * FROM CARATULA_CARATULA AS cc WHERE EXISTS (SELECT * FROM ITEMS_ARTICULOS AS ia 
                        INNER JOIN CARATULA_CARATULA cc2 ON cc2.DESPACHO=ia.DECLARACION_A_CANCELAR WHERE cc2.IDENTIFICADOR_PROPIO=@Interno 
                        AND ia.IDN_DESPACHO=cc.DESPACHO)";
                    return con.QueryFirstOrDefault<CaratulaCaratulaRET>(sql, new { Interno = Interno });
                }
                else
                {
                    return con.QueryFirstOrDefault<CaratulaCaratulaRET>("SELECT * FROM CARATULA_CARATULA WHERE IDENTIFICADOR_PROPIO=@Interno", new { Interno = Interno });
                }
            }
        }

        /// <summary>
        /// The report rows come entirely from the ExcelSelderixReporteREM procedure with the two
        /// dates passed through unchanged.
        /// </summary>
        public static List<CaratulaCaratulaRET> SeleccionarReporteREM1(DateTime FechaDesde, DateTime FechaHasta)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                return con.Query<CaratulaCaratulaRET>("ExcelSelderixReporteREM", new { FechaDesde = FechaDesde, FechaHasta = FechaHasta }, 
                    commandType: CommandType.StoredProcedure).ToList();
            }
        }
        
        /// <summary>
        /// The result reflects only the subitem lookup. item is fetched independently, so it can be
        /// non-null while the method returns false, or null while it returns true. NroItem is
        /// matched against IDN_ITEM on subitems but against NRO_ITEM on items, and both lookups
        /// identify the despacho through IDENTIFICADOR_PROPIO.
        /// </summary>
        public static bool ExisteItemSubitemParaInterno(string Interno, string NroItem, string NroSubitem, bool EsImpo, out ItemsArticulosRET item, out ItemsSubitemsRET subitem)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                string sqlSubitem= @"SELECT * FROM ITEMS_SUBITEMS AS sub INNER JOIN CARATULA_CARATULA AS cc ON sub.IDN_DESPACHO=cc.DESPACHO
                        WHERE cc.IDENTIFICADOR_PROPIO=@Interno AND sub.IDN_ITEM=@NroItem AND sub.NRO_SUBITEM=@NroSubitem";
                string sqlItem= @"SELECT * FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS cc ON ia.IDN_DESPACHO=cc.DESPACHO
                        WHERE cc.IDENTIFICADOR_PROPIO=@Interno AND ia.NRO_ITEM=@NroItem";
                subitem=(con.QueryFirstOrDefault<ItemsSubitemsRET>(sqlSubitem, new { Interno=Interno, NroItem=NroItem, NroSubitem=NroSubitem }));
                item= (con.QueryFirstOrDefault<ItemsArticulosRET>(sqlItem, new { Interno = Interno, NroItem = NroItem }));
                return subitem != null;
            }
        }

        /// <summary>
        /// QueryFirst throws InvalidOperationException when the despacho does not exist, so callers
        /// get an exception rather than a null header. The item and subitem lists are empty when
        /// there are no rows.
        /// </summary>
        public static void BuscarOficializacionSIMI(string Despacho, out CaratulaCaratulaRET caratula, out List<ItemsArticulosRET> itemsArticulos, out List<ItemsSubitemsRET> itemsSubitems)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                caratula = con.QueryFirst<CaratulaCaratulaRET>("SELECT * FROM CARATULA_CARATULA WHERE DESPACHO=@Despacho", new { Despacho = Despacho });
                itemsArticulos = (con.Query<ItemsArticulosRET>("SELECT * FROM ITEMS_ARTICULOS WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
                itemsSubitems = (con.Query<ItemsSubitemsRET>("SELECT * FROM ITEMS_SUBITEMS WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
            }
        }
        /// <summary>
        /// Same lookup as the SIMI version plus the refund and benefit rows. It also throws when
        /// the despacho has no header row.
        /// </summary>
        public static void BuscarOficializacionExpo(string Despacho, out CaratulaCaratulaRET caratula, out List<ItemsArticulosRET> itemsArticulos, 
            out List<ItemsSubitemsRET> itemsSubitems, out List<ItemsBeneficiosReintegrosRET> itemsBeneficios)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                caratula = con.QueryFirst<CaratulaCaratulaRET>("SELECT * FROM CARATULA_CARATULA WHERE DESPACHO=@Despacho", new { Despacho = Despacho });
                itemsArticulos = (con.Query<ItemsArticulosRET>("SELECT * FROM ITEMS_ARTICULOS WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
                itemsSubitems = (con.Query<ItemsSubitemsRET>("SELECT * FROM ITEMS_SUBITEMS WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
                itemsBeneficios= (con.Query<ItemsBeneficiosReintegrosRET>("SELECT * FROM ITEMS_BENEFICIOS_REINTEGROS WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
            }
        }

        #region Impo definitivo
        /// <summary>
        /// Finds the final import declarations that cancel the declaration whose own reference is
        /// InternoZaltano. An empty result is treated as an error rather than returned.
        /// </summary>
        public static List<CaratulaCaratulaRET> BuscarOficializacionesImpoDefinitivo(string InternoZaltano)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                // Matches items whose DECLARACION_A_CANCELAR is the declaration carrying
                // InternoZaltano. The IN subquery returns each cancelling despacho once, even when
                // several of its items cancel the same declaration.
                var oficializaciones = (con.Query<CaratulaCaratulaRET>(@"SELECT * FROM CARATULA_CARATULA WHERE DESPACHO IN (SELECT ia.IDN_DESPACHO 
                    FROM ITEMS_ARTICULOS AS ia INNER JOIN CARATULA_CARATULA AS simi ON ia.DECLARACION_A_CANCELAR=simi.DESPACHO 
                    WHERE simi.IDENTIFICADOR_PROPIO=@InternoZaltano)", new { InternoZaltano = InternoZaltano })).ToList();
                if (oficializaciones.Count == 0)
                    throw new ProcesoSelderixException("No se pudo encontrar el despacho correspondiente al interno " + InternoZaltano + " en el Consulta Operaciones");
                return oficializaciones;
            }
        }

        /// <summary>
        /// Loads the five detail tables for one despacho; each list is empty rather than null when
        /// the despacho has no rows in that table.
        /// </summary>
        public static void BuscarDatosOficializacionImpoDefinitivo(string Despacho,
            out List<CaratulaBultosRET> caratulaBultos, out List<CaratulaLiquidacionItemRET> caratulaLiqItem,
            out List<ItemsArticulosRET> itemsArticulos, out List<ItemsLiquidacionItemRET> itemsLiq, out List<ItemsSubitemsRET> itemsSubitems)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                caratulaBultos = (con.Query<CaratulaBultosRET>("SELECT * FROM CARATULA_BULTOS WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
                caratulaLiqItem = (con.Query<CaratulaLiquidacionItemRET>("SELECT * FROM CARATULA_LIQUIDACION_ITEM WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
                itemsLiq = (con.Query<ItemsLiquidacionItemRET>("SELECT * FROM ITEMS_LIQUIDACION_ITEM WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
                itemsArticulos = (con.Query<ItemsArticulosRET>("SELECT * FROM ITEMS_ARTICULOS WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
                itemsSubitems = (con.Query<ItemsSubitemsRET>("SELECT * FROM ITEMS_SUBITEMS WHERE IDN_DESPACHO=@Despacho", 
                    new { Despacho = Despacho })).ToList();
            }
        }


		#endregion

		/// <summary>
		/// Both dates are raised to Excel.fechaInicioImpo when earlier. If both are earlier, they
		/// both become that start date, and the procedure receives an empty-width range.
		/// </summary>
		public static List<FilaReporteDiarioExpo> ReporteDiarioExpo(DateTime Desde, DateTime Hasta)
		{
			if (Desde < Excel.fechaInicioImpo)
				Desde = Excel.fechaInicioImpo;
			if (Hasta < Excel.fechaInicioImpo)
				Hasta = Excel.fechaInicioImpo;
			using (SqlConnection con = new SqlConnection(ConnectionString))
			{
				con.Open();
				return con.Query<FilaReporteDiarioExpo>("ExcelSelderixDiarioExpo", new { Desde = Desde, Hasta = Hasta }, commandType: CommandType.StoredProcedure).ToList();
			}
		}

		/// <summary>
		/// The despacho is the first header found with the interno, and the release date follows
		/// the same state rules as the export report's FechaLiberacion. The result is null when the
		/// interno has no header or no qualifying movement.
		/// </summary>
		public static DateTime? BuscarFechaLiberacion(string Interno)
		{
			using (SqlConnection con = new SqlConnection(ConnectionString))
			{
				con.Open();
				return con.QueryFirstOrDefault<DateTime?>(@"SELECT top 1 cast(FechaMovEstado as Datetime)
                    FROM ProcesoXML.dbo.[Movimientos_Estados_Despachos]
                    WHERE (idn_despacho = (SELECT TOP 1 DESPACHO FROM CARATULA_CARATULA WHERE IDENTIFICADOR_PROPIO=@Interno))
                    and ((((CHARINDEX('IDA',IDN_DESPACHO ) > 0) or (CHARINDEX('IT',IDN_DESPACHO ) > 0) or (CHARINDEX('ET', IDN_DESPACHO) > 0)) and [Id_Estado] = 1)
                    Or ([Id_Estado] = 3)
                    or ((CHARINDEX('EC',IDN_DESPACHO) > 0) and ((Id_Estado = 5) OR Id_Estado = 3)))", new { Interno = Interno });
			}
		}

		/// <summary>
		/// The procedure must return at least one row, and FechaOfic must be non-null. QueryFirst
		/// throws on an empty result, and assigning a dynamic null to the non-nullable FechaOfic
		/// fails at runtime.
		/// </summary>
		public static void BuscarDatosParaXmlInfoExpo(string Interno, out DateTime FechaOfic, out DateTime? FechaLiberacion, out string Canal, out DateTime? FechaCanal)
		{
			using (SqlConnection con = new SqlConnection(ConnectionString))
			{
				con.Open();
				var datos = con.QueryFirst("ProcesoSelderixBuscarDatosParaXmlInfoExpo", new { Interno = Interno }, commandType: CommandType.StoredProcedure);
				FechaOfic = datos.FechaOfic;
				FechaLiberacion = datos.FechaLiberacion;
				Canal = datos.Canal;
				FechaCanal = datos.FechaCanal;
			}
		}

		/// <summary>
		/// The procedure takes no parameters, so which internos come back is decided entirely by
		/// the procedure.
		/// </summary>
		public static List<InternoConFechaLiberacion> BuscarInternosConFechaLiberacionParaDevolucion()
		{
			using (SqlConnection con = new SqlConnection(ConnectionString))
			{
				con.Open();
				return con.Query<InternoConFechaLiberacion>("ProcesoSelderixBuscarDatosParaXmlFechas", commandType: CommandType.StoredProcedure).ToList();
			}
		}

		/// <summary>
		/// Dapper fills these properties by matching column names from the procedure's result set.
		/// </summary>
		public class InternoConFechaLiberacion
		{
			public string Interno { get; set; }
			public TipoOperacion TipoOperacion { get; set; }
			public string Despacho { get; set; }
			public string Canal { get; set; }
			public DateTime? FechaCanal { get; set; }
			public DateTime FechaOficializacion { get; set; }
			public DateTime FechaLiberacion { get; set; }
		}

		/// <summary>
		/// Overwrites IDENTIFICADOR_PROPIO on one despacho. No row count is checked, so an unknown
		/// despacho changes nothing and raises no error.
		/// </summary>
		public static void ArreglarIdentificadorPropioInterlog(string NroDespacho, string Interno)
		{
			using (SqlConnection con = new SqlConnection(ConnectionString))
			{
				con.Open();
				con.Execute("UPDATE CARATULA_CARATULA SET IDENTIFICADOR_PROPIO=@Interno WHERE DESPACHO=@NroDespacho",
					new { Interno = Interno, NroDespacho = NroDespacho });
			}
		}

		/// <summary>
		/// Applies a whole load inside one transaction, so either every row's update is kept or
		/// none is. Rows with a blank Interno are dropped; Where is lazy, so the filter runs during
		/// the foreach below.
		/// </summary>
		internal static void ArreglarIdentificadorPropioInterlog(IEnumerable<Excel.FilaExcelInterlog> cargaInterlog)
		{
			cargaInterlog = cargaInterlog.Where(c => !string.IsNullOrWhiteSpace(c.Interno));
			using (SqlConnection con = new SqlConnection(ConnectionString))
			{
				con.Open();
				// Every command below passes transaction t. ADO.NET rejects a command on a
				// connection with a pending local transaction unless that transaction is assigned
				// to it.
				using (SqlTransaction t = con.BeginTransaction())
				{
					foreach (var f in cargaInterlog)
					{
						string d = con.QueryFirstOrDefault<string>("SELECT DESPACHO FROM CARATULA_CARATULA WHERE DESPACHO=@NroDespacho", new { NroDespacho = f.NroDespacho }, transaction: t);
						// A missing despacho rolls back the updates already made for earlier rows
						// and aborts the whole load with its number in the message.
						if (string.IsNullOrWhiteSpace(d))
						{
							t.Rollback();
							throw new ProcesoSelderixException("El despacho " + f.NroDespacho + " no existe en Consulta Operaciones");
						}
						// Sets the interno both on the despacho and on the declaration that its
						// item NroItem cancels. The scalar subquery must return at most one row;
						// if several items match, SQL Server raises an error, and disposing the
						// uncommitted transaction rolls everything back.
						con.Execute(@"UPDATE CARATULA_CARATULA SET IDENTIFICADOR_PROPIO=@Interno WHERE DESPACHO=@NroDespacho OR
                            DESPACHO=(SELECT DECLARACION_A_CANCELAR FROM ITEMS_ARTICULOS AS ia WHERE ia.IDN_DESPACHO=@NroDespacho
                            AND ia.NRO_ITEM_A_CANCELAR=@NroItem)", new { Interno = f.Interno, NroDespacho = f.NroDespacho, NroItem = f.NroItem }, transaction: t);
					}
					// Commits only after every row has been checked and updated.
					t.Commit();
				}
			}
		}
    }
}
