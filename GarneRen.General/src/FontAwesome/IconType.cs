namespace GarneRen.FontAwesome
{
    /// <summary>
    /// Iconos de Font Awesome 4 que usan las pantallas; el valor es el código del carácter en la fuente.
    /// </summary>
    public enum IconType
    {
        Search = 0xf002,
        User = 0xf007,
        TrashO = 0xf014,
        Download = 0xf019,
        Pencil = 0xf040,
        ChevronLeft = 0xf053,
        ChevronRight = 0xf054,
        TimesCircle = 0xf057,
        Bars = 0xf0c9,
        Circle = 0xf111,
    }
}
