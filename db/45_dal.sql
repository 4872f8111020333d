-- Deal-pipeline DAL (part 020, EF4 model ISOR_DP_Entities: NORSATIX.Isor.DealPipeline.DAL/Model/DealPipelineModel.ssdl)
-- and common registers DAL (part 023, EF4 model RegistersEntities: NORSATIX.Isor.Common.DAL/Model/RegistersModel.ssdl).
-- Column names are the lower-cased property names of the entity classes; the columns of the independent
-- associations are <role>id (020) and id<role> (023).

create table if not exists dp_fronta (
  id bigint primary key,
  accountmanagerid bigint not null,
  slozkaid bigint not null,
  vlastnikid bigint,
  vefronteod timestamp not null,
  vefrontedo timestamp,
  gcclimit numeric not null,
  maxtenor integer not null,
  datumpredani timestamp not null,
  partnerid bigint,
  typschvalovani text,
  lastmodified timestamp not null,
  isactive boolean not null,
  typregionu boolean not null,
  typanalyzyid bigint);
create table if not exists dp_nastaveniuzivatele (
  id bigint primary key,
  typanalyzyid bigint,
  isactive boolean not null,
  pracovnikregionuid bigint not null);
create table if not exists dp_nedostupnost (
  id bigint primary key,
  uzivatelid bigint not null,
  nedostupnostod timestamp not null,
  nedostupnostdo timestamp not null,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists dp_pracovnikregionu (
  id bigint primary key,
  uzivatelid bigint not null,
  role text not null,
  isactive boolean not null,
  regionid bigint not null);
create table if not exists dp_region (
  id bigint primary key,
  nazevregionu text not null,
  typregionu text not null,
  platnostod timestamp not null,
  platnostdo timestamp not null,
  isactive boolean not null);
create table if not exists dp_slozkaanalyzy (
  id bigint primary key,
  slozkaid bigint not null,
  lastmodified timestamp not null,
  isactive boolean not null,
  frontaid bigint not null);
create table if not exists dp_typanalyzy (
  id bigint primary key,
  kodanalyzy text not null,
  isactive boolean not null);

insert into dp_typanalyzy (id, kodanalyzy, isactive) values
  (1, 'FULL', true),
  (2, 'SIMPLE', true)
on conflict do nothing;
insert into dp_region (id, nazevregionu, typregionu, platnostod, platnostdo, isactive) values
  (1, 'Praha', 'R', timestamp '2000-01-01', timestamp '2999-12-31', true),
  (2, 'Automotive', 'I', timestamp '2000-01-01', timestamp '2999-12-31', true),
  (3, 'Simple', 'S', timestamp '2000-01-01', timestamp '2999-12-31', true),
  (4, 'Brno', 'R', timestamp '2000-01-01', timestamp '2001-01-01', true)
on conflict do nothing;
insert into dp_pracovnikregionu (id, uzivatelid, role, isactive, regionid) values
  (1, 1, 'MR', true, 1),
  (2, 2, 'MR', true, 2),
  (3, 1, 'AM', true, 2)
on conflict do nothing;
insert into dp_nastaveniuzivatele (id, typanalyzyid, isactive, pracovnikregionuid) values
  (1, 1, true, 1),
  (2, null, true, 1)
on conflict do nothing;
insert into dp_fronta (id, accountmanagerid, slozkaid, vlastnikid, vefronteod, vefrontedo, gcclimit, maxtenor, datumpredani,
  partnerid, typschvalovani, lastmodified, isactive, typregionu, typanalyzyid) values
  (1, 1, 950001, null, timestamp '2026-01-05 08:00:00', null, 1000000, 12, timestamp '2026-01-05 08:00:00', 1, 'STD', timestamp '2026-01-05 08:00:00', true, false, 1),
  (2, 1, 950002, 2, timestamp '2026-01-06 08:00:00', timestamp '2026-01-07 16:30:00', 500000, 24, timestamp '2026-01-06 08:00:00', null, 'STD', timestamp '2026-01-07 16:30:00', true, true, null)
on conflict do nothing;
-- the folder of queue entry 1 (Fronta.Slozka reads it through FolderDirectory)
insert into RM_FOLDER (IDFOLDER, CODE, NAME) values (950001, 'DP/1', 'Deal pipeline') on conflict do nothing;
insert into dp_slozkaanalyzy (id, slozkaid, lastmodified, isactive, frontaid) values
  (1, 950001, timestamp '2026-01-05 08:00:00', true, 1)
on conflict do nothing;
insert into dp_nedostupnost (id, uzivatelid, nedostupnostod, nedostupnostdo, lastmodified, isactive) values
  (1, 2, timestamp '2026-01-01', timestamp '2026-01-10', timestamp '2026-01-01', true),
  (2, 2, timestamp '2026-02-01', timestamp '2026-02-05', timestamp '2026-01-01', true)
on conflict do nothing;

-- RegistersEntities.SetNlsSort (function import; Oracle set the session's NLS sort, PostgreSQL sorts by the collation).
create schema if not exists registers_pkg;
create or replace function registers_pkg.setnlssort() returns void language plpgsql as $$
begin
end;
$$;

create table if not exists reg_accounttype (
  idaccounttype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_acctype2prodclass (
  idacctype2prodclass bigint primary key,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  idaccounttype bigint not null,
  idproductclass bigint not null);
create table if not exists reg_acctype2ratecodct (
  idacctype2ratecodct bigint primary key,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  idaccounttype bigint not null,
  idratecodecategory bigint not null);
create table if not exists reg_bank (
  idbank bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_changenondrawingup (
  idchangenondrawingup bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_collateralstatus (
  idcollateralstatus bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_collateraltype (
  idcollateraltype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  collateraltypemidasid bigint);
create table if not exists reg_collateraltypemidas (
  idcollateraltypemidas bigint not null,
  code text not null,
  name text not null,
  validfrom timestamp not null,
  validto timestamp not null,
  created timestamp not null,
  createdby text not null,
  isactive boolean not null,
  lastmodified timestamp,
  modifiedby text,
  primary key (idcollateraltypemidas, code, name, validfrom, validto, created, createdby, isactive));
create table if not exists reg_currency (
  idcurrency bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_currency2schcod (
  idcurrency2schcod bigint primary key,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  idcurrency bigint not null,
  idschemecode bigint not null);
create table if not exists reg_dayoftheweek (
  iddayofweek bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_debitaccountflag (
  iddebitaccountflag bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_drawingpowertype (
  iddrawingpowertype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_eventid (
  ideventid bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_eventid2eventtype (
  ideventid2eventtype bigint primary key,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  ideventid bigint not null,
  ideventtype bigint not null,
  idschemecode bigint not null);
create table if not exists reg_eventtype (
  ideventtype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_facilitytype (
  idfacilitytype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_feetype (
  idfeetype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_frequency (
  idfrequency bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_linkto (
  idlinkto bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_participationtype (
  idparticipationtype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_productclass (
  idproductclass bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  longcode text);
create table if not exists reg_productgroup (
  idproductgroup bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_productpurpose (
  idproductpurpose bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_producttype (
  idproducttype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_ratecodct2ratecod (
  idratecodct2ratecod bigint primary key,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  idratecodecategory bigint not null,
  idratecode bigint not null);
create table if not exists reg_ratecode (
  idratecode bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_ratecodecategory (
  idratecodecategory bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_repaymentaccounttype (
  idrepaymentaccounttype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_repaymentmove (
  idrepaymentmove bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_repaymentscheduletype (
  idrepaymentscheduletype bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_repricingholidayhandling (
  idrepricingholidayhandling bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);
create table if not exists reg_schcod2prodclass (
  idschcod2prodclass bigint primary key,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  idproductclass bigint not null,
  idschemecode bigint not null);
create table if not exists reg_schemecode (
  idschemecode bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null,
  idaccounttype bigint not null);
create table if not exists reg_status (
  idstatus bigint primary key,
  name text not null,
  namecz text,
  created timestamp not null,
  lastmodified timestamp not null,
  isactive boolean not null,
  code integer not null,
  createdbyofficerid bigint not null,
  modifiedbyofficerid bigint,
  validfrom timestamp not null,
  validto timestamp);
create table if not exists reg_weekofthemonth (
  idweekofmonth bigint primary key,
  code text,
  name text not null,
  namecz text,
  validfrom timestamp not null,
  validto timestamp,
  createdbyofficerid numeric not null,
  created timestamp not null,
  modifiedbyofficerid numeric,
  lastmodified timestamp not null,
  isactive boolean not null);

insert into reg_accounttype (idaccounttype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'ACC1', 'Accounttype 1', 'Accounttype 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'ACC2', 'Accounttype 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_acctype2prodclass (idacctype2prodclass, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, idaccounttype, idproductclass) values
  (1, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1),
  (2, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1)
on conflict do nothing;
insert into reg_acctype2ratecodct (idacctype2ratecodct, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, idaccounttype, idratecodecategory) values
  (1, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1),
  (2, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1)
on conflict do nothing;
insert into reg_bank (idbank, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, '0800', 'Ceska sporitelna', 'Česká spořitelna', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, '5500', 'Raiffeisenbank', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_changenondrawingup (idchangenondrawingup, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'CHA1', 'Changenondrawingup 1', 'Changenondrawingup 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'CHA2', 'Changenondrawingup 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_collateralstatus (idcollateralstatus, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'COL1', 'Collateralstatus 1', 'Collateralstatus 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'COL2', 'Collateralstatus 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_collateraltype (idcollateraltype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, collateraltypemidasid) values
  (1, 'COL1', 'Collateraltype 1', 'Collateraltype 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, null),
  (2, 'COL2', 'Collateraltype 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, null)
on conflict do nothing;
insert into reg_collateraltypemidas (idcollateraltypemidas, code, name, validfrom, validto, created, createdby, isactive, lastmodified, modifiedby) values
  (1, 'COL1', 'Collateraltypemidas 1', timestamp '2000-01-01', timestamp '2999-12-31', timestamp '2000-01-01', 'isor', true, timestamp '2000-01-01', null),
  (2, 'COL2', 'Collateraltypemidas 2', timestamp '2000-01-01', timestamp '2999-12-31', timestamp '2000-01-01', 'isor', true, timestamp '2000-01-01', null)
on conflict do nothing;
insert into reg_currency (idcurrency, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'CZK', 'Czech koruna', 'Česká koruna', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'EUR', 'Euro', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_currency2schcod (idcurrency2schcod, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, idcurrency, idschemecode) values
  (1, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1),
  (2, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1)
on conflict do nothing;
insert into reg_dayoftheweek (iddayofweek, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'MON', 'Monday', 'Pondělí', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'TUE', 'Tuesday', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_debitaccountflag (iddebitaccountflag, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'DEB1', 'Debitaccountflag 1', 'Debitaccountflag 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'DEB2', 'Debitaccountflag 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_drawingpowertype (iddrawingpowertype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'DRA1', 'Drawingpowertype 1', 'Drawingpowertype 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'DRA2', 'Drawingpowertype 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_eventid (ideventid, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'EVE1', 'Eventid 1', 'Eventid 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'EVE2', 'Eventid 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_eventid2eventtype (ideventid2eventtype, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, ideventid, ideventtype, idschemecode) values
  (1, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1, 1),
  (2, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1, 1)
on conflict do nothing;
insert into reg_eventtype (ideventtype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'EVE1', 'Eventtype 1', 'Eventtype 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'EVE2', 'Eventtype 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_facilitytype (idfacilitytype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'FAC1', 'Facilitytype 1', 'Facilitytype 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'FAC2', 'Facilitytype 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_feetype (idfeetype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'FEE1', 'Feetype 1', 'Feetype 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'FEE2', 'Feetype 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_frequency (idfrequency, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'M', 'Monthly', 'Měsíčně', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'Q', 'Quarterly', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_linkto (idlinkto, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'LIN1', 'Linkto 1', 'Linkto 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'LIN2', 'Linkto 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_participationtype (idparticipationtype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'PAR1', 'Participationtype 1', 'Participationtype 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'PAR2', 'Participationtype 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_productclass (idproductclass, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, longcode) values
  (1, 'INV', 'Investment loan', 'Investiční úvěr', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, null),
  (2, 'OPR', 'Operating loan', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, null)
on conflict do nothing;
insert into reg_productgroup (idproductgroup, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'CORP', 'Corporate', 'Korporátní', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'SME', 'Small business', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_productpurpose (idproductpurpose, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'RE', 'Real estate', 'Nemovitosti', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'EQ', 'Equipment', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_producttype (idproducttype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'LOAN', 'Loan', 'Úvěr', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'OVD', 'Overdraft', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_ratecodct2ratecod (idratecodct2ratecod, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, idratecodecategory, idratecode) values
  (1, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1),
  (2, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1)
on conflict do nothing;
insert into reg_ratecode (idratecode, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'RAT1', 'Ratecode 1', 'Ratecode 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'RAT2', 'Ratecode 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_ratecodecategory (idratecodecategory, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'RAT1', 'Ratecodecategory 1', 'Ratecodecategory 1 cz', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'RAT2', 'Ratecodecategory 2', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_repaymentaccounttype (idrepaymentaccounttype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'CUR', 'Current account', 'Běžný účet', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'LOA', 'Loan account', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_repaymentmove (idrepaymentmove, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'N', 'Next working day', 'Následující pracovní den', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'P', 'Previous working day', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_repaymentscheduletype (idrepaymentscheduletype, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'ANN', 'Annuity', 'Anuita', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'LIN', 'Linear', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_repricingholidayhandling (idrepricingholidayhandling, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, 'N', 'Next working day', 'Následující pracovní den', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'P', 'Previous working day', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
insert into reg_schcod2prodclass (idschcod2prodclass, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, idproductclass, idschemecode) values
  (1, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1),
  (2, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1, 1)
on conflict do nothing;
insert into reg_schemecode (idschemecode, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive, idaccounttype) values
  (1, 'LA001', 'Term loan', 'Termínovaný úvěr', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1),
  (2, 'LA002', 'Revolving loan', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true, 1)
on conflict do nothing;
insert into reg_status (idstatus, name, namecz, created, lastmodified, isactive, code, createdbyofficerid, modifiedbyofficerid, validfrom, validto) values
  (1, 'In process', 'V procesu', timestamp '2000-01-01', timestamp '2000-01-01', true, 1, 1, null, timestamp '2000-01-01', null),
  (2, 'Closed', null, timestamp '2000-01-01', timestamp '2000-01-01', true, 7, 1, null, timestamp '2000-01-01', null)
on conflict do nothing;
insert into reg_weekofthemonth (idweekofmonth, code, name, namecz, validfrom, validto, createdbyofficerid, created, modifiedbyofficerid, lastmodified, isactive) values
  (1, '1', 'First', 'První', timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true),
  (2, 'L', 'Last', null, timestamp '2000-01-01', null, 1, timestamp '2000-01-01', null, timestamp '2000-01-01', true)
on conflict do nothing;
