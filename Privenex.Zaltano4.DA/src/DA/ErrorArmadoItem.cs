/*
 * Holds an error message along with the NCM, suffix, unit, quantity, weight and order data it
 * refers to. It gives the type value equality over all seven properties, so duplicate errors
 * compare equal and hash alike.
 */
using System.Collections.Generic;
namespace Privenex.Zaltano4.DA
{
    public class ErrorArmadoItem
    {
        public string Mensaje { get; set; }
        public string Ncm { get; set; }
        public string Sufijos { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public decimal? CantidadEstadistica { get; set; }
        public decimal? KgNeto { get; set; }
        public int? Orden { get; set; }

        public override bool Equals(object obj)
        {
            var errorArmadoItem = obj as ErrorArmadoItem;
            // Strings compare ordinally, and the nullable numbers compare equal when both are
            // null. A null argument or one that is not an ErrorArmadoItem returns false.
            return errorArmadoItem != null && Mensaje == errorArmadoItem.Mensaje && Ncm == errorArmadoItem.Ncm
                                           && Sufijos == errorArmadoItem.Sufijos &&
                                           CodigoUnidadEstadistica == errorArmadoItem.CodigoUnidadEstadistica
                                           && CantidadEstadistica == errorArmadoItem.CantidadEstadistica &&
                                           KgNeto == errorArmadoItem.KgNeto && Orden == errorArmadoItem.Orden;
        }

        public override int GetHashCode()
        {
            // Mixes the same seven properties in a multiply-add chain, keeping the hashes of equal
            // objects equal. Because the properties are settable, changing one while the object is
            // a hash-set entry or dictionary key breaks its lookup.
            var hashCode = 274941994;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Mensaje);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Ncm);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Sufijos);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(CodigoUnidadEstadistica);
            hashCode = hashCode * -1521134295 + CantidadEstadistica.GetHashCode();
            hashCode = hashCode * -1521134295 + KgNeto.GetHashCode();
            hashCode = hashCode * -1521134295 + Orden.GetHashCode();
            return hashCode;
        }
    }
}
