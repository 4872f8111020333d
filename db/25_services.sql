-- Services (parts 003, 017): RM user administration tables and the Oracle packages RM_User_pkg, RM_QUOTEDPARTNER_PKG,
-- RM_PartnerFusion_pkg, RM_Partner_pkg (SubjectDirectory sync), RM_OFFLINEHYPO_PKG as PL/pgSQL functions; partner register tables; mail queue; DMS export queue;
-- and the tables of the outside servers' stand-ins (stubs/ServicesStandIn: SD_*, SG_*, FS_*, ED_*, DMS_*).
-- RM_USER comes from 01_portal.sql, RM_USERGROUP(TYPE)/RM_USERINGROUP/RM_PARTNER/RM_DOCUMENT* from 20_ess.sql.

-- ---------------------------------------------------------------- users, groups, forms, menu, org units
alter table RM_USER add column if not exists LASTLYEDITEDBY varchar(100);
alter table RM_USER add column if not exists LASTLYEDITEDAT timestamp;
create table if not exists RM_USERGROUPTYPE (IDUSERGROUPTYPE bigint primary key, CODE varchar(50) not null, NAME varchar(200));
create table if not exists RM_USERGROUP (IDUSERGROUP bigint primary key, IDUSERGROUPTYPE bigint, CODE varchar(50) not null, NAME varchar(200));
alter table RM_USERGROUP add column if not exists DESCR varchar(2000);
alter table RM_USERGROUP add column if not exists VALIDFROM timestamp not null default timestamp '2000-01-01';
alter table RM_USERGROUP add column if not exists VALIDTO timestamp not null default timestamp '2999-01-01';
alter table RM_USERGROUP add column if not exists CREATEDBY varchar(100);
create sequence if not exists RM_USERGROUP_SEQ start 10000;
create table if not exists RM_USERINGROUP (IDUSERINGROUP bigserial primary key, IDUSER bigint not null, IDUSERGROUP bigint not null,
  VALIDFROM timestamp not null default now(), VALIDTO timestamp not null default timestamp '2999-01-01');
alter table RM_USERINGROUP add column if not exists CREATEDBY varchar(100);
alter table RM_USERINGROUP add column if not exists CANCELEDBY varchar(100);
create table if not exists RM_USERGROUPADMIN (IDUSERGROUPADMIN bigserial primary key, IDUSERGROUPMASTER bigint not null, IDUSERGROUPEDIT bigint not null,
  VALIDFROM timestamp not null default now(), VALIDTO timestamp not null default timestamp '2999-01-01', CREATEDBY varchar(100));
create table if not exists RM_USERWSID (IDUSERWSID bigserial primary key, IDUSER bigint not null, WSID integer not null,
  VALIDFROM timestamp not null default now(), VALIDTO timestamp not null default timestamp '2999-01-01', IDUSERCREATEDBY bigint, CREATEDBY varchar(100));
create table if not exists RM_FORM (IDFORM bigint primary key, CODE varchar(50), NAME varchar(200), PAGE varchar(300));
create table if not exists RM_FORMINGROUP (IDFORMINGROUP bigserial primary key, IDUSERGROUP bigint not null, IDFORM bigint not null, CREATEDBY varchar(100));
create table if not exists RM_MENUITEM (IDMENUITEM bigint primary key, IDPARENTMENUITEM bigint, SUBSYSTEMCODE varchar(50), CODE varchar(50),
  NAME varchar(200), URL varchar(300), ORDERNUM integer);
create table if not exists RM_MENUITEMINGROUP (IDMENUITEMINGROUP bigserial primary key, IDUSERGROUP bigint not null, IDMENUITEM bigint not null, CREATEDBY varchar(100));
create table if not exists RM_ORGUNIT (IDORGUNIT bigint primary key, IDPARENTORGUNIT bigint, SUBSYSTEMCODE varchar(50), CODE varchar(50), NAME varchar(200));
create table if not exists RM_USERINORGUNIT (IDUSERINORGUNIT bigserial primary key, IDUSER bigint not null, IDORGUNIT bigint not null,
  SUBSYSTEMCODE varchar(50), VALIDFROM timestamp not null default now(), VALIDTO timestamp not null default timestamp '2999-01-01', CREATEDBY varchar(100));
