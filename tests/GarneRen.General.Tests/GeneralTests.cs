using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Grilla;
using GarneRen.General.Entidades.JSON;
using GarneRen.General.Entidades.WebService.Enums;
using Xunit;

public class Fila
{
    [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false)]
    [Sql(PK = true, Identidad = true, Insert = false)]
    public int ID { get; set; }

    [WebUtilsListaAtributo(NombreColumna = "Nombre completo", Filtro = true)]
    public string Nombre { get; set; }

    public DateTime? Fecha { get; set; }
}

public class GeneralTests
{
    [Fact]
    public void DatosGenericosEstaticos_TraduceCodigos()
    {
        Assert.Equal("BAHIA BLANCA", DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(" 003 "));
        Assert.Equal("DOLAR ESTADOUNIDENSE", DatosGenericosUtils_Estaticos.ObtenerDivisaPorCodigo("DOL"));
        Assert.Null(DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(null));
    }

    [Fact]
    public void ValidarCUIL_DigitoPrefijoYLargo()
    {
        Assert.True(PersonaUtils.ValidarCUIL("20-12345678-6"));
        Assert.False(PersonaUtils.ValidarCUIL("20123456787"));
        Assert.False(PersonaUtils.ValidarCUIL("30123456786"));
        Assert.True(PersonaUtils.ValidarCUIL("20123456787", false));
    }

    [Fact]
    public void FechaUtils_FormateaYLee()
    {
        Assert.Equal("05/03/2024", FechaUtils.ObtenerFecha(new DateTime(2024, 3, 5, 7, 8, 9), FechaUtils.TipoFechaEnum.SinTiempo));
        Assert.Equal(new DateTime(2024, 3, 5, 7, 8, 9), FechaUtils.ObtenerFechaHora("05/03/2024 07:08:09"));
        Assert.Equal("03", FechaUtils.FormatearMesNumerico("3", FechaUtils.FormatoMes.NumericoConCeros));
    }

    [Fact]
    public void Paginador_GruposDePaginas()
    {
        var Paginador = new Paginador() { Pagina = 1, CantidadRegistros = 95, TamañoPagina = 10, GrupoPaginas = 2, CantidadPaginasPorGrupo = 3 };
        Assert.Equal(10, Paginador.ObtenerCantidadPaginas());
        Assert.Equal(4, Paginador.ObtenerCantidadGruposPaginas());
        Assert.Equal(new List<int> { 4, 5, 6 }, Paginador.ObtenerPaginasGrupo());
    }

    [Fact]
    public void ObjetoUtils_LeeAtributosDeLista()
    {
        var Propiedades = ObjetoUtils.ObtenerPropiedades(new Fila() { ID = 4, Nombre = "Ana" });
        var Nombre = Propiedades.First(P => P.Nombre == "Nombre");
        var Atributo = ObjetoUtils.ObtenerListaAtributo(Nombre);
        Assert.Equal("Nombre completo", Atributo.NombreColumna);
        Assert.True(Atributo.MostrarEnLista && Atributo.Filtro);
        Assert.Equal("Ana", ObjetoUtils.ObtenerValorPropiedad("Nombre", new Fila() { Nombre = "Ana" }));
        Assert.True(typeof(Fila).GetProperty("Fecha").EsPropiedadBasica());
    }

    [Fact]
    public void JsonUtils_IdaYVueltaYEjemplo()
    {
        string Json = new Fila() { ID = 7, Nombre = "Ñandú" }.ConvertirObjetoJson();
        var Leida = (Fila)JsonUtils.ConvertirJsonObjeto(Json, typeof(Fila));
        Assert.Equal("Ñandú", Leida.Nombre);
        Assert.Contains("\"Nombre\":\"Cadena de ejemplo\"", JsonUtils.ConvertirObjetoJson(new Fila(), FormatoJsonEnum.Ejemplo));
    }

