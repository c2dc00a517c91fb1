using System.Drawing;
using BelveLia.Common.Enums;

namespace BelveLia.Utils
{
    /// <summary>
    /// The colour fields are public and writable, so changing one recolours every later lookup.
    /// </summary>
    public class ColorUtils
    {
        /// <summary>
        /// The free plan color
        /// </summary>
        public static Color FreePlanColor = ColorTranslator.FromHtml("#646464");

        /// <summary>
        /// The legendary plan color
        /// </summary>
        public static Color LegendaryPlanColor = Color.FromArgb(0,123,255);

        /// <summary>
        /// The supporter plan color
        /// </summary>
        public static Color SupporterPlanColor = Color.Gold;

        /// <summary>
        /// Plans without their own colour fall back to white.
        /// </summary>
        public static Color GetColorByPlan(BelveLiaPlanEnum plan) {
            if (plan == BelveLiaPlanEnum.Free)
                return FreePlanColor;
            if (plan == BelveLiaPlanEnum.Legendary)
                return LegendaryPlanColor;
            if (plan == BelveLiaPlanEnum.Supporter)
              return SupporterPlanColor;
            return Color.White;
        }
    }
}
