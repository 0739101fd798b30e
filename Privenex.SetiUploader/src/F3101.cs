/*
 * Holds one document record of an operation, with its path, family, state, error and ticket
 * fields. It is ordered by Id alone through CompareTo, so sorting these records puts them in
 * ascending Id order.
 */
namespace Privenex.Privenex.SetiUploader
{
    using System;

    public class F3101 : IComparable
    {
        public int Id;
        public int IdF3101;
        public string NroOperacion;
        public string TipoDocumentacion;
        public string NroTicketEntregaAdicional;
        public string Raiz;
        public string FullPath;
        public int Estado;
        public int EsFinal;
        public int IdFamilias;
        public string Familia;
        public int CodError;
        public string DescError;
        public string Ticket;

        #region IComparable Members

        /// <summary>
        /// Returns -1, 0 or 1 by Id alone; for example, Id 3 against Id 7 gives -1. A null argument
        /// returns 1, so null sorts first, and any argument that is not an F3101 throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(Object anObjet)
        {
            if (anObjet == null) return 1;
            if (!(anObjet is F3101))
            {
                throw new ArgumentException();
            }
            F3101 f1 = (F3101)anObjet;
            if (this.Id < f1.Id) return -1;
            else
            {
                if (this.Id == f1.Id)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }
        #endregion
    }
}
