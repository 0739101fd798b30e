namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Interfaz a implementar por proyectos que consuman a <see cref="Privenex.Zaltano4.DA.UsuarioInterno"/>.
    /// </summary>
    public interface IUIMongoDA
    {
        /// <summary>
        /// debe devolver true o false despues de iniciar un dialogo, dependiendo si decide generar la simi
        /// con descripcion generica.
        /// </summary>
        /// <param name="nroItem"></param>
        /// <returns></returns>
        bool PreguntaGenerarTxtSinDescripcionSimi(int nroItem);
    }
}
