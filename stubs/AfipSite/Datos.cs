// Stands in for the AFIP and mecon web sites: the site's own data file (Clave Fiscal users with their password,
// token and services, the despachantes and companies each one may act for, the declarations and guarantees the MOA
// reports are built from, the lists of the contact form) and the record of the filed SETI declarations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AfipSiteStandIn
{
    public class DatosSitio
    {
        public readonly XElement Raiz;
        public readonly string CaptchaFijo;

        public DatosSitio(string archivo)
        {
            Raiz = XDocument.Load(archivo).Root;
            CaptchaFijo = A(Raiz, "captcha");
        }

        /// <summary>Attribute value or "" when the element or the attribute is absent.</summary>
        public static string A(XElement e, string nombre)
        {
            return (string)e?.Attribute(nombre) ?? "";
        }

        public XElement Usuario(string cuit)
        {
            return Raiz.Elements("usuario").FirstOrDefault(u => A(u, "cuit") == cuit);
        }

        /// <summary>Services the user has joined: the "servicios" attribute (space separated) or all of them.</summary>
        public bool Adherido(XElement usuario, string servicio)
        {
            string s = A(usuario, "servicios");
            return s == "" || s.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Contains(servicio);
        }

        /// <summary>Value/description pairs of the top-level elements of one kind (tipoEmpresa, provincia, motivoContacto).</summary>
        public List<KeyValuePair<string, string>> Lista(string elemento)
        {
            return Raiz.Elements(elemento).Select(e => new KeyValuePair<string, string>(A(e, "id"), A(e, "descripcion"))).ToList();
        }

        public IEnumerable<XElement> Declaraciones()
        {
            return Raiz.Elements("declaracion");
        }

        public IEnumerable<XElement> Garantias()
        {
            return Raiz.Elements("garantia");
        }
    }

    /// <summary>A declaration filed through SETI (uploaded PDF confirmed with the captcha).</summary>
    public class Presentacion
    {
        public string Cuit, Nombre, Archivo, Hash, Transaccion, Periodo, Fecha;

        public string Linea()
        {
            return string.Join("\t", Cuit, Nombre, Archivo, Hash, Transaccion, Periodo, Fecha);
        }

        public static Presentacion DeLinea(string linea)
        {
            var c = linea.Split('\t');
            return new Presentacion { Cuit = c[0], Nombre = c[1], Archivo = c[2], Hash = c[3], Transaccion = c[4], Periodo = c[5], Fecha = c[6] };
        }
    }

    public partial class SitioAfip
    {
        private readonly List<Presentacion> _presentadas = new List<Presentacion>();

        private string ArchivoPresentadas
        {
            get { return Path.Combine(_guardado, "seti", "presentadas.txt"); }
        }

        private void CargarPresentadas()
        {
            if (!File.Exists(ArchivoPresentadas)) return;
            foreach (var linea in File.ReadAllLines(ArchivoPresentadas))
                if (linea.Trim() != "") _presentadas.Add(Presentacion.DeLinea(linea));
        }

        private void AgregarPresentada(Presentacion pr)
        {
            _presentadas.Add(pr);
            Directory.CreateDirectory(Path.GetDirectoryName(ArchivoPresentadas));
            File.AppendAllText(ArchivoPresentadas, pr.Linea() + Environment.NewLine);
        }

        /// <summary>Next number of a counter kept in a file of the save folder (transactions, contact-form codes).</summary>
        private int Siguiente(string archivo, int inicial)
        {
            string ruta = Path.Combine(_guardado, archivo);
            Directory.CreateDirectory(Path.GetDirectoryName(ruta));
            int n = File.Exists(ruta) ? int.Parse(File.ReadAllText(ruta).Trim()) + 1 : inicial;
            File.WriteAllText(ruta, n.ToString());
            return n;
        }
    }
}
