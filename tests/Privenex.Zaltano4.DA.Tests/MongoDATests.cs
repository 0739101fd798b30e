using Privenex.Zaltano4.Entidades;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Privenex.Zaltano4.DA.Tests
{
    /// <summary>
    /// MongoDA (el DA del cliente) contra los stand-ins: sesión, locks, carátula y subitems.
    /// </summary>
    [Collection("ZaltanoApi")]
    public class MongoDATests
    {
        private readonly ZaltanoApiFixture api;

        public MongoDATests(ZaltanoApiFixture api) => this.api = api;

        [Fact]
        public async Task Login_con_clave_incorrecta_devuelve_el_mensaje_del_servicio()
        {
            var (ok, error, usuario) = await Usuario.Login("prueba", "otra", false, new LoggerPrueba(), new Cancelacion());

            Assert.False(ok);
            Assert.Null(usuario);
            Assert.Equal("Usuario o contraseña incorrectos.", error.Trim());
        }

        [Fact]
        public async Task Carpeta_con_lock_se_crea_carga_subitems_busca_y_elimina()
        {
            using (var usuario = await api.Ingresar("prueba"))
            using (var otro = await api.Ingresar("operador"))
            {
                Assert.Contains("30712345670", usuario.Empresas);
                var empresas = await usuario.ObtenerDatosEmpresasAutorizadas();
                Assert.Equal(2, empresas.Count);

                var da = new MongoDA(usuario, new LoggerPrueba(), new Cancelacion());
                var daOtro = new MongoDA(otro, new LoggerPrueba(), new Cancelacion());
                const string carpeta = "24001IC04000101A";

                // El lock de la carpeta (nombre de las pantallas: Carpeta = Caratula) es de uno solo hasta liberarlo.
                Assert.True(await da.ObtenerLock(TipoLock.Carpeta, carpeta));
                Assert.False(await daOtro.ObtenerLock(TipoLock.Caratula, carpeta));

                var (creada, error, caratula) = await da.CrearCaratula(carpeta, null);
                Assert.True(creada, error);
                Assert.Equal(carpeta, caratula.Carpeta);
                var (repetida, mensaje, _) = await da.CrearCaratula(carpeta, null);
                Assert.False(repetida);
                Assert.Contains("ya existe", mensaje);

                foreach (var (articulo, descripcion, kg) in new[] { ("T-1", "Tornillo de acero", 2.5m), ("A-7", "Arandela de bronce", 0m) })
                {
                    var (insertado, errorSubitem, subitem) = await da.InsertSubitem(new Subitem
                    {
                        EmpresaId = "30712345670", Carpeta = carpeta, IdArticulo = articulo, Descripcion = descripcion, Ncm = "7318.15.00.000A",
                        CodigoUnidadDeclarada = "07", CantidadDeclarada = 10, PrecioUnitario = 1.5m, TotalFob = 15, KgNeto = kg
                    });
                    Assert.True(insertado, errorSubitem);
                    Assert.NotNull(subitem.Id);
                }

                var todos = await da.BusquedaSubitemsDeCaratula(carpeta, TipoBusquedaSubitems.Todos, null);
                Assert.Equal(2, todos.Count);
                var conKilos = await da.BusquedaSubitemsDeCaratula(carpeta, TipoBusquedaSubitems.ConKilos, null);
                Assert.Equal("T-1", Assert.Single(conKilos).IdArticulo);
                var (pagina, total) = await da.BusquedaSubitemsDeCaratulaPaginado(carpeta, 0, 1, TipoBusquedaSubitems.DescripcionArticulo, "bronce", Ordenamiento.Ascendente, OrdenBusquedaSubitems.Orden);
                Assert.Equal(1, total);
                Assert.Equal("A-7", Assert.Single(pagina).IdArticulo);

                await da.EliminarLock(TipoLock.Carpeta, carpeta);
                Assert.True(await daOtro.ObtenerLock(TipoLock.Caratula, carpeta));
                var (eliminada, errorEliminar) = await daOtro.DeleteCaratula(carpeta);
                Assert.True(eliminada, errorEliminar);
                Assert.Empty(await daOtro.BusquedaSubitemsDeCaratula(carpeta, TipoBusquedaSubitems.Todos, null));
            }
        }
    }
}
