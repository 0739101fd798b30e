/*
 * Holds one boleta's balance, affected payment amount, dates and CUITs, and converts it to a
 * BoletaView. The CUIT and despachante fields are not carried over.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using System;

namespace Privenex.Despachos.Modelo.MOA
{
   public  class MOA_Boleta
    {
       public string NumeroBoleta { get; set; }
       public decimal? SaldoBoleta { get; set; }
       public decimal? MontoPagoAfectado { get; set; }
       public DateTime? Afectacion { get; set; }
       public DateTime? FechaAcreditacion { get; set; }
       public string CuitImpoExpo { get; set; }
       public string CuitDsp { get; set; }
       public string DescDsp { get; set; }    	

	public BoletaView ToView(){
            BoletaView view = new BoletaView();
            view.NumeroBoleta = NumeroBoleta;
            // If SaldoBoleta is null, .Value throws and the catch leaves view.Saldo at whatever
            // BoletaView already holds, so a missing balance does not stop the conversion.
            try
            {
                view.Saldo = (double)SaldoBoleta.Value;
            }
            catch (Exception)
            {
            }
            // The amount has its own try, so a null MontoPagoAfectado does not skip the Saldo copy
            // above, and a null Saldo does not skip this one.
            try
            {
                view.Monto = (double)MontoPagoAfectado.Value;
            }
            catch (Exception)
            {
            }
            view.Afectacion = Afectacion;
            view.FechaAcreditacion = FechaAcreditacion;
            return view;
        }
    }
}
