/*
 * Builds a frozen WPF bitmap from an absolute path or URI, so the image can be shared across
 * threads. A relative path throws from the Uri constructor.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlsaTra.Utils
{
    public static class ImageSoureUtils
    {
        public static ImageSource CreateImageSource(string file, bool forcePreLoad)
        {
            if (forcePreLoad)
            {
                var result = new BitmapImage();

                result.BeginInit();

                result.UriSource = new Uri(file, UriKind.Absolute);

                // OnLoad reads the whole image during EndInit instead of decoding it lazily when
                // it is first shown.
                result.CacheOption = BitmapCacheOption.OnLoad;

                result.EndInit();

                result.Freeze();

                return result;
            }
            else
            {
                var result = new BitmapImage(new Uri(file, UriKind.Absolute));

                result.Freeze();

                return result;
            }
        }
    }
}
