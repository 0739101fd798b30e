/*
 * A lookup entry for a data type, just an ID and a name. It carries the same Sql key flags and
 * list attributes as the other catalog classes, with ID placed first and Nombre second.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.WebUtils.Enums;


namespace GarneRen.General.Entidades.WebUtils
{
    public class WebUtilsTipoDato
    {
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, EsAutonumerico = true, MostrarEnLista = true
            , Filtro = true, NombreColumna = "ID", ModificarPredeterminado = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true)]
        public string Nombre { get; set; }
    }
}
