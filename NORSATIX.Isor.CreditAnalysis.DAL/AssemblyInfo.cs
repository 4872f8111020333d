using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using NORSATIX.Isor.CreditAnalysis.DAL;

// EF4 attribute-based object layer: the assembly holds the CaEntities types and their associations.
[assembly: EdmSchema]
[assembly: EdmRelationship("NORSATIX.Isor.CreditAnalysis.DAL", "Header_RedFlag", "Header", RelationshipMultiplicity.One, typeof(Header), "RedFlags", RelationshipMultiplicity.Many, typeof(RedFlag))]
[assembly: EdmRelationship("NORSATIX.Isor.CreditAnalysis.DAL", "Header_Characteristic", "Header", RelationshipMultiplicity.One, typeof(Header), "Characteristics", RelationshipMultiplicity.Many, typeof(Characteristic))]
[assembly: EdmRelationship("NORSATIX.Isor.CreditAnalysis.DAL", "Header_Summary", "Header", RelationshipMultiplicity.One, typeof(Header), "Summaries", RelationshipMultiplicity.Many, typeof(Summary))]
[assembly: EdmRelationship("NORSATIX.Isor.CreditAnalysis.DAL", "Header_CutOff", "Header", RelationshipMultiplicity.One, typeof(Header), "CutOffs", RelationshipMultiplicity.Many, typeof(CutOff))]
[assembly: EdmRelationship("NORSATIX.Isor.CreditAnalysis.DAL", "Header_LongTermCashFlow", "Header", RelationshipMultiplicity.One, typeof(Header), "LongTermCashFlows", RelationshipMultiplicity.Many, typeof(LongTermCashFlow))]
[assembly: EdmRelationship("NORSATIX.Isor.CreditAnalysis.DAL", "Header_ShortTermCashFlow", "Header", RelationshipMultiplicity.One, typeof(Header), "ShortTermCashFlows", RelationshipMultiplicity.Many, typeof(ShortTermCashFlow))]
