using System.Linq.Expressions;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI {
}
