/*
 * Base class for objects that carry list row state in DatosFila. Subclasses override the virtual
 * hooks to fill row data, prepare an Excel row, and prepare for insert or modify; all of these
 * hooks except ProcesarDatosFila do nothing here.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.Login;

using System.Collections.Generic;

namespace GarneRen.General.Entidades.WebUtils
{
    public class WebUtilsListaObjeto
    {
        public WebUtilsListaDatosFila DatosFila { get; set; }

        /// <summary>
        /// DatosFila is null until this runs, and each call discards any earlier row state.
        /// </summary>
        public virtual void ProcesarDatosFila()
        {
            DatosFila = new WebUtilsListaDatosFila();
        }

        public virtual void ProcesarFilaExcel(UtilidadesUsuario UsuarioLogueado = null, List<UtilidadesUsuario> Contactos = null, List<UtilidadesUsuario> NoContactos = null) { }
        public virtual void ProcesarParaInsertar() { }

        public virtual void ProcesarParaModificar() { }
    }
}
