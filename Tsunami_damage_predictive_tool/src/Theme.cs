/*
 * Static colours named for the default, warning, error and invalid states.
 */
using System.Drawing;

namespace Tsunami_damage_predictive_tool
{
	public class Theme
	{
		public Theme()
		{
		}

		/// <summary>
		/// Unlike the other three, this colour is not readonly and can be reassigned at run time.
		/// </summary>
		public static Color COLOR_DEFAULT = System.Drawing.SystemColors.Window;
		public static readonly Color COLOR_WARNING = System.Drawing.Color.Yellow;
		public static readonly Color COLOR_ERROR = System.Drawing.Color.Pink;
		public static readonly Color COLOR_INVALID = System.Drawing.SystemColors.Control;
	}
}
