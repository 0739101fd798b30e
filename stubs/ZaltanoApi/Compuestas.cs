// Stands in for the Zaltano "mongo" Web API server: the routes (especial:Metodo in Rutas.txt) whose server logic is nowhere in
// the project but is made of 012's own methods: the catalogue bulk load (012's article insert and update, one article at
// a time, with only the fields the client marks) and the move of articles between catalogues (012's copy, then its
// delete, under the catalogue locks the client takes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Resultados;

namespace ZaltanoApiStandIn
{
    public static class Compuestas
    {
        public static Task<object> Ejecutar(string metodo, Pedido p)
        {
            switch (metodo)
            {
                case nameof(InsertArticulosACatalogo): return InsertArticulosACatalogo(p);
                case nameof(MoverArticulosACatalogo): return MoverArticulosACatalogo(p);
                default: throw new InvalidOperationException("Ruta compuesta desconocida: " + metodo);
            }
        }

        /// <summary>Las propiedades del artículo que trae cada campo de la carga masiva (las demás se llaman como el campo).</summary>
        static readonly Dictionary<CamposSeleccionCargaMasiva, string[]> propiedades = new Dictionary<CamposSeleccionCargaMasiva, string[]>
        {
            [CamposSeleccionCargaMasiva.CodigoArticulo] = new string[0],
            [CamposSeleccionCargaMasiva.NCM] = new[] { nameof(ArticuloCatalogo.Ncm) },
            [CamposSeleccionCargaMasiva.KiloUnitario] = new[] { nameof(ArticuloCatalogo.KgUnitario) },
            [CamposSeleccionCargaMasiva.EstadoArticulo] = new[] { nameof(ArticuloCatalogo.Estado) },
            [CamposSeleccionCargaMasiva.PaisOrigen] = new[] { nameof(ArticuloCatalogo.CodigoPaisOrigen), nameof(ArticuloCatalogo.ValorPaisOrigenExcel) },
            [CamposSeleccionCargaMasiva.Unidad] = new[] { nameof(ArticuloCatalogo.CodigoUnidadDeclarada), nameof(ArticuloCatalogo.ValorUnidadExcel) },
            [CamposSeleccionCargaMasiva.EstadoMercaderia] = new[] { nameof(ArticuloCatalogo.CodigoEstadoMercaderia), nameof(ArticuloCatalogo.ValorEstadoMercaderiaExcel) },
        };

