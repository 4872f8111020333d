/*
 * Subclasses RequiredFieldValidator without changes, so it behaves exactly like it.
 */
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne
{
    public class KzRequiredFieldValidator : RequiredFieldValidator
    {
    }
}
