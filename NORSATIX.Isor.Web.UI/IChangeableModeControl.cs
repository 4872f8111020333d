using NORSATIX.Isor.Common.Utils;
namespace NORSATIX.Isor.Web.UI
{
	/// <summary>
	/// Interface urcujici controly, u kterych je mozne zmenit Mode
	/// </summary>
	public interface IChangeableModeControl {
		ControlMode Mode { get; set; }    
	}
}
