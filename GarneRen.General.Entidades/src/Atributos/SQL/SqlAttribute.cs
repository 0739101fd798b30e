using System;

namespace GarneRen.General.Entidades.Atributos.SQL
{
    /// <summary>
    /// Describes how a property maps to a database column. Every flag defaults to false except the
    /// four set in the constructor.
    /// </summary>
    public class SqlAttribute : Attribute
    {
        /// <summary>
        /// Actualizable
        /// </summary>
        public bool Actualizable { get; set; }
        /// <summary>
        /// NombreColumna
        /// </summary>
        public string NombreColumna { get; set; }
        /// <summary>
        /// WhereUpdate
        /// </summary>
        public bool WhereUpdate { get; set; }
        /// <summary>
        /// WhereDelete
        /// </summary>
        public bool WhereDelete { get; set; }
        /// <summary>
        /// WhereExiste
        /// </summary>
        public bool WhereExiste { get; set; }
        /// <summary>
        /// Insert
        /// </summary>
        public bool Insert { get; set; }
        /// <summary>
        /// TipoSQL
        /// </summary>
        public TipoSQLEnum? TipoSQL { get; set; }
        /// <summary>
        /// PK
        /// </summary>
        public bool PK { get; set; }
        /// <summary>
        /// Identidad
        /// </summary>
        public bool Identidad { get; set; }
        /// <summary>
        /// PermiteNULL
        /// </summary>
        public bool PermiteNULL { get; set; }
        /// <summary>
        /// Indice
        /// </summary>
        public bool Indice { get; set; }
        /// <summary>
        /// Tamaño
        /// </summary>
        public int Tamaño { get; set; }
        /// <summary>
        /// PermitirModificarPorNull
        /// </summary>
        public bool PermitirModificarPorNull { get; set; }
        /// <summary>
        /// PermitirModificarPorVacio
        /// </summary>
        public bool PermitirModificarPorVacio { get; set; }

        /// <summary>
        /// SqlAttribute
        /// </summary>
        public SqlAttribute()
        {
            // With these defaults, a column takes part in inserts and updates and may be
            // overwritten with null or empty values unless the attribute turns that off.
            Actualizable = true;
            Insert = true;
            PermitirModificarPorNull = true;
            PermitirModificarPorVacio = true;
        }
    }
}
