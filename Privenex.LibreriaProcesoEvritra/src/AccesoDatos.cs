using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dapper;
using Privenex.ControlesPersonalisados;
using Privenex.DamNet;
using Privenex.Util.Log;

namespace Privenex.LibreriaProcesoEvritra
{
    /// <summary>
    /// Acceso a las bases del proceso Evritra: INTERNOS (carátulas Evritra, catálogo, ncm, sufijos y las tablas de
    /// Zaltano), HISTORIAL (declaraciones oficializadas) y PRIVENEX2000 (internos de JBA). Las entidades salen del
    /// DataAccessConfig de DamNet.
    /// </summary>
    public static class AccesoDatos
    {
        private const string ColumnasArticulo = "InternoNro, LineaNro, ArticuloNro, Descripcion, Cantidad, UnidadDeclarada, Unitario, Total, NCMActual, Sufijos, PaisOrigen, CantidadEstadistica, UnidadEstadistica, UnidadEspecifica, EstadoNCM, NroItemRensatix, NroSubitemRensatix";

        private static SqlConnection Conexion(string entidad)
        {
            DatosConexionNet datos = new DamNetMain().getDatosConexion(entidad);
            if (datos == null)
            {
                throw new Exception("No se encontró la entidad " + entidad + " en el archivo DataAccessConfig");
            }
            SqlConnection conexion = new SqlConnection(datos.ConnectionStringNet);
            conexion.Open();
            return conexion;
        }

