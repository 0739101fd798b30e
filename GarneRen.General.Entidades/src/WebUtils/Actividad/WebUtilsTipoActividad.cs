namespace GarneRen.General.Entidades.WebUtils.Actividad
{
    using System;
    using GarneRen.General.Entidades.Atributos.SQL;

    /// <summary>
    /// Tipo de actividad: la acción (proyecto, controlador y acción) que se pidió. Tabla WebUtilsTipoActividad.
    /// </summary>
    public class WebUtilsTipoActividad
    {
        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }

        public String Proyecto { get; set; }
        public String Controlador { get; set; }
        public String Accion { get; set; }
    }
}
