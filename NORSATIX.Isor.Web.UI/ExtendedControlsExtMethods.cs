/*
 * Extension methods that climb the Parent chain, starting at the given control's parent, and
 * return the first ancestor implementing IChangeableModeControl, or null at the root. The first
 * overload uses its ec argument only to pass it on in the recursive call.
 */
using System.Web.UI;

namespace NORSATIX.Isor.Web.UI
{
	public static class ExtendedControlsExtMethods
	{
        /// <summary>
        /// Najde prvni rodccovksy kontakter implementujici IChangeableModeControl
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
		public static IChangeableModeControl FindParentModeControl(this IExtendedControl ec, Control control) {
			if( control.Parent == null )
				return null;

			IChangeableModeControl cont = control.Parent as IChangeableModeControl;
			
			if( cont == null )
				return FindParentModeControl(ec, control.Parent);

			return cont;
		}

		public static IChangeableModeControl FindParentModeControl(this Control control) {
			if( control.Parent == null )
				return null;

			IChangeableModeControl cont = control.Parent as IChangeableModeControl;

			if( cont == null )
				return FindParentModeControl(control.Parent);
			
			return cont;
		}


	}
}
