using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;
using System.Linq;

namespace Privenex.LibProcesoSelderix
{
    /// <summary>
    /// Permite obtener, dado un nro de linea de devolucion de Selderix, el nro de item y subitem en Rensatix, y el porcentaje (si el subitem corresponde a varias lineas de devolucion)
    /// </summary>
    public class ResolvedorNroItemRensatix : IResolvedorNroItemRensatix
    {
        CaratulaSelderix caratula;
        public ResolvedorNroItemRensatix(CaratulaSelderix caratula)
        {
            this.caratula = caratula;
        }




        public void BuscarNroItemYSubitemRensatix(string NroLineaSelderix, out decimal PorcProrrateoSubitem, out string NroItemRensatix, out string NroSubitemRensatix)
        {

            if (caratula.EnviadoAInterlog == true)
            {
                //La linea corresponde a la devolucion de un interno enviado a interlog. Ya tenemos el detalle de las lineas de devolucion enviadas a Interlog y el nro de item y subitem armados por interlog. Buscamos el detalle y sacamos de ahi el nro de item y subitem
                var articulo = caratula.Articulos.FirstOrDefault(a => a.LineaNro.ToString() == NroLineaSelderix);
                if (articulo == null)
                    throw new ProcesoSelderixException("El articulo con nro de linea " + NroLineaSelderix + " del interno " + caratula.Interno + " no existe en el Proceso Selderix");
                if (string.IsNullOrWhiteSpace(articulo.NroItemInterlog) || string.IsNullOrWhiteSpace(articulo.NroSubitemInterlog))
                    throw new ProcesoSelderixException("No se ha cargado el Excel de devolucion de este interno enviado a Interlog");


                //buscamos todos los articulos que tengan el mismo nro de item y subitem Interlog, y hacemos la suma de los importes de todos para sacar el porcentaje del articulo que estamos buscando (con la info cargada de interlog)
                var articulosInterlog = caratula.Articulos.Where(a => a.NroItemInterlog == articulo.NroItemInterlog && a.NroSubitemInterlog == articulo.NroSubitemInterlog);
                // A null price or quantity makes this null, and the ?? below then reports a 0
                // share instead of throwing.
                decimal? importeTotal = articulo.PrecioUnitario * articulo.Cantidad;
                // Sum skips null amounts. If every amount in the subitem is zero, the decimal
                // division below throws DivideByZeroException.
                decimal? sumaImportesArticulosInterlog = articulosInterlog.Sum(a => a.PrecioUnitario * a.Cantidad);
                // Share of the subitem's value. For example, 100 against a subitem total of 400
                // gives 0.25.
                decimal? porcArticulojnterlog = importeTotal / sumaImportesArticulosInterlog;

                PorcProrrateoSubitem = porcArticulojnterlog ?? 0;
                NroItemRensatix = articulo.NroItemInterlog;
                NroSubitemRensatix = articulo.NroSubitemInterlog;
                return;
            }

            //buscamos la obtencion del item y subitem en el zaltano de rensatix
            using (var db = new ZaltanoDA())
            {

                var subitems = db.BuscarSubitemsInternoZaltano(caratula.Interno);

                // Zaltano subitems are tied to the return line through the otros field. The first
                // match wins.
                var artCorrespondiente = subitems.FirstOrDefault(a => a.otros == NroLineaSelderix);
                if (artCorrespondiente == null)
                    throw new ProcesoSelderixException("El articulo con nro de linea " + NroLineaSelderix + " no existe en el Zaltano");
                if (string.IsNullOrWhiteSpace(artCorrespondiente.NROITEM) || string.IsNullOrWhiteSpace(artCorrespondiente.NROSUBITEM))
                    throw new ProcesoSelderixException("El articulo con nro de linea " + NroLineaSelderix + " no tiene nro. de item y subitem en el Zaltano. Ver si se realizo el armado de items");

                //seteamos numeros de item y subitem Rensatix
                NroItemRensatix = artCorrespondiente.NROITEM;
                NroSubitemRensatix = artCorrespondiente.NROSUBITEM;


                //Buscamos entre los subitems Zaltano los que tengan los mismos item+subitem Rensatix
                var correspondientesASubitem = subitems.Where(s => s.NROITEM == artCorrespondiente.NROITEM && s.NROSUBITEM == artCorrespondiente.NROSUBITEM);
                // The share here is based on FOB rather than price times quantity.
                double? fobsubitemZaltanoSelderixCorrespondiente = artCorrespondiente.FOB;
                double? fobSubitemsZaltanoSelderix = correspondientesASubitem.Sum(s => s.FOB);




                // This is a double division cast to decimal. A null FOB on the line makes .Value
                // below throw InvalidOperationException. A zero FOB total gives NaN or Infinity,
                // and the cast then throws OverflowException.
                decimal? porcArtZaltano = (decimal?)(fobsubitemZaltanoSelderixCorrespondiente / fobSubitemsZaltanoSelderix);
                //para calcular los dolares que deberemos devolver de ese item, en el caso que el subitem contenga varias lineas de devolucion de Selderix, mandar un radio
                PorcProrrateoSubitem = porcArtZaltano.Value;
            }




        }
    }
}
