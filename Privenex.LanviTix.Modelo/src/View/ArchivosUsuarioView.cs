/*
 * Groups a user's ArchivoDespachoView records into three lists: processed, error and in progress.
 */
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.View
{
    public class ArchivosUsuarioView
    {
        public List<ArchivoDespachoView> ArchivosProcesados { get; set; }
        public List<ArchivoDespachoView> ArchivosError { get; set; }
        public List<ArchivoDespachoView> ArchivosProcesando { get; set; }

        /// <summary>
        /// All three lists start empty rather than null, so a user with no files still gets lists
        /// that can be iterated without null checks.
        /// </summary>
        public ArchivosUsuarioView()
        {
            ArchivosProcesados = new List<ArchivoDespachoView>();
            ArchivosError = new List<ArchivoDespachoView>();
            ArchivosProcesando = new List<ArchivoDespachoView>();
        }
    }
}
