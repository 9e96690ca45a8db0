/*
 * SaveMData returns null straight away; elsewhere in this code a null ErrorMessage means no error.
 */
using Tsunami_damage_predictive_tool.MainData;
using Tsunami_damage_predictive_tool.SettingData.Solver;

namespace Tsunami_damage_predictive_tool.FileTool
{
	public class ManagementFiles
	{
		public ErrorMessage SaveMData()
		{
			return null;
		}
	}
}
