/*
 * A reason entry with a code, a description, a day count, extra text, and the Ambito it belongs
 * to.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosMotivoDestinacionSuspensiva
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public int Dias { get; set; }
        public string Extra { get; set; }
        public UtilidadesDatosGenericosAmbito Ambito { get; set; }

        /// <summary>
        /// Creates an empty Ambito so that Ambito.ID and Ambito.Nombre can be set without a null
        /// check first.
        /// </summary>
        public UtilidadesDatosGenericosMotivoDestinacionSuspensiva()
        {
            this.Ambito = new UtilidadesDatosGenericosAmbito();
        }
    }
}
