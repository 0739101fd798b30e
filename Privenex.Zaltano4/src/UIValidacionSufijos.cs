/*
 * Shows the suffix-entry dialogs over a parent form and turns each dialog's outcome into a tuple
 * whose first item is true only when the user pressed OK. Each prompt is built inside a lambda
 * passed with formPadre to MetodosExtension.Invoke, and that call's return value is handed back
 * unchanged. The informational message goes through BeginInvoke instead. The only shared state is
 * the parent form set at construction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.Forms;

namespace Privenex.Zaltano4
{
    public class UIValidacionSufijos : IUIValidacionSufijos
    {
        private readonly Form formPadre;

        public UIValidacionSufijos(Form formPadre)
        {
            this.formPadre = formPadre;
        }

        /// <summary>
        /// On OK this returns the Codigo of the list item at the chosen index. On any other dialog
        /// result it returns (false, null), so callers must check result before using the code.
        /// </summary>
        public (bool result, string codigoSufijoSeleccionado) IngresarSufijoListbox(string codigo, List<Sufijo> listaSufijos, string valorDefecto)
        {
            return MetodosExtension.Invoke(formPadre, () =>
            {
                if (ListBoxSufijos.Mostrar($"Ingrese sufijo {codigo}", listaSufijos, out int indiceSeleccionado, valorDefecto, null) != DialogResult.OK)
                {
                    return (false, null);
                }
                return (true, listaSufijos[indiceSeleccionado].Codigo);
            });
        }

        /// <summary>
        /// Same as IngresarSufijoListbox but with an empty default and formPadre as owner, and it
        /// also returns the user's overwrite choice.
        /// </summary>
        public (bool result, string codigoSufijoSeleccionado, bool sobreescribir) IngresarSufijoListboxConSobreescribir(string codigo, List<Sufijo> listaSufijos)
        {
            return MetodosExtension.Invoke(formPadre, () =>
            {
                if (ListBoxSufijos.MostrarConSobreescribir($"Ingrese sufijo {codigo}", listaSufijos, out int indiceSeleccionado, out bool sobreescribirValores, "", formPadre) != DialogResult.OK)
                {
                    return (false, null, false);
                }
                return (true, listaSufijos[indiceSeleccionado].Codigo, sobreescribirValores);

            });
        }

        public (bool result, string texto) IngresarSufijoTexto(string codigo, string detalle, bool soloDigitos, string valorDefecto)
        {
            return MetodosExtension.Invoke(formPadre, () =>
            {
                if (InputBoxSufijos.Mostrar("Ingrese sufijo", $"{codigo}: {detalle}", out string resultado, soloDigitos, valorDefecto, formPadre) != DialogResult.OK)
                {
                    return (false, null);
                }
                return (true, resultado);
            });
        }

        /// <summary>
        /// Text variant with overwrite: soloDigitos goes to the input box, the default is empty,
        /// and a cancel yields (false, null, false).
        /// </summary>
        public (bool result, string texto, bool sobreescribir) IngresarSufijoTextoConSobreescribir(string codigo, string detalle, bool soloDigitos)
        {
            return MetodosExtension.Invoke(formPadre, () =>
            {
                if (InputBoxSufijos.MostrarConSobreescribir("Ingrese sufijo", $"{codigo}: {detalle}", out string resultado, out bool sobreescribirValores, soloDigitos, "", formPadre) != DialogResult.OK)
                {
                    return (false, null, false);
                }
                return (true, resultado, sobreescribirValores);
            });
        }

        public void MostrarMensajeNcmNoTieneSufijos()
        {
            // BeginInvoke queues the message box on the form's UI thread and returns at once, so
            // the caller does not wait for the user to close it.
            formPadre.BeginInvoke(() => MessageBox.Show(formPadre, "Esta posición arancelaria no tiene sufijos", "", MessageBoxButtons.OK, MessageBoxIcon.Information));
        }

        public async Task<T> MostrarPantallaCargando<T>(Task<T> task)
        {
            return await formPadre.EjecutarConProgressDialog("Cargando sufijos...", task);
        }
    }
}
