namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Jurisdiccion de ingresos brutibos
    /// </summary>
    public class IngresosBrutosItemRET
    {
        /// <summary>
        /// There is no XmlType or XmlAttribute here. Entries serialize as elements named after the
        /// class, and their fields become child elements.
        /// </summary>
        public string NRO_LINEA { get; set; }
        public string PORC_DISTRIBUCION { get; set; }
        public string JURISDICCION { get; set; }
    }
}
