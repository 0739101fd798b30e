/*
 * Form field kinds are numbered from 1, so the default 0 matches none of them.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoCampoFormularioEnum 
    {
        Texto = 1,
        AreaTexto = 2,
        Marca = 3
    }
}
