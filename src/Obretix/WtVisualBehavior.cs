using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System;

namespace Obretix
{
    /// <summary>
    /// Shared hover feedback and image swapping for buttons.
    /// </summary>
    public class WtVisualBehavior
    {
        public static void MouseEnter(Button button)
        {
            button.Opacity = 0.85;
        }

        public static void MouseLeave(Button button)
        {
            button.Opacity = 1.00;
        }

        /// <summary>
        /// The resource is a path relative to the application root, for example
        /// "images/btn-burn.png", resolved as a pack URI; a missing resource can throw, so callers
        /// catch.
        /// </summary>
        public static void SetImageSourceFromResource(ImageBrush imageBrush, string resource)
        {
            Uri uriOfImage = new Uri(@"pack://application:,,,/" + resource);
            BitmapImage image = new BitmapImage(uriOfImage);
            imageBrush.ImageSource = image;
        }
    }
}
