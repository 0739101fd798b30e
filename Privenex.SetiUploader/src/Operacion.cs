/*
 * Represents one operation number with its root and state, and owns the list of ItemFamilia
 * entries attached to it. Items are appended through add in any order. getFamilia sorts that list
 * in place by ItemFamilia.Id and returns the stored list itself, not a copy, so changes made by
 * callers affect the operation's items. CompareTo orders operations by IdOperacion.
 */
using System;
using System.Collections.Generic;
using Privenex.SetiUploader;


namespace Privenex.Privenex.SetiUploader
{
    /// <summary>
    /// Representa un Seti Nro de Operacion
    /// </summary>
    public class Operacion : IComparable
    {
        public int IdOperacion;
        public string NroOperacion;
        public string Raiz;
        public int Estado;
        public string ErrorRatificacion;

        public override string ToString()
        {

            return "IdOperacion: " + this.IdOperacion.ToString() + " NroOperacion: " + this.NroOperacion + " Raiz: " + this.Raiz + " Estado: " + this.Estado;
        }

        /// <summary>
        /// Starts empty, so getFamilia on a new operation returns an empty list; duplicate items
        /// are kept.
        /// </summary>
        System.Collections.Generic.List<ItemFamilia> listFamilias = new System.Collections.Generic.List<ItemFamilia>();

        public void add(ItemFamilia familia)
        {
            this.listFamilias.Add(familia);
        }
        public System.Collections.Generic.List<ItemFamilia> getFamilia()
        {
            // List.Sort calls ItemFamilia.CompareTo and is not stable, so items with equal Id may
            // swap places between calls.
            this.listFamilias.Sort();
            return this.listFamilias;
        }
        #region IComparable Members

        /// <summary>
        /// Orders operations by IdOperacion; for example, 12 against 5 returns 1. A null argument
        /// returns 1, and an argument that is not an Operacion throws ArgumentException.
        /// </summary>
        public int CompareTo(Object anObjet)
        {
            if (anObjet == null)
                return 1;
            if (!(anObjet is Operacion))
            {
                throw new ArgumentException();
            }
            Operacion fc = (Operacion)anObjet;
            if (this.IdOperacion < fc.IdOperacion)
                return -1;
            else
            {
                if (this.IdOperacion == fc.IdOperacion)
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
