using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using NORSATIX.Isor.Common.DAL;

[assembly: EdmSchema]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "AccountType_AccType2ProdClass", "AccountType", RelationshipMultiplicity.One, typeof(AccountType), "AccType2ProdClasses", RelationshipMultiplicity.Many, typeof(AccType2ProdClass))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "AccountType_AccType2RateCodCt", "AccountType", RelationshipMultiplicity.One, typeof(AccountType), "AccType2RateCodCts", RelationshipMultiplicity.Many, typeof(AccType2RateCodCt))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "AccountType_SchemeCode", "AccountType", RelationshipMultiplicity.One, typeof(AccountType), "SchemeCodes", RelationshipMultiplicity.Many, typeof(SchemeCode))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "Currency_Currency2SchCod", "Currency", RelationshipMultiplicity.One, typeof(Currency), "Currency2SchCods", RelationshipMultiplicity.Many, typeof(Currency2SchCod))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "EventId_EventId2EventType", "EventId", RelationshipMultiplicity.One, typeof(EventId), "EventId2EventTypes", RelationshipMultiplicity.Many, typeof(EventId2EventType))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "EventType_EventId2EventType", "EventType", RelationshipMultiplicity.One, typeof(EventType), "EventId2EventTypes", RelationshipMultiplicity.Many, typeof(EventId2EventType))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "ProductClass_AccType2ProdClass", "ProductClass", RelationshipMultiplicity.One, typeof(ProductClass), "AccType2ProdClasses", RelationshipMultiplicity.Many, typeof(AccType2ProdClass))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "ProductClass_SchCod2ProdClass", "ProductClass", RelationshipMultiplicity.One, typeof(ProductClass), "SchCod2ProdClasses", RelationshipMultiplicity.Many, typeof(SchCod2ProdClass))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "RateCodeCategory_AccType2RateCodCt", "RateCodeCategory", RelationshipMultiplicity.One, typeof(RateCodeCategory), "AccType2RateCodCts", RelationshipMultiplicity.Many, typeof(AccType2RateCodCt))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "RateCodeCategory_RateCodCt2RateCod", "RateCodeCategory", RelationshipMultiplicity.One, typeof(RateCodeCategory), "RateCodCt2RateCods", RelationshipMultiplicity.Many, typeof(RateCodCt2RateCod))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "RateCode_RateCodCt2RateCod", "RateCode", RelationshipMultiplicity.One, typeof(RateCode), "RateCodCt2RateCods", RelationshipMultiplicity.Many, typeof(RateCodCt2RateCod))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "SchemeCode_Currency2SchCod", "SchemeCode", RelationshipMultiplicity.One, typeof(SchemeCode), "Currency2SchCods", RelationshipMultiplicity.Many, typeof(Currency2SchCod))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "SchemeCode_EventId2EventType", "SchemeCode", RelationshipMultiplicity.One, typeof(SchemeCode), "EventId2EventTypes", RelationshipMultiplicity.Many, typeof(EventId2EventType))]
[assembly: EdmRelationship("NORSATIX.Isor.Common.DAL", "SchemeCode_SchCod2ProdClass", "SchemeCode", RelationshipMultiplicity.One, typeof(SchemeCode), "SchCod2ProdClasses", RelationshipMultiplicity.Many, typeof(SchCod2ProdClass))]
