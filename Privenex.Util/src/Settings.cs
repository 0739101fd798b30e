namespace Privenex.Util.Settings
{
    /// <summary>
    /// Los programas importan este espacio de nombres (using Privenex.Util.Settings) sin usar
    /// todavia ninguno de sus miembros; esta clase hace que exista en el ensamblado.
    /// </summary>
    internal static class Settings
    {
    }
}
