namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Una de las 3 posibles condiciones de IIBB a seleccionar en el importador o en el cliente.
    /// </summary>
    public enum CondicionIngresosBrutos
    {
        /// <summary>
        /// Inscripto is the default value (0).
        /// </summary>
        Inscripto,
        [System.ComponentModel.DataAnnotations.Display(Name = "No Inscripto")]
        NoInscripto,
        Exento,
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        [System.ComponentModel.DataAnnotations.Display(Name = "Inscripto")]
        Local = Inscripto,
        [System.ComponentModel.DataAnnotations.Display(Name = "Inscripto")]
        ContribuyenteLocal = Inscripto
    }
}
