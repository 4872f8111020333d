using System;

namespace NORSATIX.Isor.KartaZajisteni.Web
{    
    /// <summary>
    /// EventArgs obsahujici informace o tlačítku kliknutém v clienta
    /// </summary>    
    public class TypZajisteniEventArgs : EventArgs
    {
        /// <summary>
        /// True when the event came from the back button rather than another button.
        /// </summary>
        public bool isButtonBack;
    }
}
