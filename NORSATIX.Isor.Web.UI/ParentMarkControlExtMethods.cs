/*
 * Finds the nearest ancestor implementing IParentMarkControl by walking Parent links upward from
 * the given control's parent, returning null at the root; the MarkControl overload only passes its
 * first argument along.
 */
using System.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.Web.UI {
	public static class ParentMarkControlExtMethods {

		public static IParentMarkControl FindParentMarkControl(this MarkControl ec, Control control) {
			if( control.Parent == null )
				return null;

			IParentMarkControl cont = control.Parent as IParentMarkControl;

			if( cont == null )
				return FindParentMarkControl(ec, control.Parent);

			return cont;
		}

		public static IParentMarkControl FindParentMarkControl(this Control control) {
			if( control.Parent == null )
				return null;

			IParentMarkControl cont = control.Parent as IParentMarkControl;

			if( cont == null )
				return FindParentMarkControl(control.Parent);

			return cont;
		}
	}
}
