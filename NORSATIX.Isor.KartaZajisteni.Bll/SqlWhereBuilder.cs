/*
 * Builds an SQL WHERE fragment by joining column, operator and value conditions with AND, with the
 * value text inserted literally. String values are quoted with any single quotes doubled, numbers
 * are written as text, and dates are formatted through the KZ DbLibWrapper taken at construction.
 */
using System;
using System.Linq;
using System.Text;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
	public class SqlWhereBuilder
	{
		private DBLib_Wrapper dbLibWrapper;

		public SqlWhereBuilder()
		{
			_where = new StringBuilder();
			dbLibWrapper = KZ_ZakladniEntita.DbLibWrapperKZ;
		}

		private StringBuilder _where;

		public string Where => _where.ToString();

		public void Append(string columnName, string columnValue)
		{
			// Quotes are doubled inside the value: Append("KOD", "O'K") yields " KOD='O''K'"; a
			// null value still yields " KOD=''".
			Append(columnName, "='", $"{columnValue?.Replace("'", "''")}'");
		}

		public void Append(string columnName, long columnValue)
		{
			Append(columnName, "=", columnValue.ToString());
		}

		public void Append(string columnName, DateTime columnValue)
		{
			Append(columnName, "=", columnValue);
		}

		public void Append(string columnName, string whereOperator, DateTime columnValue)
		{
			Append(columnName, whereOperator, DataHelper.GetDBDateTimeFormated(dbLibWrapper, columnValue));
		}

		public void Append(string columnName, string whereOperator, string columnValue)
		{
			// A condition with an empty column or empty value text is skipped without error.
			if ((string.IsNullOrEmpty(columnName)) || (string.IsNullOrEmpty(columnValue)))
			{
				return;
			}

			// Every condition after the first is preceded by " AND ", and each condition starts
			// with a space.
			if (_where.Length > 0)
			{
				_where.Append(" AND ");
			}

			_where.Append(" ");
			_where.Append(columnName);
			_where.Append(whereOperator);
			_where.Append(columnValue);
		}

		public override string ToString()
		{
			return Where;
		}
	}
}
