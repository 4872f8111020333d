-- Credit analysis (part 012, EF4 model CaEntities: NORSATIX.Isor.CreditAnalysis.DAL/Model/CaModel.ssdl) and credit-tool data.
-- Column names are the lower-cased property names of the entity classes; ids come from bigserial.

create table if not exists ca_header (
  idheader bigserial primary key,
  folderid int8 not null,
  recommendations text,
  analysistype numeric,
  characteristicresult numeric,
  characteristicresultcode text,
  cutoffresult numeric,
  cutoffresultcode text,
  redflagsresult numeric,
  redflagsresultcode text,
  summaryresult numeric,
  summaryresultcode text,
  finalresult numeric,
  finalresultcode text,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  notes text,
  branchnote text,
  proprietarystructurenote text,
  managementnote text,
  customersnote text,
  suppliersnote text,
  financialinstitutionsnote text,
  financialsituationactnote text,
  financialsituationftrnote text,
  documentid int8,
  transactiondescription text,
  fsaevalhistory timestamp,
  fsaevalactual timestamp
);
create table if not exists ca_currency (
  idcurrency int8 not null,
  code text not null,
  validfrom timestamp not null,
  validto timestamp,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  language text,
  name text,
  primary key (idcurrency)
);
create table if not exists ca_unit (
  idunit int8 not null,
  code text not null,
  validfrom timestamp not null,
  validto timestamp,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  language text,
  name text,
  "order" int4,
  primary key (idunit)
);
create table if not exists ca_redflag (
  idredflags bigserial primary key,
  changehqct text,
  changehqnotect text,
  changehqstatus numeric,
  changehqstatuscode text,
  changepersonct text,
  changepersonnotect text,
  changepersonstatus numeric,
  changepersonstatuscode text,
  moregccmembers bool,
  moregccmembersnote text,
  moregccmembersstatus numeric,
  moregccmembersstatuscode text,
  moregccmembersct text,
  moregccmembersnotect text,
  changemanagementct text,
  changemanagementnotect text,
  changemanagementstatus numeric,
  changemanagementstatuscode text,
  repaymentloansct text,
  repaymentloansnotect text,
  repaymentloansstatus numeric,
  repaymentloansstatuscode text,
  creditsalesct text,
  creditsalesnotect text,
  creditsalesstatus numeric,
  creditsalesstatuscode text,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  notes text,
  changehq bool,
  changeperson bool,
  changemanagement bool,
  repaymentloans bool,
  creditsales bool,
  dummy text,
  idheader int8 not null references ca_header(idheader)
);
create table if not exists ca_characteristic (
  idcharacteristic bigserial primary key,
  limitgcc numeric,
  limitgccstatus numeric,
  limitclient numeric,
  limitclientstatus numeric,
  limitclientstatuscode text,
  pregradingstatus numeric,
  pregradingstatuscode text,
  ratingstatus numeric,
  ratingstatuscode text,
  businesshistory numeric,
  businesshistorystatus numeric,
  businesshistorystatuscode text,
  financialreportdate text,
  financialreportdatey text,
  financialreportdatey1 text,
  plsover30y numeric,
  plsover30ystatus numeric,
  plsover30ystatuscode text,
  plsover30actual numeric,
  plsover30actualstatus numeric,
  plsover30actualstatuscode text,
  indebtedness numeric,
  indebtednessstatus numeric,
  indebtednessstatuscode text,
  liquidityy numeric,
  liquidityystatus numeric,
  liquidityystatuscode text,
  liquidityy1 numeric,
  liquidityy1status numeric,
  liquidityy1statuscode text,
  loanmaturity numeric,
  loanmaturitystatus numeric,
  loanmaturitystatuscode text,
  collateralwcv numeric,
  collateralwcvstatus numeric,
  collateralwcvstatuscode text,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  notes text,
  limitgccstatuscode text,
  dummy text,
  pregrading text,
  ratingmodel text,
  rating text,
  idheader int8 not null references ca_header(idheader)
);
create table if not exists ca_summary (
  idsummary bigserial primary key,
  testko bool,
  testkonote text,
  testkostatus numeric,
  testkostatuscode text,
  pregrading bool,
  pregradingnote text,
  pregradingstatus numeric,
  pregradingstatuscode text,
  rating bool,
  ratingnote text,
  ratingstatus numeric,
  ratingstatuscode text,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  notes text,
  dummy text,
  idheader int8 not null references ca_header(idheader)
);
create table if not exists ca_cutoff (
  idcutoff bigserial primary key,
  gccconsolidation bool,
  gccconsolidationnote text,
  gccconsolidationstatus numeric,
  gccconsolidationstatuscode text,
  gccconsolidationct text,
  gccmember bool,
  gccmembernote text,
  gccmemberstatus numeric,
  gccmemberstatuscode text,
  gccmemberct text,
  crunegative bool,
  crunegativenote text,
  crunegativestatus numeric,
  crunegativestatuscode text,
  crunegativect text,
  crunegativenotect text,
  tradefinance bool,
  tradefinancenote text,
  tradefinancestatus numeric,
  tradefinancestatuscode text,
  tradefinancect text,
  clientstartup bool,
  clientstartupnote text,
  clientstartupstatus numeric,
  clientstartupstatuscode text,
  clientstartupct text,
  financingrequest bool,
  financingrequestnote text,
  financingrequeststatus numeric,
  financingrequeststatuscode text,
  financingrequestct text,
  regionalfc bool,
  regionalfcnote text,
  regionalfcstatus numeric,
  regionalfcstatuscode text,
  activityfacility bool,
  activityfacilitynote text,
  activityfacilitystatus numeric,
  activityfacilitystatuscode text,
  equipment bool,
  equipmentnote text,
  equipmentstatus numeric,
  equipmentstatuscode text,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  notes text,
  dummy text,
  idheader int8 not null references ca_header(idheader)
);
create table if not exists ca_result (
  idresult int8 not null,
  code text not null,
  validfrom timestamp not null,
  validto timestamp,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  language text,
  name text,
  primary key (idresult)
);
create table if not exists ca_longtermcashflow (
  idlongtermcashflow bigserial primary key,
  filename text,
  filesize int8,
  data bytea,
  isfinal bool,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  notes text,
  idheader int8 not null references ca_header(idheader)
);
create table if not exists ca_shorttermcashflow (
  idshorttermcashflow bigserial primary key,
  unitcode text,
  currencycode text,
  datemanagement timestamp,
  dateca timestamp,
  salesmanagement numeric,
  salesca numeric,
  ebitdamanagement numeric,
  ebitdaca numeric,
  interestcostsmanagement numeric,
  interestcostsca numeric,
  longtermloansmanagement numeric,
  longtermloansca numeric,
  incometaxmanagement numeric,
  incometaxca numeric,
  capitalincreasemanagement numeric,
  capitalincreaseca numeric,
  capexmanagement numeric,
  capexca numeric,
  loansincreasemanagement numeric,
  loansincreaseca numeric,
  capitaldecreasemanagement numeric,
  capitaldecreaseca numeric,
  dividendspaidmanagement numeric,
  dividendspaidca numeric,
  createdby text not null,
  createdbyid int8 not null,
  datecreated timestamp not null,
  modifiedby text,
  modifiedbyid int8,
  lastmodified timestamp not null,
  isactive bool not null,
  notes text,
  idheader int8 not null references ca_header(idheader)
);

