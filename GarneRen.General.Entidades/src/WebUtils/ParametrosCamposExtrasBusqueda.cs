using GarneRen.General.Entidades.Login;

namespace GarneRen.General.Entidades.WebUtils
{
    /// <summary>
    /// Tipos de campo de búsqueda (TipoCampoBusquedaID) que se completan con los importadores o despachantes del usuario.
    /// </summary>
    public static class ParametrosCamposExtrasBusqueda
    {
        public const int IMPORTADOR = (int)UtilidadesTipoCampoBusquedaEnum.ImportadoresExportadores;
        public const int DESPACHANTE = (int)UtilidadesTipoCampoBusquedaEnum.Despachantes;
    }
}
