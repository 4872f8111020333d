/*
 * Declares the ValueStyle enum with members Text, Integer and Decimal.
 */
using NORSATIX.Isor.Common.Data;
using System;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.Web.UI
{
    public enum ValueStyle { Text, Integer, Decimal }
}
