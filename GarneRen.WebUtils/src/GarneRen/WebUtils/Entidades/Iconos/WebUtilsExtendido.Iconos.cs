/*
 * Describes one icon font; the icons view builds an @font-face from these URLs and a
 * NombreClase:before rule showing Content.
 */
namespace GarneRen.WebUtils.Entidades.Iconos
  {
  public class WebUtilsIconoImportado
    {
    public string Content { get; set; }
    public string NombreClase { get; set; }
    public string URL_eot1 { get; set; }
    public string URL_eot2 { get; set; }
    public string URL_ttf { get; set; }
    public string URL_woff { get; set; }
    public string URL_svg { get; set; }
    
    }
  }
