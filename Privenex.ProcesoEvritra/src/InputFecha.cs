using System;
using System.Windows.Forms;

namespace Privenex.ProcesoEvritra
{
    public class InputFecha : FormIngreso
    {
        private readonly DateTimePicker picker;

        private InputFecha(string mensaje) : base("Fecha")
        {
            picker = Campo("pickerFecha", mensaje, new DateTimePicker { Format = DateTimePickerFormat.Short });
        }

        public static DialogResult Mostrar(string mensaje, out DateTime fecha)
        {
            using (var form = new InputFecha(mensaje))
            {
                DialogResult resultado = form.ShowDialog();
                fecha = form.picker.Value.Date;
                return resultado;
            }
        }
    }
}
