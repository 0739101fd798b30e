namespace GarneRen.General.Entidades.WebUtils.Lista
{
    using System;
    using GarneRen.General.Entidades.Atributos.SQL;

    /// <summary>
    /// Plantilla guardada de una lista (columnas y filtros elegidos), de un usuario o predeterminada para todos.
    /// Tabla WebUtilsListaPlantilla.
    /// </summary>
    public class WebUtilsListaPlantilla
    {
        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }

        /// <summary>
        /// ID de la lista (WebUtilsLista) a la que pertenece.
        /// </summary>
        public int ListaID { get; set; }

        public String Nombre { get; set; }

        /// <summary>
        /// Dueño de la plantilla; null en las predeterminadas.
        /// </summary>
        public int? UserId { get; set; }

        public bool Predeterminada { get; set; }

        /// <summary>
        /// Columnas y filtros de la plantilla, en JSON.
        /// </summary>
        public String Configuracion { get; set; }
    }
}
