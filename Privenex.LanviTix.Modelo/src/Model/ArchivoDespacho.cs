/*
 * Describes one stored despacho file: its bytes, hash, creator, progress and error text, plus an
 * optional link to a LanviTix_DDT record. The Despacho property is an unmapped extra that the
 * constructor creates empty. ToView projects a subset of the fields into an ArchivoDespachoView
 * for display and shortens long texts on the way.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Privenex.LanviTix.Modelo.View;
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    public class ArchivoDespacho
    {
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false, Insert = false)]
        public int ID { get; set; }

        public string Nombre { get; set; }
        public string IEXT { get; set; }
        public string Subregimen { get; set; }
        public string Aduana { get; set; }
        [MaxLength(20)]
        public string CuitDespachante { get; set; }
        public int? FileIDRensatix { get; set; }
        public byte[] Contenido { get; set; }
        public string Hash { get; set; }
        public DateTime FechaCreado { get; set; }
        public int UserId { get; set; }

        public string Error { get; set; }
        [MaxLength(20)]
        public string CuitImpoExpo { get; set; }
        public float Progreso { get; set; }
        public string DescripcionProgreso { get; set; }
        /// <summary>
        /// Nullable, so a file can exist without a linked LanviTix_DDT; ToView passes this value on
        /// as DespachoID.
        /// </summary>
        public int? LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        // Extras
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DespachoRensatixView Despacho { get; set; }

        /// <summary>
        /// Creating Despacho here means it is not null on a new instance, but it is NotMapped, so
        /// it is not loaded from or saved to the database.
        /// </summary>
        public ArchivoDespacho()
        {
            Despacho = new DespachoRensatixView();
        }

        /// <summary>
        /// Contenido, Aduana, CuitDespachante, CuitImpoExpo and Despacho are not copied into the
        /// view.
        /// </summary>
        public ArchivoDespachoView ToView()
        {
            ArchivoDespachoView dataReturn = new ArchivoDespachoView();
            dataReturn.ID = ID;
            dataReturn.Nombre = Nombre;
            dataReturn.IEXT = IEXT;
            dataReturn.Subregimen = Subregimen;
            dataReturn.FileIDRensatix = FileIDRensatix;
            dataReturn.Hash = Hash;
            dataReturn.FechaCreado = FechaCreado;
            dataReturn.UserId = UserId;
            dataReturn.NombreCorto = Nombre;
            // A name longer than six characters becomes its first six plus an ellipsis, so
            // "DESPACHO01" gives "DESPAC..."; a name of exactly six characters, or null, is kept
            // as is, and IEXT below follows the same rule.
            if (Nombre != null)
            {
                if (Nombre.Length > 6)
                {
                    dataReturn.NombreCorto = Nombre.Substring(0, 6) + "...";
                }
            }

            dataReturn.IEXTCorto = IEXT;
            if (IEXT != null)
            {
                if (IEXT.Length > 6)
                {
                    dataReturn.IEXTCorto = IEXT.Substring(0, 6) + "...";
                }
            }

            dataReturn.DespachoID = LanviTix_DDTID;
            dataReturn.Error = Error;
            dataReturn.Progreso = Progreso;
            dataReturn.DescripcionProgreso = DescripcionProgreso;

            return dataReturn;
        }
    }
}