create table if not exists RM_RCBPARAM (CODE varchar(50) not null, SVALUE varchar(200));
create table if not exists RM_FILEMIMETYPE (FILEEXTENSION varchar(20) not null, MIMETYPE varchar(100) not null,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');

insert into RM_USERGROUPTYPE (IDUSERGROUPTYPE, CODE, NAME)
select v.id, v.code, v.name from (values (501, 'ROLE', 'Role'), (502, 'ESS_TEAM', 'Tým'), (503, 'APPROVAL_LEVEL', 'Schvalovací úroveň'),
  (504, 'ESS_CORP_TEAM', 'Korporátní tým')) v(id, code, name)
where not exists (select 1 from RM_USERGROUPTYPE t where t.CODE = v.code) on conflict do nothing;
insert into RM_FILEMIMETYPE (FILEEXTENSION, MIMETYPE)
select v.e, v.m from (values ('PDF', 'application/pdf'), ('DOC', 'application/msword'), ('XLS', 'application/vnd.ms-excel'),
  ('TXT', 'text/plain'), ('JPG', 'image/jpeg'), ('PNG', 'image/png')) v(e, m)
where not exists (select 1 from RM_FILEMIMETYPE f where f.FILEEXTENSION = v.e);

-- ---------------------------------------------------------------- partners (IsrPartner, SubjectDirectory)
create table if not exists RM_PARTNER (IDPARTNER bigint primary key);
alter table RM_PARTNER add column if not exists IDPARTNERTYPE bigint;
alter table RM_PARTNER add column if not exists IDPARTNERTYPE2 bigint;
alter table RM_PARTNER add column if not exists NAME varchar(300);
alter table RM_PARTNER add column if not exists SURNAME varchar(100);
alter table RM_PARTNER add column if not exists FIRSTNAME1 varchar(100);
alter table RM_PARTNER add column if not exists IDENTNUMBER varchar(20);
alter table RM_PARTNER add column if not exists IDENTIFICATIONNUMBER varchar(20);
alter table RM_PARTNER add column if not exists CODE varchar(50);
alter table RM_PARTNER add column if not exists NOTE varchar(4000);
alter table RM_PARTNER add column if not exists SYSPARTNER varchar(1);
alter table RM_PARTNER add column if not exists ISTESTPARTNER varchar(1);
alter table RM_PARTNER add column if not exists IDLEGALFORM bigint;
alter table RM_PARTNER add column if not exists IDPARTNER_SUCCESSOR bigint;
alter table RM_PARTNER add column if not exists FUSION_ACCEPTEDAT timestamp;
alter table RM_PARTNER add column if not exists FUSION_ACCEPTEDBY varchar(100);
alter table RM_PARTNER add column if not exists LAST_UPDATE_SD timestamp;
alter table RM_PARTNER add column if not exists IS_BATCH_UPDATE_SD integer;
alter table RM_PARTNER add column if not exists CREATEDBY varchar(100);
alter table RM_PARTNER add column if not exists CREATEDAT timestamp;
alter table RM_PARTNER add column if not exists LASTLYEDITEDBY varchar(100);
alter table RM_PARTNER add column if not exists LASTLYEDITEDAT timestamp;
-- partner data taken over from the SubjectDirectory (RM_Partner_pkg.SavePartnerFromSD / CanUpdatePartner)
alter table RM_PARTNER add column if not exists TAXIDENTNUMBER varchar(20);
alter table RM_PARTNER add column if not exists TITLEBEFORE varchar(50);
alter table RM_PARTNER add column if not exists TITLEAFTER varchar(50);
alter table RM_PARTNER add column if not exists IDCOUNTRY bigint;
alter table RM_PARTNER add column if not exists SEX varchar(10);
alter table RM_PARTNER add column if not exists BIRTHDATE timestamp;
alter table RM_PARTNER add column if not exists BIRTHPLACE varchar(200);
alter table RM_PARTNER add column if not exists COUNTRYCODE varchar(10);
alter table RM_PARTNER add column if not exists MIDAS varchar(50);
alter table RM_PARTNER add column if not exists TS varchar(50);
alter table RM_PARTNER add column if not exists SIEBEL varchar(50);
alter table RM_PARTNER add column if not exists EMAIL varchar(200);
alter table RM_PARTNER add column if not exists FAX varchar(50);
alter table RM_PARTNER add column if not exists LANDLINE varchar(50);
alter table RM_PARTNER add column if not exists MOBILE varchar(50);
alter table RM_PARTNER add column if not exists REGNR varchar(200);
alter table RM_PARTNER add column if not exists REGO varchar(20);
alter table RM_PARTNER add column if not exists REGSZ varchar(20);
alter table RM_PARTNER add column if not exists LEI varchar(50);
alter table RM_PARTNER add column if not exists GAMSCLIENT bigint;
alter table RM_PARTNER add column if not exists PAM varchar(100);
alter table RM_PARTNER add column if not exists PAMUNIT varchar(100);
alter table RM_PARTNER add column if not exists PAMRBCZ bigint;
alter table RM_PARTNER add column if not exists GICS varchar(50);
alter table RM_PARTNER add column if not exists COCONUT bigint;
alter table RM_PARTNER add column if not exists CRS varchar(50);
alter table RM_PARTNER add column if not exists RATING varchar(20);
alter table RM_PARTNER add column if not exists RATINGMODEL varchar(50);
alter table RM_PARTNER add column if not exists RATINGAPPROVALDATE timestamp;
alter table RM_PARTNER add column if not exists COUNTRYOFRISK varchar(10);
alter table RM_PARTNER add column if not exists FININST varchar(1);
create sequence if not exists RM_PARTNER_SEQ start 100000;
create table if not exists RM_PARTNEREX (IDPARTNER bigint primary key);
-- registration at the commercial register (court type, its town, file section and number)
alter table RM_PARTNEREX add column if not exists COURTTYPE varchar(100);
alter table RM_PARTNEREX add column if not exists COURTCITY varchar(100);
alter table RM_PARTNEREX add column if not exists COURTPORTION varchar(20);
alter table RM_PARTNEREX add column if not exists COURTENCLOSURE varchar(20);
create table if not exists RM_PARTNERTYPE (IDPARTNERTYPE bigint primary key, CODE varchar(20), NAME varchar(100));
insert into RM_PARTNERTYPE (IDPARTNERTYPE, CODE, NAME) values (1, 'PO', 'Právnická osoba'), (2, 'FO', 'Fyzická osoba'),
  (3, 'FOP', 'Fyzická osoba podnikatel'), (4, 'SD', 'Subjekt SubjectDirectory') on conflict do nothing;
create table if not exists RM_LEGALFORM (IDLEGALFORM bigint primary key, CODE varchar(20), NAME varchar(200));
create table if not exists RM_COUNTRY (IDCOUNTRY bigint primary key, CODE varchar(10), NAME varchar(200));
create table if not exists RM_PARTNERDETAIL (IDPARTNERDETAIL bigserial primary key, IDPARTNER bigint not null, REGISTR_SMLUV varchar(1),
  VALIDFROM timestamp not null default now(), VALIDTO timestamp not null default timestamp '2999-01-01');
create table if not exists RM_PARTNER_ADDRESS (IDPARTNERADDRESS bigint primary key, IDPARTNER bigint not null, ADDRESSXML varchar(4000),
  ADDRESSTYPE varchar(50), PREFFERED varchar(1), ADDRESSSEE varchar(300), STREET varchar(300), HOUSENUMBER varchar(50), CITY varchar(200),
  POSTALCODE varchar(20), COUNTRYCODE varchar(10), ADDITIONALINFO varchar(500), VALIDFROM timestamp, VALIDTO timestamp,
  CREATEDBY varchar(100), CREATEDAT timestamp, LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create sequence if not exists RM_PARTNER_ADDRESS_SEQ start 1000;
create table if not exists RM_PARTNERCONTACT (IDPARTNERCONTACT bigint primary key, IDPARTNER bigint not null, IDPARTNERCONTACTTYPE bigint,
  SD_CONTACTTYPE varchar(50), CONTACTNAME varchar(300), CONTACTVALUE varchar(300), UNDELIVERABLE varchar(1), PREFFERED_SIEBEL varchar(1),
  PREFFERED_ISOR varchar(1), VALIDFROM timestamp, VALIDTO timestamp, CREATEDBY varchar(100), CREATEDAT timestamp,
  LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create sequence if not exists RM_PARTNERCONTACT_SEQ start 1000;
create table if not exists RM_PARTNERIDENTCARDTYPE (IDPARTNERIDENTCARDTYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create table if not exists RM_PARTNERIDENTCARD (IDPARTNERIDENTCARD bigint primary key, IDPARTNER bigint not null, IDPARTNERIDENTCARDTYPE bigint,
  CARDIDENTIFIER varchar(100), CARDISSUER varchar(200), VALIDFROM timestamp, VALIDTO timestamp, OBSOLETE varchar(1),
  CREATEDBY varchar(100), CREATEDAT timestamp, LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create sequence if not exists RM_PARTNERIDENTCARD_SEQ start 1000;
create table if not exists RM_QUOTEDPARTNERRIGHTS (IDQUOTEDPARTNERRIGHTS bigserial primary key, GCCID bigint not null, IDUSER bigint,
  IDUSERGROUP bigint, ISACTIVE integer not null default 1, CREATEDBY varchar(100), CREATEDAT timestamp default now(),
  CANCELEDBY varchar(100), CANCELEDAT timestamp);
create table if not exists RM_PARTNERFOLDER (IDPARTNER bigint not null, IDFOLDER bigint not null);
-- the partner's care (business, risk manager, risk analyst) from the SubjectDirectory
create table if not exists RM_PARTNERCARE (IDPARTNER bigint not null, CARETYPE varchar(50) not null, IDUSER bigint, CODE varchar(50), NAME varchar(200),
  EMAIL varchar(200), primary key (IDPARTNER, CARETYPE));
create table if not exists RM_PARTNERFUSIONLOG (IDFOLDER bigint not null, IDPREDECESSOR bigint not null, IDSUCCESSOR bigint not null,
  CREATEDBY varchar(100), CREATEDAT timestamp);

-- ---------------------------------------------------------------- mail queue (Mail.SendEmail), DMS export queue (017)
create table if not exists MAIL_MAIL (ID_MAIL bigint primary key, MAIL_SUBJECT varchar(1000), MAIL_MESSAGE text, CREATEDAT timestamp,
  SENDATTEMPT_CNT integer not null default 0, SENTAT timestamp);
create table if not exists MAIL_MAILTO (ID_MAILTO bigint primary key, ID_MAIL bigint not null references MAIL_MAIL, MAILTO varchar(300));
create sequence if not exists MAIL_MAIL_SEQ start 1000;
create sequence if not exists MAIL_MAILTO_SEQ start 1000;
create table if not exists ID_EXPORTSTATETYPE (IDEXPORTSTATETYPE bigint primary key, CODE varchar(50), NAME varchar(200));
insert into ID_EXPORTSTATETYPE (IDEXPORTSTATETYPE, CODE, NAME) values (1, 'NEW', 'Ke zpracování'), (2, 'SENDING', 'Odesílá se'),
  (3, 'SENT', 'Odesláno'), (4, 'ERROR', 'Chyba'), (5, 'CANCELED', 'Zrušeno') on conflict do nothing;
create table if not exists RM_EXPORTDMS (IDEXPORTDMS bigint primary key, IDMANAGERDOCUMENT bigint, EXPORTTYPE varchar(20), REQUESTDAT timestamp,
  IDUSERREQUESTED bigint, IDEXPORTSTATE bigint not null, SENDATTEMPT_CNT integer not null default 0, LAST_SENDATTEMPT timestamp,
  USER_AUTHNAME varchar(100), FILESTOREID bigint, SENDER_CODE varchar(20), LOCAL_IDENTIFIER bigint, DOCUMENT_NAME varchar(500),
  DMS_BARCODE varchar(50), AGREEMENT_NUMBER varchar(100), DOCUMENT_CLASS varchar(100), COMPANY_NAME varchar(300), CLIENT_NAME varchar(100),
  CLIENT_SURNAME varchar(100), PARTY_ID varchar(50), DMS_ID varchar(50), DMSVERSION varchar(50), CANCELEDAT timestamp, IDUSERCANCELED bigint);
create sequence if not exists RM_EXPORTDMS_SEQ start 1000;
create sequence if not exists DMS_BARCODE_SEQ start 1;

-- ---------------------------------------------------------------- RM_User_pkg
create schema if not exists RM_User_pkg;

-- Ids from a comma separated list ('1,2,3').
create or replace function RM_User_pkg.IdList(aList varchar) returns bigint[] language sql immutable as $$
  select coalesce(array_agg(trim(x)::bigint), '{}') from unnest(string_to_array(aList, ',')) x where trim(x) <> '' $$;

create or replace function RM_User_pkg.IsWSUserFilter(aIsWSUser varchar, aShowWSUsers varchar) returns boolean language sql immutable as $$
  select coalesce(aShowWSUsers, 'N') = 'Y' or coalesce(aIsWSUser, 'N') <> 'Y' $$;

-- Users by first name / surname prefix ('*' is a wildcard), WS users only with aShowWSUsers = 'Y'; rows aRowFrom..aRowTo (from 1).
create or replace function RM_User_pkg.SearchUsers(aFirstName varchar, aSurName varchar, aShowWSUsers varchar, aRowFrom integer, aRowTo integer,
  out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for
    select * from (select row_number() over (order by u.SURNAME, u.FIRSTNAME, u.IDUSER) as R, u.IDUSER, u.FIRSTNAME, u.SURNAME, u.AUTHNAME,
                          u.EMAIL, u.ISWSUSER, u.SURNAME || ' ' || u.FIRSTNAME as DISPLAYNAME
                     from RM_USER u
                    where upper(coalesce(u.FIRSTNAME, '')) like replace(upper(coalesce(aFirstName, '')), '*', '%') || '%'
                      and upper(coalesce(u.SURNAME, '')) like replace(upper(coalesce(aSurName, '')), '*', '%') || '%'
                      and RM_User_pkg.IsWSUserFilter(u.ISWSUSER, aShowWSUsers)) s
     where s.R between aRowFrom and aRowTo order by s.R;
end $$;

create or replace function RM_User_pkg.SearchUsersCnt(aFirstName varchar, aSurName varchar, aShowWSUsers varchar, out aCnt integer)
language sql stable as $$
  select count(*)::integer from RM_USER u
   where upper(coalesce(u.FIRSTNAME, '')) like replace(upper(coalesce(aFirstName, '')), '*', '%') || '%'
     and upper(coalesce(u.SURNAME, '')) like replace(upper(coalesce(aSurName, '')), '*', '%') || '%'
     and RM_User_pkg.IsWSUserFilter(u.ISWSUSER, aShowWSUsers) $$;

create or replace function RM_User_pkg.GetUser(aIdUser integer, out aCursor refcursor) language plpgsql as $$
begin
  open aCursor for select u.* from RM_USER u where u.IDUSER = aIdUser;
end $$;

-- Inserts (aIdUser null) or updates a user; returns 0 = OK, 1 = the login name belongs to another user (then a new
-- user's id comes back as 0, still unsaved).
create or replace function RM_User_pkg.SaveUser(inout aIdUser integer, aFirstName varchar, aSurName varchar, aAuthByCert varchar,
  aIdCertificate integer, aAuthByPassword varchar, aAuthName varchar, aSetPassword varchar, aPassword varchar, aUser varchar, aEmail varchar,
  aSendMaintenanceInfo varchar, aAllowExternalDataImport varchar, aHashedExternalPass varchar, aSameAsIdUser integer, aAllowedToUseLM varchar,
  aAllowedToUseRCBK varchar, aAutomaticAuth varchar, aWSID integer, out aRetValue integer) language plpgsql as $$
begin
  if exists (select 1 from RM_USER where upper(AUTHNAME) = upper(aAuthName) and IDUSER is distinct from aIdUser::bigint) then
    aRetValue := 1;
    aIdUser := coalesce(aIdUser, 0);
    return;
  end if;
  if aIdUser is null then
    aIdUser := nextval('RM_USER_SEQ');
    insert into RM_USER (IDUSER, AUTHNAME) values (aIdUser, aAuthName);
  end if;
  update RM_USER set FIRSTNAME = aFirstName, SURNAME = aSurName, AUTHNAME = aAuthName, AUTHBYCERT = aAuthByCert, IDCERTIFICATE = aIdCertificate,
         AUTHBYPASSWORD = aAuthByPassword, PASSWORD = case when aSetPassword = 'Y' then aPassword else PASSWORD end, EMAIL = aEmail,
         SENDMAINTENANCEINFO = aSendMaintenanceInfo, ALLOWEXTERNALDATAIMPORT = aAllowExternalDataImport,
         EXTERNALHASHPASSWORD = aHashedExternalPass, IDSAMEUSER = aSameAsIdUser, ALLOWEDTOUSELM = aAllowedToUseLM,
         ALLOWEDTOUSERCBK = aAllowedToUseRCBK, AUTHAUTOMATIC = aAutomaticAuth, ISWSUSER = case when aWSID is null then ISWSUSER else 'Y' end,
         LASTLYEDITEDBY = aUser, LASTLYEDITEDAT = now()
   where IDUSER = aIdUser;
  if aWSID is not null and not exists (select 1 from RM_USERWSID where IDUSER = aIdUser and WSID = aWSID and now() between VALIDFROM and VALIDTO) then
    insert into RM_USERWSID (IDUSER, WSID, CREATEDBY) values (aIdUser, aWSID, aUser);
  end if;
  aRetValue := 0;
end $$;

-- Valid groups of the type (all types for a null code) that the user is a member of.
create or replace function RM_User_pkg.GetUserGroupsForUser(aIdUser integer, aUserGroupTypeCode varchar, out aUserGroups refcursor) language plpgsql as $$
begin
  open aUserGroups for
    select g.IDUSERGROUP, g.CODE, g.NAME, t.CODE as USERGROUPTYPECODE
      from RM_USERGROUP g join RM_USERGROUPTYPE t on t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
      join RM_USERINGROUP ug on ug.IDUSERGROUP = g.IDUSERGROUP and ug.IDUSER = aIdUser and now() between ug.VALIDFROM and ug.VALIDTO
     where (aUserGroupTypeCode is null or t.CODE = aUserGroupTypeCode) and now() between g.VALIDFROM and g.VALIDTO
     order by g.NAME;
end $$;

-- The user's memberships in groups of the type become exactly the listed groups.
create or replace function RM_User_pkg.SetUserGroupsForUser(aIdUser integer, aUserGroupTypeCode varchar, aIdUserGroups varchar, aUser varchar)
returns void language plpgsql as $$
begin
  update RM_USERINGROUP ug set VALIDTO = now(), CANCELEDBY = aUser
   where ug.IDUSER = aIdUser and now() between ug.VALIDFROM and ug.VALIDTO
     and ug.IDUSERGROUP in (select g.IDUSERGROUP from RM_USERGROUP g join RM_USERGROUPTYPE t on t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
                             where t.CODE = aUserGroupTypeCode)
     and ug.IDUSERGROUP <> all (RM_User_pkg.IdList(aIdUserGroups));
  insert into RM_USERINGROUP (IDUSER, IDUSERGROUP, CREATEDBY)
  select aIdUser, g.IDUSERGROUP, aUser from RM_USERGROUP g join RM_USERGROUPTYPE t on t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
   where t.CODE = aUserGroupTypeCode and g.IDUSERGROUP = any (RM_User_pkg.IdList(aIdUserGroups))
     and not exists (select 1 from RM_USERINGROUP ug where ug.IDUSER = aIdUser and ug.IDUSERGROUP = g.IDUSERGROUP and now() between ug.VALIDFROM and ug.VALIDTO);
end $$;

create or replace function RM_User_pkg.UsersOfGroup(aIdUserGroup integer, aNotInGroup varchar)
returns table (IDUSER bigint, FIRSTNAME varchar, SURNAME varchar, AUTHNAME varchar, EMAIL varchar, DISPLAYNAME text) language sql stable as $$
  select u.IDUSER, u.FIRSTNAME, u.SURNAME, u.AUTHNAME, u.EMAIL, u.SURNAME || ' ' || u.FIRSTNAME from RM_USER u
   where exists (select 1 from RM_USERINGROUP ug where ug.IDUSER = u.IDUSER and ug.IDUSERGROUP = aIdUserGroup and now() between ug.VALIDFROM and ug.VALIDTO)
         <> (coalesce(aNotInGroup, 'N') = 'Y') $$;

-- Members of the group (aReturnUsersNotInGroup = 'Y': the users outside it), rows aRowFrom..aRowTo.
create or replace function RM_User_pkg.GetUsersForUserGroup(aIdUserGroup integer, aReturnUsersNotInGroup varchar, aRowFrom integer, aRowTo integer,
  out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for
    select * from (select row_number() over (order by s.SURNAME, s.FIRSTNAME, s.IDUSER) as R, s.*
                     from RM_User_pkg.UsersOfGroup(aIdUserGroup, aReturnUsersNotInGroup) s) x
     where x.R between aRowFrom and aRowTo order by x.R;
end $$;

create or replace function RM_User_pkg.GetUsersForUserGroup(aUserGroupCode varchar, out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for
    select u.IDUSER, u.FIRSTNAME, u.SURNAME, u.AUTHNAME, u.EMAIL, u.SURNAME || ' ' || u.FIRSTNAME as DISPLAYNAME
      from RM_USER u join RM_USERINGROUP ug on ug.IDUSER = u.IDUSER and now() between ug.VALIDFROM and ug.VALIDTO
      join RM_USERGROUP g on g.IDUSERGROUP = ug.IDUSERGROUP
     where g.CODE = aUserGroupCode order by u.SURNAME, u.FIRSTNAME;
end $$;

create or replace function RM_User_pkg.GetUsersForUserGroupCnt(aIdUserGroup integer, aReturnUsersNotInGroup varchar, out aCnt integer)
language sql stable as $$ select count(*)::integer from RM_User_pkg.UsersOfGroup(aIdUserGroup, aReturnUsersNotInGroup) $$;

create or replace function RM_User_pkg.AddUserToGroup(aIdUserGroup integer, aIdUserToAdd integer, aUser varchar) returns void language sql as $$
  insert into RM_USERINGROUP (IDUSER, IDUSERGROUP, CREATEDBY)
  select aIdUserToAdd, aIdUserGroup, aUser
   where not exists (select 1 from RM_USERINGROUP ug where ug.IDUSER = aIdUserToAdd and ug.IDUSERGROUP = aIdUserGroup and now() between ug.VALIDFROM and ug.VALIDTO) $$;

create or replace function RM_User_pkg.RemoveUsersFromGroup(aIdUserGroup integer, aIdUsersToRemove varchar, aUser varchar) returns void language sql as $$
  update RM_USERINGROUP set VALIDTO = now(), CANCELEDBY = aUser
   where IDUSERGROUP = aIdUserGroup and IDUSER = any (RM_User_pkg.IdList(aIdUsersToRemove)) and now() between VALIDFROM and VALIDTO $$;

-- Menu items / forms of a group (or, with 'Y', those not in it), paged like the users.
create or replace function RM_User_pkg.MenuItemsOfGroup(aIdUserGroup integer, aNotInGroup varchar) returns setof RM_MENUITEM language sql stable as $$
  select m.* from RM_MENUITEM m
   where exists (select 1 from RM_MENUITEMINGROUP mg where mg.IDMENUITEM = m.IDMENUITEM and mg.IDUSERGROUP = aIdUserGroup) <> (coalesce(aNotInGroup, 'N') = 'Y') $$;

create or replace function RM_User_pkg.GetMenuItemsForUserGroup(aIdUserGroup integer, aReturnMenuItemsNotInGroup varchar, aRowFrom integer, aRowTo integer,
  out aMenuItems refcursor) language plpgsql as $$
begin
  open aMenuItems for
    select * from (select row_number() over (order by s.SUBSYSTEMCODE, s.ORDERNUM, s.NAME) as R, s.*
                     from RM_User_pkg.MenuItemsOfGroup(aIdUserGroup, aReturnMenuItemsNotInGroup) s) x
     where x.R between aRowFrom and aRowTo order by x.R;
end $$;

create or replace function RM_User_pkg.GetMenuItemsForUserGroupCnt(aIdUserGroup integer, aReturnMenuItemsNotInGroup varchar, out aCnt integer)
language sql stable as $$ select count(*)::integer from RM_User_pkg.MenuItemsOfGroup(aIdUserGroup, aReturnMenuItemsNotInGroup) $$;

create or replace function RM_User_pkg.AddMenuItemToGroup(aIdUserGroup integer, aIdMenuItemToAdd integer, aUser varchar) returns void language sql as $$
  insert into RM_MENUITEMINGROUP (IDUSERGROUP, IDMENUITEM, CREATEDBY) select aIdUserGroup, aIdMenuItemToAdd, aUser
   where not exists (select 1 from RM_MENUITEMINGROUP where IDUSERGROUP = aIdUserGroup and IDMENUITEM = aIdMenuItemToAdd) $$;

create or replace function RM_User_pkg.RemoveMenuItemsFromGroup(aIdUserGroup integer, aIdMenuItemsToRemove varchar, aUser varchar) returns void language sql as $$
  delete from RM_MENUITEMINGROUP where IDUSERGROUP = aIdUserGroup and IDMENUITEM = any (RM_User_pkg.IdList(aIdMenuItemsToRemove)) $$;

create or replace function RM_User_pkg.FormsOfGroup(aIdUserGroup integer, aNotInGroup varchar) returns setof RM_FORM language sql stable as $$
  select f.* from RM_FORM f
   where exists (select 1 from RM_FORMINGROUP fg where fg.IDFORM = f.IDFORM and fg.IDUSERGROUP = aIdUserGroup) <> (coalesce(aNotInGroup, 'N') = 'Y') $$;

create or replace function RM_User_pkg.GetFormsForUserGroup(aIdUserGroup integer, aReturnFormsNotInGroup varchar, aRowFrom integer, aRowTo integer,
  out aForms refcursor) language plpgsql as $$
begin
  open aForms for
    select * from (select row_number() over (order by s.NAME, s.IDFORM) as R, s.* from RM_User_pkg.FormsOfGroup(aIdUserGroup, aReturnFormsNotInGroup) s) x
     where x.R between aRowFrom and aRowTo order by x.R;
end $$;

create or replace function RM_User_pkg.GetFormsForUserGroupCnt(aIdUserGroup integer, aReturnFormsNotInGroup varchar, out aCnt integer)
language sql stable as $$ select count(*)::integer from RM_User_pkg.FormsOfGroup(aIdUserGroup, aReturnFormsNotInGroup) $$;

create or replace function RM_User_pkg.AddFormToGroup(aIdUserGroup integer, aIdFormToAdd integer, aUser varchar) returns void language sql as $$
  insert into RM_FORMINGROUP (IDUSERGROUP, IDFORM, CREATEDBY) select aIdUserGroup, aIdFormToAdd, aUser
   where not exists (select 1 from RM_FORMINGROUP where IDUSERGROUP = aIdUserGroup and IDFORM = aIdFormToAdd) $$;

create or replace function RM_User_pkg.RemoveFormsFromGroup(aIdUserGroup integer, aIdFormsToRemove varchar, aUser varchar) returns void language sql as $$
  delete from RM_FORMINGROUP where IDUSERGROUP = aIdUserGroup and IDFORM = any (RM_User_pkg.IdList(aIdFormsToRemove)) $$;

create or replace function RM_User_pkg.UserGroupIds(aIdUser bigint) returns setof bigint language sql stable as $$
  select ug.IDUSERGROUP from RM_USERINGROUP ug join RM_USERGROUP g on g.IDUSERGROUP = ug.IDUSERGROUP
   where ug.IDUSER = aIdUser and now() between ug.VALIDFROM and ug.VALIDTO and now() between g.VALIDFROM and g.VALIDTO $$;

-- Menu items of the subsystem reachable through the user's groups.
create or replace function RM_User_pkg.GetUserMenuItems(aIdUser integer, aSubsystemCode varchar, out aForms refcursor) language plpgsql as $$
begin
  open aForms for
    select distinct m.* from RM_MENUITEM m join RM_MENUITEMINGROUP mg on mg.IDMENUITEM = m.IDMENUITEM
     where mg.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIdUser)) and (aSubsystemCode is null or m.SUBSYSTEMCODE = aSubsystemCode)
     order by m.ORDERNUM, m.NAME;
end $$;

create or replace function RM_User_pkg.GetUserAllowedPages(aIdUser integer, out aPages refcursor) language plpgsql as $$
begin
  open aPages for
    select distinct f.IDFORM, f.CODE, f.NAME, f.PAGE from RM_FORM f join RM_FORMINGROUP fg on fg.IDFORM = f.IDFORM
     where fg.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIdUser)) order by f.PAGE;
end $$;

create or replace function RM_User_pkg.SetUserGroupDescription(aIdUserGroup bigint, aDescription varchar) returns void language sql as $$
  update RM_USERGROUP set DESCR = aDescription where IDUSERGROUP = aIdUserGroup $$;

-- Teams: valid groups of type ESS_TEAM.
create or replace function RM_User_pkg.TeamUsers(aIdUser bigint) returns table (IDUSER bigint, FIRSTNAME varchar, SURNAME varchar, DISPLAYNAME text)
language sql stable as $$
  select distinct u.IDUSER, u.FIRSTNAME, u.SURNAME, u.SURNAME || ' ' || u.FIRSTNAME from RM_USER u
    join RM_USERINGROUP ug on ug.IDUSER = u.IDUSER and now() between ug.VALIDFROM and ug.VALIDTO
   where ug.IDUSERGROUP in (select g.IDUSERGROUP from RM_USERGROUP g join RM_USERGROUPTYPE t on t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
                             where t.CODE = 'ESS_TEAM' and now() between g.VALIDFROM and g.VALIDTO
                               and g.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIdUser))) $$;

create or replace function RM_User_pkg.GetUsersInTeam(aIdUser integer, out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for select * from RM_User_pkg.TeamUsers(aIdUser) order by SURNAME, FIRSTNAME;
end $$;

create or replace function RM_User_pkg.GetTeamUsers(aIdUser integer, out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for select * from RM_User_pkg.TeamUsers(aIdUser) order by SURNAME, FIRSTNAME;
end $$;

-- Team users of the user plus the members of the team the task is assigned to (RM_TASK.IDUSERGROUP).
alter table RM_TASK add column if not exists IDUSERGROUP bigint;
create or replace function RM_User_pkg.GetTeamUsers2(aIdUser integer, aIdTask integer, out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for
    select * from RM_User_pkg.TeamUsers(aIdUser)
    union
    select u.IDUSER, u.FIRSTNAME, u.SURNAME, u.SURNAME || ' ' || u.FIRSTNAME from RM_USER u
      join RM_USERINGROUP ug on ug.IDUSER = u.IDUSER and now() between ug.VALIDFROM and ug.VALIDTO
      join RM_TASK t on t.IDUSERGROUP = ug.IDUSERGROUP and t.IDTASK = aIdTask
    order by 3, 2;
end $$;

create or replace function RM_User_pkg.CreateTeam(aTeamName varchar, aUser varchar) returns void language sql as $$
  insert into RM_USERGROUP (IDUSERGROUP, IDUSERGROUPTYPE, CODE, NAME, CREATEDBY)
  select nextval('RM_USERGROUP_SEQ'), t.IDUSERGROUPTYPE, 'TEAM_' || currval('RM_USERGROUP_SEQ'), aTeamName, aUser
    from RM_USERGROUPTYPE t where t.CODE = 'ESS_TEAM' $$;

create or replace function RM_User_pkg.DeleteTeams(aIdGroupsToDelete varchar, aUser varchar) returns void language sql as $$
  update RM_USERGROUP set VALIDTO = now()
   where IDUSERGROUP = any (RM_User_pkg.IdList(aIdGroupsToDelete))
     and IDUSERGROUPTYPE in (select IDUSERGROUPTYPE from RM_USERGROUPTYPE where CODE = 'ESS_TEAM') $$;

create or replace function RM_User_pkg.GetUserApprovalLevels(aIdUser integer, out aUserGroups refcursor) language plpgsql as $$
begin
  open aUserGroups for
    select g.IDUSERGROUP, g.CODE, g.NAME from RM_USERGROUP g join RM_USERGROUPTYPE t on t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
     where t.CODE = 'APPROVAL_LEVEL' and g.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIdUser)) order by g.CODE;
end $$;

create or replace function RM_User_pkg.IsUserInGroup(aIdUser bigint, aUserGroupCode varchar, out aIsUserInGroup varchar) language sql stable as $$
  select case when exists (select 1 from RM_USERGROUP g where g.CODE = aUserGroupCode and g.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIdUser)))
              then 'Y' else 'N' end $$;

-- The folder's respondent (RM_FOLDERUSER of type RESPONDENT).
create or replace function RM_User_pkg.GetFolderRespondent(aIdFolder integer, out aRetVal refcursor) language plpgsql as $$
begin
  open aRetVal for
    select u.IDUSER, u.SURNAME || ' ' || u.FIRSTNAME as USERNAME
      from RM_FOLDERUSER fu join RM_FOLDERUSERTYPE t on t.IDFOLDERUSERTYPE = fu.IDFOLDERUSERTYPE join RM_USER u on u.IDUSER = fu.IDUSER
     where fu.IDFOLDER = aIdFolder and t.CODE = 'RESPONDENT';
end $$;

create or replace function RM_User_pkg.GetValidUsers(out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for select u.IDUSER, u.FIRSTNAME, u.SURNAME, u.AUTHNAME, u.EMAIL, u.SURNAME || ' ' || u.FIRSTNAME as DISPLAYNAME
                    from RM_USER u order by u.SURNAME, u.FIRSTNAME;
end $$;

-- Users and (with aIncludingTRF = 'Y' also the role groups) as one list: ID, TYPE ('U' / 'UG'), DISPLAYNAME.
create or replace function RM_User_pkg.GetValidUsersAndGroups(aIncludingTRF varchar, out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for
    select u.IDUSER as ID, 'U/' || u.IDUSER as IDFULL, u.SURNAME || ' ' || u.FIRSTNAME as DISPLAYNAME, 'U' as TYPE from RM_USER u
    union all
    select g.IDUSERGROUP, 'UG/' || g.IDUSERGROUP, 'Skupina - ' || g.NAME, 'UG' from RM_USERGROUP g
     where coalesce(aIncludingTRF, 'N') = 'Y' and now() between g.VALIDFROM and g.VALIDTO
    order by 4 desc, 3;
end $$;

create or replace function RM_User_pkg.UserOrgUnits(aIdUser bigint, aSubsystemCode varchar) returns setof bigint language sql stable as $$
  select IDORGUNIT from RM_USERINORGUNIT where IDUSER = aIdUser and (aSubsystemCode is null or SUBSYSTEMCODE = aSubsystemCode)
     and now() between VALIDFROM and VALIDTO $$;

create or replace function RM_User_pkg.AddUserToOrgUnit(aIdUserToAdd integer, aIdOrgUnit integer, aSubsystemCode varchar, aUser varchar,
  aNow timestamp, aCommit varchar) returns void language sql as $$
  insert into RM_USERINORGUNIT (IDUSER, IDORGUNIT, SUBSYSTEMCODE, VALIDFROM, CREATEDBY) select aIdUserToAdd, aIdOrgUnit, aSubsystemCode, aNow, aUser
   where aIdOrgUnit not in (select RM_User_pkg.UserOrgUnits(aIdUserToAdd, aSubsystemCode)) $$;

create or replace function RM_User_pkg.RemoveUserFromOrgUnits(aIdUserToRemove integer, aIdOrgUnit varchar, aSubsystemCode varchar, aUser varchar,
  aNow timestamp, aCommit varchar) returns void language sql as $$
  update RM_USERINORGUNIT set VALIDTO = aNow
   where IDUSER = aIdUserToRemove and IDORGUNIT = any (RM_User_pkg.IdList(aIdOrgUnit)) and (aSubsystemCode is null or SUBSYSTEMCODE = aSubsystemCode)
     and aNow between VALIDFROM and VALIDTO $$;

create or replace function RM_User_pkg.GetUserOrgUnits(aIdUser integer, aSubsystemCode varchar, out aOrgUnits refcursor) language plpgsql as $$
begin
  open aOrgUnits for select o.* from RM_ORGUNIT o where o.IDORGUNIT in (select RM_User_pkg.UserOrgUnits(aIdUser, aSubsystemCode)) order by o.NAME;
end $$;

create or replace function RM_User_pkg.GetUserNotOrgUnits(aIdUser integer, aSubsystemCode varchar, out aOrgUnits refcursor) language plpgsql as $$
begin
  open aOrgUnits for select o.* from RM_ORGUNIT o
   where (aSubsystemCode is null or o.SUBSYSTEMCODE = aSubsystemCode) and o.IDORGUNIT not in (select RM_User_pkg.UserOrgUnits(aIdUser, aSubsystemCode))
   order by o.NAME;
end $$;

-- Org unit with all units above it.
create or replace function RM_User_pkg.OrgUnitPath(aIdOrgUnit bigint) returns setof bigint language sql stable as $$
  with recursive p(id) as (select aIdOrgUnit union select o.IDPARENTORGUNIT from RM_ORGUNIT o join p on o.IDORGUNIT = p.id where o.IDPARENTORGUNIT is not null)
  select id from p $$;

-- 'Y' when a unit of one user lies on the path of a unit of the other (one hierarchy line).
create or replace function RM_User_pkg.AreUsersInSameOrgUnitHier(aIdUser1 integer, aIdUser2 integer, out aRetVal varchar) language sql stable as $$
  select case when exists (select 1 from RM_User_pkg.UserOrgUnits(aIdUser1, null) a, RM_User_pkg.UserOrgUnits(aIdUser2, null) b
                            where a in (select RM_User_pkg.OrgUnitPath(b)) or b in (select RM_User_pkg.OrgUnitPath(a)))
              then 'Y' else 'N' end $$;

create or replace function RM_User_pkg.GetNonWSUsers(out aUsers refcursor) language plpgsql as $$
begin
  open aUsers for select u.IDUSER, u.FIRSTNAME, u.SURNAME, u.AUTHNAME, u.SURNAME || ' ' || u.FIRSTNAME as DISPLAYNAME from RM_USER u
   where not exists (select 1 from RM_USERWSID w where w.IDUSER = u.IDUSER and now() between w.VALIDFROM and w.VALIDTO)
   order by u.SURNAME, u.FIRSTNAME;
end $$;

-- WS ids of the user; DISPLAYNAME is filled in by the caller from the employee directory.
create or replace function RM_User_pkg.GetUserWSIds(aIdUser integer, out aWSIds refcursor) language plpgsql as $$
begin
  open aWSIds for select w.WSID, cast(null as varchar(300)) as DISPLAYNAME from RM_USERWSID w
   where w.IDUSER = aIdUser and now() between w.VALIDFROM and w.VALIDTO order by w.WSID;
end $$;

create or replace function RM_User_pkg.AddUserWSId(aIdUser integer, aWSID integer, aIdSavingUser integer, aSavingUser varchar) returns void language sql as $$
  insert into RM_USERWSID (IDUSER, WSID, IDUSERCREATEDBY, CREATEDBY) select aIdUser, aWSID, aIdSavingUser, aSavingUser
   where not exists (select 1 from RM_USERWSID where IDUSER = aIdUser and WSID = aWSID and now() between VALIDFROM and VALIDTO) $$;

create or replace function RM_User_pkg.RemoveUserWSId(aIdUser integer, aWSID integer, aIdSavingUser integer, aSavingUser varchar) returns void language sql as $$
  update RM_USERWSID set VALIDTO = now() where IDUSER = aIdUser and WSID = aWSID and now() between VALIDFROM and VALIDTO $$;

-- The administrator works as aIdNewIdentity (RM_USER.IDSAMEUSER) until the revert.
create or replace function RM_User_pkg.ChangeUserIdentity(aIdAdministrator integer, aIdNewIdentity integer, aIdUser integer, aUser varchar)
returns void language sql as $$
  update RM_USER set IDSAMEUSER = aIdNewIdentity, LASTLYEDITEDBY = aUser, LASTLYEDITEDAT = now() where IDUSER = coalesce(aIdUser, aIdAdministrator) $$;

create or replace function RM_User_pkg.RevertUserIdentity(aIdAdministrator integer, aIdNewIdentity integer, aIdUser integer, aUser varchar)
returns void language sql as $$
  update RM_USER set IDSAMEUSER = null, LASTLYEDITEDBY = aUser, LASTLYEDITEDAT = now() where IDUSER = coalesce(aIdUser, aIdAdministrator) $$;

create or replace function RM_User_pkg.IsWSIdUsedInISOR(aIdWSId integer, out aRetVal varchar) language sql stable as $$
  select case when exists (select 1 from RM_USERWSID where WSID = aIdWSId and now() between VALIDFROM and VALIDTO) then 'Y' else 'N' end $$;

create or replace function RM_User_pkg.IsUserInISOR(aSurname varchar, aFirstname varchar, out aRetVal varchar) language sql stable as $$
  select case when exists (select 1 from RM_USER where upper(SURNAME) = upper(aSurname) and upper(FIRSTNAME) = upper(aFirstname)) then 'Y' else 'N' end $$;

create or replace function RM_User_pkg.IsUserAllowedToForm(aIdUser integer, aFormPage varchar, out aRetVal varchar) language sql stable as $$
  select case when exists (select 1 from RM_FORM f join RM_FORMINGROUP fg on fg.IDFORM = f.IDFORM
                            where upper(f.PAGE) = upper(aFormPage) and fg.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIdUser)))
              then 'Y' else 'N' end $$;

-- 'Y' when the user's only document-manager group is the readers' one (DMREADER).
create or replace function RM_User_pkg.IsUserOnlyReaderInDM(aIdUser integer, out aRetVal varchar) language sql stable as $$
  select case when exists (select 1 from RM_USERGROUP g where g.CODE = 'DMREADER' and g.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIdUser)))
               and not exists (select 1 from RM_USERGROUP g where g.CODE like 'DM%' and g.CODE <> 'DMREADER'
                                  and g.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIdUser)))
              then 'Y' else 'N' end $$;

