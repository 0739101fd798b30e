/*
 * Maps an integer status code to a bitmap from the project's embedded resources, giving each
 * listed code its own colored image.
 */
using System.Drawing;

namespace Privenex.Privenex.SetiUploader
{
   public static  class Helper
    {
        public static Bitmap getImageFromEstado(int estado)
       {
            switch (estado)
            {
                case 0:{ return Properties.Resources.blue;}
                case 5:{ return Properties.Resources.red;}
                case 7:{ return Properties.Resources.yellow;}
                // Codes 8, 9 and 10 share the grey image, and any unlisted code, such as 3, falls
                // through to default and gets red, like code 5.
                case 8:{ return Properties.Resources.grey;}
                case 9:{ return Properties.Resources.grey;}
                case 10:{ return Properties.Resources.grey;}
                case 15:{ return Properties.Resources.green;}
                case 19:{ return Properties.Resources.Error19;}
                case 20:{ return Properties.Resources.skyblue;}
                case 21:{ return Properties.Resources.violet;}
                case 25:{ return Properties.Resources.square_green;}
                case 26:{ return Properties.Resources.square_blue;}
                default : {return Properties.Resources.red;}
            }
       }
    }
}
