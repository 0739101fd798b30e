using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Alta y modificación de un artículo del catálogo; lo guarda (InsertArticulo reemplaza el del mismo código) y
    /// devuelve el artículo guardado. F6 busca posición, unidad, países y estado de la mercadería; "Información
    /// complementaria" edita la del artículo.
    /// </summary>
    public class ArticuloForm : FormularioCampos
    {
        private ArticuloCatalogo guardado;

        private ArticuloForm(string codigoCatalogo, string codigoArticulo) : base("Artículo del catálogo " + codigoCatalogo)
        {
            Cargar = async () =>
            {
                var articulo = codigoArticulo == null
                    ? new ArticuloCatalogo { CodigoCatalogo = codigoCatalogo, CreadoPor = Program.UsuarioActual.Id, CreadoEl = DateTime.Now }
                    : (await Program.GetMongoDA().SelectArticulo(codigoCatalogo, codigoArticulo))?.Articulo
                        ?? throw new InvalidOperationException($"No existe el artículo {codigoArticulo} en el catálogo {codigoCatalogo}");
                var codigo = (TextBox)Enlazar(articulo, nameof(ArticuloCatalogo.CodigoArticulo), "Código");
                codigo.ReadOnly = codigoArticulo != null;
                var descripcion = Enlazar(articulo, nameof(ArticuloCatalogo.Descripcion), "Descripción");
                Enlazar(articulo, nameof(ArticuloCatalogo.DescripcionRensatix), "Descripción Rensatix");
                BuscadorNcm((TextBox)Enlazar(articulo, nameof(ArticuloCatalogo.Ncm), "Posición (F6)"), new[] { TipoNcm.CodigoNcm, TipoNcm.CodigoNcmDeclarado, TipoNcm.NcmNaladisa });
                Enlazar(articulo, nameof(ArticuloCatalogo.Sufijos), "Sufijos");
                BuscadorDatosGenericos<Unidad>((TextBox)Enlazar(articulo, nameof(ArticuloCatalogo.CodigoUnidadDeclarada), "Unidad declarada (F6)"));
                Enlazar(articulo, nameof(ArticuloCatalogo.PrecioUnitario), "Precio unitario");
                Enlazar(articulo, nameof(ArticuloCatalogo.KgNetoUnitario), "Kg neto unitario");
                BuscadorDatosGenericos<Pais>((TextBox)Enlazar(articulo, nameof(ArticuloCatalogo.CodigoPaisOrigen), "País de origen (F6)"));
                BuscadorDatosGenericos<Pais>((TextBox)Enlazar(articulo, nameof(ArticuloCatalogo.CodigoPaisProcedencia), "País de procedencia (F6)"));
                BuscadorDatosGenericos<EstadoMercaderia>((TextBox)Enlazar(articulo, nameof(ArticuloCatalogo.CodigoEstadoMercaderia), "Estado de la mercadería (F6)"));
                Enlazar(articulo, nameof(ArticuloCatalogo.Marca), "Marca");
                Enlazar(articulo, nameof(ArticuloCatalogo.Modelo), "Modelo");
                Enlazar(articulo, nameof(ArticuloCatalogo.CertificadoOrigen), "Certificado de origen");
                Enlazar(articulo, nameof(ArticuloCatalogo.DJCP), "DJCP");
                Enlazar(articulo, nameof(ArticuloCatalogo.CodigoProrrateo), "Código de prorrateo");
                Enlazar(articulo, nameof(ArticuloCatalogo.Filler), "Filler");
                Enlazar(articulo, nameof(ArticuloCatalogo.Estado), "Estado del artículo");
                var informacion = Agregar("Información complementaria", new Button { Name = "btnInformacionComplementaria", Text = "Ver y editar...", AutoSize = true });
                informacion.Dock = DockStyle.None;
                informacion.Anchor = AnchorStyles.Left;
                informacion.Click += (s, e) => articulo.InformacionComplementaria = EditarInformacionComplementaria(articulo.InformacionComplementaria);
                Validar = () => string.IsNullOrWhiteSpace(codigo.Text) || string.IsNullOrWhiteSpace(descripcion.Text) ? "Debe ingresar el código y la descripción del artículo" : null;
                Guardar = async () =>
                {
                    if (!await this.ObtenerPermiso(TipoLock.CatalogoOrden, codigoCatalogo, "guardar el artículo en el catálogo " + codigoCatalogo))
                        return false;
                    articulo.ModificadoPor = Program.UsuarioActual.Id;
                    articulo.ModificadoEl = DateTime.Now;
                    var (ok, mensaje, resultado) = await this.EjecutarConProgressDialog("Guardando artículo...", Program.GetMongoDA().InsertArticulo(articulo));
                    if (!ok)
                        MessageBox.Show(mensaje, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    guardado = resultado;
                    return ok;
                };
            };
        }

        /// <summary>
        /// La información complementaria del artículo: Agregar y Modificar la piden (código, valor y subregímenes) en
        /// InformacionComplementariaArticuloForm; Supr quita la fila. Devuelve la lista como quedó.
        /// </summary>
        private static List<InformacionComplementariaArticulo> EditarInformacionComplementaria(List<InformacionComplementariaArticulo> actual)
        {
            var editor = new EditorLista<InformacionComplementariaArticulo>("Información complementaria del artículo", actual, "Codigo:Código", "Valor");
            var lista = (BindingList<InformacionComplementariaArticulo>)editor.Grilla.DataSource;
            // Las filas entran por el diálogo (Mono falla al agregar a la lista con la fila nueva de la grilla).
            editor.Grilla.AllowUserToAddRows = false;
            editor.Botones.Boton("Agregar", () =>
            {
                var (resultado, codigo, valor, subregimenes) = InformacionComplementariaArticuloForm.MostrarCrear(lista.Select(i => i.Codigo).ToList());
                if (resultado == DialogResult.OK)
                    lista.Add(new InformacionComplementariaArticulo { Codigo = codigo, Valor = valor, Subregimenes = subregimenes.ToList() });
            });
            editor.Boton("Modificar", item =>
            {
                var (resultado, valor, subregimenes) = InformacionComplementariaArticuloForm.MostrarModificar(item.Codigo, item.Valor, item.Subregimenes);
                if (resultado != DialogResult.OK)
                    return;
                item.Valor = valor;
                item.Subregimenes = subregimenes.ToList();
                lista.ResetItem(lista.IndexOf(item));
            });
            return EditorLista<InformacionComplementariaArticulo>.Mostrar(editor).Where(i => !string.IsNullOrWhiteSpace(i.Codigo)).ToList();
        }

        private static (DialogResult, ArticuloCatalogo) Mostrar(ArticuloForm form)
        {
            using (form)
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK ? (resultado, form.guardado) : (resultado, null);
            }
        }

        public static (DialogResult, ArticuloCatalogo) MostrarCrear(string catalogo) => Mostrar(new ArticuloForm(catalogo, null));

        public static (DialogResult, ArticuloCatalogo) MostrarModificar(string codigoCatalogo, string codigoArticulo) => Mostrar(new ArticuloForm(codigoCatalogo, codigoArticulo));
    }
}
