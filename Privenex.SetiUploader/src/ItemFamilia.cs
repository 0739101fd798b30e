/*
 * Describes one family item of an operation: its file path, state, error details, ticket and a
 * link back to the Operacion that owns it. ToString gives a one-line description, FileName takes
 * the file name from FullPath, and CompareTo orders items by Id so that Operacion.getFamilia can
 * sort its list.
 */
using System;
using System.Windows.Forms;

using Privenex.SetiUploader;
namespace Privenex.Privenex.SetiUploader
{
    public class ItemFamilia : IComparable
    {
        public int Id;
        public string Familia;
        public string FullPath;
        public int Estado;
        public int EsFinal;
        public int CodError;
        public string DescError;
        public string Ticket;
        /// <summary>
        /// Set by callers; Operacion.add does not assign it.
        /// </summary>
        public Operacion parent;

        public override string ToString()
        {
            return "ItemFamilia : " + this.Id.ToString() + " Familia: " + this.Familia + " FullPath: " + this.FullPath;
        }

        public string FileName
        {
            // Path.GetFileName returns the last segment of the path, so C:\a\b.pdf gives b.pdf,
            // and a null FullPath gives null.
            get { return System.IO.Path.GetFileName(this.FullPath); }
        }

        #region IComparable Members

        /// <summary>
        /// Uses the same rule as F3101: a null argument sorts first, other types throw
        /// ArgumentException, and equal Ids compare as 0.
        /// </summary>
        public int CompareTo(Object anObjet)
        {
            if (anObjet == null)
                return 1;
            if (!(anObjet is ItemFamilia))
            {
                throw new ArgumentException();
            }
            ItemFamilia f1 = (ItemFamilia)anObjet;
            if (this.Id < f1.Id)
                return -1;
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
