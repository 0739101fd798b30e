/*
 * Deserializes a JSON file straight into ContenidoArchivoSint4 in the constructor. Its entries
 * already hold built caratulas, subitems and cancellations, so no field mapping is done here.
 * GetFilasSeleccion projects each entry into a summary row, and ImportarCaratulas returns the
 * selected entries after stamping owner and audit fields with the current user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Privenex.Zaltano4.Entidades;
using Newtonsoft.Json;

namespace Privenex.Zaltano4
{
    public class ImportadorArchivoZaltano4 : ImportadorArchivoZaltano
    {
        private ContenidoArchivoSint4 contenido;

        public ImportadorArchivoZaltano4(string pathArchivo)
        {
            if (string.IsNullOrWhiteSpace(pathArchivo))
            {
                throw new ArgumentException("Falta el path del archivo", nameof(pathArchivo));
            }

            // The whole file is read into memory and deserialized once, and both methods then work
            // on this single object.
            this.contenido = JsonConvert.DeserializeObject<ContenidoArchivoSint4>(File.ReadAllText(pathArchivo));
        }

        public override List<FilaSeleccion> GetFilasSeleccion()
        {
            return this.contenido.Entradas.Select(e => new FilaSeleccion()
            {
                Interno = e.Caratula.Carpeta,
                Aduana = e.Caratula.CodigoAduana,
                Subregimen = e.Caratula.CodigoSubregimen,
                Cliente = e.NombreImportador,
                Despachante = e.NombreDespachante,
                Vendedor = e.NombreVendedor,
                Fecha = e.Caratula.CreadoEl
            })
            .ToList();
        }

        public override (List<CaratulaZaltano> Caratulas, List<Subitem> Subitems, List<CancelacionSubitem> Cancelaciones) ImportarCaratulas(IEnumerable<string> internos)
        {
            List<CaratulaZaltano> caratulas = new List<CaratulaZaltano>();
            List<Subitem> subitems = new List<Subitem>();
            List<CancelacionSubitem> cancelaciones = new List<CancelacionSubitem>();

            // Entries are chosen by membership, so the output follows file order rather than the
            // order of internos, and an interno not present in the file is skipped without error.
            foreach(ContenidoArchivoSint4.Entrada entrada in this.contenido.Entradas.Where(e => internos.Contains(e.Caratula.Carpeta)))
            {
                // The deserialized caratula objects are changed in place and returned as they are,
                // so a second call restamps the same instances.
                entrada.Caratula.NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex;
                entrada.Caratula.EmpresaId = Program.UsuarioActual.EmpresaActual;
                entrada.Caratula.Importado = true;
                entrada.Caratula.CreadoEl = DateTime.Now;
                entrada.Caratula.CreadoPor = Program.UsuarioActual.Id;
                entrada.Caratula.ModificadoPor = Program.UsuarioActual.Id;
                entrada.Caratula.ModificadoEl = DateTime.Now;
                caratulas.Add(entrada.Caratula);

                // Either list may be absent in the JSON, and a null list is skipped rather than
                // added.
                if (entrada.Subitems != null) { subitems.AddRange(entrada.Subitems); }
                if (entrada.Cancelaciones != null) { cancelaciones.AddRange(entrada.Cancelaciones); }
            }

            return (caratulas, subitems, cancelaciones);
        }
    }
}
