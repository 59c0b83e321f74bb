/*
 * Value converter that never hands null to the view.
 */
using System;

using MvvmCross.Platform.Converters;

public class CleanStringConverter : MvxValueConverter<string, string>
{
   protected override string Convert(string value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
   {
      return value ?? "";
   }

   protected override string ConvertBack(string value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
   {
      // On the way back, null, empty and whitespace-only input all become an empty string, and any
      // other text passes through unchanged.
      if (!String.IsNullOrWhiteSpace(value))
         return value;
      return "";
   }
}
