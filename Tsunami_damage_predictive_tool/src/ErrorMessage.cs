/*
 * Pairs a message text with a severity, either Error or Warning.
 */
namespace Tsunami_damage_predictive_tool
{
	public class ErrorMessage
	{
		public string message { get; set; }
		public enum MType
		{
			Error,
			Warning,
		};
		public MType mtype { get; set; }
		public ErrorMessage(MType mtype, string message)
		{
			this.mtype = mtype;
			this.message = message;
		}

	}
}
