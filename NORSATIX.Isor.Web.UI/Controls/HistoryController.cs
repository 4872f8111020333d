using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls {
    /// <summary>
    /// Raised when a sortable grid needs its data.
    /// </summary>
    public delegate void SortableGridViewDataNeededEventHandler();

    public interface IHistoryControl {
        /// <summary>
        /// Vynuti pouziti CSS, abychom promenou dostali na URL a mohli tabulku dekoratovat. Pro spravnou funkcnost je potreba porazit styl display ktery control drzi
        /// </summary>
        void ForceCss(string forcedCss);
    }
}
