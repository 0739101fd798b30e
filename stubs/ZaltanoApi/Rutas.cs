// Stands in for the Zaltano "mongo" Web API server: reads the route table (Rutas.txt) and runs a route: binds the
// request fields to the parameters of 012's methods by name (reflection), calls them and shapes the answer the way the
// client (035 MongoDA) reads it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Claims;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZaltanoApiStandIn
{
    /// <summary>Una respuesta que no es 200: el código y el texto que el cliente lee.</summary>
    public sealed class Rechazo : Exception
    {
        public int Estado { get; }
        public Rechazo(int estado, string mensaje) : base(mensaje) { Estado = estado; }
    }

    public sealed class Llamada
    {
        public string Nombre, Servicio, Metodo, Generico, Tipo, Origen, Propiedad;
        public bool Global;
        public List<KeyValuePair<string, string>> Argumentos = new List<KeyValuePair<string, string>>();
        public List<KeyValuePair<string, string>> Extras = new List<KeyValuePair<string, string>>();
        public string Texto, Clave;
    }

    public sealed class Ruta
    {
        public string Clave, Especial;
        public bool NoImplementada, Anonima, Base64, NotFound;
        public List<List<Llamada>> Alternativas = new List<List<Llamada>>();
        public string[] Nombres;
        public List<KeyValuePair<string, string>> Elegir;
        public string Devolver, MensajeFalso;
    }

    public static class Rutas
    {
        static readonly Regex formaLlamada = new Regex(
            @"^(?:(?<nombre>\w+):)?(?<svc>[MAD])\.(?<met>\w+)(?:<(?<gen>[\w*]+)>)?(?::(?<tipo>[\w*]+)(?<glob>!)?(?:@(?<origen>[\w.]+))?)?(?:\((?<args>[^)]*)\))?(?:\.(?<prop>[\w.]+))?$");

        public static Dictionary<string, Ruta> Leer()
        {
            var rutas = new Dictionary<string, Ruta>(StringComparer.OrdinalIgnoreCase);
            using (var lector = new StreamReader(typeof(Rutas).Assembly.GetManifestResourceStream("Rutas.txt")))
            {
                string linea;
                while ((linea = lector.ReadLine()) != null)
                {
                    linea = linea.Trim();
                    if (linea.Length == 0 || linea.StartsWith("#")) continue;
                    var ruta = new Ruta();
                    int falso = linea.IndexOf(" falso=", StringComparison.Ordinal);
                    if (falso >= 0) { ruta.MensajeFalso = linea.Substring(falso + 7).Trim(); linea = linea.Substring(0, falso); }
                    var partes = linea.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    ruta.Clave = partes[0];
                    if (partes[1] == "501") ruta.NoImplementada = true;
                    else if (partes[1].StartsWith("especial:")) ruta.Especial = partes[1].Substring(9);
                    else ruta.Alternativas = partes[1].Split('|').Select(a => a.Split('+').Select(LeerLlamada).ToList()).ToList();
                    foreach (var o in partes.Skip(2))
                    {
                        if (o == "anonimo") ruta.Anonima = true;
                        else if (o == "404") ruta.NotFound = true;
                        else if (o == "base64") ruta.Base64 = true;
                        else if (o.StartsWith("=")) ruta.Nombres = o.Substring(1).Split(',');
                        else if (o.StartsWith("elegir:")) ruta.Elegir = Pares(o.Substring(7));
                        else if (o.StartsWith("devolver:")) ruta.Devolver = o.Substring(9);
                        else throw new InvalidDataException("Opción desconocida en Rutas.txt: " + o);
                    }
                    rutas.Add(ruta.Clave, ruta);
                }
            }
            return rutas;
        }

        static Llamada LeerLlamada(string texto)
        {
            var m = formaLlamada.Match(texto);
            if (!m.Success) throw new InvalidDataException("Llamada mal escrita en Rutas.txt: " + texto);
            var ll = new Llamada
            {
                Texto = texto,
                Nombre = m.Groups["nombre"].Success ? m.Groups["nombre"].Value : null,
                Servicio = m.Groups["svc"].Value,
                Metodo = m.Groups["met"].Value,
                Generico = m.Groups["gen"].Success ? m.Groups["gen"].Value : null,
                Tipo = m.Groups["tipo"].Success ? m.Groups["tipo"].Value : null,
                Global = m.Groups["glob"].Success,
                Origen = m.Groups["origen"].Success ? m.Groups["origen"].Value : null,
                Propiedad = m.Groups["prop"].Success ? m.Groups["prop"].Value : null
            };
            int inicio = ll.Nombre == null ? 0 : ll.Nombre.Length + 1;
            ll.Clave = texto.Substring(inicio, texto.Length - inicio - (ll.Propiedad == null ? 0 : ll.Propiedad.Length + 1));
            if (m.Groups["args"].Success)
            {
                var secciones = m.Groups["args"].Value.Split(';');
                ll.Argumentos = Pares(secciones[0]);
                if (secciones.Length > 1) ll.Extras = Pares(secciones[1]);
            }
            return ll;
        }

        static List<KeyValuePair<string, string>> Pares(string texto)
        {
            return texto.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p =>
            {
                int i = p.IndexOf('=');
                return i < 0 ? new KeyValuePair<string, string>(p.Trim(), null)
                             : new KeyValuePair<string, string>(p.Substring(0, i).Trim(), p.Substring(i + 1).Trim());
            }).ToList();
        }
    }

    /// <summary>Los campos que el cliente (035) llama distinto que el modelo de 012 van y vienen con el nombre del cliente.</summary>
    sealed class NombresDelCliente : Newtonsoft.Json.Serialization.DefaultContractResolver
    {
        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(MemberInfo miembro, MemberSerialization serializacion)
        {
            var propiedad = base.CreateProperty(miembro, serializacion);
            // El peso unitario del artículo: KgNetoUnitario en 035, KgUnitario en 012.
            if (miembro.DeclaringType == typeof(Privenex.ZaltanoMongo.DA.Models.ArticuloCatalogo) && miembro.Name == "KgUnitario")
                propiedad.PropertyName = "KgNetoUnitario";
            return propiedad;
        }
    }

    /// <summary>Un pedido HTTP ya leído: campos de la query y del cuerpo JSON, usuario y servicios de 012.</summary>
    public sealed class Pedido
    {
        public static readonly JsonSerializerSettings Ajustes = new JsonSerializerSettings { ContractResolver = new NombresDelCliente() };
        public static readonly JsonSerializer Serializador = JsonSerializer.CreateDefault(Ajustes);

        public string Accion;
        public Dictionary<string, string> Query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public JToken Cuerpo;
        public ClaimsPrincipal Usuario;
        public string Token;
        public string Ip;
        public CancellationToken Cancelacion;
        public Servicios Servicios;
        public Dictionary<string, object> Argumentos = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, object> resultados = new Dictionary<string, object>();
        object servicioMongo;

        public bool Autenticado => Usuario?.Identity?.IsAuthenticated == true;
        public int NroClientePrivenex => Autenticado ? int.Parse(Usuario.FindFirst("NroClientePrivenex").Value) : 0;

        /// <summary>ZaltanoMongoService se crea por pedido, con el usuario del token (como lo haría la DI del host).</summary>
        public object ServicioMongo => servicioMongo ?? (servicioMongo = Servicios.CrearServicioMongo(Usuario));

        /// <summary>Un campo del pedido: primero la query, después el cuerpo; admite rutas "a.b" y filtros "Lista[campo^prefijo]".</summary>
        public JToken Valor(string fuente)
        {
            if (fuente.StartsWith("$"))
            {
                var literal = fuente.Substring(1);
                return literal == "null" ? JValue.CreateNull() : JToken.Parse(literal);
            }
            string filtro = null;
            int corchete = fuente.IndexOf('[');
            if (corchete >= 0) { filtro = fuente.Substring(corchete + 1).TrimEnd(']'); fuente = fuente.Substring(0, corchete); }
            var partes = fuente.Split('.');
            JToken valor = Query.TryGetValue(partes[0], out var q) ? new JValue(q)
                         : (Cuerpo as JObject)?.GetValue(partes[0], StringComparison.OrdinalIgnoreCase);
            foreach (var p in partes.Skip(1)) valor = (valor as JObject)?.GetValue(p, StringComparison.OrdinalIgnoreCase);
            if (filtro != null && valor is JArray lista)
            {
                bool negado = filtro.Contains("!^");
                var trozos = filtro.Split(new[] { "!^", "^" }, StringSplitOptions.None);
                valor = new JArray(lista.Where(e => ((string)(e as JObject)?.GetValue(trozos[0], StringComparison.OrdinalIgnoreCase) ?? "")
                    .StartsWith(trozos[1], StringComparison.Ordinal) != negado));
            }
            return valor;
        }

        public bool Presente(string fuente)
        {
            var v = Valor(fuente);
            return v != null && v.Type != JTokenType.Null;
        }

        /// <summary>Convierte un campo JSON o de query al tipo de un parámetro o propiedad.</summary>
        public static object Convertir(JToken valor, Type tipo)
        {
            if (valor == null || valor.Type == JTokenType.Null)
                return tipo.IsValueType && Nullable.GetUnderlyingType(tipo) == null ? Activator.CreateInstance(tipo) : null;
            var elemento = TipoElemento(tipo);
            if (elemento != null && !(valor is JArray)) valor = new JArray(valor);
            if (elemento != null && EsTupla(elemento))
            {
                var lista = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elemento));
                foreach (var e in (JArray)valor) lista.Add(Convertir(e, elemento));
                return lista;
            }
            if (EsTupla(tipo) && valor is JObject obj)
            {
                var tipos = tipo.GetGenericArguments();
                var valores = obj.Properties().Select(p => p.Value).ToList();
                return Activator.CreateInstance(tipo, tipos.Select((t, i) => Convertir(i < valores.Count ? valores[i] : null, t)).ToArray());
            }
            if (valor.Type == JTokenType.String && tipo != typeof(string) && EsSimple(tipo))
            {
                var texto = (string)valor;
                if (texto.Length == 0 && Nullable.GetUnderlyingType(tipo) != null) return null;
                return TypeDescriptor.GetConverter(tipo).ConvertFromInvariantString(texto);
            }
            return valor.ToObject(tipo, Serializador);
        }

        static bool EsTupla(Type t) => t.IsGenericType && t.FullName.StartsWith("System.ValueTuple`");

        static bool EsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(TimeSpan);
        }

        static Type TipoElemento(Type t)
        {
            if (t == typeof(string)) return null;
            if (t.IsArray) return t.GetElementType();
            var e = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? t
                  : t.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return e?.GetGenericArguments()[0];
        }

        public static bool EsComplejo(Type t) => !EsSimple(t) && TipoElemento(t) == null && t.IsClass;

        /// <summary>Corre una llamada de la tabla; la misma llamada dentro de un pedido se corre una sola vez.</summary>
        public async Task<object> Ejecutar(Llamada ll)
        {
            if (resultados.TryGetValue(ll.Clave, out var previo)) return Propiedad(previo, ll.Propiedad);
            object resultado;
            if (ll.Servicio == "D")
            {
                resultado = await Servicios.Almacen.Ejecutar(ll, this);
            }
            else
            {
                var (metodo, argumentos, saltear) = Enlazar(ll);
                if (metodo == null) throw new Rechazo(500, "Ninguna sobrecarga de " + ll.Metodo + " sirve para el pedido");
                if (saltear) return Omitida.Valor;
                var tarea = (Task)metodo.Invoke(ll.Servicio == "A" ? Servicios.Admin : ServicioMongo, argumentos);
                await tarea;
                resultado = metodo.ReturnType == typeof(Task) ? null : tarea.GetType().GetProperty("Result").GetValue(tarea);
            }
            resultados[ll.Clave] = resultado;
            return Propiedad(resultado, ll.Propiedad);
        }

        public sealed class Omitida { public static readonly Omitida Valor = new Omitida(); }

        static object Propiedad(object valor, string ruta)
        {
            if (ruta == null) return valor;
            foreach (var p in ruta.Split('.'))
            {
                if (valor == null) return null;
                if (valor is JToken json)
                {
                    valor = (json as JObject)?.GetValue(p, StringComparison.OrdinalIgnoreCase);
                    if (valor is JValue jv) valor = jv.Value;
                    continue;
                }
                var t = valor.GetType();
                var miembro = (MemberInfo)t.GetProperty(p, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) ?? t.GetField(p);
                valor = miembro is PropertyInfo pi ? pi.GetValue(valor) : ((FieldInfo)miembro).GetValue(valor);
                // The server answers a flag that was never set as false (e.g. CaratulaBloqueada of a new carátula).
                if (valor == null && (miembro as PropertyInfo)?.PropertyType == typeof(bool?)) valor = false;
            }
            return valor;
        }

        /// <summary>Puntaje de una llamada: si el pedido llena todos sus parámetros y cuántos llena.</summary>
        public (bool completo, int llenos) Puntaje(Llamada ll)
        {
            if (ll.Servicio == "D") return (Servicios.Almacen.Viable(ll, this), 0);
            var (metodo, _, _, completo, llenos) = Mejor(ll);
            return metodo == null ? (false, -1) : (completo, llenos);
        }

        /// <summary>The overload the request fills best: every parameter filled first, then the most filled.</summary>
        (MethodInfo metodo, object[] argumentos, bool saltear, bool completo, int llenos) Mejor(Llamada ll) =>
            Candidatos(ll).OrderByDescending(c => c.completo).ThenByDescending(c => c.llenos).FirstOrDefault();

        (MethodInfo metodo, object[] argumentos, bool saltear) Enlazar(Llamada ll)
        {
            var mejor = Mejor(ll);
            if (mejor.metodo != null)
            {
                var parametros = mejor.metodo.GetParameters();
                for (int i = 0; i < parametros.Length; i++) Argumentos[parametros[i].Name] = mejor.argumentos[i];
            }
            return (mejor.metodo, mejor.argumentos, mejor.saltear);
        }

        IEnumerable<(MethodInfo metodo, object[] argumentos, bool saltear, bool completo, int llenos)> Candidatos(Llamada ll)
        {
            var tipo = ll.Servicio == "A" ? typeof(Privenex.ZaltanoMongo.DA.ZaltanoAdminService) : typeof(Privenex.ZaltanoMongo.DA.ZaltanoMongoService);
            foreach (var m in tipo.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == ll.Metodo))
            {
                var metodo = m;
                if (m.IsGenericMethodDefinition)
                {
                    var t = ll.Generico == null ? null : Modelos.Buscar(ll.Generico == "*" ? Accion : ll.Generico);
                    if (t == null) continue;
                    try { metodo = m.MakeGenericMethod(t); } catch (ArgumentException) { continue; }
                }
                yield return Llenar(metodo, ll);
            }
        }

        (MethodInfo, object[], bool, bool, int) Llenar(MethodInfo metodo, Llamada ll)
        {
            var parametros = metodo.GetParameters();
            var argumentos = new object[parametros.Length];
            bool completo = true, saltear = false;
            int llenos = 0;
            foreach (var (p, i) in parametros.Select((p, i) => (p, i)))
            {
                var alias = ll.Argumentos.FirstOrDefault(a => string.Equals(a.Key, p.Name, StringComparison.OrdinalIgnoreCase)).Value;
                if (p.ParameterType == typeof(CancellationToken)) { argumentos[i] = Cancelacion; continue; }
                if (alias != null)
                {
                    bool opcional = alias.EndsWith("?");
                    var v = Valor(alias.TrimEnd('?'));
                    // An empty list is nothing to insert, like a missing one.
                    if (opcional && (v == null || v.Type == JTokenType.Null || (v is JArray vacia && vacia.Count == 0))) saltear = true;
                    argumentos[i] = Convertir(v, p.ParameterType);
                    // A renamed field that the request lacks fills nothing, so an overload without it can win.
                    if (v == null || v.Type == JTokenType.Null) completo &= opcional; else llenos++;
                    continue;
                }
                var delUsuario = DelUsuario(p.Name, p.ParameterType);
                var campo = Valor(p.Name);
                bool soloDelToken = p.Name.Equals("UsuarioId", StringComparison.OrdinalIgnoreCase) || p.Name.Equals("SessionId", StringComparison.OrdinalIgnoreCase);
                if (campo != null && !soloDelToken && !(EsComplejo(p.ParameterType) && !(campo is JObject)))
                {
                    argumentos[i] = Convertir(campo, p.ParameterType);
                    llenos++;
                }
                else if (delUsuario != null) { argumentos[i] = delUsuario; llenos++; }
                else if (EsComplejo(p.ParameterType) && Cuerpo is JObject) { argumentos[i] = Convertir(Cuerpo, p.ParameterType); llenos++; }
                else
                {
                    argumentos[i] = p.HasDefaultValue ? p.DefaultValue : Convertir(null, p.ParameterType);
                    if (!p.HasDefaultValue) completo = false;
                }
            }
            return (metodo, argumentos, saltear, completo, llenos);
        }

        /// <summary>Los datos que el host saca del token o de la conexión, no del pedido.</summary>
        object DelUsuario(string nombre, Type tipo)
        {
            if (nombre.Equals("IpUsuario", StringComparison.OrdinalIgnoreCase)) return Ip;
            if (!Autenticado) return null;
            switch (nombre.ToLowerInvariant())
            {
                case "nroclienteprivenex": return tipo == typeof(string) ? (object)NroClientePrivenex.ToString() : NroClientePrivenex;
                case "usuarioid": return int.Parse(Usuario.FindFirst(ClaimTypes.NameIdentifier).Value);
                case "sessionid": return Usuario.FindFirst("SessionId").Value;
                case "nombreusuario": return Usuario.Identity.Name;
                default: return null;
            }
        }
    }

    /// <summary>Los tipos de 012 por nombre (modelos primero), para los genéricos y el almacén.</summary>
    public static class Modelos
    {
        static readonly Dictionary<string, Type> tipos = typeof(Privenex.ZaltanoMongo.DA.ZaltanoMongoService).Assembly.GetTypes()
            .Where(t => t.IsPublic && (t.Namespace == "Privenex.ZaltanoMongo.DA.Models" || t.Namespace == "Privenex.ZaltanoMongo.DA"))
            .OrderBy(t => t.Namespace == "Privenex.ZaltanoMongo.DA.Models" ? 0 : 1)
            .GroupBy(t => t.Name, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

        public static Type Buscar(string nombre) => nombre != null && tipos.TryGetValue(nombre, out var t) ? t : null;
    }
}
