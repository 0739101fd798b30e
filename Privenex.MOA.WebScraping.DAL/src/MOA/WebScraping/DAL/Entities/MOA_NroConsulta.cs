using System;

namespace Privenex.MOA.WebScraping.DAL.Entities
{
    /// <summary>
    /// Fields of a query number record. No DA class in this code fills it.
    /// </summary>
    public class MOA_NroConsulta
    {
        //mapeamos los campos de la tabla de la base de datos.

        private int _id;

        private DateTime _fecha;

        private int _estadoFinalizacion;

        //Armamos propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public int EstadoFinalizacion
        {
            get { return _estadoFinalizacion; }
            set { _estadoFinalizacion = value; }
        }

    }
}
