/*
 * Turns a bool binding value into one of two embedded images, one for false and one for true;
 * conversion runs one way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bridenex
{
    public class ImageToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is unboxed straight to bool, so a null or non-bool value throws instead of
            // choosing an image.
            if ((bool)value == false)
            {
                return ImageSource.FromResource("Bridenex.MBoss.Images.iconFalse.jpg");
            }
            else
            {
                return ImageSource.FromResource("Bridenex.MBoss.Images.iconTrue.jpg");
            }
        }

        // You can probably ignore this for basic binding...
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings work; any attempt to write the image back to the source
            // throws.
            throw new NotSupportedException();
        }
    }
}
