namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Cantidad declarada por despacho y combinación de sufijos AA/AB/AC (tabla Despacho_Sufijos).
    /// </summary>
    public class Despacho_Sufijos
    {
        public string NroDespacho { get; set; }
        public string AA { get; set; }
        public string AB { get; set; }
        public string AC { get; set; }
        public double Cantidad { get; set; }
    }

    /// <summary>
    /// Sufijos de un item, con los valores de sus subitems unidos por " | " (tabla Item_Sufijos).
    /// </summary>
    public class Item_Sufijos
    {
        public string NroDespacho { get; set; }
        public string NroItem { get; set; }
        public string AA { get; set; }
        public string AB { get; set; }
        public string AC { get; set; }
        public string AI { get; set; }
    }

    /// <summary>
    /// Sufijos de cada subitem (tabla ItemSubitems_Sufijos).
    /// </summary>
    public class ItemSubitems_Sufijos
    {
        public string NroDespacho { get; set; }
        public string NroItem { get; set; }
        public string NroSubItem { get; set; }
        public string AA { get; set; }
        public string AB { get; set; }
        public string AC { get; set; }
        public string AI { get; set; }
        public string AJ { get; set; }
        public string ZA { get; set; }
        public string ZB { get; set; }
        public string ZC { get; set; }
        public string ZD { get; set; }
        public string ValorAS { get; set; }
    }
}
