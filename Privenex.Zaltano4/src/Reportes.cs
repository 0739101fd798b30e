/*
 * Shows a modal grid of one folder's subitems together with their interventions, ordered by Orden.
 * Three queries run in turn behind progress dialogs: the report rows, then the unit catalog, then
 * the country catalog. The two catalogs become dictionaries used to show descriptions instead of
 * codes. The whole sequence runs inside Util.Try, along with an error text for that helper.
 */
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.Forms;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
	public static class Reportes
	{
        #region Reportes
        public static async Task MostrarReporteSubitemsConIntervenciones(Form form, string Carpeta)
        {
            await Util.Try(async () =>
            {
                // The Mongo call runs while the argument is evaluated, so the query is already
                // underway when EjecutarConProgressDialog receives its task.
                var reporte = await form.EjecutarConProgressDialog("Generando reporte...", Program.GetMongoDA().SelectReporteSubitemsCaratulaConIntervenciones(Carpeta));

                var unidades = await form.EjecutarConProgressDialog("Cargando unidades...", Program.GetMongoDA().BuscarDatosGenericos<Unidad>());

                // Duplicate catalog codes make ToDictionary throw, which ends the report before
                // the grid opens.
                var dictUnidades = unidades.ToDictionary(u => u.Codigo, u => u.Descripcion);

                var paises = await form.EjecutarConProgressDialog("Cargando paises...", Program.GetMongoDA().BuscarDatosGenericos<Pais>());

                var dictPaises = paises.ToDictionary(p => p.Codigo, p => p.Descripcion);



                var grilla = GrillaForm.Crear($"Reporte de Intervenciones de carpeta {Carpeta}", reporte.OrderBy(s => s.Orden));
                grilla.AgregarColumna("Intervenciones");
                grilla.AgregarColumna("Orden");
                grilla.AgregarColumna("Articulo");
                grilla.AgregarColumna("Ncm");
                // An unknown unit code is shown as the code itself rather than left blank; country
                // codes below work the same way.
                grilla.AgregarColumnaConFuncionFormato<string>("CodigoUnidadDeclarada", "Unidad Declarada", str => dictUnidades.TryGetValue(str, out string desc) ? desc : str);
                grilla.AgregarColumna("CantidadDeclarada", "Cantidad Declarada");
                grilla.AgregarColumna("PrecioUnitario", "Precio Unitario");
                grilla.AgregarColumna("TotalFob", "Total FOB");
                grilla.AgregarColumna("KgNeto", "Kg Neto");
                grilla.AgregarColumna("Sufijos");
                grilla.AgregarColumnaConFuncionFormato<string>("CodigoPaisOrigen", "Pais Origen", str => dictPaises.TryGetValue(str, out string desc) ? desc : str);
                grilla.AgregarColumna("CodigoEAN", "DJCP");
                grilla.AgregarColumna("Filler");
                // Item numbers are padded on the left with zeros to four characters: 12 becomes
                // "0012", while 12345 stays as it is.
                grilla.AgregarColumnaConFuncionFormato<int>("NroItemRensatix", "Nro. Item", i => i.ToString().PadLeft(4,'0'));
                grilla.AgregarColumnaConFuncionFormato<int>("NroSubitemRensatix", "Nro. Subitem", i => i.ToString().PadLeft(4,'0'));
                grilla.AgregarColumna("DescripcionRensatix", "Descripcion Rensatix");
                grilla.AgregarColumna("Ventajas");
                grilla.ShowDialog(form);


            }, "Error al generar reporte de subitems con intervenciones");
        }

        #endregion
    }
}
