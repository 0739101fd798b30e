namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Formulario hijo "Cargando..." que ocupa el MDI mientras se abre otro formulario (la pantalla de frmCargando).
    /// </summary>
    public class frmCargandoFormulario : frmCargando
    {
    }
}