        public static List<CaratulaLN> BuscarTodasLasCaratulasLN()
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.Query<CaratulaLN>("SELECT InternoNro, NroOficializacion, NroCatalogo FROM CaratulaEvritra ORDER BY FechaAlta DESC").ToList();
            }
        }

        /// <summary>
        /// Devuelve null si el interno no existe.
        /// </summary>
        public static CaratulaLN BuscarCaratulaLN(string interno)
        {
            using (var con = Conexion("INTERNOS"))
            {
                CaratulaLN caratula = con.QueryFirstOrDefault<CaratulaLN>("SELECT InternoNro, NroOficializacion, NroCatalogo FROM CaratulaEvritra WHERE InternoNro=@Interno", new { Interno = interno });
                if (caratula != null)
                {
                    caratula.Articulos = BuscarArticulos(con, interno);
                }
                return caratula;
            }
        }

        private static List<ArticuloLN> BuscarArticulos(SqlConnection con, string interno)
        {
            return con.Query<ArticuloLN>("SELECT " + ColumnasArticulo + " FROM ArticuloEvritra WHERE InternoNro=@Interno ORDER BY LineaNro", new { Interno = interno }).ToList();
        }

        public static void GuardarCaratulaLNEnBaseDeDatos(CaratulaLN caratula)
        {
            GuardarCaratulaLNEnBaseDeDatos(caratula, null);
        }

        /// <summary>
        /// Con un interno de JBA la carátula toma su número. Una carátula con el mismo interno se reemplaza.
        /// </summary>
        public static void GuardarCaratulaLNEnBaseDeDatos(CaratulaLN caratula, JBACaratula internoJBA)
        {
            if (internoJBA != null)
            {
                caratula.InternoNro = internoJBA.Interno;
            }
            Logger.Info("Guardando caratula evritra " + caratula.InternoNro);
            using (var con = Conexion("INTERNOS"))
            using (var tran = con.BeginTransaction())
            {
                con.Execute("DELETE FROM ArticuloEvritra WHERE InternoNro=@InternoNro", caratula, tran);
                con.Execute("DELETE FROM CaratulaEvritra WHERE InternoNro=@InternoNro", caratula, tran);
                con.Execute("INSERT INTO CaratulaEvritra (InternoNro, NroOficializacion, NroCatalogo, FechaAlta) VALUES (@InternoNro, @NroOficializacion, @NroCatalogo, @FechaAlta)",
                    new { caratula.InternoNro, caratula.NroOficializacion, caratula.NroCatalogo, FechaAlta = DateTime.Now }, tran);
                InsertarArticulos(con, tran, caratula);
                tran.Commit();
            }
        }

        private static void InsertarArticulos(SqlConnection con, SqlTransaction tran, CaratulaLN caratula)
        {
            foreach (ArticuloLN articulo in caratula.Articulos)
            {
                articulo.InternoNro = caratula.InternoNro;
            }
            con.Execute("INSERT INTO ArticuloEvritra (" + ColumnasArticulo + ") VALUES (@" + ColumnasArticulo.Replace(", ", ", @") + ")", caratula.Articulos, tran);
        }

        /// <summary>
        /// Guarda la oficialización y los artículos (con el ítem y subítem asignados) de una carátula existente.
        /// </summary>
        public static void ActualizarCaratulaLN(CaratulaLN caratula)
        {
            using (var con = Conexion("INTERNOS"))
            using (var tran = con.BeginTransaction())
            {
                con.Execute("UPDATE CaratulaEvritra SET NroOficializacion=@NroOficializacion WHERE InternoNro=@InternoNro", caratula, tran);
                con.Execute("DELETE FROM ArticuloEvritra WHERE InternoNro=@InternoNro", caratula, tran);
                InsertarArticulos(con, tran, caratula);
                tran.Commit();
            }
        }

        /// <summary>
        /// Guarda lo que el usuario corrigió de un artículo. Las unidades salen de la nueva posición y el estado pasa a
        /// OK cuando la posición y los sufijos son válidos.
        /// </summary>
        public static void ActualizarArticuloLN(string interno, int linea, EstadoNCM estadoNcm, string paisOrigen, string ncm, string sufijos, string cantidadEstadistica)
        {
            decimal cantidad = decimal.Parse(cantidadEstadistica, NumberStyles.Number, CultureInfo.CurrentCulture);
            bool valido = ValidarNCM(ncm) && ValidarSufijos(sufijos, ncm);
            EstadoNCM estado = valido ? EstadoNCM.OK : EstadoNCM.Error;
            Logger.Debug("Actualizando articulo " + linea + " del interno " + interno + ": estado " + estadoNcm + " -> " + estado);
            using (var con = Conexion("INTERNOS"))
            {
                con.Execute("UPDATE ArticuloEvritra SET PaisOrigen=@PaisOrigen, NCMActual=@Ncm, Sufijos=@Sufijos, CantidadEstadistica=@Cantidad, UnidadEstadistica=@UnidadEstadistica, UnidadEspecifica=@UnidadEspecifica, EstadoNCM=@Estado WHERE InternoNro=@Interno AND LineaNro=@Linea",
                    new
                    {
                        PaisOrigen = paisOrigen,
                        Ncm = ncm,
                        Sufijos = sufijos,
                        Cantidad = cantidad,
                        UnidadEstadistica = valido ? ObtenerUnidadEstadisticaDeNCM(ncm)?.Descripcion : null,
                        UnidadEspecifica = valido ? ObtenerUnidadEspecificaDeNCM(ncm)?.Descripcion : null,
                        Estado = estado,
                        Interno = interno,
                        Linea = linea
                    });
            }
        }

        /// <summary>
        /// Devuelve null si el interno no está en JBA.
        /// </summary>
        public static JBACaratula BuscarInternoJBA(string interno)
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.QueryFirstOrDefault<JBACaratula>("SELECT Interno FROM [PRIVENEX2000].[dbo].[JBACaratula] WHERE Interno=@Interno", new { Interno = interno });
            }
        }

        /// <summary>
        /// Cada artículo toma del catálogo la posición, los sufijos, el país de origen y la relación estadística; queda
        /// OK si la posición y los sufijos son válidos. Si hay artículos que no están en el catálogo, el usuario decide si
        /// sigue (quedan con error) o cancela la operación.
        /// </summary>
        public static void CruzarConCatalogo(string nroCatalogo, CaratulaLN caratula, ProgressDialog dialogo, out bool canceloOperacion)
        {
            canceloOperacion = false;
            caratula.NroCatalogo = nroCatalogo;
            dialogo.SetIndeterminado(false);
            dialogo.SetTexto("Cruzando con el catálogo " + nroCatalogo);
            dialogo.SetMaximo(caratula.Articulos.Count);
            List<string> noEncontrados = new List<string>();
            using (var con = Conexion("INTERNOS"))
            {
                for (int i = 0; i < caratula.Articulos.Count; i++)
                {
                    ArticuloLN articulo = caratula.Articulos[i];
                    var catalogo = con.QueryFirstOrDefault("SELECT ncm, Sufijos, IdPais, valorrelacionestadistica FROM catarticulos WHERE IdCatalogo=@IdCatalogo AND IDARTICULO=@IdArticulo",
                        new { IdCatalogo = nroCatalogo, IdArticulo = articulo.ArticuloNro });
                    if (catalogo == null)
                    {
                        noEncontrados.Add(articulo.ArticuloNro);
                        articulo.EstadoNCM = EstadoNCM.Error;
                    }
                    else
                    {
                        articulo.NCMActual = catalogo.ncm;
                        articulo.Sufijos = catalogo.Sufijos;
                        articulo.PaisOrigen = catalogo.IdPais;
                        double? relacion = catalogo.valorrelacionestadistica;
                        articulo.CantidadEstadistica = relacion.HasValue && relacion.Value != 0 ? articulo.Cantidad * (decimal)relacion.Value : articulo.Cantidad;
                        bool valido = ValidarNCM(articulo.NCMActual) && ValidarSufijos(articulo.Sufijos, articulo.NCMActual);
                        articulo.EstadoNCM = valido ? EstadoNCM.OK : EstadoNCM.Error;
                        if (valido)
                        {
                            articulo.UnidadEstadistica = ObtenerUnidadEstadisticaDeNCM(articulo.NCMActual)?.Descripcion;
                            articulo.UnidadEspecifica = ObtenerUnidadEspecificaDeNCM(articulo.NCMActual)?.Descripcion;
                        }
                    }
                    dialogo.ActualizarProgressBar(i + 1);
                }
            }
            if (noEncontrados.Count > 0)
            {
                string mensaje = "Los siguientes artículos no se encuentran en el catálogo " + nroCatalogo + ": " + string.Join(", ", noEncontrados) + ". ¿Desea continuar?";
                canceloOperacion = MostrarMensajes.MostrarMensajeYesNo(mensaje, "Artículos sin catálogo", dialogo) == DialogResult.No;
            }
        }

        public static bool CaratulaLNConOK(string interno)
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.ExecuteScalar<int>("SELECT COUNT(*) FROM ArticuloEvritra WHERE InternoNro=@Interno AND EstadoNCM=@Estado", new { Interno = interno, Estado = EstadoNCM.OK }) > 0;
            }
        }

        public static bool CaratulaLNSinErrores(string interno)
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.ExecuteScalar<int>("SELECT COUNT(*) FROM ArticuloEvritra WHERE InternoNro=@Interno AND EstadoNCM=@Estado", new { Interno = interno, Estado = EstadoNCM.Error }) == 0;
            }
        }

        public static bool CaratulaZaltanoYaFueEnviada(string interno)
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.ExecuteScalar<int>("SELECT COUNT(*) FROM caratula WHERE interno=@Interno", new { Interno = interno }) > 0;
            }
        }

        /// <summary>
        /// Carga la carátula y un subítem por artículo en Zaltano (tablas caratula y subitems), reemplazando lo enviado
        /// antes. El nro. de línea queda en subitems.otros, que es por donde se buscan luego el ítem y subítem armados.
        /// </summary>
        public static void EnviarCaratulaAZaltano(string interno, ProgressDialog dialogo)
        {
            dialogo.SetIndeterminado(true);
            dialogo.SetTexto("Enviando carátula " + interno + " a Zaltano");
            CaratulaLN caratula = BuscarCaratulaLN(interno);
            if (caratula.Articulos.Any(a => a.EstadoNCM != EstadoNCM.OK))
            {
                throw new InvalidOperationException("La carátula tiene artículos con errores");
            }
            using (var con = Conexion("INTERNOS"))
            using (var tran = con.BeginTransaction())
            {
                con.Execute("DELETE FROM subitems WHERE interno=@Interno", new { Interno = interno }, tran);
                con.Execute("DELETE FROM caratula WHERE interno=@Interno", new { Interno = interno }, tran);
                con.Execute("INSERT INTO caratula (interno, fechaalta, fobdivisas) VALUES (@Interno, @FechaAlta, @Fob)",
                    new { Interno = interno, FechaAlta = DateTime.Now, Fob = caratula.Articulos.Sum(a => Math.Round(a.Total, 2)) }, tran);
                foreach (ArticuloLN a in caratula.Articulos)
                {
                    con.Execute(@"INSERT INTO subitems (interno, IdCatalogo, IDARTICULO, ncm, IdUnidad, Cantidad, Preciounitario, FOB, IdPais, descripcion, SUFIJOS, tipoitem, otros, Estadistica, valorrelacionestadistica)
                        VALUES (@Interno, @IdCatalogo, @IdArticulo, @Ncm, @IdUnidad, @Cantidad, @PrecioUnitario, @Fob, @IdPais, @Descripcion, @Sufijos, 'N', @Otros, @Estadistica, @CantidadEstadistica)",
                        new
                        {
                            Interno = interno,
                            IdCatalogo = caratula.NroCatalogo,
                            IdArticulo = a.ArticuloNro,
                            Ncm = a.NCMActual,
                            IdUnidad = a.UnidadDeclarada,
                            Cantidad = (double)a.Cantidad,
                            PrecioUnitario = a.Unitario,
                            Fob = (double)Math.Round(a.Total, 2),
                            IdPais = a.PaisOrigen,
                            Descripcion = a.Descripcion,
                            Sufijos = a.Sufijos,
                            Otros = a.LineaNro.ToString(),
                            Estadistica = con.ExecuteScalar<string>("SELECT [012] FROM ncm WHERE POSICION_ARANCELARIA=@Ncm", new { Ncm = a.NCMActual }, tran),
                            CantidadEstadistica = (double?)a.CantidadEstadistica
                        }, tran);
                }
                tran.Commit();
            }
        }

        /// <summary>
        /// Nro. de ítem y subítem que Zaltano armó para cada línea de la carátula (subitems.otros = nro. de línea).
        /// </summary>
        internal static Dictionary<int, Tuple<int, int>> BuscarItemsZaltano(string interno)
        {
            using (var con = Conexion("INTERNOS"))
            {
                var items = new Dictionary<int, Tuple<int, int>>();
                foreach (var s in con.Query("SELECT otros, NROITEM, NROSUBITEM FROM subitems WHERE interno=@Interno", new { Interno = interno }))
                {
                    int linea, item, subitem;
                    if (int.TryParse((string)s.otros, out linea) && int.TryParse((string)s.NROITEM, out item) && int.TryParse((string)s.NROSUBITEM, out subitem))
                    {
                        items[linea] = Tuple.Create(item, subitem);
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// La declaración oficializada; falla si no está en HISTORIAL.
        /// </summary>
        public static CARATULA_CARATULA ObtenerIC04(string despacho)
        {
            using (var con = Conexion("HISTORIAL"))
            {
                CARATULA_CARATULA ic04 = con.QueryFirstOrDefault<CARATULA_CARATULA>("SELECT DESPACHO, IDENTIFICADOR_PROPIO FROM CARATULA_CARATULA WHERE DESPACHO=@Despacho", new { Despacho = despacho });
                if (ic04 == null)
                {
                    throw new Exception("No se encontró el despacho " + despacho);
                }
                return ic04;
            }
        }

        public static List<FilaVistaSubitems> BuscarSubitemsParaFormCUSRESManual(string despacho)
        {
            using (var con = Conexion("HISTORIAL"))
            {
                return con.Query<FilaVistaSubitems>(@"SELECT sub.IDN_ITEM AS NroItem, sub.NRO_SUBITEM AS NroSubitem, sub.CANTIDAD_DECLARADA AS CantidadDeclarada,
                    sub.PRECIO_UNITARIO AS PrecioUnitario, sub.MONTO_FOB AS PrecioTotal, ia.POSICION_ARANCELARIA AS PosicionArancelaria, sub.SUFIJOS_DE_VALOR AS Sufijos
                    FROM ITEMS_SUBITEMS AS sub INNER JOIN ITEMS_ARTICULOS AS ia ON ia.IDN_DESPACHO=sub.IDN_DESPACHO AND ia.NRO_ITEM=sub.IDN_ITEM
                    WHERE sub.IDN_DESPACHO=@Despacho ORDER BY sub.IDN_ITEM, sub.NRO_SUBITEM", new { Despacho = despacho }).ToList();
            }
        }

        public static bool ValidarNCM(string ncm)
        {
            if (string.IsNullOrWhiteSpace(ncm))
            {
                return false;
            }
            using (var con = Conexion("INTERNOS"))
            {
                return con.ExecuteScalar<int>("SELECT COUNT(*) FROM ncm WHERE POSICION_ARANCELARIA=@Ncm", new { Ncm = ncm }) > 0;
            }
        }

        /// <summary>
        /// Los sufijos ("AA(VALOR)-AB01-...") deben traer una vez cada sufijo que pide la posición (se comparan los dos
        /// primeros caracteres); los que empiezan con A o Z llevan un valor entre paréntesis.
        /// </summary>
        public static bool ValidarSufijos(string sufijos, string ncm)
        {
            string[] requeridos = BuscarSufijos(ncm).Select(s => s.SUFIJO.Substring(0, 2)).Distinct().OrderBy(s => s, StringComparer.Ordinal).ToArray();
            if (string.IsNullOrWhiteSpace(sufijos))
            {
                return requeridos.Length == 0;
            }
            string[] partes = sufijos.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string parte in partes)
            {
                if (parte.Length < 2)
                {
                    return false;
                }
                if ((parte[0] == 'A' || parte[0] == 'Z') && !Regex.IsMatch(parte, @"^..\(.*\S.*\)$"))
                {
                    return false;
                }
            }
            string[] ingresados = partes.Select(p => p.Substring(0, 2)).Distinct().OrderBy(s => s, StringComparer.Ordinal).ToArray();
            return requeridos.SequenceEqual(ingresados);
        }

        public static List<SUFIDOS> BuscarSufijos(string ncm)
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.Query<SUFIDOS>("ObtenerSufijos", new { Posicion = ncm }, commandType: System.Data.CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// La unidad estadística de la posición es la columna 012 de ncm.
        /// </summary>
        public static unidades ObtenerUnidadEstadisticaDeNCM(string ncm)
        {
            return ObtenerUnidadDeNCM(ncm, "012");
        }

        /// <summary>
        /// La unidad del derecho específico es la columna 029 de ncm; null si la posición no tiene.
        /// </summary>
        public static unidades ObtenerUnidadEspecificaDeNCM(string ncm)
        {
            return ObtenerUnidadDeNCM(ncm, "029");
        }

        private static unidades ObtenerUnidadDeNCM(string ncm, string columna)
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.QueryFirstOrDefault<unidades>("SELECT u.id, u.Descripcion FROM ncm AS n INNER JOIN unidades AS u ON u.id=n.[" + columna + "] WHERE n.POSICION_ARANCELARIA=@Ncm", new { Ncm = ncm });
            }
        }

        public static List<PosicionNCM> BuscarNCMComenzandoCon(string texto)
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.Query<PosicionNCM>("SELECT POSICION_ARANCELARIA, [004] AS Descripcion FROM ncm WHERE POSICION_ARANCELARIA LIKE @Texto ORDER BY POSICION_ARANCELARIA", new { Texto = texto + "%" }).ToList();
            }
        }

        public static List<PAIS> BuscarPaises()
        {
            using (var con = Conexion("INTERNOS"))
            {
                return con.Query<PAIS>("SELECT id, descripcion FROM PAIS ORDER BY descripcion").ToList();
            }
        }
    }
}
