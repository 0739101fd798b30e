namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Pantalla "Cargando..." de las aplicaciones Peltetor (la de frmCargando).
    /// </summary>
    public class frmCargandoPeltetor : frmCargando
    {
    }
}