create or replace function RM_User_pkg.ExistUserGroupAdmins(aIdUserGroup integer, out aRetVal varchar) language sql stable as $$
  select case when exists (select 1 from RM_USERGROUPADMIN where IDUSERGROUPEDIT = aIdUserGroup and now() between VALIDFROM and VALIDTO)
              then 'Y' else 'N' end $$;

-- Groups of the type that the group administers (RM_USERGROUPADMIN master -> edit).
create or replace function RM_User_pkg.GetUserGroupsForUserGroup(aIdUserGroup integer, aUserGroupTypeCode varchar, out aUserGroups refcursor)
language plpgsql as $$
begin
  open aUserGroups for
    select g.IDUSERGROUP, g.CODE, g.NAME from RM_USERGROUP g join RM_USERGROUPTYPE t on t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
      join RM_USERGROUPADMIN a on a.IDUSERGROUPEDIT = g.IDUSERGROUP and a.IDUSERGROUPMASTER = aIdUserGroup and now() between a.VALIDFROM and a.VALIDTO
     where (aUserGroupTypeCode is null or t.CODE = aUserGroupTypeCode) order by g.NAME;
end $$;

create or replace function RM_User_pkg.SetUserGroupsForUserGroup(aIdUserGroup integer, aUserGroupTypeCode varchar, aIdUserGroups varchar, aUser varchar)
returns void language plpgsql as $$
begin
  update RM_USERGROUPADMIN a set VALIDTO = now()
   where a.IDUSERGROUPMASTER = aIdUserGroup and now() between a.VALIDFROM and a.VALIDTO
     and a.IDUSERGROUPEDIT in (select g.IDUSERGROUP from RM_USERGROUP g join RM_USERGROUPTYPE t on t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
                                where t.CODE = aUserGroupTypeCode)
     and a.IDUSERGROUPEDIT <> all (RM_User_pkg.IdList(aIdUserGroups));
  insert into RM_USERGROUPADMIN (IDUSERGROUPMASTER, IDUSERGROUPEDIT, CREATEDBY)
  select aIdUserGroup, g.IDUSERGROUP, aUser from RM_USERGROUP g join RM_USERGROUPTYPE t on t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
   where t.CODE = aUserGroupTypeCode and g.IDUSERGROUP = any (RM_User_pkg.IdList(aIdUserGroups))
     and not exists (select 1 from RM_USERGROUPADMIN a where a.IDUSERGROUPMASTER = aIdUserGroup and a.IDUSERGROUPEDIT = g.IDUSERGROUP
                        and now() between a.VALIDFROM and a.VALIDTO);
