namespace GarneRen.General.Entidades.WebUtils.Lista
{
    using System;
    using GarneRen.General.Entidades.Atributos.SQL;

    /// <summary>
    /// Origen de una búsqueda de lista (Web, Windows, Excel Web…), tabla WebUtilsListaOrigenBusqueda.
    /// </summary>
    public class WebUtilsListaOrigenBusqueda
    {
        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }

        public String Nombre { get; set; }
    }
}
