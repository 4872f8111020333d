/*
 * Exposes the signed-in user's numeric id, short name and name, all read-only.
 */
namespace NORSATIX.Isor.Common.Utils.Interfaces
{
    /// <summary>
    /// Prihlaseny uzivatel
    /// </summary>
    public interface IUserIdentity
    {
        int IdUser { get; }
        string ShortName { get; }
        string Name { get; }
    }
}
