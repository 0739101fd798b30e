// Stands in for the product's Login and DatosGenericos APIs: the route table. One entry per route that the project's
// jobs call through GarneRen.General (LoginUtils, AplicacionUtils, DatosGenericosUtils), keyed by the path after
// "api/" (case ignored); each one reads the query or the JSON body, works on the data of Almacen and returns what
// GarneRen.General deserializes. "Datos/<lista>" answers any generic data list named in the data file.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace LoginApiServidor
{
    public static class Rutas
    {
        public static Dictionary<string, Func<Pedido, object>> Crear(Almacen a)
        {
            // Campos del usuario: lo guardado, y la respuesta con sus listas completas.
            Func<Pedido, string, JObject> usuario = (p, campo) => a.Usuario(p.I(campo)) ?? throw new Rechazo(404, "No existe el usuario " + p.Q(campo));
            Func<JObject, object> completo = a.UsuarioCompleto;
            Func<JObject, string, JToken, object> cambiar = (u, campo, valor) => { u[campo] = valor; return a.UsuarioCompleto(u); };

            var rutas = new Dictionary<string, Func<Pedido, object>>(StringComparer.OrdinalIgnoreCase)
            {
                // Login
                ["Login/PostLogin2"] = p => Login(a, p.B),
                ["Login/PostCambiarPassword"] = p => cambiar(usuario(p, "UserId"), "Password", p.B["Password"]),
                ["Login/GetObtenerMisUsuarios"] = p => a.Usuarios(u => (int?)u["CreadoPorUserId"] == p.I("UserId")),
                ["Login/GetActualizarPermisoModulo"] = p => cambiar(usuario(p, "UserId"), "ModulosID", Alternar(usuario(p, "UserId")["ModulosID"], p.I("ModuloID"), p.Bo("Habilitado"))),

                // Usuarios
                ["Usuario/GetUsuarioPersona"] = p => completo(usuario(p, "UserId")),
                ["Usuario/GetObtenerMiUsuario"] = p => completo(usuario(p, "UserId")),
                ["Usuario/GetUsuarioPorMail"] = p => completo(a.UsuarioPorMail(p.Q("Email"))),
                ["Usuario/PostCrearUsuario"] = p => CrearUsuario(a, p.B),
                ["Usuario/PostModificarUsuario"] = p => ModificarUsuario(a, p.B),
                ["Usuario/PostModificarDatosPersonales"] = p => ModificarPersona(a, p.B),
                ["Usuario/PostSubirImagenPerfil"] = p => { var u = usuario(p, "UserId"); u["ExtensionArchivoImagenPerfil"] = p.B["ExtensionArchivoImagenPerfil"]; return cambiar(u, "ImagenPerfilBase64", p.B["ImagenPerfilBase64"]); },
                ["Usuario/GetCambiarIdioma"] = p => cambiar(usuario(p, "UserId"), "IdiomaID", p.I("IdiomaID")),
                ["Usuario/GetActualizarCompatibilidad"] = p => cambiar(usuario(p, "UserId"), "Compatibilidad", p.Bo("Activada")),
                ["Usuario/GetImportadoresExportadores"] = p => a.UsuarioCompleto(usuario(p, "UserId"))["ImportadoresExportadores"],
                ["Usuario/GetDespachantes"] = p => a.UsuarioCompleto(usuario(p, "UserId"))["Despachantes"],
                ["Usuario/GetContactos"] = p => Contactos(a, usuario(p, "UserId")),
                ["Usuario/PostObtenerContactos"] = p => BuscarContactos(a, p.B),
                ["Usuario/GetAgregarContacto"] = p => AgregarContacto(a, usuario(p, "UserId"), a.UsuarioPorNombre(p.Q("Usuario")), p.Q("CUITOrganizacion")),
                ["Usuario/GetContactosOrganizacion"] = p => a.Usuarios(u => Tiene(u["CUITOrganizaciones"], p.Q("CUIT"))),
                ["Usuario/GetEliminarContactoOrganizacion"] = p => cambiar(usuario(p, "UserIdContacto"), "CUITOrganizaciones", Alternar(usuario(p, "UserIdContacto")["CUITOrganizaciones"], p.Q("CUIT"), false)),
                ["Usuario/GetUsuariosRealizanTareasSelect2"] = p => Select2(a.Col("Usuarios").OfType<JObject>().Where(u => (bool?)u["RealizaTareas"] == true), "UserId", "UserName", p.Q("TerminoBusqueda")),
                ["Usuario/GetEnviarMailRegistracionUsuario"] = p => Mail(a, "Registracion", p),
                ["Usuario/GetEnviarConversacionActual"] = p => EnviarConversacionActual(usuario(p, "UserId"), p),
                ["Usuario/GetUsuariosEnConversacion"] = p => a.Usuarios(u => (int?)u["ConversacionActual_UserId"] == p.I("UserId") && (int?)u["ConversacionActual_ServicioID"] == p.I("ServicioID")),
                ["Usuario/GetSeleccionarUsuariosPrivenex"] = p => a.Usuarios(u => (bool?)u["AtiendeMesaAyuda"] == true && (int)u["UserId"] != p.I("UserId")),
                ["Usuario/GetSeleccionarUsuariosMensajesNoVistos"] = p => UsuariosMensajesNoVistos(a, p),
                ["Usuario/GetSeleccionarClientesMensajesNoVistos"] = p => ClientesMensajesNoVistos(a, p),
                ["ChatCliente/GetUsuarios"] = p => { var c = usuario(p, "UserId")["ClientesID"] ?? new JArray(); return a.Usuarios(u => (int)u["UserId"] != p.I("UserId") && c.Any(id => Tiene(u["ClientesID"], id))); },

                // Despachantes e importadores/exportadores
                ["Despachante/GetDespachantes"] = p => a.Col("Despachantes"),
                ["Despachante/PostActualizarDespachantes"] = p => cambiar(usuario(p, "UserId"), "DespachantesID", Registrar(a, "Despachantes", p.B["Despachantes"])),
                ["ImportadorExportador/GetImportadoresExportadores"] = p => a.Col("ImportadoresExportadores"),
                ["ImportadorExportador/PostActualizarImportadoresExportadores"] = p => cambiar(usuario(p, "UserId"), "ImportadoresExportadoresID", Registrar(a, "ImportadoresExportadores", p.B["ImportadoresExportadores"])),

                // Aplicaciones
                ["Aplicacion/GetAplicacion"] = p => Aplicacion(a.Buscar("Aplicaciones", "ID", p.I("AplicacionID"))),
                ["Aplicacion/GetAplicaciones"] = p => new JArray(a.Col("Aplicaciones").OfType<JObject>().Select(Aplicacion)),
                ["Aplicacion/PostObtenerAplicacionPorProyecto"] = p => Aplicacion(a.Buscar("Aplicaciones", "Proyecto", p.B["Proyecto"])),
                ["Aplicacion/PostActualizarAplicacion"] = p => ActualizarAplicacion(a, p.B["Aplicacion"] as JObject),
                ["Aplicacion/PostEnviarConexion"] = p => EnviarConexion(a, p.B),
                ["Aplicacion/GetObtenerUsuarioAplicacion"] = p => UsuarioAplicacion(a, p.I("UserId"), p.I("AplicacionID")),

                // Organizaciones: áreas, cargos, suborganizaciones y posiciones
                ["Organizacion/GetAgregarModificarPosicionOrganizacion"] = p => Posicion(a, p),
                ["CertificadoElectronico/GetCertificadoElectronicoFisicaVigente"] = p => a.Col("CertificadosElectronicos").OfType<JObject>()
                    .FirstOrDefault(c => (string)c["CodigoUnicoIdentificacion"] == (string)usuario(p, "UserId")["Persona"]?["CodigoUnicoIdentificacion"] && c["FechaRevocacion"].Vacio() && (DateTime)c["FechaValidez"] > DateTime.Now),

                // Tareas, áreas de desarrollo, sugerencias, novedades y reportes de las aplicaciones
                ["TareaAplicacion/GetTareasAplicacion"] = p => new JArray(a.Col("Tareas").OfType<JObject>().Where(t => (int)t["AplicacionID"] == p.I("AplicacionID")).Select(t => ConUsuarios(a, t, "UserIdResponsable", "UsuarioResponsable", "UserIdCreador", "UsuarioCreador"))),
                ["TareaAplicacion/PostCrearTareaAplicacion"] = p => { var t = a.Agregar("Tareas", p.B); t["FechaCreacion"] = DateTime.Now; return t; },
                ["TareaAplicacion/GetMarcarTareaTerminada"] = p => Poner(a.Buscar("Tareas", "ID", p.I("TareaID")), "FechaTerminada", DateTime.Now),
                ["TareaAplicacion/GetMarcarTareaPendiente"] = p => Poner(a.Buscar("Tareas", "ID", p.I("TareaID")), "FechaTerminada", null),
                ["AreaDesarrollo/GetAreasDesarrolloSelect2"] = p => Select2(a.Col("AreasDesarrollo").OfType<JObject>(), "ID", "Nombre", p.Q("TerminoBusqueda")),
                ["SugerenciaAplicacion/PostSugerenciaAplicacion"] = p => a.Agregar("Sugerencias", new JObject { ["AplicacionID"] = p.B["AplicacionID"], ["UserId"] = p.B["UserId"], ["Descripcion"] = p.B["Texto"], ["Fecha"] = DateTime.Now }),
                ["SugerenciaAplicacion/GetObtenerSugerencias"] = p => new JArray(a.Col("Sugerencias").OfType<JObject>()
                    .Where(s => (p.IN("AplicacionID") == null || (int)s["AplicacionID"] == p.IN("AplicacionID")) && (p.IN("UserId") == null || (int)s["UserId"] == p.IN("UserId")))
                    .Select(s => ConUsuarios(a, s, "UserId", "Usuario"))),
                ["NovedadAplicacion/GetNovedades"] = p => Novedades(a, p, true),
                ["NovedadAplicacion/GetCantidadNovedadesNoVistas"] = p => Novedades(a, p, false).Count,
                ["ReporteGrillaAplicacion/PostReporteGrilla"] = p => GuardarReporte(a, p.B),
                ["ReporteGrillaAplicacion/GetEliminarReporte"] = p => a.Col("Reportes").Remove(a.Buscar("Reportes", "ID", p.I("ReporteID"))),

                // Doble factor
                ["GoogleAuthenticator/GetObtenerAuthenticators"] = p => new JArray(a.Col("GoogleAuthenticators").OfType<JObject>().Where(g => (string)g["CodigoUnicoIdentificacion"] == p.Q("CodigoUnicoIdentificacion"))),
                ["GoogleAuthenticator/PostCrearGoogleAuthenticator"] = p => CrearGoogleAuthenticator(a, p.B),

                // Mensajes (chat entre contactos, mesa de ayuda por servicio y clientes)
                ["Mensaje/PostInsertarMensaje"] = p => InsertarMensaje(a, (int)p.B["UserId"], p.B["Texto"], p.B["ServicioID"], p.B["UserIdReceptor"], null, p.B["Archivo"], p.B["ExtensionArchivo"]),
                ["Mensaje/PostInsertarMensajeContacto"] = p => InsertarMensaje(a, (int)p.B["UserId"], p.B["Texto"], null, p.B["UserIdReceptor"], null, null, null),
                ["Mensaje/PostInsertarMensajeCliente"] = p => InsertarMensaje(a, (int)p.B["UserId"], p.B["Texto"], p.B["ServicioID"], null, p.B["ClienteIdReceptor"], null, null),
                ["Mensaje/GetSeleccionarMensajes"] = p => Mensajes(a, p.I("UserId"), m => (int?)m["ServicioID"] == p.I("ServicioID") && m["ClienteID"].Vacio() && Conversacion(a, m) == p.I("UserId")),
                ["Mensaje/GetSeleccionarMensajesContacto"] = p => Mensajes(a, p.I("UserId1"), m => m["ServicioID"].Vacio() && new[] { (int)m["UserIdEmisor"], (int?)m["UserIdReceptor"] ?? 0 }.OrderBy(x => x).SequenceEqual(new[] { p.I("UserId1"), p.I("UserId2") }.OrderBy(x => x))),
                ["Mensaje/GetSeleccionarMensajesMesaAyuda"] = p => Mensajes(a, p.I("UserIdMesaAyuda"), m => (int?)m["ServicioID"] == p.I("ServicioID") && m["ClienteID"].Vacio() && Conversacion(a, m) == p.I("UserId")),
                ["Mensaje/GetSeleccionarMensajesMesaAyudaCliente"] = p => Mensajes(a, p.I("UserId"), m => (int?)m["ServicioID"] == p.I("ServicioID") && (int?)m["ClienteID"] == p.I("ClienteID")),
                ["Mensaje/GetVistosMensaje"] = p => new JArray(((a.Buscar("Mensajes", "ID", p.I("MensajeID"))?["Vistos"] as JArray) ?? new JArray()).OfType<JObject>().Select(v => ConUsuarios(a, v, "UserId", "Usuario"))),
                ["Mensaje/GetObtenerImagenMensaje"] = p => a.Buscar("Mensajes", "ID", p.I("MensajeID"))?["Archivo"],
                ["Mensaje/GetObtenerArchivoMensaje"] = p => a.Buscar("Mensajes", "ID", p.I("MensajeID"))?["Archivo"],
                ["Mensaje/GetMarcarSolucionado"] = p => Solucionar(a, m => (int?)m["ClienteID"] == p.I("ClienteID") && (int?)m["ServicioID"] == p.I("ServicioID")),
                ["Mensaje/GetMarcarSolucionadoUsuario"] = p => Solucionar(a, m => m["ClienteID"].Vacio() && (int?)m["ServicioID"] == p.I("ServicioID") && Conversacion(a, m) == p.I("UserId")),
            };

            // Áreas, cargos y suborganizaciones: la misma lista por CUIT, alta, cambio de nombre y baja.
            foreach (var (ruta, col, alta, cambio, baja, lista) in new[]
            {
                ("AreaOrganizacion", "AreasOrganizacion", "GetCrearArea", "GetModificarArea", "GetEliminarArea", "GetAreas"),
                ("CargoOrganizacion", "CargosOrganizacion", "GetCrearCargo", "GetModificarCargo", "GetEliminarCargo", "GetCargos"),
                ("SubOrganizacion", "SubOrganizaciones", "GetCrearSubOrganizacion", "GetModificarSubOrganizacion", "GetEliminarSubOrganizacion", "GetSubOrganizacionesOrganizacion"),
            })
            {
                rutas[ruta + "/" + lista] = p => new JArray(a.DeOrganizacion(col, p.Q("CUIT")).OfType<JObject>().Select(o => { var c = (JObject)o.DeepClone(); c["Organizacion"] = a.Organizacion(p.Q("CUIT")); return c; }));
                rutas[ruta + "/" + alta] = p => a.Agregar(col, new JObject { ["Nombre"] = p.Q("Nombre"), ["CUITOrganizacion"] = p.Q("CUIT").Trim() });
                rutas[ruta + "/" + cambio] = p => Poner(a.Buscar(col, "ID", p.I("ID")), "Nombre", p.Q("Nombre"));
                rutas[ruta + "/" + baja] = p => a.Col(col).Remove(a.Buscar(col, "ID", p.I("ID")));
            }

            return rutas;
        }

        // ----- Login y usuarios -----

        /// <summary>
        /// El ingreso a un proyecto (Proyecto dado, como el del navegador) pide la contraseña del usuario; la consulta entre
        /// servicios (LoginUtils.ObtenerUsuarioLogin: sin contraseña ni proyecto, ValidarLogin false) devuelve el usuario
        /// por su nombre. 401 cuando no existe o la contraseña falta o no coincide.
        /// </summary>
        static object Login(Almacen a, JObject b)
        {
            var u = a.UsuarioPorNombre((string)b["Usuario"]);
            string password = (string)b["Password"];
            bool consulta = password == null && string.IsNullOrEmpty((string)b["Proyecto"]) && (bool?)b["ValidarLogin"] != true;
            bool valido = u != null && (consulta || password == (string)u["Password"]);
            if (!valido) throw new Rechazo(401, "Usuario o contraseña incorrectos");
            // Cada ingreso abre una conexión nueva (la que informa el keep-alive, Aplicacion/PostEnviarConexion).
            if (!consulta) u["IdConexion"] = Guid.NewGuid().ToString("N");
            return a.UsuarioCompleto(u);
        }

        static object CrearUsuario(Almacen a, JObject n)
        {
            if (a.UsuarioPorNombre((string)n["Usuario"]) != null) throw new Rechazo(409, "El usuario ya existe");
            var persona = n["Persona"] as JObject ?? new JObject();
            persona["ID"] = a.Col("Usuarios").OfType<JObject>().Select(x => (int?)x["Persona"]?["ID"] ?? 0).DefaultIfEmpty(0).Max() + 1;
            var u = new JObject
            {
                ["UserName"] = ((string)n["Usuario"])?.Trim(),
                ["Password"] = n["Password"],
                ["RolesID"] = new JArray(new[] { n["RolAplicacionID"] }.Where(r => !r.Vacio())),
                ["CreadoPorUserId"] = n["CreadoPorUserId"],
                ["CuitOrganizacionSeleccionada"] = n["CuitOrganizacionSeleccionada"],
                ["CUITOrganizaciones"] = new JArray(new[] { n["CuitOrganizacionSeleccionada"] }.Where(c => !c.Vacio())),
                ["Persona"] = persona,
                ["PosicionesUsuarioOrganizacion"] = n["PosicionesOrganizaciones"] as JArray ?? new JArray()
            };
            return a.UsuarioCompleto(a.Agregar("Usuarios", u, "UserId"));
        }

        static object ModificarUsuario(Almacen a, JObject n)
        {
            var u = (n["UserId"].Vacio() ? null : a.Usuario((int)n["UserId"])) ?? a.UsuarioPorNombre((string)n["Usuario"]) ?? throw new Rechazo(404, "No existe el usuario");
            if (!n["Usuario"].Vacio()) u["UserName"] = ((string)n["Usuario"]).Trim();
            if (!n["Password"].Vacio()) u["Password"] = n["Password"];
            if (!n["RolAplicacionID"].Vacio()) u["RolesID"] = Alternar(u["RolesID"], n["RolAplicacionID"], true);
            if (n["Persona"] is JObject persona) Mezclar(u["Persona"] as JObject ?? (JObject)(u["Persona"] = new JObject()), persona);
            return a.UsuarioCompleto(u);
        }

        static object ModificarPersona(Almacen a, JObject persona)
        {
            var u = a.UsuarioPorCodigo((string)persona["CodigoUnicoIdentificacion"]) ?? throw new Rechazo(404, "No existe la persona");
            Mezclar((JObject)u["Persona"], persona);
            return u["Persona"];
        }

        static JArray Contactos(Almacen a, JObject u)
        {
            int id = (int)u["UserId"];
            var cuits = (u["CUITOrganizaciones"] as JArray ?? new JArray()).Select(c => (string)c).ToList();
            return a.Usuarios(c => (int)c["UserId"] != id && (Tiene(u["ContactosID"], c["UserId"]) || cuits.Any(cuit => Tiene(c["CUITOrganizaciones"], cuit))));
        }

        /// <summary>Contactos del usuario filtrados por texto, organizaciones y suborganizaciones, en la página pedida.</summary>
        static object BuscarContactos(Almacen a, JObject b)
        {
            var u = a.Usuario((int)b["UserId"]) ?? throw new Rechazo(404, "No existe el usuario");
            string texto = ((string)b["General"] ?? "").Trim().ToUpper();
            var cuits = (b["CUITOrganizaciones"] as JArray ?? new JArray()).Select(c => (string)c).ToList();
            var subs = (b["SubOrganizacionesID"] as JArray ?? new JArray()).Select(s => (int)s).ToList();
            var lista = Contactos(a, u).OfType<JObject>().Where(c =>
                new[] { c["UserName"], c["Persona"]?["Nombre"], c["Persona"]?["Apellido"], c["Persona"]?["CodigoUnicoIdentificacion"] }.Any(t => ((string)t ?? "").ToUpper().Contains(texto))
                && (cuits.Count == 0 || cuits.Any(cuit => c["Organizaciones"].Any(o => (string)o["CUIT"] == cuit)))
                && (subs.Count == 0 || c["PosicionesUsuarioOrganizacion"].Any(pos => subs.Contains((int?)pos["SubOrganizacionID"] ?? 0)))).ToList();
            var paginador = b["Paginador"] as JObject;
            int tamaño = (int?)paginador?["TamañoPagina"] ?? 0;
            var pagina = tamaño > 0 ? lista.Skip((Math.Max((int?)paginador["Pagina"] ?? 1, 1) - 1) * tamaño).Take(tamaño) : lista;
            if (paginador != null) paginador["CantidadRegistros"] = lista.Count;
            return new JObject { ["Usuarios"] = new JArray(pagina), ["CantidadRegistros"] = lista.Count, ["Paginador"] = paginador };
        }

        static object AgregarContacto(Almacen a, JObject u, JObject contacto, string cuit)
        {
            if (contacto == null) throw new Rechazo(404, "No existe el usuario");
            u["ContactosID"] = Alternar(u["ContactosID"], contacto["UserId"], true);
            if (!string.IsNullOrWhiteSpace(cuit)) contacto["CUITOrganizaciones"] = Alternar(contacto["CUITOrganizaciones"], cuit.Trim(), true);
            return a.UsuarioCompleto(contacto);
        }

        static object EnviarConversacionActual(JObject u, Pedido p)
        {
            u["FechaConversacionActual"] = DateTime.Now;
            u["ConversacionActual_ServicioID"] = p.I("ServicioID");
            u["ConversacionActual_UserId"] = p.IN("UserIdConversacion") ?? p.I("UserId");
            u["ConversacionActual_Escribiendo"] = p.Bo("Escribiendo");
            return true;
        }

        /// <summary>No hay servidor de correo: el envío queda registrado (colección MailsEnviados) y en la consola.</summary>
        static object Mail(Almacen a, string tipo, Pedido p)
        {
            var mail = new JObject { ["Tipo"] = tipo, ["Fecha"] = DateTime.Now };
            foreach (string clave in p.Query.AllKeys.Where(k => k != null)) mail[clave] = p.Query[clave];
            a.Col("MailsEnviados").Add(mail);
            Console.WriteLine("mail " + mail.ToString(Newtonsoft.Json.Formatting.None));
            return true;
        }

        // ----- Despachantes, aplicaciones y organizaciones -----

        /// <summary>IDs de los elementos enviados; los que no están (por ID o CUIT) se agregan a la colección.</summary>
        static JArray Registrar(Almacen a, string col, JToken enviados)
        {
            var ids = new JArray();
            foreach (JObject e in (enviados as JArray ?? new JArray()).OfType<JObject>())
            {
                var existente = ((int?)e["ID"] > 0 ? a.Buscar(col, "ID", e["ID"]) : null) ?? a.Buscar(col, "CUIT", ((string)e["CUIT"])?.Trim());
                ids.Add((existente ?? a.Agregar(col, new JObject { ["CUIT"] = ((string)e["CUIT"])?.Trim(), ["Nombre"] = e["Nombre"] }))["ID"]);
            }
            return ids;
        }

        /// <summary>La aplicación con sus roles completos y la fecha en que se obtuvo (la caché de AplicacionUtils la usa).</summary>
        static JObject Aplicacion(JObject app)
        {
            if (app == null) return null;
            var r = (JObject)app.DeepClone();
            r["Roles"] = new JArray((app["Roles"] as JArray ?? new JArray()).Select(Almacen.Rol));
            r["FechaObtenidaApiLogin"] = DateTime.Now;
            return r;
        }

        static object ActualizarAplicacion(Almacen a, JObject enviada)
        {
            var app = a.Buscar("Aplicaciones", "ID", enviada?["ID"]) ?? throw new Rechazo(404, "No existe la aplicación");
            foreach (var campo in enviada.Properties().Where(c => c.Name != "ID" && c.Name != "FechaObtenidaApiLogin" && !(c.Value is JContainer)))
                app[campo.Name] = campo.Value;
            return Aplicacion(app);
        }

        static object EnviarConexion(Almacen a, JObject b)
        {
            var u = a.Usuario((int)b["UserId"]) ?? throw new Rechazo(404, "No existe el usuario");
            u["FechaConexion"] = DateTime.Now;
            u["IdConexion"] = b["IdConexion"];
            var conexion = a.Col("Conexiones").OfType<JObject>().FirstOrDefault(c => (int)c["UserId"] == (int)b["UserId"] && JToken.DeepEquals(c["AplicacionID"], b["AplicacionID"]));
            if (conexion == null) a.Col("Conexiones").Add(conexion = new JObject { ["UserId"] = b["UserId"], ["AplicacionID"] = b["AplicacionID"] });
            conexion["IdConexion"] = b["IdConexion"];
            conexion["Version"] = b["Version"];
            conexion["FechaUltimaConexion"] = DateTime.Now;
            return conexion;
        }

        static object UsuarioAplicacion(Almacen a, int userId, int aplicacionId)
        {
            var u = a.Usuario(userId);
            var conexion = a.Col("Conexiones").OfType<JObject>().FirstOrDefault(c => (int)c["UserId"] == userId && (int?)c["AplicacionID"] == aplicacionId);
            if (u == null || conexion == null) return null;
            return new JObject { ["UserId"] = userId, ["AplicacionID"] = aplicacionId, ["IdConexion"] = conexion["IdConexion"], ["FechaUltimaConexion"] = conexion["FechaUltimaConexion"], ["Usuario"] = a.UsuarioCompleto(u) };
        }

        /// <summary>Área, cargo y suborganización de la persona en una organización: reemplaza la posición que tenía en ella.</summary>
        static object Posicion(Almacen a, Pedido p)
        {
            var u = a.UsuarioPorCodigo(p.Q("CodigoUnicoIdentificacion")) ?? throw new Rechazo(404, "No existe la persona");
            string cuit = p.Q("CUIT")?.Trim();
            var posiciones = u["PosicionesUsuarioOrganizacion"] as JArray ?? (JArray)(u["PosicionesUsuarioOrganizacion"] = new JArray());
            posiciones.OfType<JObject>().Where(x => (string)x["CUITOrganizacion"] == cuit).ToList().ForEach(x => x.Remove());
            posiciones.Add(new JObject
            {
                ["ID"] = a.Col("Usuarios").SelectMany(x => x["PosicionesUsuarioOrganizacion"] as JArray ?? new JArray()).Select(x => (int?)x["ID"] ?? 0).DefaultIfEmpty(0).Max() + 1,
                ["UserId"] = u["UserId"],
                ["CUITOrganizacion"] = cuit,
                ["AreaOrganizacionID"] = p.IN("AreaID"),
                ["AreaOrganizacion"] = p.IN("AreaID") == null ? null : a.Buscar("AreasOrganizacion", "ID", p.IN("AreaID")),
                ["CargoOrganizacionID"] = p.IN("CargoID"),
                ["CargoOrganizacion"] = p.IN("CargoID") == null ? null : a.Buscar("CargosOrganizacion", "ID", p.IN("CargoID")),
                ["SubOrganizacionID"] = p.IN("SubOrganizacionID"),
                ["SubOrganizacion"] = p.IN("SubOrganizacionID") == null ? null : a.Buscar("SubOrganizaciones", "ID", p.IN("SubOrganizacionID"))
            });
            if (!Tiene(u["CUITOrganizaciones"], cuit)) u["CUITOrganizaciones"] = Alternar(u["CUITOrganizaciones"], cuit, true);
            return a.UsuarioCompleto(u);
        }

        // ----- Novedades, reportes y doble factor -----

        /// <summary>Novedades de la aplicación; las devueltas quedan vistas por el usuario (NoVistas las cuenta sin marcarlas).</summary>
        static List<JObject> Novedades(Almacen a, Pedido p, bool marcarVistas)
        {
            var lista = a.Col("Novedades").OfType<JObject>().Where(n => (int)n["AplicacionID"] == p.I("AplicacionID")).ToList();
            if (!marcarVistas) return lista.Where(n => !Tiene(n["VistasUserId"], p.I("UserId"))).ToList();
            lista.ForEach(n => n["VistasUserId"] = Alternar(n["VistasUserId"], p.I("UserId"), true));
            return lista;
        }

        static object GuardarReporte(Almacen a, JObject reporte)
        {
            var existente = (int?)reporte["ID"] > 0 ? a.Buscar("Reportes", "ID", reporte["ID"]) : null;
            if (existente == null) return (int)a.Agregar("Reportes", reporte)["ID"];
            existente.Replace(reporte);
            return (int)reporte["ID"];
        }

        static object CrearGoogleAuthenticator(Almacen a, JObject b)
        {
            var lista = a.Col("GoogleAuthenticators");
            string codigo = (string)b["CodigoUnicoIdentificacion"];
            var actual = lista.OfType<JObject>().FirstOrDefault(g => (string)g["CodigoUnicoIdentificacion"] == codigo && JToken.DeepEquals(g["EmisorID"], b["EmisorID"]));
            if (actual != null && (bool?)b["Regenerar"] != true) return new JArray(actual);
            actual?.Remove();
            const string base32 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
            var azar = new Random();
            string clave = new string(Enumerable.Range(0, 16).Select(i => base32[azar.Next(32)]).ToArray());
            var nuevo = a.Agregar("GoogleAuthenticators", new JObject
            {
                ["ClaveSecreta"] = clave,
                ["CodigoUnicoIdentificacion"] = codigo,
                ["EmisorID"] = b["EmisorID"],
                ["CodigoInstalacion"] = clave,
                ["UrlQR"] = "otpauth://totp/" + Uri.EscapeDataString(codigo ?? "") + "?secret=" + clave,
                ["Nuevo"] = true
            });
            return new JArray(nuevo);
        }

        // ----- Mensajes -----

        static object InsertarMensaje(Almacen a, int emisor, JToken texto, JToken servicio, JToken receptor, JToken cliente, JToken archivo, JToken extension)
        {
            string ext = ((string)extension ?? "").Trim('.').ToLower();
            int tipo = archivo.Vacio() ? 1 : ext == "pdf" ? 3 : ext == "doc" || ext == "docx" ? 4 : ext == "xls" ? 5 : ext == "xlsx" ? 6 : 2;
            return a.Agregar("Mensajes", new JObject
            {
                ["UserIdEmisor"] = emisor, ["UserIdReceptor"] = receptor, ["ServicioID"] = servicio, ["ClienteID"] = cliente,
                ["TipoMensajeID"] = tipo, ["Texto"] = texto, ["Archivo"] = archivo, ["ExtensionArchivo"] = extension,
                ["FechaEnviado"] = DateTime.Now, ["ConversacionPrivada"] = !receptor.Vacio() && servicio.Vacio(), ["Solucionado"] = false, ["Vistos"] = new JArray()
            });
        }

        /// <summary>El usuario dueño de la conversación de mesa de ayuda: el emisor, o el receptor si escribió quien atiende.</summary>
        static int Conversacion(Almacen a, JObject m)
        {
            var emisor = a.Usuario((int)m["UserIdEmisor"]);
            return (bool?)emisor?["AtiendeMesaAyuda"] == true && !m["UserIdReceptor"].Vacio() ? (int)m["UserIdReceptor"] : (int)m["UserIdEmisor"];
        }

        /// <summary>Los mensajes elegidos, en orden de envío, con su emisor; quedan vistos por quien los pide.</summary>
        static JArray Mensajes(Almacen a, int lector, Func<JObject, bool> filtro)
        {
            var lista = new JArray();
            foreach (JObject m in a.Col("Mensajes").OfType<JObject>().Where(filtro).OrderBy(m => (DateTime)m["FechaEnviado"]))
            {
                if (NoVisto(m, lector))
                    ((JArray)m["Vistos"]).Add(new JObject { ["MensajeID"] = m["ID"], ["UserId"] = lector, ["FechaVisto"] = DateTime.Now });
                var copia = ConUsuarios(a, m, "UserIdEmisor", "UsuarioEmisor");
                copia.Remove("Archivo");
                copia["Propio"] = (int)m["UserIdEmisor"] == lector;
                lista.Add(copia);
            }
            return lista;
        }

        static bool NoVisto(JObject m, int lector) => (int)m["UserIdEmisor"] != lector && !((JArray)m["Vistos"]).Any(v => (int)v["UserId"] == lector);

        /// <summary>Usuarios con conversación en el servicio (solucionada o no, según se pida) y sus mensajes no vistos por quien atiende.</summary>
        static JArray UsuariosMensajesNoVistos(Almacen a, Pedido p)
        {
            var grupos = a.Col("Mensajes").OfType<JObject>().Where(m => (int?)m["ServicioID"] == p.I("ServicioID") && m["ClienteID"].Vacio())
                .GroupBy(m => Conversacion(a, m)).Where(g => g.All(m => (bool)m["Solucionado"]) == p.Bo("Solucionado"));
            return new JArray(grupos.Select(g =>
            {
                var u = a.UsuarioCompleto(a.Usuario(g.Key));
                if (u != null) u["MensajesNoVistos"] = g.Count(m => NoVisto(m, p.I("UserId")));
                return u;
            }).Where(u => u != null));
        }

        static JArray ClientesMensajesNoVistos(Almacen a, Pedido p)
        {
            var grupos = a.Col("Mensajes").OfType<JObject>().Where(m => (int?)m["ServicioID"] == p.I("ServicioID") && !m["ClienteID"].Vacio())
                .GroupBy(m => (int)m["ClienteID"]).Where(g => g.All(m => (bool)m["Solucionado"]) == p.Bo("Solucionado"));
            return new JArray(grupos.Select(g =>
            {
                var c = (JObject)a.Buscar("Clientes", "ID", g.Key)?.DeepClone();
                if (c != null) c["MensajesNoVistos"] = g.Count(m => NoVisto(m, p.I("UserId")));
                return c;
            }).Where(c => c != null));
        }

        static object Solucionar(Almacen a, Func<JObject, bool> filtro)
        {
            var lista = a.Col("Mensajes").OfType<JObject>().Where(filtro).ToList();
            lista.ForEach(m => m["Solucionado"] = true);
            return lista.Count;
        }

        // ----- Auxiliares -----

        static JObject ConUsuarios(Almacen a, JObject o, params string[] pares)
        {
            var copia = (JObject)o.DeepClone();
            for (int i = 0; i + 1 < pares.Length; i += 2)
                copia[pares[i + 1]] = o[pares[i]].Vacio() ? null : a.UsuarioCompleto(a.Usuario((int)o[pares[i]]));
            return copia;
        }

        static JArray Select2(IEnumerable<JObject> lista, string id, string texto, string termino) =>
            new JArray(lista.Where(o => ((string)o[texto] ?? "").ToUpper().Contains((termino ?? "").Trim().ToUpper()))
                .Select(o => new JObject { ["id"] = o[id].ToString(), ["text"] = o[texto] }));

        static JObject Poner(JObject o, string campo, JToken valor)
        {
            if (o == null) throw new Rechazo(404, "No existe el registro");
            o[campo] = valor;
            return o;
        }

        static void Mezclar(JObject destino, JObject origen)
        {
            foreach (var campo in origen.Properties().Where(c => c.Name != "ID" && !c.Value.Vacio()))
                destino[campo.Name] = campo.Value;
        }

        static bool Tiene(JToken lista, JToken valor) => lista is JArray l && l.Any(x => JToken.DeepEquals(x, valor));

        /// <summary>La lista con el valor agregado (si no estaba) o quitado.</summary>
        static JArray Alternar(JToken lista, JToken valor, bool agregar)
        {
            var l = new JArray((lista as JArray ?? new JArray()).Where(x => !JToken.DeepEquals(x, valor)));
            if (agregar) l.Add(valor);
            return l;
        }

        static bool Vacio(this JToken t) => t == null || t.Type == JTokenType.Null || (t.Type == JTokenType.String && ((string)t).Trim() == "");
    }
}
