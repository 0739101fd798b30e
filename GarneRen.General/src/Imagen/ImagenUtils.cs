using System;
using System.IO;
using System.Drawing;
using ImageMagick;

namespace GarneRen.General.Imagen
{
    /// <summary>
    /// Static helpers over System.Drawing and Magick.NET. Every returned Bitmap belongs to the
    /// caller, who must dispose it.
    /// </summary>
    public static class ImagenUtils
    {
        /// <summary>
        /// Convierte un array de bytes en imagen.
        /// </summary>
        /// <param name="byteArrayIn">Array de bytes.</param>
        /// <returns>Retorna la imagen.</returns>
        public static Image byteArrayToImage(byte[] byteArrayIn)
        {
            // The stream is left open on purpose. GDI+ may read from it again for as long as the
            // Image lives, so closing it here can make later drawing or saving fail.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            return Image.FromStream(ms);
        }
        
        /// <summary>
        /// Cambia el tamaño de una imagen manteniendo su calidad.
        /// </summary>
        /// <param name="image">Imagen</param>
        /// <param name="Ancho">Ancho</param>
        /// <param name="Alto">Alto</param>
        /// <returns>Imagen Redimensionada</returns>
        public static Bitmap CambiarTamañoImagen(Image image, int Ancho, int Alto)
        {
            // The target size is taken as given, with no aspect ratio kept. Asking for 200x100
            // from a 400x400 source gives a stretched image.
            var destRect = new Rectangle(0, 0, Ancho, Alto);
            var destImage = new Bitmap(Ancho, Alto);

            // Copying the source DPI keeps the printed size proportional. Without it the new
            // bitmap uses the screen default DPI.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy writes pixels straight over the target, so privenex is not blended with
                // the empty background.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // With TileFlipXY the bicubic filter samples mirrored pixels past the edge,
                    // which keeps a faint dark or transparent border off the result.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        /// <summary>
        /// Convierte una imagen a array de bytes.
        /// </summary>
        /// <param name="Imagen">Imagen a convertir.</param>
        /// <returns>Retorna el array de bytes.</returns>
        public static Byte[] ConvertirImagen(Bitmap Imagen)
        {
            //usamos el ImageConverter para convertir la imagen en bytes
            ImageConverter converter = new ImageConverter();
            // The bytes are in the image's own RawFormat. A bitmap built in memory with no file
            // format may come out as PNG or fail, depending on the converter.
            return (Byte[])converter.ConvertTo(Imagen, typeof(Byte[]));
        }

        /// <summary>
        /// Convierte un array de bytes a imagen.
        /// </summary>
        /// <param name="Imagen">Imagen.</param>
        /// <returns>Retorna la imagen.</returns>
        public static Bitmap ConvertirImagen(Byte[] Imagen)
        {
            Bitmap bmp;

            // Like byteArrayToImage, the stream is left open: GDI+ may read from it again for as
            // long as the Bitmap lives.
            var ms = new MemoryStream(Imagen);
            bmp = new Bitmap(ms);

            return bmp;
        }

        public static void ConvertirCR2aJPG(string RutaArchivoCR2, string RutaArchivoJPG)
        {
            // Magick.NET picks the decoder from the file content or extension. A file it cannot
            // read throws MagickException.
            MagickNativo.Cargar();
            using (MagickImage image = new MagickImage(RutaArchivoCR2))
            {
                // The output format follows the extension of RutaArchivoJPG, so a path ending in
                // .png writes a PNG. An existing file is overwritten.
                image.Write(RutaArchivoJPG);
            }
        }

        /// <summary>
        /// The rectangle can reach past the source. Any part outside it stays transparent, because
        /// only the source pixels are drawn.
        /// </summary>
        public static Bitmap RecortarImagen(Bitmap b, Rectangle r)
        {
            //Crear imagen.
            var f = new Bitmap(r.Width, r.Height);

            //Instanciar
            using (var g = Graphics.FromImage(f))
            {
                //Que se dibuje la imagen target desde afuera
                g.DrawImage(b, new Rectangle(-r.X, -r.Y, b.Width, b.Height));
            }

            //Retorna.
            return f;
        }

        public static Bitmap UnirImagenesVertical(Image PrimerImagen, Image SegundaImagen)
        {
            if (PrimerImagen == null) throw new ArgumentNullException("Primer Imagen");

            if (SegundaImagen == null) throw new ArgumentNullException("Segunda Imagen");

            // The width is the larger of the two, so the narrower image leaves a transparent strip
            // on its right. With widths 300 and 200 the result is 300 wide.
            int w = PrimerImagen.Width > SegundaImagen.Width ? PrimerImagen.Width : SegundaImagen.Width;
            // The extra 1 leaves a one-pixel transparent gap between the images. Heights 100 and
            // 50 give 151.
            int h = PrimerImagen.Height + SegundaImagen.Height + 1;
            Bitmap bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(PrimerImagen, new Rectangle(new Point(), PrimerImagen.Size),
                                          new Rectangle(new Point(), PrimerImagen.Size),
                                          GraphicsUnit.Pixel);
                // The second image starts at PrimerImagen.Height + 1, which matches the gap
                // counted in h. Change both together.
                g.DrawImage(SegundaImagen, new Rectangle(new Point(0, (PrimerImagen.Height + 1)), SegundaImagen.Size),
                                          new Rectangle(new Point(), SegundaImagen.Size),
                                          GraphicsUnit.Pixel);
            }
            return bmp;
        }

        public static Bitmap UnirImagenesHorizontal(Image PrimerImagen, Image SegundaImagen)
        {
            if (PrimerImagen == null) throw new ArgumentNullException("Primer Imagen");

            if (SegundaImagen == null) throw new ArgumentNullException("Segunda Imagen");

            // The height is the larger of the two, so the shorter image leaves a transparent strip
            // below it.
            int h = PrimerImagen.Height > SegundaImagen.Height ? PrimerImagen.Height : SegundaImagen.Height;
            // The extra 1 is a one-pixel transparent column between the images. Widths 100 and 80
            // give 181.
            int w = PrimerImagen.Width + SegundaImagen.Width + 1;
            Bitmap bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(PrimerImagen, new Rectangle(new Point(), PrimerImagen.Size),
                                          new Rectangle(new Point(), PrimerImagen.Size),
                                          GraphicsUnit.Pixel);
                // The X offset of Width + 1 must stay in step with the +1 in w.
                g.DrawImage(SegundaImagen, new Rectangle(new Point((PrimerImagen.Width + 1), 0), SegundaImagen.Size),
                                          new Rectangle(new Point(), SegundaImagen.Size),
                                          GraphicsUnit.Pixel);
            }
            return bmp;
           
        }
    }
}
