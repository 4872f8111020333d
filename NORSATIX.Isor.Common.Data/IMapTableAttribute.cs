namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Rozhraní pro atribut [MapTable], udává, která tabulka (view) mapuje na danou entitu, kde je ID, pokud není standardně id_source.
    /// Pokud je název atributu modifikované [MapTableKZ], tak v class NORSATIX.Izor.Common.DataLayer.SQLViews je uvedeno, zda  jde o view či tabulku
    /// </summary>
    public interface IMapTableAttribute
    {
        /// <summary>
        /// Table or view mapped to the entity.
        /// </summary>
        string TableName { get; }
        /// <summary>
        /// ID column; per the interface summary, set when it is not the default id_source.
        /// </summary>
        string IdColumn { get; }
    }
}
