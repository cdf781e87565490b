// Stands in for ObneNix.Windows.StyleHelper of the ObneNix library, which no registry serves.
using System.Linq;
using System.Windows;

namespace ObneNix.Windows
{
    public static class StyleHelper
    {
        /// <summary>
        /// Makes each style of the application's resources keyed "Default...Style" the default style of its target type.
        /// </summary>
        public static void CreateStyleForwardersForDefaultStyles()
        {
            var resources = Application.Current.Resources;
            foreach (var key in resources.Keys.OfType<string>().ToList())
            {
                var style = resources[key] as Style;
                if (style != null && key.StartsWith("Default") && key.EndsWith("Style"))
                {
                    resources[style.TargetType] = new Style(style.TargetType, style);
                }
            }
        }
    }
}