create schema if not exists ca_pkg;

-- Oracle set NLS_SORT for the session; PostgreSQL sorts by the database collation, so nothing to do.
create or replace function ca_pkg.setnlssort() returns void language plpgsql as $$
begin
end;
$$;

-- Opens the analysis of a CA document: the active header of the document, or a new header with an
-- empty characteristic, cut-off, red-flag, summary and short-term cash-flow row. Returns the header id.
-- (parameter names as EF4 passes them, upper case)
create or replace function ca_pkg.newversion("ANIDFOLDER" numeric, "ANIDDOCUMENT" numeric, "ANANALYSISTYPE" numeric,
    "ANUSERID" numeric, "AVUSERNAME" text, out "ANRESULT" numeric) language plpgsql as $$
declare
    anidfolder numeric := "ANIDFOLDER";
    aniddocument numeric := "ANIDDOCUMENT";
    ananalysistype numeric := "ANANALYSISTYPE";
    anuserid numeric := "ANUSERID";
    avusername text := "AVUSERNAME";
    vid bigint;
begin
    select idheader into vid from ca_header where documentid = aniddocument and isactive order by idheader desc limit 1;
    if vid is null then
        insert into ca_header (folderid, documentid, analysistype, createdby, createdbyid, datecreated, lastmodified, isactive)
        values (anidfolder, aniddocument, ananalysistype, avusername, anuserid, localtimestamp, localtimestamp, true)
        returning idheader into vid;
        -- the rating model of the folder's client (the partner register's RATINGMODEL)
        insert into ca_characteristic (idheader, ratingmodel, createdby, createdbyid, datecreated, lastmodified, isactive)
        values (vid, (select p.RATINGMODEL from RM_PARTNER p where p.IDPARTNER = (select min(pf.IDPARTNER) from RM_PARTNERFOLDER pf where pf.IDFOLDER = anidfolder)),
            avusername, anuserid, localtimestamp, localtimestamp, true);
        insert into ca_cutoff (idheader, createdby, createdbyid, datecreated, lastmodified, isactive)
        values (vid, avusername, anuserid, localtimestamp, localtimestamp, true);
        insert into ca_redflag (idheader, createdby, createdbyid, datecreated, lastmodified, isactive)
        values (vid, avusername, anuserid, localtimestamp, localtimestamp, true);
        insert into ca_summary (idheader, createdby, createdbyid, datecreated, lastmodified, isactive)
        values (vid, avusername, anuserid, localtimestamp, localtimestamp, true);
        insert into ca_shorttermcashflow (idheader, createdby, createdbyid, datecreated, lastmodified, isactive)
        values (vid, avusername, anuserid, localtimestamp, localtimestamp, true);
    end if;
    "ANRESULT" := vid;
end;
$$;

-- Code lists of the credit analysis, by language.
insert into ca_currency (idcurrency, code, validfrom, createdby, createdbyid, datecreated, lastmodified, isactive, language, name) values
  (1, 'CZK', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'CZ', 'Česká koruna'),
  (2, 'EUR', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'CZ', 'Euro'),
  (3, 'USD', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'CZ', 'Americký dolar'),
  (4, 'CZK', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'EN', 'Czech koruna'),
  (5, 'EUR', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'EN', 'Euro'),
  (6, 'USD', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'EN', 'US dollar')
on conflict do nothing;
insert into ca_unit (idunit, code, validfrom, createdby, createdbyid, datecreated, lastmodified, isactive, language, name, "order") values
  (1, 'THS', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'CZ', 'tisíce', 1),
  (2, 'MIL', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'CZ', 'miliony', 2),
  (3, 'THS', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'EN', 'thousands', 1),
  (4, 'MIL', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'EN', 'millions', 2)
on conflict do nothing;
insert into ca_result (idresult, code, validfrom, createdby, createdbyid, datecreated, lastmodified, isactive, language, name) values
  (1, 'OK', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'CZ', 'Vyhovuje'),
  (2, 'NOK', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'CZ', 'Nevyhovuje'),
  (3, 'OK', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'EN', 'Satisfactory'),
  (4, 'NOK', date '2000-01-01', 'ISOR', 0, date '2000-01-01', date '2000-01-01', true, 'EN', 'Unsatisfactory')
on conflict do nothing;

