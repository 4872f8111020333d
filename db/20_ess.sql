-- ESS (DRAVIDOR) schema: the RM_* / ID_* tables, the checklist CL_* tables and the workflow tables
-- (STEP, STEPTEMPLATE) used by parts 011 (Common.Lists), 018 (DRAVIDOR), 001 (Checklist BL) and the
-- workflow classes (cz.ctgroup.workflow.workflowbase); the Oracle packages they call as PL/pgSQL
-- functions; plainest seed data. RM_USER comes from 01_portal.sql (columns added below if missing).

-- ---------------------------------------------------------------- users and groups
create table if not exists RM_USER (IDUSER bigint primary key);
alter table RM_USER add column if not exists AUTHNAME varchar(100);
alter table RM_USER add column if not exists SURNAME varchar(100);
alter table RM_USER add column if not exists FIRSTNAME varchar(100);
alter table RM_USER add column if not exists EMAIL varchar(200);

create table if not exists RM_USERGROUPTYPE (IDUSERGROUPTYPE bigint primary key, CODE varchar(50) not null, NAME varchar(200), NOTE varchar(500));
create table if not exists RM_USERGROUP (IDUSERGROUP bigint primary key, IDUSERGROUPTYPE bigint, CODE varchar(50) not null, NAME varchar(200), NOTE varchar(500));
create table if not exists RM_USERINGROUP (IDUSERINGROUP bigserial primary key, IDUSER bigint not null, IDUSERGROUP bigint not null,
  VALIDFROM timestamp not null default now(), VALIDTO timestamp not null default timestamp '2999-01-01');
alter table RM_USERGROUPTYPE add column if not exists NOTE varchar(500);
alter table RM_USERGROUP add column if not exists NOTE varchar(500);
alter table RM_USERINGROUP add column if not exists VALIDFROM timestamp not null default now();
alter table RM_USERINGROUP add column if not exists VALIDTO timestamp not null default timestamp '2999-01-01';

-- ---------------------------------------------------------------- code lists (011)
create table RM_LISTGROUP (IDLISTGROUP bigint primary key, CODE varchar(50) not null, NAME varchar(200));
create sequence RM_LIST_SEQ start 100000;
create table RM_LIST (IDLIST bigint primary key, IDLISTGROUP bigint references RM_LISTGROUP, CODE varchar(50), NAME varchar(500), NAMEENG varchar(500),
  ORDERNUM integer, VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01',
  CREATEDBY varchar(100), CREATEDAT timestamp default now(), LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);

create table if not exists RM_COUNTRY (IDCOUNTRY bigint primary key, CODE varchar(10), NAME varchar(200), ORDERNUM integer);
alter table RM_COUNTRY add column if not exists ORDERNUM integer;

