// Stands in for the product's Login and DatosGenericos APIs: the data. Users, organisations, applications, despachantes,
// importadores/exportadores, messages and the generic data lists come from the data file (datos.json) and are kept in
// memory while the stand-in runs (changes are not written back). Stored users carry their password and the IDs of
// their roles, despachantes, etc.; UsuarioCompleto answers them in the shape GarneRen.General deserializes
// (UtilidadesUsuario with its Aplicaciones, Roles and lists filled in).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace LoginApiServidor
{
    public sealed class Almacen
    {
        readonly JObject datos;

        public Almacen(string archivo)
        {
            datos = JObject.Parse(File.ReadAllText(archivo));
        }

        public JArray Col(string nombre)
        {
            if (!(datos[nombre] is JArray lista)) datos[nombre] = lista = new JArray();
            return lista;
        }

        public JToken Datos(string nombre) => datos["Datos"]?[nombre];

        public JObject Buscar(string col, string campo, JToken valor) =>
            Col(col).OfType<JObject>().FirstOrDefault(o => JToken.DeepEquals(o[campo], valor));

        public int SiguienteID(string col, string campo = "ID") =>
            Col(col).OfType<JObject>().Select(o => (int?)o[campo] ?? 0).DefaultIfEmpty(0).Max() + 1;

        public JObject Agregar(string col, JObject o, string campo = "ID")
        {
            o[campo] = SiguienteID(col, campo);
            Col(col).Add(o);
            return o;
        }

        public JObject Usuario(int userId) => Buscar("Usuarios", "UserId", userId);

        public JObject UsuarioPorNombre(string nombre) => Col("Usuarios").OfType<JObject>()
            .FirstOrDefault(u => string.Equals(((string)u["UserName"])?.Trim(), nombre?.Trim(), StringComparison.OrdinalIgnoreCase));

        public JObject UsuarioPorMail(string email) => Col("Usuarios").OfType<JObject>()
            .FirstOrDefault(u => Lista(u["Persona"]?["Emails"]).Any(e => string.Equals((string)e, email?.Trim(), StringComparison.OrdinalIgnoreCase)));

        public JObject UsuarioPorCodigo(string codigo) => Col("Usuarios").OfType<JObject>()
            .FirstOrDefault(u => (string)u["Persona"]?["CodigoUnicoIdentificacion"] == codigo?.Trim());

        public JObject Organizacion(string cuit) => Buscar("Organizaciones", "CUIT", cuit?.Trim());

        static JArray Lista(JToken t) => t as JArray ?? new JArray();

        /// <summary>Los elementos de la colección cuyos IDs guarda el usuario en su lista de referencias.</summary>
        JArray Referidos(JObject u, string refs, string col, string campo = "ID") =>
            new JArray(Lista(u[refs]).Select(id => Buscar(col, campo, id)).Where(o => o != null));

        /// <summary>
        /// El usuario como lo devuelve la API: sin contraseña ni listas de referencias; con las aplicaciones de sus roles
        /// (cada una con solo esos roles y con los módulos habilitados al usuario), sus despachantes,
        /// importadores/exportadores, clientes, organizaciones y emails.
        /// </summary>
        public JObject UsuarioCompleto(JObject u)
        {
            if (u == null) return null;
            var r = (JObject)u.DeepClone();
            foreach (string interno in new[] { "Password", "RolesID", "ModulosID", "DespachantesID", "ImportadoresExportadoresID", "ClientesID", "ContactosID", "CUITOrganizaciones" })
                r.Remove(interno);

            var roles = Lista(u["RolesID"]).Select(x => (int)x).ToList();
            var modulos = Lista(u["ModulosID"]).Select(x => (int)x).ToList();
            r["Aplicaciones"] = new JArray(Col("Aplicaciones").OfType<JObject>()
                .Where(a => Lista(a["Roles"]).Any(rol => roles.Contains((int)rol["ID"])))
                .Select(a =>
                {
                    var copia = (JObject)a.DeepClone();
                    copia["Roles"] = new JArray(Lista(a["Roles"]).Where(rol => roles.Contains((int)rol["ID"])).Select(Rol));
                    copia["Modulos"] = new JArray(Lista(a["Modulos"]).Where(m => modulos.Contains((int)m["ID"])));
                    return copia;
                }));
            r["Despachantes"] = Referidos(u, "DespachantesID", "Despachantes");
            r["ImportadoresExportadores"] = Referidos(u, "ImportadoresExportadoresID", "ImportadoresExportadores");
            r["Clientes"] = Referidos(u, "ClientesID", "Clientes");
            r["Organizaciones"] = new JArray(Lista(u["CUITOrganizaciones"]).Select(c => OrganizacionCompleta((string)c)).Where(o => o != null));
            r["Emails"] = Lista(u["Persona"]?["Emails"]).DeepClone();
            return r;
        }

        /// <summary>A role as the API returns it: with its Botones and Modulos lists, empty when it has none.</summary>
        public static JObject Rol(JToken rol)
        {
            var r = (JObject)rol.DeepClone();
            if (r["Botones"] == null) r["Botones"] = new JArray();
            if (r["Modulos"] == null) r["Modulos"] = new JArray();
            return r;
        }

        public JObject OrganizacionCompleta(string cuit)
        {
            var o = (JObject)Organizacion(cuit)?.DeepClone();
            if (o != null) o["SubOrganizaciones"] = new JArray(DeOrganizacion("SubOrganizaciones", cuit));
            return o;
        }

        /// <summary>Áreas, cargos o suborganizaciones de una organización (por CUITOrganizacion).</summary>
        public JArray DeOrganizacion(string col, string cuit) =>
            new JArray(Col(col).OfType<JObject>().Where(o => (string)o["CUITOrganizacion"] == cuit?.Trim()));

        public JArray Usuarios(Func<JObject, bool> filtro) =>
            new JArray(Col("Usuarios").OfType<JObject>().Where(filtro).Select(UsuarioCompleto));
    }
}
