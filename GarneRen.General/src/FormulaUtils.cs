using System;

namespace GarneRen.General
{
    public static class FormulaUtils
    {
        /// <summary>
        /// Calcular una formula
        /// </summary>
        /// <param name="Formula">La formula</param>
        /// <returns>Si puede calcularse el resultado de la formula, sino devuelve la formula sin calcular</returns>
        public static string CalcularFormula(string Formula)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();

                try
                {
                    return dt.Compute(Formula, "").ToString();
                }
                catch (Exception)
                {
                    return dt.Compute(Formula.Replace(",", "."),"").ToString();
                }
            }
            catch (Exception)
            {

                return Formula;
            }
        }
    }
}