end $$;

-- ---------------------------------------------------------------- other packages
create schema if not exists RM_OFFLINEHYPO_PKG;
-- The user whose external (offline import) password hash matches and who may import; null when none.
create or replace function RM_OFFLINEHYPO_PKG.GetIdUserFromExtHashPassword(aHashPassword varchar, out aRetVal integer) language sql stable as $$
  select (select IDUSER::integer from RM_USER where EXTERNALHASHPASSWORD = aHashPassword and ALLOWEXTERNALDATAIMPORT = 'Y' limit 1) $$;

create schema if not exists RM_QUOTEDPARTNER_PKG;
create or replace function RM_QUOTEDPARTNER_PKG.GRANTACCESS(aGCCID bigint, aIDUSER bigint, aIDUSERGROUP bigint, aUSERNAME varchar) returns void language sql as $$
  insert into RM_QUOTEDPARTNERRIGHTS (GCCID, IDUSER, IDUSERGROUP, ISACTIVE, CREATEDBY, CREATEDAT)
  select aGCCID, aIDUSER, aIDUSERGROUP, 1, aUSERNAME, now()
   where not exists (select 1 from RM_QUOTEDPARTNERRIGHTS r where r.GCCID = aGCCID and r.ISACTIVE = 1
                        and r.IDUSER is not distinct from aIDUSER and r.IDUSERGROUP is not distinct from aIDUSERGROUP) $$;

