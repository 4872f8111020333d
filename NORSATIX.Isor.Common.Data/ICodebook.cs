/*
 * Read-only contract for codebook entries, exposing an id, a code, names and a display field.
 */
namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Rozhraní pro Codebooky
    /// </summary>
    public interface ICodebook
    {
        string DisplayField { get; }

        long Id { get; }

        string Code { get; }

        string Name { get; }

        string NameCz { get; }
    }
}
