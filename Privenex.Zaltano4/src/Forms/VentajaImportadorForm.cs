using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta y modificación de una ventaja de un importador (F6 busca ventaja, subrégimen, posición y país). La
    /// modificación trabaja sobre una copia, que devuelve.
    /// </summary>
    public class VentajaImportadorForm : FormularioCampos
    {
        private readonly VentajaImportador ventaja;

        private VentajaImportadorForm(VentajaImportador ventaja) : base("Ventaja del importador")
        {
            this.ventaja = ventaja;
            var codigo = (TextBox)Enlazar(ventaja, nameof(VentajaImportador.CodigoVentaja), "Ventaja (F6)");
            BuscadorDatosGenericos<Ventaja>(codigo);
            BuscadorDatosGenericos<Subregimen>((TextBox)Enlazar(ventaja, nameof(VentajaImportador.CodigoSubregimen), "Subrégimen (F6)"));
            BuscadorNcm((TextBox)Enlazar(ventaja, nameof(VentajaImportador.Ncm), "Posición (F6)"), new[] { TipoNcm.CodigoNcm });
            Enlazar(ventaja, nameof(VentajaImportador.ExcluirNcm), "Excluir la posición");
            BuscadorDatosGenericos<Pais>((TextBox)Enlazar(ventaja, nameof(VentajaImportador.CodigoPaisOrigen), "País de origen (F6)"));
            Enlazar(ventaja, nameof(VentajaImportador.ExcluirPaisOrigen), "Excluir el país de origen");
            Validar = () => string.IsNullOrWhiteSpace(codigo.Text) ? "Debe ingresar la ventaja" : null;
        }

        private static (DialogResult, VentajaImportador) Mostrar(VentajaImportador ventaja)
        {
            using (var form = new VentajaImportadorForm(ventaja))
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK ? (resultado, form.ventaja) : (resultado, null);
            }
        }

        public static (DialogResult, VentajaImportador) MostrarCrear() => Mostrar(new VentajaImportador
        {
            NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
            CreadoPor = Program.UsuarioActual.Id,
            CreadoEl = DateTime.Now,
            ModificadoPor = Program.UsuarioActual.Id,
            ModificadoEl = DateTime.Now
        });

        public static (DialogResult, VentajaImportador) MostrarModificar(VentajaImportador ventaja)
        {
            var copia = Dialogos.Clonar(ventaja);
            copia.ModificadoPor = Program.UsuarioActual.Id;
            copia.ModificadoEl = DateTime.Now;
            return Mostrar(copia);
        }
    }
}