-- ---------------------------------------------------------------- credit-tool request data (CreditTool.DAL, by CT document)
create table if not exists CT_ZADODBERATEL (
  IDZADODBERATEL bigserial primary key,
  IDDOCUMENT bigint not null,
  ICRC varchar(4000),
  KOMODITA varchar(4000),
  MENA varchar(4000),
  NAZEV varchar(4000),
  PODIL integer,
  SPLATNOST numeric,
  TRZBY bigint,
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADDODAVATEL (
  IDZADDODAVATEL bigserial primary key,
  IDDOCUMENT bigint not null,
  ICRC varchar(4000),
  KOMODITA varchar(4000),
  MENA varchar(4000),
  NAKUPY bigint,
  NAZEV varchar(4000),
  PLATPODM varchar(4000),
  PODIL integer,
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADDLUZNIK (
  IDZADDLUZNIK bigserial primary key,
  IDDOCUMENT bigint not null,
  CASTKA numeric,
  DNYPOSPL numeric,
  ICRC varchar(4000),
  NAZEV varchar(4000),
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADSPLKALODB (
  IDZADSPLKALODB bigserial primary key,
  IDDOCUMENT bigint not null,
  ICRC varchar(4000),
  IDFREKVENCESPL bigint,
  KONSPLATNOST timestamp,
  NAZEV varchar(4000),
  SPLATKA numeric,
  UROKSAZBA numeric,
  ZAJISTENI varchar(4000),
  ZUSTATEK numeric,
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADZAKVYR (
  IDZADZAKVYR bigserial primary key,
  IDDOCUMENT bigint not null,
  ZAKAZOVAVYROBA varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADZAKVYRDETAIL (
  IDZADZAKVYRDETAIL bigserial primary key,
  IDDOCUMENT bigint not null,
  OBJEDNATEL varchar(4000),
  ICRC varchar(4000),
  NAZEVZAKAZKY varchar(4000),
  CENA numeric,
  DATUMPODPISU timestamp,
  DATUMREALIZACE timestamp,
  FAKTURACEAKT numeric,
  FAKTURACEPRISTIROK numeric,
  FAKTURACEVDALSICHLETECH numeric,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADVERITELPOSPL (
  IDZADVERITELPOSPL bigserial primary key,
  IDDOCUMENT bigint not null,
  CASTKA numeric,
  DNYPOSPL numeric,
  DODAVATEL varchar(4000),
  ICRC varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADSPLKALPRIJAT (
  IDZADSPLKALPRIJAT bigserial primary key,
  IDDOCUMENT bigint not null,
  ICRC varchar(4000),
  IDFREKVENCESPL bigint,
  KONSPLATNOST timestamp,
  NAZEV varchar(4000),
  SPLATKA numeric,
  UROKSAZBA numeric,
  ZAJISTENI varchar(4000),
  ZUSTATEK numeric,
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADODVETVI (
  IDZADODVETVI bigserial primary key,
  IDDOCUMENT bigint not null,
  KONKURENCE varchar(4000),
  PODNIKANI varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADMANAGEMENT (
  IDZADMANAGEMENT bigserial primary key,
  IDDOCUMENT bigint not null,
  POZICE varchar(4000),
  PRIJMENIAJMENO varchar(4000),
  RC varchar(4000),
  VEFUNKCIOD timestamp,
  ZNALOSTI varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADOVLADANAOSOBA (
  IDZADOVLADANAOSOBA bigserial primary key,
  IDDOCUMENT bigint not null,
  CENAPORIZENI bigint,
  ICRC varchar(4000),
  NAZEV varchar(4000),
  PODILHLASPRAVA numeric,
  PODILZAKKAP numeric,
  SOUCASNAHODNOTA bigint,
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADBLIZKAOSOBA (
  IDZADBLIZKAOSOBA bigserial primary key,
  IDDOCUMENT bigint not null,
  FUNKCEVESPOL varchar(4000),
  ICRC varchar(4000),
  NAZEV varchar(4000),
  ZASTUPCE varchar(4000),
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADSPOLUPRACBANKA (
  IDZADSPOLUPRACBANKA bigserial primary key,
  IDDOCUMENT bigint not null,
  BANKA varchar(4000),
  OBRAT numeric,
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADLEA (
  IDZADLEA bigserial primary key,
  IDDOCUMENT bigint not null,
  DATUMPORIZENIMESIC integer,
  DATUMPORIZENIROK integer,
  ICRC varchar(4000),
  KONECNASPLMESIC integer,
  KONECNASPLROK integer,
  LEASINGOVASPOL varchar(4000),
  MENA varchar(4000),
  PREDMET varchar(4000),
  PUVODNIVYSE numeric,
  SPLATNOSTAKTROK numeric,
  SPLATNOSTNASLROK numeric,
  SPLATNOSTDALSIROKY numeric,
  ZAJISTENI varchar(4000),
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADZAVPOSPLKEST (
  IDZADZAVPOSPLKEST bigserial primary key,
  IDDOCUMENT bigint not null,
  INSTITUCE varchar(4000),
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADZAVNEUVEDVROZV (
  IDZADZAVNEUVEDVROZV bigserial primary key,
  IDDOCUMENT bigint not null,
  CASTKA numeric,
  ICRC varchar(4000),
  MENA varchar(4000),
  PROTISTRANA varchar(4000),
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADVYSLEDAKT (
  IDZADVYSLEDAKT bigserial primary key,
  IDDOCUMENT bigint not null,
  KONECAKTUCOBD timestamp,
  KONECPRISTIHOHOSPROKU timestamp,
  NUTNEINVESTICE varchar(4000),
  VYKAZYKDISPOZICI varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADKOMENTAREKESSK (
  IDZADKOMENTAREKESSK bigserial primary key,
  IDDOCUMENT bigint not null,
  POHLZAVNEOBCHKOMENT varchar(4000),
  POHLZAVNEOBCHZMENY varchar(4000),
  POHLZAVOBCHKOMENT varchar(4000),
  POHLZAVOBCHZMENY varchar(4000),
  TRZBYNAKLKOMENT varchar(4000),
  TRZBYNAKLZMENY varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADVLASTSTRUKT (
  IDZADVLASTSTRUKT bigserial primary key,
  IDDOCUMENT bigint not null,
  ICRC varchar(4000),
  NAZEV varchar(4000),
  PODILHLASPRAVA integer,
  PODILZAKLKAP integer,
  TYPOSOBY varchar(4000),
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADVNITROSKUPPOLOZKY (
  IDZADVNITROSKUPPOLOZKY bigserial primary key,
  IDDOCUMENT bigint not null,
  TYP varchar(4000),
  HODNOTA bigint,
  IDFREKVENCESPL bigint,
  IDPARTNERRADEK bigint not null,
  IDPARTNERSLOUPEC bigint not null,
  PARTNERRADEKZESSK boolean not null default false,
  PARTNERSLOUPECZESSK boolean not null default false,
  PLATMORALKA varchar(4000),
  SPLKALSPLATKA numeric,
  SPLKALZUSTATEK numeric,
  SPLATNOST timestamp,
  UROKSAZBA numeric,
  ZAJISTENI varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADZARUKY (
  IDZADZARUKY bigserial primary key,
  IDDOCUMENT bigint not null,
  TYP varchar(4000),
  CASTKA numeric,
  ICRCRUCITELRUCENY varchar(4000),
  ICORCVERITELBENEFICIENT varchar(4000),
  MENA varchar(4000),
  NAZEVRUCITELRUCENY varchar(4000),
  NAZEVVERITELBENEFICIENT varchar(4000),
  PLATNOSTDO timestamp,
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADROZCLVYSLEDOVKY (
  IDZADROZCLVYSLEDOVKY bigserial primary key,
  IDDOCUMENT bigint not null,
  TYP varchar(4000),
  KDATU numeric,
  KEKONCIROKU numeric,
  NAZEVPOLOZKY varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADFXKURZROZDILY (
  IDZADFXKURZROZDILY bigserial primary key,
  IDDOCUMENT bigint not null,
  TYP varchar(4000),
  AKTOBDNEREALIZOVANE numeric,
  AKTOBDREALIZOVANE numeric,
  MINOBDNEREALIZOVANE numeric,
  MINOBDREALIZOVANE numeric,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADZPETNYLEASING (
  IDZADZPETNYLEASING bigserial primary key,
  IDDOCUMENT bigint not null,
  KOMENTAR varchar(4000),
  ZPETNYLEAS varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADFXKOMENTAR (
  IDZADFXKOMENTAR bigserial primary key,
  IDDOCUMENT bigint not null,
  KOMENTARFXRIZIKO varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADVYSLPOLOZKYG (
  IDZADVYSLPOLOZKYG bigserial primary key,
  IDDOCUMENT bigint not null,
  ROZPOUSTENIOP numeric,
  ROZPOUSTENIOPKDATU numeric,
  ROZPUSTENIREZERV numeric,
  ROZPOUSTENIREZERVKDATU numeric,
  TVORBAOP numeric,
  TVORBAOPKDATU numeric,
  TVORBAREZERV numeric,
  TVORBAREZERVKDATU numeric,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADPOPISPOZUBANK (
  IDZADPOPISPOZUBANK bigserial primary key,
  IDDOCUMENT bigint not null,
  KOMENTAR varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADPROHLASENI (
  IDZADPROHLASENI bigserial primary key,
  IDDOCUMENT bigint not null,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZADSEZNAMPRILOH (
  IDZADSEZNAMPRILOH bigserial primary key,
  IDDOCUMENT bigint not null,
  EDITED timestamp,
  EDITEDBY varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000)
);
create table if not exists CT_ZADPARTNERCT (
  IDZADPARTNERCT bigserial primary key,
  NAZEV varchar(4000),
  ICRC varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_ZAVAZKYPOHLEDAVKY (
  IDZAVAZKYPOHLEDAVKY bigserial primary key,
  IDDOCUMENT bigint not null,
  POHLOBCHSTYKPOSOBD numeric, POHLOBCHSTYKAKTOBD numeric,
  OPRAVNEPOLOZKYPOSOBD numeric, OPRAVNEPOLOZKYAKTOBD numeric,
  POSKYTNUTEZALOHYPOSOBD numeric, POSKYTNUTEZALOHYAKTOBD numeric,
  ZAVOBCHSTYKPOSOBD numeric, ZAVOBCHSTYKAKTOBD numeric,
  PRIJATEZALOHYPOSOBD numeric, PRIJATEZALOHYAKTOBD numeric,
  POHLDOSPLPOSOBD numeric, POHLDOSPLPOSOBDP numeric, POHLDOSPLAKTOBD numeric, POHLDOSPLAKTOBDP numeric,
  POHLPOSPLPOSOBD numeric, POHLPOSPLPOSOBDP numeric, POHLPOSPLAKTOBD numeric, POHLPOSPLAKTOBDP numeric,
  POHLPOSPLDO30POSOBD numeric, POHLPOSPLDO30POSOBDP numeric, POHLPOSPLDO30AKTOBD numeric, POHLPOSPLDO30AKTOBDP numeric,
  POHLPOSPLDO90POSOBD numeric, POHLPOSPLDO90POSOBDP numeric, POHLPOSPLDO90AKTOBD numeric, POHLPOSPLDO90AKTOBDP numeric,
  POHLPOSPLDO180POSOBD numeric, POHLPOSPLDO180POSOBDP numeric, POHLPOSPLDO180AKTOBD numeric, POHLPOSPLDO180AKTOBDP numeric,
  POHLPOSPLDO360POSOBD numeric, POHLPOSPLDO360POSOBDP numeric, POHLPOSPLDO360AKTOBD numeric, POHLPOSPLDO360AKTOBDP numeric,
  POHLPOSPLNAD360POSOBD numeric, POHLPOSPLNAD360POSOBDP numeric, POHLPOSPLNAD360AKTOBD numeric, POHLPOSPLNAD360AKTOBDP numeric,
  PODILPOHNAD90POSOBD numeric, PODILPOHNAD90POSOBDP numeric, PODILPOHNAD90AKTOBD numeric, PODILPOHNAD90AKTOBDP numeric,
  ZAVDOSPLPOSOBD numeric, ZAVDOSPLPOSOBDP numeric, ZAVDOSPLAKTOBD numeric, ZAVDOSPLAKTOBDP numeric,
  ZAVPOSPLPOSOBD numeric, ZAVPOSPLPOSOBDP numeric, ZAVPOSPLAKTOBD numeric, ZAVPOSPLAKTOBDP numeric,
  ZAVPOSPLDO30POSOBD numeric, ZAVPOSPLDO30POSOBDP numeric, ZAVPOSPLDO30AKTOBD numeric, ZAVPOSPLDO30AKTOBDP numeric,
  ZAVPOSPLDO90POSOBD numeric, ZAVPOSPLDO90POSOBDP numeric, ZAVPOSPLDO90AKTOBD numeric, ZAVPOSPLDO90AKTOBDP numeric,
  ZAVPOSPLDO180POSOBD numeric, ZAVPOSPLDO180POSOBDP numeric, ZAVPOSPLDO180AKTOBD numeric, ZAVPOSPLDO180AKTOBDP numeric,
  ZAVPOSPLDO360POSOBD numeric, ZAVPOSPLDO360POSOBDP numeric, ZAVPOSPLDO360AKTOBD numeric, ZAVPOSPLDO360AKTOBDP numeric,
  ZAVPOSPLNAD360POSOBD numeric, ZAVPOSPLNAD360POSOBDP numeric, ZAVPOSPLNAD360AKTOBD numeric, ZAVPOSPLNAD360AKTOBDP numeric,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_VWZADVYSLEDAKTUKAZ (
  IDVWZADVYSLEDAKTUKAZ bigserial primary key,
  IDDOCUMENT bigint not null,
  PORADI integer,
  NAZEV varchar(4000),
  AKTOBDOBI numeric,
  PRISTIROK numeric,
  KOMENTAR varchar(4000)
);
create table if not exists CT_BUSINESSINFO (
  IDBUSINESSINFO bigserial primary key,
  IDDOCUMENT bigint not null,
  CZKONLY boolean,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFYDATE timestamp,
  MODIFYBY varchar(4000)
);
create table if not exists CT_BASICINFO (
  IDBASICINFO bigserial primary key,
  IDDOCUMENT bigint not null,
  ISGCC boolean,
  RATING varchar(4000),
  RATINGTYPE varchar(4000),
  SEASON varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFYDATE timestamp,
  MODIFYBY varchar(4000)
);
create table if not exists CT_LIMITCALCULATORDATA (
  IDLIMITCALCULATORDATA bigserial primary key,
  IDDOCUMENT bigint not null,
  FIRSTCOMP varchar(4000),
  SECONDCOMP varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFYDATE timestamp,
  MODIFYBY varchar(4000)
);
create table if not exists CT_PREGRADINGCALCULATION (
  IDPREGRADINGCALCULATION bigserial primary key,
  IDDOCUMENT bigint not null,
  PREGRADINGSUMMARYMARK varchar(4000)
);
create table if not exists CT_UCETNIDATAHLAVICKA (
  IDUCETNIDATAHLAVICKA bigserial primary key,
  IDDOCUMENT bigint not null,
  PROVOZNIFI varchar(4000),
  SEZONOST varchar(4000),
  MENA varchar(4000),
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFIED timestamp,
  MODIFIEDBY varchar(4000)
);
create table if not exists CT_UCETNIDATAVYKAZY (
  IDUCETNIDATAVYKAZY bigserial primary key,
  IDDOCUMENT bigint not null,
  RCBSEASONFROM timestamp not null,
  RCBSEASONTO timestamp not null,
  SEZONNI varchar(4000)
);
create table if not exists CT_EXPORTIMPORT (
  IDEXPORTIMPORT bigserial primary key,
  IDDOCUMENT bigint not null,
  IDFILESTORE bigint,
  TYPDOKUMENTU integer
);
create table if not exists CT_CODEBOOK (
  IDCODEBOOK bigserial primary key,
  NAME varchar(4000),
  CODE varchar(4000)
);
create table if not exists CT_FXOPERATION (
  IDFXOPERATION bigserial primary key,
  IDDOCUMENT bigint not null,
  OPERATIONTYPE varchar(4000),
  COMMENTARY varchar(4000),
  CURRENCYCODE varchar(4000),
  PRICE numeric,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFYDATE timestamp,
  MODIFYBY varchar(4000)
);
create table if not exists CT_HEDGING (
  IDHEDGING bigserial primary key,
  IDDOCUMENT bigint not null,
  COMMENTARY varchar(4000),
  CURRENCYCODE varchar(4000),
  ENDING timestamp,
  PRICE numeric,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFYDATE timestamp,
  MODIFYBY varchar(4000)
);
create table if not exists CT_LOAN (
  IDLOAN bigserial primary key,
  IDDOCUMENT bigint not null,
  ACTUALLIMIT numeric,
  ACTUALPUMPING numeric,
  ANNUITY numeric,
  CREDITOR varchar(4000),
  CURRENCYCODE varchar(4000),
  ICRC varchar(4000),
  MATURITYOFCREDIT timestamp,
  PRODUCTTYPENAME varchar(4000),
  PRODUCTTYPECOMPLETION varchar(4000),
  VYSESPLATEK numeric,
  CREATED timestamp,
  CREATEDBY varchar(4000),
  MODIFYDATE timestamp,
  MODIFYBY varchar(4000)
);
create table if not exists CT_LIMITSCALCULATION (
  IDLIMITSCALCULATION bigserial primary key,
  IDDOCUMENT bigint not null,
  LIMITTYPE varchar(20) not null
);

-- ---------------------------------------------------------------- questionnaires (Dotazniky)
create table if not exists DQ_CONTROLITEM (IDCONTROLITEM bigint primary key, CODE varchar(50) not null);
create table if not exists DQ_TEMPLATEQUESTIONNAIRE (IDTEMPLATEQUESTIONNAIRE bigint primary key, CODE varchar(50) not null unique, TITLE varchar(500));
create table if not exists DQ_TEMPLATEQUESTION (
  IDTEMPLATEQUESTION bigint primary key,
  IDTEMPLATEQUESTIONNAIRE bigint not null references DQ_TEMPLATEQUESTIONNAIRE,
  QUESTIONINDEX integer not null,
  NAME varchar(2000),
  IDCONTROLITEM bigint not null references DQ_CONTROLITEM
);
create table if not exists DQ_TEMPLATEANSWER (
  IDTEMPLATEANSWER bigint primary key,
  IDTEMPLATEQUESTION bigint not null references DQ_TEMPLATEQUESTION,
  ANSWERINDEX integer not null,
  TITLE varchar(500),
  POINTS numeric
);
create table if not exists DQ_QUESTIONNAIRE (
  IDQUESTIONNAIRE bigserial primary key,
  IDTEMPLATEQUESTIONNAIRE bigint not null references DQ_TEMPLATEQUESTIONNAIRE,
  IDDOCUMENT bigint not null,
  NAME varchar(500),
  NOTE varchar(4000),
  VALUATIONDESCRIPTION varchar(500),
  CREATED timestamp,
  CREATEDBY varchar(100),
  MODIFIED timestamp,
  MODIFIEDBY varchar(100),
  unique (IDDOCUMENT, IDTEMPLATEQUESTIONNAIRE)
);
create table if not exists DQ_QUESTION (
  IDQUESTION bigserial primary key,
  IDQUESTIONNAIRE bigint not null references DQ_QUESTIONNAIRE,
  IDTEMPLATEQUESTION bigint not null references DQ_TEMPLATEQUESTION,
  NAME varchar(2000),
  ISIRRELEVANT smallint not null default 0,
  IRRELEVANTCOMMENT varchar(4000)
);
create table if not exists DQ_ANSWER (
  IDANSWER bigserial primary key,
  IDQUESTION bigint not null references DQ_QUESTION,
  IDTEMPLATEANSWER bigint references DQ_TEMPLATEANSWER,
  COMMENTVALUE varchar(4000)
);

insert into DQ_CONTROLITEM (IDCONTROLITEM, CODE) values
  (1, 'RadioButtonList'), (2, 'RadioButtonListText'), (3, 'TitRadekRBtnVertArea'), (4, 'TextBox')
on conflict do nothing;

-- The templates the portal names: the credit tool's five (CTManagement: the CTInfo management page) and the credit analysis' eight, each with
-- one assessment question (answers scored 1-3) and one free-text question.
insert into DQ_TEMPLATEQUESTIONNAIRE (IDTEMPLATEQUESTIONNAIRE, CODE, TITLE) values
  (1, 'CTProcessingSegmentation', 'Typ procesu'),
  (2, 'CTKOCriteriaAfter', 'KO kritéria'),
  (3, 'CTRedFlags', 'Red flags'),
  (4, 'CTSegmentationAnalyze', 'Segmentace'),
  (5, 'CTManagement', 'Management'),
  (11, 'CABranch', 'Odvětví'),
  (12, 'CAProprietaryStructure', 'Vlastnická struktura'),
  (13, 'CAManagement', 'Management'),
  (14, 'CACustomers', 'Odběratelé'),
  (15, 'CASuppliers', 'Dodavatelé'),
  (16, 'CAFinInstitutions', 'Finanční instituce'),
  (17, 'CAFinSituationActual', 'Současná finanční situace'),
  (18, 'CAFinSituationFuture', 'Budoucí finanční situace')
on conflict do nothing;
insert into DQ_TEMPLATEQUESTION (IDTEMPLATEQUESTION, IDTEMPLATEQUESTIONNAIRE, QUESTIONINDEX, NAME, IDCONTROLITEM)
select t.IDTEMPLATEQUESTIONNAIRE * 10 + q.i, t.IDTEMPLATEQUESTIONNAIRE, q.i, q.name, q.ctl
from DQ_TEMPLATEQUESTIONNAIRE t
cross join (values (1, 'Celkové hodnocení', 1), (2, 'Komentář', 4)) as q(i, name, ctl)
on conflict do nothing;
insert into DQ_TEMPLATEANSWER (IDTEMPLATEANSWER, IDTEMPLATEQUESTION, ANSWERINDEX, TITLE, POINTS)
select q.IDTEMPLATEQUESTION * 10 + a.i, q.IDTEMPLATEQUESTION, a.i, a.title, a.points
from DQ_TEMPLATEQUESTION q
cross join (values (1, 'Dobré', 3), (2, 'Průměrné', 2), (3, 'Špatné', 1)) as a(i, title, points)
where q.IDCONTROLITEM = 1
on conflict do nothing;

-- Code book of the credit tool (payment frequencies).
insert into CT_CODEBOOK (IDCODEBOOK, CODE, NAME) values
  (1, 'MONTHLY', 'Měsíčně'), (2, 'QUARTERLY', 'Čtvrtletně'), (3, 'YEARLY', 'Ročně')
on conflict do nothing;

-- ---------------------------------------------------------------- credit-tool folders (006 CT_Folder) on the ESS folder tables
alter table RM_FOLDER add column if not exists DATEINSERT timestamp;
alter table RM_FOLDER add column if not exists DATECLOSED timestamp;
alter table RM_FOLDER add column if not exists NOTE varchar(4000);
alter table RM_FOLDER add column if not exists CREATEDBY varchar(100);
alter table RM_FOLDER add column if not exists CREATEDAT timestamp;
alter table RM_FOLDER add column if not exists IDUSERLASTLYEDITEDBY bigint;
alter table RM_FOLDER add column if not exists LASTLYEDITEDBY varchar(100);
alter table RM_FOLDER add column if not exists LASTLYEDITEDAT timestamp;
alter table RM_PARTNERFOLDER add column if not exists IDPARTNERFOLDER bigint;
alter table RM_PARTNERFOLDER add column if not exists IDPARTNERFOLDERTYPE bigint;
alter table RM_PARTNERFOLDER add column if not exists CREATEDBY varchar(100);
alter table RM_PARTNERFOLDER add column if not exists CREATEDAT timestamp;
alter table RM_DOCUMENT add column if not exists CODE varchar(100);
alter table RM_DOCUMENT add column if not exists IDPARTNER bigint;
alter table RM_DOCUMENT add column if not exists IDUSERCREATEDBY bigint;
alter table RM_DOCUMENT add column if not exists ISSUED timestamp;
alter table RM_DOCUMENT add column if not exists MANUALLYCREATED varchar(1);
alter table RM_DOCUMENT add column if not exists CREATEDBY varchar(100);
alter table RM_DOCUMENT add column if not exists CREATEDAT timestamp;
alter table RM_DOCUMENT add column if not exists IDDOCUMENTCLONEDFROM bigint;
alter table RM_DOCUMENT add column if not exists LASTLYAUTHDATE timestamp;
alter table RM_DOCUMENT add column if not exists LASTLYAUTHBY bigint;
alter table RM_DOCUMENT add column if not exists IDUSEREDITEDBY bigint;
alter table RM_DOCUMENT add column if not exists LASTLYEDITEDBY varchar(100);
alter table RM_DOCUMENT add column if not exists LASTLYEDITEDAT timestamp;
alter table RM_DOCINFOLDER add column if not exists IDDOCINFOLDER bigint;
alter table RM_DOCINFOLDER add column if not exists CREATEDBY varchar(100);
alter table RM_DOCINFOLDER add column if not exists CREATEDAT timestamp;
alter table RM_CURRENCY add column if not exists VALIDFROM timestamp not null default timestamp '2000-01-01';
alter table RM_CURRENCY add column if not exists VALIDTO timestamp not null default timestamp '2999-01-01';
alter table RM_CURRENCY add column if not exists ORDERNUM1 integer;
alter table RM_COUNTRY add column if not exists VALIDFROM timestamp not null default timestamp '2000-01-01';
alter table RM_COUNTRY add column if not exists VALIDTO timestamp not null default timestamp '2999-01-01';

create table if not exists RM_PARTNERFOLDERTYPE (IDPARTNERFOLDERTYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create table if not exists RM_FOLDERSTATE (IDFOLDERSTATE bigint primary key, IDFOLDER bigint not null, IDFOLDERSTATETYPE bigint not null,
  IDUSER bigint, VALIDFROM timestamp not null, VALIDTO timestamp not null, CREATEDBY varchar(100), CREATEDAT timestamp,
  LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create table if not exists RM_DOCUMENTSTATE (IDDOCUMENTSTATE bigint primary key, IDDOCUMENT bigint not null, IDDOCUMENTSTATETYPE bigint not null,
  IDUSER bigint, VALIDFROM timestamp not null, VALIDTO timestamp not null, CREATEDBY varchar(100), CREATEDAT timestamp);
create table if not exists RM_SEQUENCECODE (CODE varchar(50) primary key, CURRENTVALUE bigint not null);
create table if not exists ID_CORPANALYSISREL (IDCORPANALYSISREL bigserial primary key, IDANALYSIS bigint not null, IDCORP bigint,
  VALIDFROM timestamp not null, VALIDTO timestamp not null);
create table if not exists ID_SECTORINDUSTRY (IDSECTORINDUSTRY bigserial primary key, IDSECTOR bigint not null, IDINDUSTRY bigint not null,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create sequence if not exists RM_FOLDER_SEQ start 100000;
create sequence if not exists RM_FOLDERSTATE_SEQ start 1000;
create sequence if not exists RM_PARTNERFOLDER_SEQ start 1000;
create sequence if not exists RM_DOCUMENT_SEQ start 100000;
create sequence if not exists RM_DOCUMENTSTATE_SEQ start 1000;
create sequence if not exists RM_DOCINFOLDER_SEQ start 1000;
create sequence if not exists RM_FOLDERRELATIONSHIP_SEQ start 1000;
create table if not exists RM_FOLDERRELATIONSHIP (IDFOLDERRELATIONSHIP bigint primary key, IDFOLDER1 bigint not null, IDFOLDER2 bigint not null,
  IDDOCUMENT bigint, IDFOLDERRELATIONSHIPTYPE bigint, VALIDFROM timestamp not null default timestamp '2000-01-01',
  VALIDTO timestamp not null default timestamp '2999-01-01', CREATEDBY varchar(100), CREATEDAT timestamp);
-- attachments of the analysis (part 009 lists them with the step and flag they were added in)
alter table RM_ATTACHMENT add column if not exists IDSTEPCREATEDAT bigint;
alter table RM_ATTACHMENT add column if not exists FLAG varchar(1) default 'N';

-- Folder and document types and states of the credit tool and the analysis (ids the code names: document type 2001,
-- partner-folder type 1, folder-relationship type 5) and one partner to open folders for.
insert into RM_FOLDERTYPE (IDFOLDERTYPE, CODE, NAME) values (105, 'CREDITTOOL', 'CreditTool'), (106, 'ANALYSISFILE_CORP', 'Úvěrová analýza'),
  (103, 'SIMPLE', 'Úvěrová analýza - zjednodušená'), (104, 'STANDART', 'Úvěrová analýza - standardní')
on conflict do nothing;
insert into RM_PARTNER (IDPARTNER, IDPARTNERTYPE, NAME, RATINGMODEL) values (990201, 1, 'Credit Tool klient s.r.o.', 'CORP') on conflict do nothing;
insert into RM_FOLDERSTATETYPE (IDFOLDERSTATETYPE, CODE, NAME) values
  (2001, 'AUTHORIZED', 'Autorizovaný'), (2002, 'REJTOCOMP', 'Vrácen k doplnění'), (2003, 'REJTOREVI', 'Vrácen k revizi'),
  (2004, 'SENDTOANA', 'Odeslán na analýzu'), (2005, 'CLOSEWANA', 'Uzavřen s analýzou'), (2006, 'CLOSEWOANA', 'Uzavřen bez analýzy')
on conflict do nothing;
insert into RM_FOLDERUSERTYPE (IDFOLDERUSERTYPE, CODE, NAME) values (2001, 'AUTHOR', 'Autor') on conflict do nothing;
insert into RM_PARTNERFOLDERTYPE (IDPARTNERFOLDERTYPE, CODE, NAME) values (1, 'MAINBORROWER', 'Hlavní dlužník') on conflict do nothing;
insert into RM_DOCUMENTTYPE (IDDOCUMENTTYPE, CODE, NAME) values (2001, 'CREDITTOOL', 'Credit Tool'),
  (101, 'CREDITANALYSIS', 'Úvěrová analýza'), (102, 'ANALYSIS', 'Přílohy analýzy') on conflict do nothing;
insert into RM_DOCUMENTSTATETYPE (IDDOCUMENTSTATETYPE, CODE, NAME) values (2001, 'AUTH', 'Autorizovaný') on conflict do nothing;
-- rating world group 'Undefined' (011 RatingSegment.Undefined): the rating scale of each rating model, as the analysis offers it
insert into RM_RATINGWORLDGROUP (IDRATINGWORLDGROUP, CODE) values (3, 'Undefined') on conflict do nothing;
insert into RM_RATINGWORLDINGRP (IDRATINGWORLDGROUP, IDRATINGWORLD, IDRATINGSEGMENT) select 3, IDRATINGWORLD, IDRATINGSEGMENT from RM_RATINGWORLDINGRP
  where IDRATINGWORLDGROUP = 1 and not exists (select 1 from RM_RATINGWORLDINGRP where IDRATINGWORLDGROUP = 3);

-- Credit-tool code lists (RM_LIST groups the CT_List constants name).
insert into RM_LISTGROUP (IDLISTGROUP, CODE, NAME) values
  (2001, 'C_AA_SECTOR', 'Sektor'), (2002, 'C_AA_SECTINDUSTRY', 'Odvětví sektoru'), (2003, 'C_AA_PREGRADING', 'Pregrading'),
  (2004, 'C_AA_STRATEGIE', 'Strategie'), (2005, 'C_AA_LIMITMACHINE', 'Limitní kalkulačka'), (2006, 'C_AA_BGLIMIT', 'Limit bankovních záruk')
on conflict do nothing;
insert into RM_LIST (IDLIST, IDLISTGROUP, CODE, NAME) values
  (200101, 2001, 'AGRI', 'Zemědělství'), (200102, 2001, 'INDU', 'Průmysl'),
  (200201, 2002, 'CROP', 'Rostlinná výroba'), (200202, 2002, 'MACH', 'Strojírenství')
on conflict do nothing;
insert into ID_SECTORINDUSTRY (IDSECTORINDUSTRY, IDSECTOR, IDINDUSTRY) values (1, 200101, 200201), (2, 200102, 200202)
on conflict do nothing;

-- The portal's first analyses: one client with a simple analysis (folder 1001), a standard one (1002) and the
-- CreditTool folder the standard one belongs to (1003), in process, so that the screens open on a new database and can be changed
-- (/app/MainFrame.aspx?IdTab=Rcb&PgUrl=CreditAnalysis%2fCA_Analysis.ascx&IdFolder=1001).
insert into RM_PARTNER (IDPARTNER, NAME, RATINGMODEL) values (1001, 'Klient a.s.', 'CORP') on conflict do nothing;
insert into RM_FOLDER (IDFOLDER, CODE, NAME, IDFOLDERTYPE, IDFOLDERSTATETYPE) values
  (1001, 'UA/2026/1', 'Zjednodušená analýza', 103, 3), (1002, 'UA/2026/2', 'Standardní analýza', 104, 3),
  (1003, 'CT/2026/1', 'CreditTool klienta', 105, 3);
insert into RM_PARTNERFOLDER (IDPARTNER, IDFOLDER, IDPARTNERFOLDERTYPE) values (1001, 1001, 1), (1001, 1002, 1), (1001, 1003, 1);
insert into RM_FOLDERSTATE (IDFOLDERSTATE, IDFOLDER, IDFOLDERSTATETYPE, VALIDFROM, VALIDTO) values (nextval('RM_FOLDERSTATE_SEQ'), 1003, 3, timestamp '2000-01-01', timestamp '2999-01-01');
insert into RM_FOLDERUSER (IDFOLDERUSER, IDUSER, IDFOLDER, IDFOLDERUSERTYPE, VALIDFROM, VALIDTO) values (nextval('RM_FOLDERUSER_SEQ'), 1, 1003, 2001, timestamp '2000-01-01', timestamp '2999-01-01');
insert into RM_DOCUMENT (IDDOCUMENT, IDDOCUMENTTYPE, IDDOCUMENTSTATETYPE, NAME, VERSION) values
  (1101, 101, 3, 'UA', 1), (1102, 102, 3, 'Přílohy', 1), (1103, 101, 3, 'UA', 1), (1104, 102, 3, 'Přílohy', 1),
  (1105, 2001, 3, 'CT', 1);
update RM_DOCUMENT set CREATEDAT = now(), IDUSERCREATEDBY = 1 where IDDOCUMENT = 1105;
update RM_FOLDER set DATEINSERT = now() where IDFOLDER = 1003;
insert into RM_DOCINFOLDER (IDDOCUMENT, IDFOLDER) values (1101, 1001), (1102, 1001), (1103, 1002), (1104, 1002), (1105, 1003);
insert into RM_FOLDERRELATIONSHIP (IDFOLDERRELATIONSHIP, IDFOLDER1, IDFOLDER2, IDDOCUMENT, IDFOLDERRELATIONSHIPTYPE, CREATEDBY, CREATEDAT)
  values (1001, 1003, 1002, 1105, 5, 'isor', now());
-- the basic and business information of the client's CreditTool document (the standard analysis' Detail tab reads them)
insert into CT_BASICINFO (IDDOCUMENT, ISGCC, CREATED, CREATEDBY) values (1105, false, now(), 'isor');
insert into CT_BUSINESSINFO (IDDOCUMENT, CZKONLY, CREATED, CREATEDBY) values (1105, false, now(), 'isor');
do $$ begin
  perform ca_pkg.newversion(1001, 1101, 0, 1, 'isor');
  perform ca_pkg.newversion(1002, 1103, 1, 1, 'isor');
end $$;
