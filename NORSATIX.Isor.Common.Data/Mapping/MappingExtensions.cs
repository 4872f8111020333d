namespace NORSATIX.Isor.Common.Data.Mapping
{
    public static class MappingExtensions
    {
        /// <summary>
        /// Nazev DB sloupce vlastnosti typu T (viz DataHelper.GetColumnName_By_PropertyName)
        /// </summary>
        public static string GetColumnName_By_PropertyName<T>(this string propertyName) where T : ZakladniEntita
        {
            return DataHelper.GetColumnName_By_PropertyName<T>(propertyName);
        }
    }
}
