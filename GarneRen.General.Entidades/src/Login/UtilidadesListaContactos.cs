using System.Collections.Generic;
using GarneRen.General.Entidades.Grilla;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Página de contactos de una búsqueda: los usuarios, el total y el paginador.
    /// </summary>
    public class UtilidadesListaContactos
    {
        public List<UtilidadesUsuario> Usuarios { get; set; }
        public int CantidadRegistros { get; set; }
        public Paginador Paginador { get; set; }

        public UtilidadesListaContactos()
        {
            Usuarios = new List<UtilidadesUsuario>();
        }
    }
}