create or replace function RM_QUOTEDPARTNER_PKG.REVOKEACCESS(aGCCID bigint, aIDUSER bigint, aIDUSERGROUP bigint, aUSERNAME varchar) returns void language sql as $$
  update RM_QUOTEDPARTNERRIGHTS set ISACTIVE = 0, CANCELEDBY = aUSERNAME, CANCELEDAT = now()
   where GCCID = aGCCID and ISACTIVE = 1 and IDUSER is not distinct from aIDUSER and IDUSERGROUP is not distinct from aIDUSERGROUP $$;

create or replace function RM_QUOTEDPARTNER_PKG.REVOKEALLACCESS(aGCCID bigint, aUSERNAME varchar) returns void language sql as $$
  update RM_QUOTEDPARTNERRIGHTS set ISACTIVE = 0, CANCELEDBY = aUSERNAME, CANCELEDAT = now() where GCCID = aGCCID and ISACTIVE = 1 $$;

-- 1 when the user has an active right to the quoted group, himself or through one of his groups; else 0.
create or replace function RM_QUOTEDPARTNER_PKG.HASRIGHTSFORGROUP(aGCCID bigint, aIDUSER bigint, out aResult integer) language sql stable as $$
  select case when exists (select 1 from RM_QUOTEDPARTNERRIGHTS r where r.GCCID = aGCCID and r.ISACTIVE = 1
                              and (r.IDUSER = aIDUSER or r.IDUSERGROUP in (select RM_User_pkg.UserGroupIds(aIDUSER)))) then 1 else 0 end $$;

