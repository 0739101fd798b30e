/*
 * A lookup entry for a report processing level, holding only an ID and a name. The list attribute
 * arguments place ID first, as the autonumbered identifier, and Nombre second, both shown and
 * filterable.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.WebUtils.Enums;


namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public class WebUtilsNivelProcesamientoReporte
    {
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, EsAutonumerico = true, MostrarEnLista = true
            , Filtro = true, NombreColumna = "ID", ModificarPredeterminado = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, Filtro = true)]
        public string Nombre { get; set; }
    }
}
