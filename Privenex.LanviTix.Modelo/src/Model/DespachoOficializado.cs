/*
 * Entity for a dispatch keyed by NroDespacho, holding agent and importer/exporter identities, the
 * customs office and a PDF-generated flag; Procesado, Aceptado and Despacho are NotMapped and live
 * only in memory, and ToRensatixView repackages the stored fields into a DespachoRensatixView.
 */
using GarneRen.General.Entidades.Despacho;
using Privenex.LanviTix.Modelo.View;
using System.ComponentModel.DataAnnotations.Schema;
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    public class DespachoOficializado
    {
        /// <summary>
        /// NroDespacho is flagged not updatable and is the WHERE column for update and delete.
        /// </summary>
        [Sql(Actualizable = false, WhereDelete = true, WhereUpdate = true)]
        public string NroDespacho { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public string NombreDespachante { get; set; }
        public string NombreImpoExpo { get; set; }
        public string Aduana { get; set; }
        public bool PdfGenerado { get; set; }
        [NotMapped]
        public bool Procesado { get; set; }
        [NotMapped]
        public bool Aceptado { get; set; }
        [NotMapped]
        [Sql(Actualizable=false, Insert=false)]
        public UtilidadesDespacho Despacho { get; set; }

        /// <summary>
        /// Builds a fresh LanviTix_DDT every call, so CuitDespachante goes to CDDTAGR, CuitImpoExpo
        /// to NDDTIMMIOE and Aduana to CDDTBUR; NombreDespachante and PdfGenerado are not carried
        /// over.
        /// </summary>
        public DespachoRensatixView ToRensatixView()
        {
            DespachoRensatixView v = new DespachoRensatixView();
            v.DDT = new LanviTix_DDT();
            v.DDT.NroDespacho = NroDespacho;
            v.DDT.CDDTAGR = CuitDespachante;
            v.DDT.NDDTIMMIOE = CuitImpoExpo;
            v.DDT.CDDTBUR = Aduana;
            v.NombreImpoExpo = NombreImpoExpo;
            return v;
        }
    }
}
