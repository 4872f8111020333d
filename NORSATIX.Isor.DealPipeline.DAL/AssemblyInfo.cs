using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using NORSATIX.Isor.DealPipeline.DAL;

[assembly: EdmSchema]
[assembly: EdmRelationship("NORSATIX.Isor.DealPipeline.DAL", "Region_PracovnikRegionu", "Region", RelationshipMultiplicity.One, typeof(Region), "PracovnikRegionu", RelationshipMultiplicity.Many, typeof(PracovnikRegionu))]
[assembly: EdmRelationship("NORSATIX.Isor.DealPipeline.DAL", "PracovnikRegionu_NastaveniUzivatele", "PracovnikRegionu", RelationshipMultiplicity.One, typeof(PracovnikRegionu), "NastaveniUzivatele", RelationshipMultiplicity.Many, typeof(NastaveniUzivatele))]
[assembly: EdmRelationship("NORSATIX.Isor.DealPipeline.DAL", "TypAnalyzy_Fronta", "TypAnalyzy", RelationshipMultiplicity.ZeroOrOne, typeof(TypAnalyzy), "Fronta", RelationshipMultiplicity.Many, typeof(Fronta))]
[assembly: EdmRelationship("NORSATIX.Isor.DealPipeline.DAL", "Fronta_SlozkaAnalyzy", "Fronta", RelationshipMultiplicity.One, typeof(Fronta), "SlozkaAnalyzies", RelationshipMultiplicity.Many, typeof(SlozkaAnalyzy))]
