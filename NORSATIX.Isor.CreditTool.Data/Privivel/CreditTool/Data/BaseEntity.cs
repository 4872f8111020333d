/*
 * Defines an abstract base whose concrete subclasses must supply a read-only display string.
 */
namespace NORSATIX.Isor.CreditTool.Data
{
    public abstract class BaseEntity
    {
        public abstract string DisplayField { get; }
    }
}