    [Fact]
    public void SqlUtils_ArmaWhereYTiposDeColumna()
    {
        var Filtros = new List<FiltroWhere>()
        {
            new FiltroWhere() { NombreColumna = "Nombre", TipoComparacion = TipoComparacionFiltroWhereEnum.Contiene },
            new FiltroWhere() { NombreColumna = "Fecha", TipoComparacion = TipoComparacionFiltroWhereEnum.EsNULL },
        };
        Assert.Equal("select * from Fila where [Nombre] like CONCAT('%',@Nombre,'%') and [Fecha] is null", SqlUtils.CompletarSqlSelect("select * from Fila", new Fila(), Filtros));
        Assert.Equal("int NOT NULL IDENTITY(1,1) PRIMARY KEY", SqlUtils.ObtenerTipoSQL(TipoSQLEnum.SQLInt, false, true, true));
        Assert.Equal("nvarchar(50) NULL", SqlUtils.ObtenerTipoSQL(TipoSQLEnum.SQLStringMax, true, null, null, 50));
        var Fecha = ObjetoUtils.ObtenerPropiedades(new Fila()).First(P => P.Nombre == "Fecha");
        Assert.Equal("datetime NULL", SqlUtils.ObtenerTipoSQL(Fecha, null, null, null, null));
    }

    [Fact]
    public void RetUtils_LeeItemsConSubitemsYVentajas()
    {
        string Ruta = Path.GetTempFileName();
        File.WriteAllText(Ruta, "<?xml version=\"1.0\"?><DESPACHO_ITEMS><ARTICULOS>" +
            "<SUBITEMS><SUBITEM NRO_SUBITEM=\"1\" MONTO_FOB_DOL=\"10.50\" /></SUBITEMS>" +
            "<VENTAJAS><LINEAS_VENTAJAS CODIGO=\"X1\" IDN_ITEM=\"0001\" /></VENTAJAS>" +
            "</ARTICULOS></DESPACHO_ITEMS>");
        var Items = RetUtils.LeerRetItems(Ruta);
        File.Delete(Ruta);
        var Articulo = Assert.Single(Items.ARTICULOS);
        Assert.Equal("10.50", Assert.Single(Articulo.SUBITEMS).MONTO_FOB_DOL);
        Assert.Equal("X1", Assert.Single(Articulo.VENTAJAS).CODIGO);
    }

    [Fact]
    public void XmlUtils_LeeFilasRensatixConNumerosOpcionales()
    {
        var Bultos = XmlUtils.StringXmlAObjeto<GarneRen.General.Entidades.Rensatix.BUL>("<BUL><row QBULDSO=\"3\" QBULUMMBRT=\"12.5\" QBULDSP=\"\" /></BUL>");
        var Bulto = Assert.Single(Bultos.rows);
        Assert.Equal(3, Bulto.QBULDSO);
        Assert.Equal(12.5, Bulto.QBULUMMBRT);
        Assert.Null(Bulto.QBULDSP);
        var Caratula = Assert.Single(XmlUtils.StringXmlAObjeto<GarneRen.General.Entidades.Rensatix.DDT>("<DDT><row QDDTREGSUS=\"90\" /></DDT>").rows);
        Assert.Equal(90, Caratula.QDDTREGSUS);
        Assert.Null(Caratula.QDDTBULTOS);
    }