create table RM_CURRENCY (IDCURRENCY bigint primary key, CODE varchar(3) not null, NAME varchar(100));
create sequence RM_CURRENCYRATE_SEQ start 1000;
create table RM_CURRENCYRATE (IDCURRENCYRATE bigint primary key, IDCURRENCY bigint not null references RM_CURRENCY, RATE numeric(18,6) not null,
  VALIDFROM timestamp not null, VALIDTO timestamp not null, CREATEDBY varchar(100), CREATEDAT timestamp default now(),
  LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create sequence RM_CURRENCYMISMATCH_SEQ start 1000;
create table RM_CURRENCYMISMATCH (IDCURRENCYMISMATCH bigint primary key, PERCENTCM numeric(9,4), VALIDFROM timestamp not null, VALIDTO timestamp not null,
  CREATEDBY varchar(100), CREATEDAT timestamp default now(), LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);

create sequence ID_FBR_SHOW_SEQ start 1000;
create table ID_FBR_SHOW (IDSHOW bigint primary key, CODE varchar(50), IDLIST bigint, SHOWFROM timestamp, SHOWTO timestamp, ISVALID varchar(1) default 'Y',
  CREATEDBY varchar(100), CREATEDAT timestamp default now(), LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);

create table RM_SECTOR (IDSECTOR bigint primary key, CODE varchar(20), CODE_NUMBER varchar(20), NAME_CZ varchar(300), NAME_EN varchar(300),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table RM_INDUSTRY (IDINDUSTRY bigint primary key, IDSECTOR bigint references RM_SECTOR, CODE varchar(20), CODE_NUMBER varchar(20),
  NAME_CZ varchar(300), NAME_EN varchar(300), NOTE_CZ varchar(2000), NOTE_EN varchar(2000), IDBUCKET bigint, HEATMAP varchar(50),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create sequence RM_NACECODE_SEQ start 1000;
create table RM_NACECODE (IDNACECODE bigint primary key, IDPARENTNACECODE bigint, CODE varchar(20), NAME_CZ varchar(500), NAME_EN varchar(500),
  IDPREGRADING bigint, IDLIMITMACHINE bigint, IDBGLIMIT bigint, IDSTRATEGYCORP bigint, IDSTRATEGYSE bigint, KOCRITERION smallint,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01',
  CREATEDBY varchar(100), CREATEDAT timestamp default now(), LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create table RM_NACECODEINDUSTRY (IDNACECODEINDUSTRY bigserial primary key, IDNACECODE bigint not null, IDINDUSTRY bigint not null,
  VALIDFROM timestamp not null, VALIDTO timestamp not null, CREATEDBY varchar(100), CREATEDAT timestamp default now());
create table RM_NACECODEPARAM (IDNACE bigint primary key, IDSECTOR bigint, IDINDUSTRY bigint, IDPREGRADING bigint, IDLIMITMACHINE bigint,
  IDBGLIMIT bigint, IDSTRATEGIECORP bigint, IDSTRATEGIESE bigint, KOCRITERION smallint);

create table RM_MONITORINGFREQ (IDMONITORINGFREQ bigint primary key, CODE varchar(50),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table RM_LANGUAGETEXT (IDLANGUAGETEXT bigserial primary key, OBJECTTYPE varchar(50), ID0 bigint, CODELANGUAGE varchar(10), VALUE varchar(2000),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');

create table RM_RATINGSEGMENT (IDRATINGSEGMENT bigint primary key, CODE varchar(50), NAME varchar(200),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table RM_RATINGWORLD (IDRATINGWORLD bigint primary key, CODE varchar(50), NAME varchar(200),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table RM_RATINGWORLDGROUP (IDRATINGWORLDGROUP bigint primary key, CODE varchar(50),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table RM_RATINGWORLDINGRP (IDRATINGWORLDGROUP bigint not null, IDRATINGWORLD bigint not null, IDRATINGSEGMENT bigint not null,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create sequence RM_RATINGDISCOUNT_SEQ start 1000;
create table RM_RATINGDISCOUNT (IDRATINGDISCOUNT bigint primary key, IDRATINGSEGMENT bigint, IDRATING bigint, DISCOUNT numeric(9,4),
  VALIDFROM timestamp not null, VALIDTO timestamp not null, CREATEDBY varchar(100), CREATEDAT timestamp default now(),
  LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);

-- ---------------------------------------------------------------- partners, folders, documents
create table if not exists RM_PARTNER (IDPARTNER bigint primary key);
alter table RM_PARTNER add column if not exists IDPARTNERTYPE bigint;
alter table RM_PARTNER add column if not exists IDPARTNERTYPE2 bigint;
alter table RM_PARTNER add column if not exists NAME varchar(300);
alter table RM_PARTNER add column if not exists SURNAME varchar(100);
alter table RM_PARTNER add column if not exists FIRSTNAME1 varchar(100);
alter table RM_PARTNER add column if not exists IDENTNUMBER varchar(20);
alter table RM_PARTNER add column if not exists IDENTIFICATIONNUMBER varchar(20);

create table RM_FOLDERTYPE (IDFOLDERTYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create table RM_FOLDERSTATETYPE (IDFOLDERSTATETYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create table RM_FOLDER (IDFOLDER bigint primary key, CODE varchar(50), NAME varchar(300), IDFOLDERTYPE bigint, IDFOLDERSTATETYPE bigint);
create table RM_FOLDEREX (IDFOLDER bigint not null, RATINGISVALID varchar(1), IDAPESSCORP bigint,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table RM_PARTNERFOLDER (IDPARTNER bigint not null, IDFOLDER bigint not null);
create table RM_FOLDERUSERTYPE (IDFOLDERUSERTYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create sequence RM_FOLDERUSER_SEQ start 1000;
create table RM_FOLDERUSER (IDFOLDERUSER bigint primary key, IDUSER bigint not null, IDFOLDER bigint not null, IDFOLDERUSERTYPE bigint not null,
  VALIDFROM timestamp not null, VALIDTO timestamp not null, CREATEDBY varchar(100), CREATEDAT timestamp, LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create sequence RM_FOLDERROLEUSER_SEQ start 1000;
create table RM_FOLDERROLEUSER (IDFOLDERROLEUSER bigint primary key, IDFOLDER bigint not null, IDUSERGROUP bigint not null, IDUSER bigint not null,
  VALIDFROM timestamp not null, VALIDTO timestamp not null, CREATEDBY varchar(100), CREATEDAT timestamp, LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create table RM_APPROVALPROCEDURE (IDAPPROVALPROCEDURE bigint primary key, IDFOLDER bigint not null, IDAPPROVALPROCEDURETYPE bigint,
  IDEXTERNALPROCESS bigint, DATEAPPROVAL varchar(10), NOTE varchar(500), CREATEDAT timestamp default now());

create table if not exists RM_DOCUMENTTYPE (IDDOCUMENTTYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create table if not exists RM_DOCUMENTSTATETYPE (IDDOCUMENTSTATETYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create table if not exists RM_DOCUMENT (IDDOCUMENT bigint primary key);
alter table RM_DOCUMENT add column if not exists IDDOCUMENTTYPE bigint;
alter table RM_DOCUMENT add column if not exists IDDOCUMENTSTATETYPE bigint;
alter table RM_DOCUMENT add column if not exists NAME varchar(500);
alter table RM_DOCUMENT add column if not exists VERSION integer;
create table if not exists RM_DOCUMENTITEMTYPE (IDDOCUMENTITEMTYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create table if not exists RM_DOCUMENTITEMSTATETYPE (IDDOCUMENTITEMSTATETYPE bigint primary key, CODE varchar(50), NAME varchar(200));
create table if not exists RM_DOCUMENTITEM (IDDOCUMENTITEM bigint primary key);
alter table RM_DOCUMENTITEM add column if not exists IDDOCUMENT bigint;
alter table RM_DOCUMENTITEM add column if not exists IDDOCUMENTITEMTYPE bigint;
alter table RM_DOCUMENTITEM add column if not exists IDDOCUMENTITEMSTATETYPE bigint;
alter table RM_DOCUMENTITEM add column if not exists CODE varchar(50);
alter table RM_DOCUMENTITEM add column if not exists NAME varchar(500);
alter table RM_DOCUMENTITEM add column if not exists NOTE varchar(4000);
alter table RM_DOCUMENTITEM add column if not exists IDUSERCREATEDBY bigint;
alter table RM_DOCUMENTITEM add column if not exists CREATED timestamp default now();
alter table RM_DOCUMENTITEM add column if not exists CREATEDAT timestamp default now();
create table RM_DOCUMENTITEMEX (IDDOCUMENTITEM bigint primary key, IDRATINGCUST bigint, CORPSME varchar(200), STATEMENT varchar(4000),
  IDSTEPCREATEDAT bigint, AGREE varchar(1), IDZAJISTENI bigint);
create table if not exists RM_DOCINFOLDER (IDDOCUMENT bigint not null, IDFOLDER bigint not null);
alter table RM_DOCINFOLDER add column if not exists VALIDFROM timestamp not null default timestamp '2000-01-01';
alter table RM_DOCINFOLDER add column if not exists VALIDTO timestamp not null default timestamp '2999-01-01';
create table RM_ATTACHMENT (IDATTACHMENT bigint primary key, IDDOCUMENT bigint not null, NAME varchar(300), ORIGINALFILENAME varchar(300),
  CONTENTLENGTH bigint, ORDERNUM integer, IDUSERCREATEDBY bigint, CREATEDAT timestamp default now(),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');

-- ---------------------------------------------------------------- tasks
create table RM_TASKTYPE (IDTASKTYPE bigint primary key, CODE varchar(50) not null, NAME varchar(200));
create sequence RM_TASK_SEQ start 1000;
create table RM_TASK (IDTASK bigint primary key, IDTASKTYPE bigint not null references RM_TASKTYPE, IDZAJISTENI bigint, IDLIMIT bigint,
  IDUSERCREATEDBY bigint, CREATEDBY varchar(100), CREATEDAT timestamp);
create table RM_TASKPARTNER (IDTASK bigint not null references RM_TASK, IDPARTNER bigint not null);
create table RM_TASK_OPCE (TASK_ID bigint primary key, LIMIT_OPCE smallint, NENALEZANA_OPCE smallint, MIMORADNA_SPLATKA smallint,
  PRODLOUZENI_SPLATNOSTI smallint, KONVERZE smallint,
  MS_B_POCATECNI_DATUM timestamp, MS_B_KONECNE_DATUM timestamp, MS_B_FREKVENCE_ID bigint, MS_B_LIMIT bigint, MS_B_VYSE numeric(18,2), MS_B_PRAVO_ID bigint,
  MS_B_POPLATEK_TYP_ID bigint, MS_B_POPLATEK_PROC numeric(9,4), MS_B_POPLATEK_CASTKA numeric(18,2), MS_B_NAKLADY smallint,
  MS_K_POCATECNI_DATUM timestamp, MS_K_KONECNE_DATUM timestamp, MS_K_FREKVENCE_ID bigint, MS_K_LIMIT bigint, MS_K_VYSE numeric(18,2), MS_K_PRAVO_ID bigint,
  MS_K_POPLATEK_TYP_ID bigint, MS_K_POPLATEK_PROC numeric(9,4), MS_K_POPLATEK_CASTKA numeric(18,2), MS_K_NAKLADY smallint,
  PS_B_POCATECNI_DATUM timestamp, PS_B_KONECNE_DATUM timestamp, PS_B_FREKVENCE_ID bigint, PS_B_DELKA_DOBY bigint, PS_B_PRAVO_ID bigint,
  PS_K_POCATECNI_DATUM timestamp, PS_K_KONECNE_DATUM timestamp, PS_K_FREKVENCE_ID bigint, PS_K_DELKA_DOBY bigint, PS_K_PRAVO_ID bigint,
  K_B_POCATECNI_DATUM timestamp, K_B_KONECNE_DATUM timestamp, K_B_FREKVENCE_ID bigint, K_B_PRAVO_ID bigint,
  K_K_POCATECNI_DATUM timestamp, K_K_KONECNE_DATUM timestamp, K_K_FREKVENCE_ID bigint, K_K_PRAVO_ID bigint);

-- ---------------------------------------------------------------- limits (ID_*)
create table ID_PROPERTY (IDPROPERTY bigint primary key, CODE varchar(50) not null);
create table ID_VALUE (IDVALUE bigserial primary key, IDDOCUMENT bigint, IDDOCUMENTITEM bigint, IDPROPERTY bigint not null,
  NUMERICVALUE numeric(20,4), STRINGVALUE varchar(4000), DATEVALUE varchar(50),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create view ID_VALUE_VALID as select * from ID_VALUE where localtimestamp between VALIDFROM and VALIDTO;
create table ID_SPPISTATETYPE (IDSPPISTATETYPE bigint primary key, CODE varchar(50));
create table ID_PRODUCTCATEGORYTYPE (IDPRODUCTCATEGORYTYPE bigint primary key, CODE varchar(50));
create table ID_PRODUCTCATEGORY (IDPRODUCTCATEGORY bigserial primary key, IDPRODUCT bigint, IDPRODUCTCATEGORYTYPE bigint,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_CORPLIMITPROPERTY (IDDOCUMENTITEM bigint primary key, LIMIT_UID bigint, LIMITNAME varchar(500), IDLIMITTREE bigint,
  IDLIMITCURRENCY bigint, IDCOMMITED bigint, IDPRODUCT bigint, PROCESSINGFEE varchar(100), ADMINISTRATIONFEE varchar(100), COMMITEMENTFEE varchar(100),
  PRICING varchar(2000), IDSPPISTATE bigint, IDSPPISTATEPREV bigint, MATURITY timestamp, OPCE varchar(1));
create table ID_CORPSUBLIMIT (IDCORPSUBLIMIT bigint primary key, IDDOCUMENTITEM bigint not null, SUBLIMIT_UID bigint, ORDERNUM integer,
  IDSUBLIMITPRODUCT bigint, NAME varchar(500), CODE varchar(50), IDCURRENCY bigint, NEW numeric(20,2), EXISTING numeric(20,2), OUTSTAND numeric(20,2),
  MATURITY timestamp, AVAILABILITY timestamp, WCV_CZK numeric(20,4), UNSECURED numeric(20,4), IDSPPISTATE bigint, IDSPPISTATEPREV bigint, IDCLONEDFROM bigint,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01',
  CREATEDBY varchar(100), CREATEDAT timestamp default now(), LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create table ID_LIMATTRGROUPTYPE (IDLIMATTRGROUPTYPE bigint primary key, CODE varchar(50), GROUPNAMECZ varchar(300), IDSUPERGROUP bigint);
create table ID_LIMATTRIBUTETYPE (IDLIMATTRIBUTETYPE bigint primary key, IDLIMATTRGROUPTYPE bigint, CODE varchar(50), NAMECZ varchar(300),
  IS_MATURITY smallint default 0, CL_FD varchar(1), ORDERNUM integer,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_LIMATTRIBUTEOPCE (IDLIMATTRIBUTETYPE bigint not null, IDLIST bigint not null,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_CORPLIMITATTRGROUP (IDCORPLIMITATTRGROUP bigint primary key, IDDOCUMENTITEM bigint not null, IDLIMATTRGROUPTYPE bigint,
  CREATEDAT timestamp default now(), VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_CORPLIMITATTRIBUTE (IDCORPLIMITATTRIBUTE bigserial primary key, IDCORPLIMITATTRGROUP bigint not null, IDLIMATTRIBUTETYPE bigint,
  VALUE varchar(4000), IDLIST bigint, CREATEDAT timestamp default now(), LASTLYEDITEDAT timestamp,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_ATTRGROUPPARTNERREL (IDATTRGROUPPARTNERREL bigserial primary key, IDCORPLIMITATTRGROUP bigint not null, IDDOCUMENTITEM bigint,
  IDCORPSUBLIMIT bigint, IDPARTNER bigint,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_CORPLIMITPARTNERRELTYPE (IDCORPLIMITPARTNERRELTYPE bigint primary key, CODE varchar(50));
create table if not exists ID_CORPLIMITPARTNERREL (IDCORPLIMITPARTNERREL bigserial primary key);
alter table ID_CORPLIMITPARTNERREL add column if not exists IDDOCUMENTITEM bigint;
alter table ID_CORPLIMITPARTNERREL add column if not exists IDCORPSUBLIMIT bigint;
alter table ID_CORPLIMITPARTNERREL add column if not exists IDPARTNER bigint;
alter table ID_CORPLIMITPARTNERREL add column if not exists IDCORPLIMITPARTNERRELTYPE bigint;
alter table ID_CORPLIMITPARTNERREL add column if not exists VALIDFROM timestamp not null default timestamp '2000-01-01';
alter table ID_CORPLIMITPARTNERREL add column if not exists VALIDTO timestamp not null default timestamp '2999-01-01';
create table ID_CORPLIMITCOLLATERAL (IDCORPLIMITCOLLATERAL bigint primary key, IDCOLLATERALTYPE bigint, IDZAJISTENI bigint, IDDOCUMENT bigint,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_CORPLIMITCOLLATERALREL (IDCORPLIMITCOLLATERALREL bigserial primary key, IDCORPLIMITCOLLATERAL bigint not null, IDDOCUMENTITEM bigint,
  IDCORPSUBLIMIT bigint, VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_FORBEARANCE (IDFORBEARANCE bigserial primary key, IDDOCUMENTITEM bigint not null, IDLISTFBR bigint not null,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_APPROVEDDOCUMENT (IDAPPROVEDDOCUMENT bigserial primary key, IDFOLDER bigint, IDDOCUMENT bigint, IDDOCUMENTTYPE bigint);
create table ID_LMGROUP (IDLMGROUP bigint primary key, IDFOLDER bigint);
create table ID_LMGROUPMEMBER (IDLMGROUP bigint not null, IDPARTNER bigint not null, FINANCED varchar(1));
create table ID_FOLDERCOMMENT (IDDOCUMENT bigint primary key, IDFOLDER bigint, IDPROCESS bigint, PROCTEMPLCODE varchar(50), STARTDATE timestamp,
  LASTUAFDATE timestamp, IDCOMMENTTYPE bigint, IDAUTHOR bigint, IDOWNER bigint, IDRESULT bigint, IDAPPREQ bigint, DESCRIPTION varchar(4000), IDAPPRAUTH bigint);
create table ID_COMMENTPARTNER (IDFOLDERCOMMENT bigint not null, IDPARTNER bigint not null,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table ID_COMMENTLIMIT (IDFOLDERCOMMENT bigint not null, IDDOCUMENTITEM bigint not null,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');

-- ---------------------------------------------------------------- checklist (001)
create table CL_CHECKLISTTYPE (IDCHECKLISTTYPE bigint primary key, CODE varchar(50) not null, NAME varchar(200));
create table CL_CHECKLISTSTATETYPE (IDCHECKLISTSTATETYPE bigint primary key, CODE varchar(50) not null, NAME varchar(200));
create table CL_CONDITIONTYPE (IDCONDITIONTYPE bigint primary key, CODE varchar(50) not null, NAME varchar(200), ORDERNUM integer);
create table CL_CONDTYPETOCHECKTYPE (IDCONDITIONTYPE bigint not null, IDCHECKLISTTYPE bigint not null, IDRESULTLISTGROUP bigint,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create table CL_CONDITIONTEMPLATE (IDCONDITIONTEMPLATE bigint primary key, IDCONDITIONTYPE bigint not null, IDCHECKLISTTYPE bigint not null,
  ORDERNUM integer, TEXT varchar(1000), IDRESULTLISTGROUP bigint,
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create sequence CL_CHECKLIST_SEQ start 1000;
create table CL_CHECKLIST (IDCHECKLIST bigint primary key, CODE varchar(50), NAME varchar(200), VERSNR integer, IDCHECKLISTTYPE bigint not null,
  IDCHECKLISTSTATETYPE bigint not null, LOCKED varchar(1), IDPARTNER bigint, LIMITUID bigint, IDFOLDERMS bigint, NOTE varchar(4000),
  IDUSERCREATEDBY bigint, CREATEDBY varchar(100), CREATEDAT timestamp,
  IDUSERLASTLYEDITEDBY bigint, LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp,
  IDUSERAPPROVEDBY bigint, APPROVEDBY varchar(100), APPROVEDAT timestamp,
  IDUSERAUTHORIZEDBY bigint, AUTHORIZEDBY varchar(100), AUTHORIZEDAT timestamp);
create sequence CL_CONDITION_SEQ start 1000;
create table CL_CONDITION (IDCONDITION bigint primary key, IDCONDITIONTYPE bigint not null, IDCHECKLIST bigint not null, IDCONDITIONTEMPLATE bigint,
  ORDERNUM integer, TEXT varchar(1000), FULFILMENTDATE varchar(500), EDITABLETEXT varchar(1), EDITABLEFULLFD varchar(1), TEMP varchar(1) default 'N',
  OUTOFPROCESSING varchar(1) default 'N', FIRSTCHECKIDUSER bigint, FIRSTCHECKIDRESULT bigint, FIRSTCHECKDATE timestamp,
  SECONDCHECKIDUSER bigint, SECONDCHECKIDRESULT bigint, SECONDCHECKDATE timestamp,
  IDUSERCREATEDBY bigint, CREATEDBY varchar(100), CREATEDAT timestamp, LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);
create sequence CL_CONDITIONEXCEPTION_SEQ start 1000;
create table CL_CONDITIONEXCEPTION (IDCONDITIONEXCEPTION bigint primary key, IDCONDITION bigint not null, IDDOCEXCEPTION bigint not null,
  VALIDFROM timestamp not null, VALIDTO timestamp not null, CREATEDBY varchar(100), CREATEDAT timestamp, LASTLYEDITEDBY varchar(100), LASTLYEDITEDAT timestamp);

-- ---------------------------------------------------------------- workflow engine (cz.ctgroup.workflow.workflowbase)
create table STEPTEMPLATE (IDSTEPTEMPLATE bigint primary key, CODE varchar(50) not null, NAME varchar(200),
  VALIDFROM timestamp not null default timestamp '2000-01-01', VALIDTO timestamp not null default timestamp '2999-01-01');
create sequence STEP_SEQ start 1000;
create table STEP (IDSTEP bigint primary key default nextval('STEP_SEQ'), IDPROCESS bigint not null, IDSTEPTEMPLATE bigint not null references STEPTEMPLATE,
  ACTIVE varchar(1) not null default 'Y', IDOWNER bigint, CREATEDAT timestamp default now(), IDUSERLASTLYEDITEDBY bigint, LASTLYEDITEDAT timestamp);

-- ---------------------------------------------------------------- packages
create schema if not exists RM_Partner_pkg;
-- Display name of a partner: company name (types 1 and 3, or type 4 acting as 1/3), else "surname first name";
-- with aWithIdent = 'Y' the identification number follows in brackets.
create or replace function RM_Partner_pkg.GetDisplayName(aIdPartner bigint, aWithIdent varchar) returns varchar language sql stable as $$
  select case when p.IDPARTNERTYPE in (1, 3) or (p.IDPARTNERTYPE = 4 and p.IDPARTNERTYPE2 in (1, 3)) then p.NAME
              else trim(coalesce(p.SURNAME, '') || ' ' || coalesce(p.FIRSTNAME1, '')) end
         || case when aWithIdent = 'Y' then ' (' || coalesce(case when p.IDPARTNERTYPE in (1, 3) or (p.IDPARTNERTYPE = 4 and p.IDPARTNERTYPE2 in (1, 3))
                                                               then p.IDENTNUMBER else p.IDENTIFICATIONNUMBER end, '') || ')' else '' end
    from RM_PARTNER p where p.IDPARTNER = aIdPartner $$;

create schema if not exists RM_CurrencyRate_pkg;
-- 'Y' when the rate period is followed by time no other live period of the same currency covers
-- (there is room after it for a new period), else 'N'.
create or replace function RM_CurrencyRate_pkg.ExistSpaceAfter(aIdCurrencyRate bigint) returns varchar language sql stable as $$
  select case when r.VALIDTO >= timestamp '2999-01-01' then 'N'
              when exists (select 1 from RM_CURRENCYRATE o where o.IDCURRENCY = r.IDCURRENCY and o.IDCURRENCYRATE <> r.IDCURRENCYRATE
                             and o.VALIDFROM < o.VALIDTO and o.VALIDFROM <= r.VALIDTO + interval '1 second' and o.VALIDTO > r.VALIDTO) then 'N'
              else 'Y' end
    from RM_CURRENCYRATE r where r.IDCURRENCYRATE = aIdCurrencyRate $$;

create schema if not exists RM_Folder_pkg;
-- Id of the folder's current (not canceled) document of the given type, the newest one when there are several.
create or replace function RM_Folder_pkg.GetFolderValidIdDocByTypeCode(aIdFolder bigint, aTypeCode varchar) returns bigint language sql stable as $$
  select d.IDDOCUMENT from RM_DOCINFOLDER f
    join RM_DOCUMENT d on d.IDDOCUMENT = f.IDDOCUMENT
    join RM_DOCUMENTTYPE t on t.IDDOCUMENTTYPE = d.IDDOCUMENTTYPE
    left join RM_DOCUMENTSTATETYPE s on s.IDDOCUMENTSTATETYPE = d.IDDOCUMENTSTATETYPE
   where f.IDFOLDER = aIdFolder and t.CODE = aTypeCode and localtimestamp between f.VALIDFROM and f.VALIDTO
     and coalesce(s.CODE, '') <> 'CANCELED'
   order by d.IDDOCUMENT desc limit 1 $$;

create schema if not exists RM_TASK_PKG;
-- Creates an RM task of the given type for a collateral (and limit) with its partners (comma-separated ids).
create or replace function RM_TASK_PKG.GenerateBaselIITask(aTaskTypeCode varchar, aIdZajisteni bigint, aIdLimit bigint, aPartnersDelim varchar,
  aIdUser bigint, aUser varchar, aNow timestamp) returns bigint language plpgsql as $$
declare
  vIdTask bigint;
  vIdType bigint;
begin
  select IDTASKTYPE into vIdType from RM_TASKTYPE where CODE = aTaskTypeCode;
  if vIdType is null then
    raise exception 'Unknown task type %', aTaskTypeCode;
  end if;
  vIdTask := nextval('RM_TASK_SEQ');
  insert into RM_TASK (IDTASK, IDTASKTYPE, IDZAJISTENI, IDLIMIT, IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
    values (vIdTask, vIdType, aIdZajisteni, aIdLimit, aIdUser, aUser, aNow);
  insert into RM_TASKPARTNER (IDTASK, IDPARTNER)
    select vIdTask, x::bigint from unnest(string_to_array(coalesce(aPartnersDelim, ''), ',')) x where trim(x) <> '';
  return vIdTask;
end $$;

create schema if not exists RM_Util_pkg;
create table RM_SEQUENCEVALUE (CODE varchar(100) primary key, VALUE bigint not null);
-- Next value of a counter named by a code (e.g. 'CHKL/2026/05/'), starting at 1.
create or replace function RM_Util_pkg.GetSequenceNextVal(aCode varchar) returns bigint language sql as $$
  insert into RM_SEQUENCEVALUE (CODE, VALUE) values (aCode, 1)
    on conflict (CODE) do update set VALUE = RM_SEQUENCEVALUE.VALUE + 1
  returning VALUE $$;

-- ---------------------------------------------------------------- seed data
insert into RM_USERGROUPTYPE (IDUSERGROUPTYPE, CODE, NAME, NOTE) values
  (1, 'ESS_ROLE', 'Role', 'Role v ESS'), (2, 'ESS_TEAM', 'Tým', 'Týmy v ESS')
on conflict do nothing;
insert into RM_USERGROUP (IDUSERGROUP, IDUSERGROUPTYPE, CODE, NAME, NOTE) values
  (21001, 1, 'AM', 'Account manager', 'Správce klienta'), (21002, 1, 'ANA', 'Analytik', 'Úvěrový analytik'),
  (21003, 1, 'ADMIN', 'Administrátor', 'Správce ESS'), (22001, 2, 'TEAM1', 'Tým 1', null)
on conflict do nothing;

insert into RM_LISTGROUP (IDLISTGROUP, CODE, NAME) values
  (1, 'FBR_TYPE', 'Typ forbearance'), (2, 'OPCE_KDO_MA_PRAVO', 'Kdo má právo'), (3, 'OPCE_MS_POPLATEK_TYP', 'Typ poplatku'),
  (4, 'OPCE_FREKVENCE', 'Frekvence'), (5, 'CL_RES1', 'Výsledek kontroly podmínky'), (6, 'C_COMMRES', 'Výsledek připomínky'),
  (7, 'C_COMMTYPE', 'Typ připomínky'), (8, 'C_LIMITTREE', 'Strom limitů'), (9, 'C_PRODUCT', 'Produkty'), (10, 'C_COLLTYPE', 'Typ zajištění');
insert into RM_LIST (IDLIST, IDLISTGROUP, CODE, NAME, NAMEENG, ORDERNUM) values
  (101, 1, '1001', '1001 - Úleva ve splácení', '1001 - Payment relief', 1), (102, 1, '1002', '1002 - Restrukturalizace', '1002 - Restructuring', 2),
  (201, 2, 'Bank', 'Banka', 'Bank', 1), (202, 2, 'Client', 'Klient', 'Client', 2), (203, 2, 'Both', 'Obě strany', 'Both', 3),
  (301, 3, 'P', 'Procentem', 'Percentage', 1), (302, 3, 'F', 'Částkou', 'Fixed amount', 2),
  (401, 4, 'O', 'Jednorázově', 'Once', 1), (402, 4, 'A', 'Ročně', 'Annually', 2), (403, 4, 'S', 'Jiná', 'Other', 3),
  (501, 5, 'CL_RES1_OK', 'Splněno', 'Fulfilled', 1), (502, 5, 'CL_RES1_COND', 'Splněno s výjimkou', 'Fulfilled with exception', 2),
  (503, 5, 'CL_RES1_NO', 'Nesplněno', 'Not fulfilled', 3), (504, 5, 'CL_RES1_EMPTY', 'Nevyplněno', 'Empty', 4),
  (601, 6, 'C_COMMRES_001', 'Vypořádáno', 'Settled', 1), (602, 6, 'C_COMMRES_002', 'Otevřeno', 'Open', 2),
  (701, 7, 'C_COMMTYPE_001', 'Připomínka', 'Comment', 1),
  (801, 8, 'C_TC_LT_001', 'Jednorázový úvěr', 'Term loan', 1), (803, 8, 'C_TC_LT_003', 'Revolvingový úvěr', 'Revolving loan', 3),
  (901, 9, 'C_PROD_OVD', 'Kontokorent', 'Overdraft', 1), (902, 9, 'C_PROD_LOAN', 'Úvěr', 'Loan', 2),
  (1001, 10, 'C_TC_COL04_1', 'Bez zajištění', 'Unsecured', 1), (1002, 10, 'C_TC_COL01_1', 'Nemovitost', 'Real estate', 2);

insert into ID_FBR_SHOW (IDSHOW, CODE, IDLIST, SHOWFROM, SHOWTO, ISVALID, CREATEDBY) values
  (1, '1001', 101, timestamp '2000-01-01', timestamp '2999-01-01', 'Y', 'isor');

insert into RM_COUNTRY (IDCOUNTRY, CODE, NAME, ORDERNUM) values
  (1, 'CZ', 'Česká republika', 1), (2, 'SK', 'Slovensko', 2), (3, 'DE', 'Německo', 3)
on conflict do nothing;

-- ids as KZ's MenaEnum names them (CZK = 1 is also what CurrencyRate answers 1 for)
insert into RM_CURRENCY (IDCURRENCY, CODE, NAME) values
  (1, 'CZK', 'Česká koruna'), (2, 'USD', 'Americký dolar'), (5, 'GBP', 'Britská libra'), (7, 'CHF', 'Švýcarský frank'),
  (8, 'AUD', 'Australský dolar'), (10, 'DKK', 'Dánská koruna'), (11, 'EUR', 'Euro'), (12, 'HUF', 'Maďarský forint'),
  (15, 'JPY', 'Japonský jen'), (16, 'CAD', 'Kanadský dolar'), (19, 'NOK', 'Norská koruna'), (20, 'PLN', 'Polský zlotý'),
  (22, 'GRD', 'Řecká drachma'), (23, 'SKK', 'Slovenská koruna'), (25, 'SEK', 'Švédská koruna'), (50, 'HRK', 'Chorvatská kuna'),
  (52, 'NZD', 'Novozélandský dolar'), (53, 'RON', 'Rumunský lei'), (54, 'RUB', 'Ruský rubl'), (55, 'TRY', 'Turecká lira');
insert into RM_CURRENCYRATE (IDCURRENCYRATE, IDCURRENCY, RATE, VALIDFROM, VALIDTO, CREATEDBY) values
  (1, 11, 25.000000, timestamp '2000-01-01', timestamp '2999-01-01', 'isor'),
  (2, 2, 22.000000, timestamp '2000-01-01', timestamp '2999-01-01', 'isor'),
  (3, 5, 28.000000, timestamp '2000-01-01', timestamp '2999-01-01', 'isor'),
  (4, 7, 24.000000, timestamp '2000-01-01', timestamp '2999-01-01', 'isor');
insert into RM_CURRENCYMISMATCH (IDCURRENCYMISMATCH, PERCENTCM, VALIDFROM, VALIDTO, CREATEDBY) values
  (1, 10, timestamp '2000-01-01', timestamp '2999-01-01', 'isor');

insert into RM_SECTOR (IDSECTOR, CODE, CODE_NUMBER, NAME_CZ, NAME_EN) values
  (1, 'A', '01', 'Zemědělství', 'Agriculture'), (2, 'C', '02', 'Zpracovatelský průmysl', 'Manufacturing');
insert into RM_INDUSTRY (IDINDUSTRY, IDSECTOR, CODE, CODE_NUMBER, NAME_CZ, NAME_EN, NOTE_CZ, NOTE_EN) values
  (1, 1, 'A01', '0101', 'Rostlinná výroba', 'Crop production', null, null),
  (2, 2, 'C10', '0210', 'Výroba potravin', 'Food products', null, null);
insert into RM_NACECODE (IDNACECODE, IDPARENTNACECODE, CODE, NAME_CZ, NAME_EN, KOCRITERION) values
  (1, null, 'A', 'Zemědělství', 'Agriculture', 0), (2, 1, '01.1', 'Pěstování plodin', 'Growing of crops', 0);
insert into RM_NACECODEINDUSTRY (IDNACECODE, IDINDUSTRY, VALIDFROM, VALIDTO) values (2, 1, timestamp '2000-01-01', timestamp '2999-01-01');

insert into RM_MONITORINGFREQ (IDMONITORINGFREQ, CODE) values (1, 'M'), (2, 'Q'), (3, 'Y');
insert into RM_LANGUAGETEXT (OBJECTTYPE, ID0, CODELANGUAGE, VALUE) values
  ('REVIEWFREQ', 1, 'CZ', 'Měsíčně'), ('REVIEWFREQ', 2, 'CZ', 'Čtvrtletně'), ('REVIEWFREQ', 3, 'CZ', 'Ročně'),
  ('REVIEWFREQ', 1, 'EN', 'Monthly'), ('REVIEWFREQ', 2, 'EN', 'Quarterly'), ('REVIEWFREQ', 3, 'EN', 'Yearly');

insert into RM_RATINGSEGMENT (IDRATINGSEGMENT, CODE, NAME) values (0, '-', ''), (1, 'CORP', 'Korporace'), (2, 'SME', 'Malé a střední podniky');
insert into RM_RATINGWORLD (IDRATINGWORLD, CODE, NAME) values (1, 'R1', '1'), (2, 'R2', '2+'), (3, 'R3', 'AAA'), (100, 'NS', 'Rating nevybrán');
insert into RM_RATINGWORLDGROUP (IDRATINGWORLDGROUP, CODE) values (1, 'CUSTOMER'), (2, 'COLLATERAL');
insert into RM_RATINGWORLDINGRP (IDRATINGWORLDGROUP, IDRATINGWORLD, IDRATINGSEGMENT) values (1, 1, 1), (1, 2, 1), (1, 3, 1), (1, 1, 2), (2, 3, 2);
insert into RM_RATINGDISCOUNT (IDRATINGDISCOUNT, IDRATINGSEGMENT, IDRATING, DISCOUNT, VALIDFROM, VALIDTO, CREATEDBY) values
  (1, 1, 1, 5, timestamp '2000-01-01', timestamp '2999-01-01', 'isor');

insert into RM_FOLDERTYPE (IDFOLDERTYPE, CODE, NAME) values (101, 'LIMITFILE', 'Limitní spis'), (102, 'RATINGFILE', 'Ratingový spis');
insert into RM_FOLDERSTATETYPE (IDFOLDERSTATETYPE, CODE, NAME) values (1, 'NEW', 'Nový'), (2, 'APPROVED', 'Schválený'), (3, 'INPROCESS', 'Rozpracovaný'), (4, 'CANCELED', 'Zrušený');
insert into RM_FOLDERUSERTYPE (IDFOLDERUSERTYPE, CODE, NAME) values (1, 'OWNER', 'Vlastník'), (2, 'ANALYST', 'Analytik');
insert into RM_DOCUMENTTYPE (IDDOCUMENTTYPE, CODE, NAME) values
  (1, 'C_OLI/001', 'Limit'), (2, 'C_APPATR/001', 'Schvalovací atributy'), (3, 'C_STAP/001', 'Stanovisko'), (4, 'RARI/001', 'Rating'), (5, 'C_COMM/001', 'Připomínka')
on conflict do nothing;
-- 3 = INPROCESS: the credit tool (006 CT_Folder) inserts its new documents with state 3.
insert into RM_DOCUMENTSTATETYPE (IDDOCUMENTSTATETYPE, CODE, NAME) values (1, 'NEW', 'Nový'), (2, 'APPROVED', 'Schválený'), (3, 'INPROCESS', 'Rozpracovaný'), (4, 'CANCELED', 'Zrušený')
on conflict do nothing;
insert into RM_DOCUMENTITEMTYPE (IDDOCUMENTITEMTYPE, CODE, NAME) values (1, 'C_LIM', 'Limit'), (2, 'C_STAT', 'Vyjádření')
on conflict do nothing;
insert into RM_DOCUMENTITEMSTATETYPE (IDDOCUMENTITEMSTATETYPE, CODE, NAME) values (1, 'INPROCESS', 'Rozpracovaná'), (4, 'CANCELED', 'Zrušená')
on conflict do nothing;
insert into RM_TASKTYPE (IDTASKTYPE, CODE, NAME) values (1, 'BASELII_HARD', 'Basel II - tvrdé zajištění'), (2, 'BASELII_LIMIT', 'Basel II - limit');

insert into ID_PROPERTY (IDPROPERTY, CODE) values (1, 'NEWCZK'), (2, 'LIMITSECTION'), (3, 'AA_NEXTREVIEWDATE');
insert into ID_SPPISTATETYPE (IDSPPISTATETYPE, CODE) values (1, 'PASS'), (2, 'FAIL');
insert into ID_PRODUCTCATEGORYTYPE (IDPRODUCTCATEGORYTYPE, CODE) values (1, 'FRAME');
insert into ID_CORPLIMITPARTNERRELTYPE (IDCORPLIMITPARTNERRELTYPE, CODE) values (1, 'DRAW'), (2, 'GUAR');
insert into ID_LIMATTRGROUPTYPE (IDLIMATTRGROUPTYPE, CODE, GROUPNAMECZ) values
  (3005, 'C_TC_3005', 'Čerpání'), (3018, 'C_TC_3018', 'Měny'), (3001, 'C_TC_3001', 'Splatnost');
insert into ID_LIMATTRIBUTETYPE (IDLIMATTRIBUTETYPE, IDLIMATTRGROUPTYPE, CODE, NAMECZ, IS_MATURITY, ORDERNUM) values
  (3005001, 3005, 'C_TC_3005001', 'Poslední den čerpání', 0, 1), (3018001, 3018, 'C_TC_3018001', 'Měna', 0, 1),
  (3018002, 3018, 'C_TC_3018002', 'Další měny', 0, 2), (3001001, 3001, 'C_TC_3001001', 'Splatnost', 1, 1);

insert into CL_CHECKLISTTYPE (IDCHECKLISTTYPE, CODE, NAME) values (1, 'LIMIT', 'Checklist limitu'), (2, 'DRAWDOWN', 'Checklist čerpání');
insert into CL_CHECKLISTSTATETYPE (IDCHECKLISTSTATETYPE, CODE, NAME) values
  (1, 'INPROCESS', 'Rozpracovaný'), (2, 'APPROVED', 'Schválený'), (3, 'AUTHORIZED', 'Autorizovaný'), (4, 'CANCELED', 'Zrušený');
insert into CL_CONDITIONTYPE (IDCONDITIONTYPE, CODE, NAME, ORDERNUM) values
  (1, 'STANDARD', 'Standardní podmínky', 1), (2, 'EXTERNALY', 'Podmínky ze schválení', 2), (3, 'INTERNALY', 'Interní podmínky', 3);
insert into CL_CONDTYPETOCHECKTYPE (IDCONDITIONTYPE, IDCHECKLISTTYPE, IDRESULTLISTGROUP) values
  (1, 1, 5), (2, 1, 5), (3, 1, 5), (1, 2, 5), (2, 2, 5);
insert into CL_CONDITIONTEMPLATE (IDCONDITIONTEMPLATE, IDCONDITIONTYPE, IDCHECKLISTTYPE, ORDERNUM, TEXT) values
  (1, 1, 1, 1, 'Podepsaná úvěrová smlouva'), (2, 1, 1, 2, 'Zřízené zajištění');

insert into STEPTEMPLATE (IDSTEPTEMPLATE, CODE, NAME) values
  (1, 'ST/0002/00001', 'Příprava (AM)'), (2, 'ST/0002/00002', 'Analýza'), (3, 'ST/0002/00004', 'Dopracování (AM)'),
  (4, 'ST/001/04', 'Schválení'), (5, 'ST/0002/00007', 'Rozhodnutí');
