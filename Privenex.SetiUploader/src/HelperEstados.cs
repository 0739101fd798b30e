/*
 * Maps an integer state code to a bitmap taken from the project resources. Several codes share one
 * image, and any code not listed gets a fallback image.
 */
namespace Privenex.Privenex.SetiUploader
{
    using System.Drawing;
    using System.Windows.Forms;


    public static class HelperEstados
    {

        public static Bitmap getImageFromEstado(int estado)
        {
            // Codes 8, 9 and 10 all give the grey image, and 19 has its own Error19 image. Two
            // different codes never give the same image except where they are listed together
            // here, or where an unlisted code falls back below.
            switch (estado)
            {
                case 0: return Privenex.SetiUploader.Properties.Resources.blue;
                case 5: return Privenex.SetiUploader.Properties.Resources.red;
                case 7: return Privenex.SetiUploader.Properties.Resources.yellow;
                case 8: return Privenex.SetiUploader.Properties.Resources.grey;
                case 9: return Privenex.SetiUploader.Properties.Resources.grey;
                case 10: return Privenex.SetiUploader.Properties.Resources.grey;
                case 15: return Privenex.SetiUploader.Properties.Resources.green;
                case 19: return Privenex.SetiUploader.Properties.Resources.Error19;
                case 20: return Privenex.SetiUploader.Properties.Resources.skyblue;
                case 21: return Privenex.SetiUploader.Properties.Resources.violet;
                case 25: return Privenex.SetiUploader.Properties.Resources.square_green;
                case 26: return Privenex.SetiUploader.Properties.Resources.square_blue;
            }
            // Any code not listed, such as 3 or a negative number, falls back to the red image
            // used for 5, so an unknown state looks the same as state 5.
            return Privenex.SetiUploader.Properties.Resources.red;

        }

    }
}
