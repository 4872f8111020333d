/*
 * Turns an entity into an instance of another concrete subclass of the same base, for use when the
 * kind of an existing record changes. ConvertTo(Type) picks a branch from the exact runtime type
 * of the source and the requested target type. Each branch builds the new object through the
 * target's constructor taking the source, passes the source Id to SetForceIDEx and raises the
 * _isTypeChanged flag through SetIsTypeChanged. Most branches go through the private generic
 * helper, which also runs a copy delegate for dates and, for some pairs, currency. Asking for the
 * source's own type returns the same instance, and any pair not listed throws
 * ArgumentOutOfRangeException.
 */
using NORSATIX.Isor.Common.Data;
using System;
using System.Linq;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public abstract partial class Zajisteni : KZ_ZakladniEntita
    {
        /// <summary>
        /// Returns this when the types match, otherwise a new object of type typEntity; the source
        /// is left as it is. Matching uses exact runtime types, so a subclass of a listed type
        /// matches none of the branches and ends in the exception.
        /// </summary>
        public Zajisteni ConvertTo(Type typEntity)
        {
            // ReferenceEquals checks for a null reference directly instead of going through an
            // equality operator, so a missing target type fails here with ArgumentNullException
            // before any branch runs.
            if (object.ReferenceEquals(typEntity, null))
                throw new ArgumentNullException("typEntity");

            // Stays null until a branch builds something, and the check near the end relies on
            // that to spot unsupported pairs.
            Zajisteni result = null;
            var typ = this.GetType();
            // No copy is made here and SetIsTypeChanged is not called, so converting to the same
            // type leaves the change flag as it was.
            if (typEntity == typ)
                result = this;
            // Movitost <-> Nemovitost
            else if (typ == typeof(Movitost) && typEntity == typeof(Nemovitost))
            {
                // This pair does not use the generic helper and copies nothing after construction,
                // so only what the Nemovitost constructor takes from the source carries over.
                result = new Nemovitost(this);
                // The new object gets the source's Id before the flag is set, in the same order
                // that the helper uses.
                result.SetForceIDEx(Id);
                result.SetIsTypeChanged();
            }
            else if (typ == typeof(Nemovitost) && typEntity == typeof(Movitost))
            {
                // Mirror of the Movitost to Nemovitost branch; any other target from Movitost or
                // Nemovitost falls into the else block, matches nothing there and reaches the
                // exception.
                result = new Movitost(this);
                result.SetForceIDEx(Id);
                result.SetIsTypeChanged();
            }
            else
            {
                // Bankovni zaruka
                if (typ == typeof(BankovniZaruka))
                {
                    // The cast cannot yield null, because typ has just been checked to be exactly
                    // BankovniZaruka; the lambdas below capture this reference.
                    var from = this as BankovniZaruka;

                    // The guarantee types and Ruceni form a group whose members convert into one
                    // another with dates, Mena and MenaId copied.
                    if (typEntity == typeof(Ruceni))
                    {
                        // The lambda runs after the constructor, the Id call and the flag call
                        // inside the helper, so the values it assigns replace whatever the
                        // constructor had put in those properties.
                        result = ConvertTo(activator: () => new Ruceni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(FinancniZaruka))
                    {
                        result = ConvertTo(activator: () => new FinancniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(StatniZaruka))
                    {
                        result = ConvertTo(activator: () => new StatniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(Spoludluznik))
                    {
                        // Spoludluznik and OstatniZajisteni get only the two dates; currency is
                        // not copied into them.
                        result = ConvertTo(activator: () => new Spoludluznik(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(OstatniZajisteni))
                    {
                        result = ConvertTo(activator: () => new OstatniZajisteni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                }
                else
                // FinancniZaruka
                if (typ == typeof(FinancniZaruka))
                {
                    // Same table as for BankovniZaruka, with BankovniZaruka taking the place of
                    // FinancniZaruka among the targets.
                    var from = this as FinancniZaruka;

                    if (typEntity == typeof(Ruceni))
                    {
                        result = ConvertTo(activator: () => new Ruceni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(BankovniZaruka))
                    {
                        // Dates and both currency fields are copied, so FinancniZaruka to
                        // BankovniZaruka keeps Mena and MenaId.
                        result = ConvertTo(activator: () => new BankovniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(StatniZaruka))
                    {
                        result = ConvertTo(activator: () => new StatniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(Spoludluznik))
                    {
                        // Only the dates are copied here, as in every branch whose target is
                        // Spoludluznik.
                        result = ConvertTo(activator: () => new Spoludluznik(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(OstatniZajisteni))
                    {
                        result = ConvertTo(activator: () => new OstatniZajisteni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                }
                else
                // Ruceni
                if (typ == typeof(Ruceni))
                {
                    // Ruceni is in the same group as the guarantee types and converts to all four
                    // of them, plus Spoludluznik and OstatniZajisteni.
                    var from = this as Ruceni;

                    if (typEntity == typeof(BankovniZaruka))
                    {
                        // Like the branches above, it copies Mena and MenaId along with both
                        // dates.
                        result = ConvertTo(activator: () => new BankovniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(FinancniZaruka))
                    {
                        result = ConvertTo(activator: () => new FinancniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(StatniZaruka))
                    {
                        result = ConvertTo(activator: () => new StatniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(Spoludluznik))
                    {
                        result = ConvertTo(activator: () => new Spoludluznik(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(OstatniZajisteni))
                    {
                        result = ConvertTo(activator: () => new OstatniZajisteni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                }
                else
                // StatniZaruka
                if (typ == typeof(StatniZaruka))
                {
                    // StatniZaruka converts to the other two guarantee types, Ruceni, Spoludluznik
                    // and OstatniZajisteni.
                    var from = this as StatniZaruka;

                    if (typEntity == typeof(BankovniZaruka))
                    {
                        result = ConvertTo(activator: () => new BankovniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(FinancniZaruka))
                    {
                        result = ConvertTo(activator: () => new FinancniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(Ruceni))
                    {
                        result = ConvertTo(activator: () => new Ruceni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(Spoludluznik))
                    {
                        result = ConvertTo(activator: () => new Spoludluznik(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(OstatniZajisteni))
                    {
                        result = ConvertTo(activator: () => new OstatniZajisteni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                }
                else
                // Spoludluznik
                if (typ == typeof(Spoludluznik))
                {
                    // Spoludluznik as a source copies only the two dates for every target, so
                    // currency is not carried into the guarantee types or Ruceni.
                    var from = this as Spoludluznik;

                    if (typEntity == typeof(BankovniZaruka))
                    {
                        // Whatever currency the new BankovniZaruka has comes only from its
                        // constructor, because the lambda sets just the dates.
                        result = ConvertTo(activator: () => new BankovniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(FinancniZaruka))
                    {
                        result = ConvertTo(activator: () => new FinancniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(StatniZaruka))
                    {
                        result = ConvertTo(activator: () => new StatniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(Ruceni))
                    {
                        result = ConvertTo(activator: () => new Ruceni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(OstatniZajisteni))
                    {
                        result = ConvertTo(activator: () => new OstatniZajisteni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                }
                else
                // FinancniZajisteniUcet
                if (typ == typeof(FinancniZajisteniUcet))
                {
                    // The account type converts only to the securities type or to
                    // OstatniZajisteni; a guarantee, Ruceni or Spoludluznik as the target falls
                    // through to the exception.
                    var from = this as FinancniZajisteniUcet;

                    if (typEntity == typeof(FinancniZajisteniCennePapiry))
                    {
                        // Between the two financial collateral types both currency fields are
                        // copied as well as the dates.
                        result = ConvertTo(activator: () => new FinancniZajisteniCennePapiry(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(OstatniZajisteni))
                    {
                        result = ConvertTo(activator: () => new OstatniZajisteni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                }
                else
                // FinancniZajisteniCennePapiry
                if (typ == typeof(FinancniZajisteniCennePapiry))
                {
                    // Mirror of the account branch, with the same two targets allowed.
                    var from = this as FinancniZajisteniCennePapiry;

                    if (typEntity == typeof(FinancniZajisteniUcet))
                    {
                        result = ConvertTo(activator: () => new FinancniZajisteniUcet(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                            to.Mena = from.Mena;
                            to.MenaId = from.MenaId;
                        });
                    }
                    else if (typEntity == typeof(OstatniZajisteni))
                    {
                        result = ConvertTo(activator: () => new OstatniZajisteni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                }
                else
                // OstatniZajisteni
                if (typ == typeof(OstatniZajisteni))
                {
                    // OstatniZajisteni is the broadest source: it converts to all seven types
                    // listed below, and each branch copies only the dates.
                    var from = this as OstatniZajisteni;

                    if (typEntity == typeof(FinancniZajisteniUcet))
                    {
                        // Even where the target has a currency, as in the branches that go the
                        // other way, nothing but the dates is copied from OstatniZajisteni.
                        result = ConvertTo(activator: () => new FinancniZajisteniUcet(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(FinancniZajisteniCennePapiry))
                    {
                        result = ConvertTo(activator: () => new FinancniZajisteniCennePapiry(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(BankovniZaruka))
                    {
                        // OstatniZajisteni to BankovniZaruka copies the two dates and no currency,
                        // unlike the branches between the guarantee types.
                        result = ConvertTo(activator: () => new BankovniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(FinancniZaruka))
                    {
                        result = ConvertTo(activator: () => new FinancniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(Ruceni))
                    {
                        result = ConvertTo(activator: () => new Ruceni(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(StatniZaruka))
                    {
                        result = ConvertTo(activator: () => new StatniZaruka(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                    else if (typEntity == typeof(Spoludluznik))
                    {
                        // This is the last supported pair; no branch converts into Movitost or
                        // Nemovitost from any type other than the other one of that pair.
                        result = ConvertTo(activator: () => new Spoludluznik(this), act: to =>
                        {
                            to.DatumUzavreni = from.DatumUzavreni;
                            to.DatumUkonceni = from.DatumUkonceni;
                        });
                    }
                }

                // Reached with null when the source type has no block above or its block does not
                // list the target. For example, FinancniZajisteniUcet to BankovniZaruka ends here,
                // and the message names both types by their Name.
                if (result == null)
                {
                    // Nepodporovaná konverze
                    throw new ArgumentOutOfRangeException("typEntity", string.Format("Nepodporovaná konverze typů zajištění '{0}' => '{1}'.", typ.Name, typEntity.Name));
                }
            }
            // The result is either this or a new object that already has its Id set and its change
            // flag raised.
            return result;
        }

        /// <summary>
        /// Shared steps of most conversions, always in this order: build the target from the
        /// source, pass the source's Id to SetForceIDEx, raise the type-changed flag, then run the
        /// copy delegate. The act delegate sees the new object only after those steps.
        /// </summary>
        private T ConvertTo<T>(Func<T> activator, Action<T> act) where T : Zajisteni
        {
            // The activator closes over this, so the target's constructor receives the source
            // object.
            var to = activator();
            to.SetForceIDEx(this.Id);
            to.SetIsTypeChanged();
            // Runs last, so the properties it sets replace any values from the constructor.
            act(to);
            return to;
        }

        /// <summary>
        /// Public so that ConvertTo can call it on the new object; it only sets the flag, and no
        /// code here clears it again.
        /// </summary>
        public void SetIsTypeChanged()
        {
            _isTypeChanged = true;
        }
    }
}
