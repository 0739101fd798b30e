/*
 * Abstracts the user prompts used while validating suffixes: a notice when an NCM has no suffixes,
 * text or list input that returns whether the user confirmed along with the value, variants that
 * also ask whether to overwrite, and a loading screen shown around a task.
 */
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public interface IUIValidacionSufijos
    {
        void MostrarMensajeNcmNoTieneSufijos();
        (bool result, string texto) IngresarSufijoTexto(string codigo, string detalle, bool soloDigitos, string valorDefecto);
        (bool result, string texto, bool sobreescribir) IngresarSufijoTextoConSobreescribir(string codigo, string detalle, bool soloDigitos);
        (bool result, string codigoSufijoSeleccionado) IngresarSufijoListbox(string codigo, List<Sufijo> listaSufijos, string valorDefecto);
        (bool result, string codigoSufijoSeleccionado, bool sobreescribir) IngresarSufijoListboxConSobreescribir(string codigo, List<Sufijo> listaSufijos);
        Task<T> MostrarPantallaCargando<T>(Task<T> task);
    }
}