        /// <summary>
        /// CargaMasiva/InsertArticulosACatalogo: cada artículo se agrega o, si ya está en su catálogo, se actualiza solo en
        /// los campos marcados; un país, unidad o estado que vino como texto del Excel toma el código de su asignación. Con
        /// ValidarNCM, una posición que no existe no se aplica (como 012 al grabar en el catálogo desde el proceso Excel).
        /// </summary>
        static async Task<object> InsertArticulosACatalogo(Pedido p)
        {
            var mongo = (ZaltanoMongoService)p.ServicioMongo;
            var ct = p.Cancelacion;
            var campos = (List<CamposSeleccionCargaMasiva>)Pedido.Convertir(p.Valor("CamposSeleccionados"), typeof(List<CamposSeleccionCargaMasiva>)) ?? new List<CamposSeleccionCargaMasiva>();
            bool validarNcm = (bool?)p.Valor("ValidarNCM") == true;
            var mapeosPais = await mongo.BusquedaMapeosPais("", ct);
            var mapeosUnidad = await mongo.BusquedaMapeosUnidad("", ct);
            var mapeosEstado = await mongo.BusquedaMapeosEstadoMercaderia("", ct);
            Func<string, string, bool> igual = (a, b) => string.Equals(a, b, StringComparison.CurrentCultureIgnoreCase);

            var cargados = new List<ArticuloCatalogo>();
            foreach (var json in (p.Valor("Articulos") as JArray ?? new JArray()).OfType<JObject>())
            {
                var leido = (ArticuloCatalogo)Pedido.Convertir(json, typeof(ArticuloCatalogo));
                bool ncmInvalido = validarNcm && !string.IsNullOrWhiteSpace(leido.Ncm) && !await p.Servicios.Admin.NcmExiste(leido.Ncm, ct);

                var articulo = (await mongo.SelectArticuloCatalogo(leido.CodigoCatalogo, leido.CodigoArticulo, ct)).articulo
                               ?? new ArticuloCatalogo { CodigoCatalogo = leido.CodigoCatalogo, CodigoArticulo = leido.CodigoArticulo };
                foreach (var campo in campos.Distinct())
                {
                    if (ncmInvalido && campo == CamposSeleccionCargaMasiva.NCM) continue;
                    foreach (var nombre in propiedades.TryGetValue(campo, out var nombres) ? nombres : new[] { campo.ToString() })
                    {
                        var propiedad = typeof(ArticuloCatalogo).GetProperty(nombre);
                        propiedad.SetValue(articulo, propiedad.GetValue(leido));
                    }
                }

                if (string.IsNullOrEmpty(articulo.CodigoPaisOrigen) && articulo.ValorPaisOrigenExcel != null)
                    articulo.CodigoPaisOrigen = mapeosPais.FirstOrDefault(m => igual(m.Valor, articulo.ValorPaisOrigenExcel))?.CodigoPais;
                if (string.IsNullOrEmpty(articulo.CodigoUnidadDeclarada) && articulo.ValorUnidadExcel != null)
                    articulo.CodigoUnidadDeclarada = mapeosUnidad.FirstOrDefault(m => igual(m.Valor, articulo.ValorUnidadExcel))?.CodigoUnidad;
                if (string.IsNullOrEmpty(articulo.CodigoEstadoMercaderia) && articulo.ValorEstadoMercaderiaExcel != null)
                    articulo.CodigoEstadoMercaderia = mapeosEstado.FirstOrDefault(m => igual(m.Valor, articulo.ValorEstadoMercaderiaExcel))?.CodigoEstadoMercaderia;

                cargados.Add(await mongo.InsertArticuloCatalogo(articulo, ct));
            }

            var estados = (await mongo.SelectEstadosArticuloCatalogo(ct)).Select(e => e.Nombre).ToList();
            return new ResultadoCargaMasiva
            {
                EstadosArticuloInexistentes = campos.Contains(CamposSeleccionCargaMasiva.EstadoArticulo)
                    ? cargados.Select(a => a.Estado).Where(e => !string.IsNullOrWhiteSpace(e) && !estados.Any(n => igual(n, e))).Distinct(StringComparer.CurrentCultureIgnoreCase).ToList()
                    : new List<string>()
            };
        }

        /// <summary>
        /// Catalogo/MoverArticulosACatalogo: copia cada artículo al catálogo destino con su mismo código y borra del origen
        /// los que se copiaron; el primero que no se puede copiar (ya existe en el destino, no existe en el origen) detiene
        /// la copia y su motivo es la respuesta 400.
        /// </summary>
        static async Task<object> MoverArticulosACatalogo(Pedido p)
        {
            var mongo = (ZaltanoMongoService)p.ServicioMongo;
            string empresa = (string)p.Valor("EmpresaId"), origen = (string)p.Valor("CodigoCatalogoOrigen"), destino = (string)p.Valor("CodigoCatalogoDestino");
            var codigos = (List<string>)Pedido.Convertir(p.Valor("CodigosArticulos"), typeof(List<string>)) ?? new List<string>();
            var copiados = new List<string>();
            string error = null;
            foreach (var codigo in codigos)
            {
                var (copio, detalle) = await mongo.CopiarArticuloCatalogo(empresa, origen, codigo, destino, codigo, p.Cancelacion);
                if (!copio) { error = detalle; break; }
                copiados.Add(codigo);
            }
            await mongo.DeleteVariosArticulosCatalogo(origen, copiados, p.Cancelacion);
            if (error != null) throw new Rechazo(400, error);
            return null;
        }
    }
}