create schema if not exists RM_PartnerFusion_pkg;
-- The folder passes from the obsolete partner to its successor.
create or replace function RM_PartnerFusion_pkg.FusionPartnerFolder(aIdFolder bigint, aIdPredecessor bigint, aIdSuccessor bigint, aUser varchar,
  aNow timestamp) returns void language sql as $$
  update RM_PARTNERFOLDER set IDPARTNER = aIdSuccessor where IDFOLDER = aIdFolder and IDPARTNER = aIdPredecessor;
  insert into RM_PARTNERFUSIONLOG (IDFOLDER, IDPREDECESSOR, IDSUCCESSOR, CREATEDBY, CREATEDAT) values (aIdFolder, aIdPredecessor, aIdSuccessor, aUser, aNow);
$$;

create schema if not exists RM_Partner_pkg;
-- XML of the partner's current address of the type.
create or replace function RM_Partner_pkg.AddressXml(aIdPartner bigint, aType varchar, aNow timestamp) returns varchar language sql stable as $$
  select min(ADDRESSXML) from RM_PARTNER_ADDRESS where IDPARTNER = aIdPartner and ADDRESSTYPE = aType and aNow between VALIDFROM and VALIDTO $$;

-- 1 when the SubjectDirectory data differ from what the partner has stored (master data, care, addresses), else 0.
create or replace function RM_Partner_pkg.CanUpdatePartner(aIdPartner bigint, aName varchar, aNameEx varchar, aIdSd varchar, aPartnerType varchar,
  aIdentNumber varchar, aIdentificationNumber varchar, aTaxIdentNumber varchar, aIdLegalForm bigint, aForename varchar, aSurname varchar,
  aTitleBefore varchar, aTitleAfter varchar, aIdCountry bigint, aSex varchar, aBirthDate timestamp, aBirthPlace varchar, aCountry varchar,
  aUser varchar, aMidas varchar, aTs varchar, aSiebel varchar, aEmail varchar, aFax varchar, aLandline varchar, aMobile varchar, aRegNr varchar,
  aRegO varchar, aRegSz varchar, aLei varchar, aIdSuccessor bigint, aGamsClient bigint, aPam varchar, aPamUnit varchar, aPamRbCz bigint,
  aGics varchar, aCoconut bigint, aCrs varchar, aPpTraderIdUser bigint, aPpRiskWorkerIdUser bigint, aPpAnalystIdUser bigint, aRating varchar,
  aRatingModel varchar, aRatingApprovalDate timestamp, aCountryOfRisk varchar, aFinInst varchar, aRegistrSmluv varchar, aAddrCnt bigint,
  aAddrR varchar, aAddr1 varchar, aAddr2 varchar, aAddr3 varchar, aAddr4 varchar, aAddr5 varchar, aAddr6 varchar, aAddr7 varchar,
  aAddr8 varchar, aAddr9 varchar, aNow timestamp) returns bigint language sql stable as $$
  select case when not exists (select 1 from RM_PARTNER p
      where p.IDPARTNER = aIdPartner and p.CODE is not distinct from aIdSd and p.NAME is not distinct from aName
        and (select t.CODE from RM_PARTNERTYPE t where t.IDPARTNERTYPE = p.IDPARTNERTYPE2) is not distinct from aPartnerType
        and p.IDENTNUMBER is not distinct from aIdentNumber and p.IDENTIFICATIONNUMBER is not distinct from aIdentificationNumber
        and p.TAXIDENTNUMBER is not distinct from aTaxIdentNumber and p.IDLEGALFORM is not distinct from aIdLegalForm
        and p.FIRSTNAME1 is not distinct from aForename and p.SURNAME is not distinct from aSurname and p.TITLEBEFORE is not distinct from aTitleBefore
        and p.TITLEAFTER is not distinct from aTitleAfter and p.IDCOUNTRY is not distinct from aIdCountry and p.SEX is not distinct from aSex
        and p.BIRTHDATE is not distinct from aBirthDate and p.BIRTHPLACE is not distinct from aBirthPlace and p.COUNTRYCODE is not distinct from aCountry
        and p.MIDAS is not distinct from aMidas and p.TS is not distinct from aTs and p.SIEBEL is not distinct from aSiebel
        and p.EMAIL is not distinct from aEmail and p.FAX is not distinct from aFax and p.LANDLINE is not distinct from aLandline
        and p.MOBILE is not distinct from aMobile and p.REGNR is not distinct from aRegNr and p.REGO is not distinct from aRegO
        and p.REGSZ is not distinct from aRegSz and p.LEI is not distinct from aLei and p.IDPARTNER_SUCCESSOR is not distinct from aIdSuccessor
        and p.GAMSCLIENT is not distinct from aGamsClient and p.PAM is not distinct from aPam and p.PAMUNIT is not distinct from aPamUnit
        and p.PAMRBCZ is not distinct from aPamRbCz and p.GICS is not distinct from aGics and p.COCONUT is not distinct from aCoconut
        and p.CRS is not distinct from aCrs and p.RATING is not distinct from aRating and p.RATINGMODEL is not distinct from aRatingModel
        and p.RATINGAPPROVALDATE is not distinct from aRatingApprovalDate and p.COUNTRYOFRISK is not distinct from aCountryOfRisk
        and p.FININST is not distinct from aFinInst)
    or (select c.IDUSER from RM_PARTNERCARE c where c.IDPARTNER = aIdPartner and c.CARETYPE = 'PrimaryCare.Business') is distinct from aPpTraderIdUser
    or (select c.IDUSER from RM_PARTNERCARE c where c.IDPARTNER = aIdPartner and c.CARETYPE = 'PrimaryCare.RiskManager') is distinct from aPpRiskWorkerIdUser
    or (select c.IDUSER from RM_PARTNERCARE c where c.IDPARTNER = aIdPartner and c.CARETYPE = 'PrimaryCare.RiskAnalyst') is distinct from aPpAnalystIdUser
    or coalesce((select d.REGISTR_SMLUV from RM_PARTNERDETAIL d where d.IDPARTNER = aIdPartner and aNow between d.VALIDFROM and d.VALIDTO), 'N')
       is distinct from aRegistrSmluv
    or (select count(*) from RM_PARTNER_ADDRESS a where a.IDPARTNER = aIdPartner and aNow between a.VALIDFROM and a.VALIDTO) <> aAddrCnt
    or RM_Partner_pkg.AddressXml(aIdPartner, 'RESIDENCY', aNow) is distinct from aAddrR
    or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL1', aNow) is distinct from aAddr1 or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL2', aNow) is distinct from aAddr2
    or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL3', aNow) is distinct from aAddr3 or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL4', aNow) is distinct from aAddr4
    or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL5', aNow) is distinct from aAddr5 or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL6', aNow) is distinct from aAddr6
    or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL7', aNow) is distinct from aAddr7 or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL8', aNow) is distinct from aAddr8
    or RM_Partner_pkg.AddressXml(aIdPartner, 'MAIL9', aNow) is distinct from aAddr9
  then 1 else 0 end $$;

