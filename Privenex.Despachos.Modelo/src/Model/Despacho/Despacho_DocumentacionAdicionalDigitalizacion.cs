/*
 * Describes one additionally digitised document attached to a despacho: file name, path, hash,
 * size, page count, date, ticket and five numeric Desde/Hasta ranges. Two methods copy these
 * fields field by field into a view object and into a utilities object. They differ in that only
 * the view copy includes NroDespacho.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Privenex.Despachos.Modelo.View;
using GarneRen.General.Entidades.Despacho;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class Despacho_DocumentacionAdicionalDigitalizacion
    {
        /// <summary>
        /// The two Key attributes with Column Order 0 and 1 form a composite key, NroDespacho then
        /// SIGEA. One despacho can hold several documents told apart by SIGEA, and each pair may
        /// appear only once.
        /// </summary>
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        [Key, Column(Order = 1)]
        public string SIGEA { get; set; }
        public int CantidadPaginas { get; set; }
        public string Hash { get; set; }
        public string NombreArchivo { get; set; }
        public string RutaArchivo { get; set; }
        /// <summary>
        /// The size is a float, so very large byte counts lose precision. Above 2^24 (16,777,216),
        /// not every whole number can be represented exactly.
        /// </summary>
        public float TamanoArchivo { get; set; }
        public DateTime? FechaDigitalizacion { get; set; }
        public string Ticket { get; set; }
        /// <summary>
        /// Ten non-nullable ints forming five Desde/Hasta pairs. An unset bound reads as 0 rather
        /// than null. Nothing here checks that Desde is at most Hasta, or that either bound relates
        /// to CantidadPaginas.
        /// </summary>
        public int Familia1Desde { get; set; }
        public int Familia1Hasta { get; set; }
        public int Familia2Desde { get; set; }
        public int Familia2Hasta { get; set; }
        public int Familia3Desde { get; set; }
        public int Familia3Hasta { get; set; }
        public int Familia4Desde { get; set; }
        public int Familia4Hasta { get; set; }
        public int Familia5Desde { get; set; }
        public int Familia5Hasta { get; set; }

        /// <summary>
        /// Builds a new view object with every property copied, including both key parts.
        /// FechaDigitalizacion keeps its null when no date is set.
        /// </summary>
        public Despacho_DocumentacionAdicionalDigitalizacionView ToView()
        {
            return new Despacho_DocumentacionAdicionalDigitalizacionView()
            {
                CantidadPaginas = CantidadPaginas,
                Familia1Desde = Familia1Desde,
                Familia1Hasta = Familia1Hasta,
                Familia2Desde = Familia2Desde,
                Familia2Hasta = Familia2Hasta,
                Familia3Desde = Familia3Desde,
                Familia3Hasta = Familia3Hasta,
                Familia4Desde = Familia4Desde,
                Familia4Hasta = Familia4Hasta,
                Familia5Desde = Familia5Desde,
                Familia5Hasta = Familia5Hasta,
                FechaDigitalizacion = FechaDigitalizacion,
                Hash = Hash,
                NombreArchivo = NombreArchivo,
                NroDespacho = NroDespacho,
                RutaArchivo = RutaArchivo,
                SIGEA = SIGEA,
                TamanoArchivo = TamanoArchivo,
                Ticket = Ticket
            };
        }

        /// <summary>
        /// Copies the same fields as ToView except NroDespacho. The result carries SIGEA but not
        /// the despacho number, so a caller that needs the despacho number must keep it separately.
        /// </summary>
        public UtilidadesDespacho_DocumentacionAdicionalDigitalizacion ToUtilidades()
        {
            return new UtilidadesDespacho_DocumentacionAdicionalDigitalizacion()
            {

                CantidadPaginas = CantidadPaginas,
                Familia1Desde = Familia1Desde,
                Familia1Hasta = Familia1Hasta,
                Familia2Desde = Familia2Desde,
                Familia2Hasta = Familia2Hasta,
                Familia3Desde = Familia3Desde,
                Familia3Hasta = Familia3Hasta,
                Familia4Desde = Familia4Desde,
                Familia4Hasta = Familia4Hasta,
                Familia5Desde = Familia5Desde,
                Familia5Hasta = Familia5Hasta,
                FechaDigitalizacion = FechaDigitalizacion,
                Hash = Hash,
                NombreArchivo = NombreArchivo,
                RutaArchivo = RutaArchivo,
                SIGEA = SIGEA,
                TamanoArchivo = TamanoArchivo,
                Ticket = Ticket
            };
        }
    }
}