    [Fact]
    public void SeguridadUtils_CifraYValidaContraseña()
    {
        string Cifrado = SeguridadUtils.Encriptar("LOGIN|1/1/2024|ana|clave", WebUtilsClaves.Privenex2000);
        Assert.Equal("LOGIN|1/1/2024|ana|clave", SeguridadUtils.Desencriptar(Cifrado, WebUtilsClaves.Privenex2000));
        Assert.NotEqual("LOGIN|1/1/2024|ana|clave", SeguridadUtils.Desencriptar(Cifrado, WebUtilsClaves.Alritro));
        Assert.Null(SeguridadUtils.Desencriptar("no es base64", WebUtilsClaves.Privenex2000));

        string Salt = Convert.ToBase64String(new byte[16] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 });
        string Hash = UsuarioUtils.HashPassword("Secreta1", Salt);
        Assert.True(SeguridadUtils.ValidarContraseñaSegura("Secreta1", Hash, Salt));
        Assert.True(SeguridadUtils.ValidarContraseñaSegura("Secreta1", Hash, null));
        Assert.False(SeguridadUtils.ValidarContraseñaSegura("Otra", Hash, Salt));
        Assert.Equal("ana", LoginUtils.ObtenerUsuarioCadenaAutenticacion(LoginUtils.ObtenerCadenaAutenticacion("ana", "clave")));
        Assert.True(SeguridadUtils.EsSQLInjection("x'; drop table Usuarios --"));
        Assert.False(SeguridadUtils.EsSQLInjection("Juan Pérez"));
    }

    [Fact]
    public void WebUtils_PostYGetConviertenLaRespuesta()
    {
        var Listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        Listener.Start();
        int Puerto = ((System.Net.IPEndPoint)Listener.LocalEndpoint).Port;
        Listener.Stop();
        string Url = "http://127.0.0.1:" + Puerto + "/";
        var Http = new System.Net.HttpListener();
        Http.Prefixes.Add(Url);
        Http.Start();
        var Servidor = System.Threading.Tasks.Task.Run(() =>
        {
            for (int i = 0; i < 2; i++)
            {
                var Contexto = Http.GetContext();
                string Cuerpo = new StreamReader(Contexto.Request.InputStream).ReadToEnd();
                string Respuesta = Contexto.Request.HttpMethod == "POST" ? Cuerpo : "no existe";
                Contexto.Response.StatusCode = Contexto.Request.HttpMethod == "POST" ? 200 : 404;
                byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(Respuesta);
                Contexto.Response.OutputStream.Write(Bytes, 0, Bytes.Length);
                Contexto.Response.Close();
            }
        });
        try
        {
            var Post = WebUtils.Post<Fila>(Url + "api/Eco", new Fila() { ID = 3, Nombre = "Ana" }, TipoResultado: GarneRen.General.Entidades.Web.TipoResultadoWebEnum.String);
            Assert.Equal("Ana", ((Fila)Post.Resultado).Nombre);
            var Get = WebUtils.Get<Fila>(Url + "api/Nada");
            Assert.Null(Get.Resultado);
            Assert.Equal(System.Net.HttpStatusCode.NotFound, Get.Response.StatusCode);
            Assert.Contains("no existe", Get.ErrorResponse);
            Servidor.Wait(5000);
        }
        finally
        {
            Http.Stop();
        }
    }

    [Fact]
    public void LogsUtils_EscribeEnLaCarpetaConfigurada()
    {
        string Carpeta = Path.Combine(Path.GetTempPath(), "logs_" + Guid.NewGuid().ToString("N"));
        LogsUtils.Configuracion = new ConfiguracionLog() { RutaCarpetaLogs = Carpeta, Debug = false };
        try
        {
            LogsUtils.Loguear("Despacho procesado", TipoLogEnum.INFO, EscribirEnConsola: false);
            LogsUtils.Loguear("detalle oculto", TipoLogEnum.Debug, EscribirEnConsola: false);
            LogsUtils.Loguear(null, TipoLogEnum.Excepcion, Excepcion: new InvalidOperationException("fallo"), EscribirEnConsola: false);
            string Texto = File.ReadAllText(Directory.GetFiles(Carpeta).Single());
            Assert.Contains("[Info] Despacho procesado", Texto);
            Assert.Contains("[Excepcion] fallo", Texto);
            Assert.DoesNotContain("detalle oculto", Texto);
        }
        finally
        {
            LogsUtils.Configuracion = null;
            Directory.Delete(Carpeta, true);
        }
    }
}
