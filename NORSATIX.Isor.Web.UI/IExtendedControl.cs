namespace NORSATIX.Isor.Web.UI
{
    /// <summary>
    /// Znacka prvku, ktere prepinaji rezim podle nadrazeneho IChangeableModeControl.
    /// </summary>
    public interface IExtendedControl
    {
    }
}