create or replace function RM_Partner_pkg.SaveCare(aIdPartner bigint, aType varchar, aIdUser bigint, aCode varchar, aName varchar, aEmail varchar)
returns void language sql as $$
  delete from RM_PARTNERCARE where IDPARTNER = aIdPartner and CARETYPE = aType;
  insert into RM_PARTNERCARE (IDPARTNER, CARETYPE, IDUSER, CODE, NAME, EMAIL) select aIdPartner, aType, aIdUser, aCode, aName, aEmail where aIdUser is not null;
$$;

-- Stores the SubjectDirectory data of the partner (master data, care, contracts-register flag); aError stays null when stored.
create or replace function RM_Partner_pkg.SavePartnerFromSD(aIdPartner bigint, aName varchar, aNameEx varchar, aIdSd varchar, aPartnerType varchar,
  aIdentNumber varchar, aIdentificationNumber varchar, aTaxIdentNumber varchar, aIdLegalForm bigint, aForename varchar, aSurname varchar,
  aTitleBefore varchar, aTitleAfter varchar, aIdCountry bigint, aSex varchar, aBirthDate timestamp, aBirthPlace varchar, aCountry varchar,
  aUserName varchar, aUserId bigint, aMidas varchar, aTs varchar, aSiebel varchar, aEmail varchar, aFax varchar, aLandline varchar, aMobile varchar,
  aRegNr varchar, aRegO varchar, aRegSz varchar, aLei varchar, aIdSuccessor bigint, aGamsClient bigint, aPam varchar, aPamUnit varchar,
  aPamRbCz bigint, aGics varchar, aCoconut bigint, aCrs varchar,
  aPpTraderIdUser bigint, aPpTraderType varchar, aPpTraderCode varchar, aPpTraderName varchar, aPpTraderEmail varchar,
  aPpRiskWorkerIdUser bigint, aPpRiskWorkerType varchar, aPpRiskWorkerCode varchar, aPpRiskWorkerName varchar, aPpRiskWorkerEmail varchar,
  aPpAnalystIdUser bigint, aPpAnalystType varchar, aPpAnalystCode varchar, aPpAnalystName varchar, aPpAnalystEmail varchar,
  aRating varchar, aRatingModel varchar, aRatingApprovalDate timestamp, aCountryOfRisk varchar, aFinInst varchar, aBatch integer,
  aRegistrSmluv varchar, aNow timestamp, out aError varchar) language plpgsql as $$
