/*
 * Describes one database column by name, type, optional size and three flags. A new instance is
 * not autonumbered, is not a primary key, and accepts null.
 */
using System;

namespace GarneRen.General.Entidades.BaseDatos
{
    public class Columna
    {
        public string Nombre { get; set; }
        public TipoColumnaEnum Tipo { get; set; }
        public Int32? Tamaño { get; set; }
        public bool Autonumerico { get; set; }
        public bool PrimaryKey { get; set; }
        public bool AceptaNull { get; set; }

        public Columna()
        {
            Autonumerico = false;
            PrimaryKey = false;
            AceptaNull = true;

        }
    }
}
