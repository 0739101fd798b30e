using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pide el sufijo y el valor a establecer en los subitems. El sufijo se escribe o, con F6, se elige entre los de la
    /// posición indicada; vuelve como "código:descripción".
    /// </summary>
    public class EstablecerSufijo : FormularioCampos
    {
        private readonly TextBox sufijo, valor;

        private EstablecerSufijo(int cantidadSubitems, bool todos) : base("Establecer sufijo")
        {
            Agregar("", new Label { Text = todos ? $"Se modificarán TODOS los subitems de la carpeta ({cantidadSubitems})" : $"Se modificarán {cantidadSubitems} subitems", AutoSize = true });
            var posicion = Texto("Posición (para F6 en Sufijo)");
            BuscadorNcm(posicion, new[] { DA.TipoNcm.CodigoNcm });
            sufijo = Texto("Sufijo (F6)");
            Buscador(sufijo, _ =>
            {
                var ncm = posicion.Text.Trim();
                var (resultado, elegido) = ListboxLista<Sufijo>.Mostrar(new ListboxLista<Sufijo>("Sufijos de " + ncm,
                    async () => (IEnumerable<Sufijo>)await Program.GetMongoDA().SufijosDeNcm(ncm), "Codigo:Código", "Detalle:Descripción"));
                return resultado == DialogResult.OK ? elegido.Codigo + ":" + elegido.Detalle : null;
            });
            valor = Texto("Valor");
            Validar = () => string.IsNullOrWhiteSpace(sufijo.Text) ? "Seleccione Sufijo a Modificar" : null;
        }

        public static (DialogResult, string sufijo, string valor) Mostrar(int cantidadSubitems, bool todos)
        {
            using (var form = new EstablecerSufijo(cantidadSubitems, todos))
            {
                var resultado = form.ShowDialog();
                if (resultado != DialogResult.OK)
                    return (resultado, null, null);
                // Un código escrito sin descripción vuelve con la descripción vacía.
                var texto = form.sufijo.Text.Trim().ToUpper();
                return (resultado, texto.Contains(":") ? form.sufijo.Text.Trim() : texto + ":", form.valor.Text);
            }
        }
    }
}