begin
  update RM_PARTNER set CODE = aIdSd, NAME = aName, IDPARTNERTYPE = 4,
         IDPARTNERTYPE2 = coalesce((select IDPARTNERTYPE from RM_PARTNERTYPE where CODE = aPartnerType), IDPARTNERTYPE2),
         IDENTNUMBER = aIdentNumber, IDENTIFICATIONNUMBER = aIdentificationNumber, TAXIDENTNUMBER = aTaxIdentNumber, IDLEGALFORM = aIdLegalForm,
         FIRSTNAME1 = aForename, SURNAME = aSurname, TITLEBEFORE = aTitleBefore, TITLEAFTER = aTitleAfter, IDCOUNTRY = aIdCountry, SEX = aSex,
         BIRTHDATE = aBirthDate, BIRTHPLACE = aBirthPlace, COUNTRYCODE = aCountry, MIDAS = aMidas, TS = aTs, SIEBEL = aSiebel, EMAIL = aEmail,
         FAX = aFax, LANDLINE = aLandline, MOBILE = aMobile, REGNR = aRegNr, REGO = aRegO, REGSZ = aRegSz, LEI = aLei,
         IDPARTNER_SUCCESSOR = aIdSuccessor, GAMSCLIENT = aGamsClient, PAM = aPam, PAMUNIT = aPamUnit, PAMRBCZ = aPamRbCz, GICS = aGics,
         COCONUT = aCoconut, CRS = aCrs, RATING = aRating, RATINGMODEL = aRatingModel, RATINGAPPROVALDATE = aRatingApprovalDate,
         COUNTRYOFRISK = aCountryOfRisk, FININST = aFinInst, LAST_UPDATE_SD = aNow, IS_BATCH_UPDATE_SD = aBatch,
         LASTLYEDITEDBY = aUserName, LASTLYEDITEDAT = aNow
   where IDPARTNER = aIdPartner;
  if not found then
    aError := 'Partner ' || aIdPartner || ' neexistuje.';
    return;
  end if;
  perform RM_Partner_pkg.SaveCare(aIdPartner, 'PrimaryCare.Business', aPpTraderIdUser, aPpTraderCode, aPpTraderName, aPpTraderEmail);
  perform RM_Partner_pkg.SaveCare(aIdPartner, 'PrimaryCare.RiskManager', aPpRiskWorkerIdUser, aPpRiskWorkerCode, aPpRiskWorkerName, aPpRiskWorkerEmail);
  perform RM_Partner_pkg.SaveCare(aIdPartner, 'PrimaryCare.RiskAnalyst', aPpAnalystIdUser, aPpAnalystCode, aPpAnalystName, aPpAnalystEmail);
  if coalesce((select REGISTR_SMLUV from RM_PARTNERDETAIL where IDPARTNER = aIdPartner and aNow between VALIDFROM and VALIDTO), 'N') <> aRegistrSmluv then
    update RM_PARTNERDETAIL set VALIDTO = aNow - interval '1 second' where IDPARTNER = aIdPartner and aNow between VALIDFROM and VALIDTO;
    insert into RM_PARTNERDETAIL (IDPARTNER, REGISTR_SMLUV, VALIDFROM) values (aIdPartner, aRegistrSmluv, aNow);
  end if;
end $$;

-- ---------------------------------------------------------------- outside servers' stand-ins (stubs/ServicesStandIn)
-- SubjectDirectory: subjects with dated attributes, local codes (ISOR partner ids), relations, successor chain.
create table if not exists SD_SUBJECT (IDSUBJECT serial primary key, SUBJECTTYPE varchar(30) not null, NAME varchar(300), STATUS varchar(30) default 'ACTIVE',
  STATUSDATE timestamp default now(), VALIDFROM timestamp not null default now(), VALIDTO timestamp, LASTUPDATE timestamp not null default now(),
  IDSUCCESSOR integer references SD_SUBJECT);
create table if not exists SD_ATTRIBUTE (IDATTRIBUTE serial primary key, IDSUBJECT integer not null references SD_SUBJECT, CODE varchar(100) not null,
  VALUE varchar(4000), VALIDFROM timestamp not null default now() - interval '1 day', VALIDTO timestamp);
create table if not exists SD_LOCALCODE (LOCALCODE varchar(50) primary key, IDSUBJECT integer not null references SD_SUBJECT);
create table if not exists SD_RELATION (IDSUBJECT integer not null references SD_SUBJECT, IDMASTERSUBJECT integer not null references SD_SUBJECT,
  RELATIONTYPE varchar(50) not null);
-- SubjectGroup: client groups (GCC ...) and their members, ownership relations.
create table if not exists SG_GROUP (IDGROUP bigserial primary key, GROUPTYPE varchar(30) not null, CODE varchar(50), NAME varchar(300), QUOTED boolean not null default false);
create table if not exists SG_GROUPMEMBER (IDGROUP bigint not null references SG_GROUP, SUBJECTID varchar(50) not null, SOURCE varchar(30));
create table if not exists SG_RELATIONSHIP (RELATIONSHIPTYPE varchar(50) not null, PORTION numeric(9,4), SUPERORDINATEID varchar(50) not null,
  SUBORDINATEID varchar(50) not null, SOURCE varchar(30));
-- FileStore: stored files.
create table if not exists FS_FILE (IDFILE serial primary key, FILENAME varchar(500) not null, CONTENTTYPE varchar(200), CONTENTLENGTH integer not null,
  CONTENT bytea not null, CREATEDAT timestamp not null default now(), DELETEDAT timestamp);
-- Employee directory.
create table if not exists ED_EMPLOYEE (ID serial primary key, CODE varchar(50), AUTHNAME varchar(100) not null, FORENAME varchar(100),
  SURNAME varchar(100), EMAIL varchar(200), POSITIONCODE varchar(50), DEPARTMENTCODE varchar(50), LOCATIONCODE varchar(50));
-- DMS: documents (with the export request's data), their versions with content, files uploaded for a version.
create table if not exists DMS_DOCUMENT (IDDOCUMENT serial primary key, NAME varchar(500), DOCUMENTCLASS varchar(100), BARCODE varchar(50),
  STATE varchar(50), ESDOSTATE varchar(50), LOCALID varchar(100), PARTYID varchar(50), COMPANYNAME varchar(300), CLIENTNAME varchar(100),
  CLIENTSURNAME varchar(100), CLIENTREGISTRATIONNUMBER varchar(50), CLIENTREMARK varchar(2000), COLLATERALTYPE varchar(50),
  COLLATERALGROUP varchar(50), EMPLOYEEFIRSTNAME varchar(100), EMPLOYEELASTNAME varchar(100), CREATEDBY varchar(100),
  CREATEDAT timestamp not null default now());
create table if not exists DMS_VERSION (IDVERSION serial primary key, IDDOCUMENT integer not null references DMS_DOCUMENT, VERSIONNR integer not null,
  FILENAME varchar(500), FILETYPE varchar(20), CONTENT bytea, STATE varchar(50), CREATEDBY varchar(100), CREATEDAT timestamp not null default now());
create table if not exists DMS_UPLOAD (FILENAME varchar(500) primary key, CONTENT bytea not null, CREATEDAT timestamp not null default now());

-- The partner register's first client, so that the screens' partner picker finds one (name "Klient", IČ 27074358).
insert into SD_SUBJECT (SUBJECTTYPE, NAME) values ('LOCAL_PO', 'Klient a.s.');
insert into SD_ATTRIBUTE (IDSUBJECT, CODE, VALUE)
  select s.IDSUBJECT, a.c, a.v from SD_SUBJECT s,
    (values ('Tradename', 'Klient a.s.'), ('IC', '27074358'), ('LegalForm', '112'), ('CustomerType', '11'), ('Rating.RatingModel', 'CO')) a(c, v)
  where s.NAME = 'Klient a.s.';
