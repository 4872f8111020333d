-- Karta zajištění (collateral card): tables, *_VW views, sequences, the CISELNIK codebook with its C_*_VW views and
-- seed rows (the ids are the values of the enums in 022/005), Zajisteni_pkg.NovaVerze, the Basel II questionnaire
-- functions, the parcel register KN_PARCELA that the cadastre-check stand-in (stubs/CheckCadastre) reads and the KZ
-- roles (RM_USERGROUP) held by the seeded portal user.
-- Loaded after 00_core.sql (ID_GEN, DUAL) and 20_ess.sql (RM_CURRENCY, which C_MENA_VW shows).
set client_min_messages = warning;

drop schema if exists zajisteni_pkg cascade;
drop view if exists C_ANO_NE_VW, C_ANO_NE_NA_VW, C_BANKY_RBG_VW, C_CAST_OBCE_VW, C_CESKE_BANKY_VW, C_DRUH_AKCII_VW, C_FORMA_CP_VW,
  C_KATASTR_UZEMI_VW, C_MOVITOSTI_VW, C_MAP_KAT_TYP_VW, C_PODKATEGORIE_VW, C_MAP_PODKAT_KAT_VW, C_KRAJ_VW, C_OKRES_VW, C_OBEC_VW,
  C_LIM_ZAV_RUC_VW, C_MENA_VW, C_MIDAS_TS_VW, C_PODOBA_CP_VW, C_POJISTNE_PERIODICITA_VW, C_POJISTOVNY_VW, C_PRAVO_VW, C_PRAVO_PORADI_VW,
  C_SKUPINA_ZAJISTENI_VW, C_STATUS_ZAJISTENI_VW, C_STAV_ZAJISTENI_VW, C_TYP_BANKY_VW, C_TYP_RUCITELE_VW, C_TYP_ZAJISTENI_VW,
  C_VHODNOST_ZASTAVY_VW, OTAZKA_ODPOVED_VW cascade;
drop table if exists ZAJISTENI, ZARUKA_BANKOVNI, FIN_ZAJISTENI_CP, ZARUKA_FINANCNI, FIN_ZAJISTENI_UCET, MOVITOST, NEMOVITOST,
  ZAJISTENI_OSTATNI, POHLEDAVKA, POJISTENI, ZARUKA_RUCENI, SMENKA, ZARUKA_SPOLUDLUZNIK, ZARUKA_STATNI, LIMITY_DLUZNICI, POSKYTOVATEL,
  NEMOVITOST_DETAIL, NEMOVITOST_DETAIL_POLOZKA, SMENKA_DETAIL, SUPERVIZE, REVIEW, BASEL_II, TREZOR_ITEM, MAP_KAT_TYP, ZAJISTENI_HISTORIE,
  "LIMIT", LIMIT_PARTNER, OTAZKA, ODPOVED, POJISTNE, KZLOG, DISKONT_SAZBY, REPORT_DUPLICITY, REPORT_MAILLIST, CISELNIK, KN_PARCELA cascade;
drop sequence if exists ZAJISTENI_IDKZ_SEQ, UID_NEMOVITOST_DETAIL_SEQ, SEQ_NEMOVITOST_POLOZKA, UID_NEMOVITOST_POLOZKA_SEQ,
  ID_TREZOR_ITEM_SEQ, TREZOR_ITEM_UID_SEQ, POJISTNE_SEQ, SEQ_DISKONT_SAZBY, SEQ_REPORT_DUPLICITY, KZ_RAW_SEQ;

create sequence ZAJISTENI_IDKZ_SEQ start 1;
create sequence UID_NEMOVITOST_DETAIL_SEQ start 1;
create sequence SEQ_NEMOVITOST_POLOZKA start 1000000;
create sequence UID_NEMOVITOST_POLOZKA_SEQ start 1;
create sequence ID_TREZOR_ITEM_SEQ start 1;
create sequence TREZOR_ITEM_UID_SEQ start 1;
create sequence POJISTNE_SEQ start 1;
create sequence SEQ_DISKONT_SAZBY start 1000;
create sequence SEQ_REPORT_DUPLICITY start 1;
-- ids of the tables whose inserts name no id (LIMIT, LIMIT_PARTNER, ODPOVED, KZLOG)
create sequence KZ_RAW_SEQ start 1;

-- Entities mapped by [MapTable]/[MapColumn] in 005 (one table per class level; ISACTIVE/LASTMODIFIED on each)
create table ZAJISTENI (
  ID_ZAJISTENI bigint primary key,
  IDKZ integer,
  IDKZSTRING varchar,
  CISLO_SMLOUVY varchar,
  POPIS2 varchar,
  RH_CASTKA numeric,
  RH_MENA integer,
  RH_DATUM timestamp,
  WORKOUT integer,
  BASELII_CHANGED integer,
  ZAJISTENI_ID bigint,
  SPAROVANA_S_KOD varchar,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  KOD_ZAJISTENI varchar,
  TYP_ZAJISTENI integer,
  SKUPINA_ZAJISTENI integer,
  MIDAS_TS integer,
  CISLO_ZAJISTENI bigint,
  NAZEV varchar,
  KOD_LA varchar,
  STAV_ZAJISTENI integer,
  STATUS_ZAJISTENI_ID integer,
  ARV_CZK numeric,
  ARV_EUR numeric,
  ARV_MENA integer,
  RV_CZK numeric,
  RV_EUR numeric,
  NCV_CZK numeric,
  NCV_EUR numeric,
  NCV_MENA integer,
  HRL_CZK numeric,
  HRL_EUR numeric,
  HRL_MENA integer,
  DISKONT_V_PROCENTECH integer,
  DISKONT_KZ integer,
  POPIS varchar,
  UZNATELNOST_BASEL_II integer,
  AKTUALIZUJE bigint,
  DATUM_ZACATKU_AKTUALIZACE timestamp,
  CISLO_VERZE integer,
  EDITOVAL bigint,
  DATUM_EDITACE timestamp,
  HISTORIE_PLATNOST_OD timestamp,
  HISTORIE_PLATNOST_DO timestamp,
  HISTORIE_POPIS_ZMEN varchar,
  HISTORIE_ULOHA bigint,
  REASON_CODE varchar,
  APPROVED_LIMIT_PCNT numeric,
  DRAWING_LIMIT integer,
  GUARANTEE_PCNT numeric,
  NUMBER_OF_GUARANTEE_AGREEMENT numeric,
  ZAPSANO_DO_CORE integer,
  TVRDE_OTAZKY_VYSLEDEK integer
);

create table ZARUKA_BANKOVNI (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  PLATNOST_ZARUKY_DO timestamp,
  CUST_RATING_VYSTAV_BANKY varchar,
  CASTKA numeric,
  CASTKA_LIM_VYSTAV_BANKY numeric,
  CASTKA_LIM_ZAV_ZEME_VYS_BANK numeric,
  LIMIT_ZAVAZKU_VYSTAV_BANKY integer,
  LIMIT_ZAVAZKU_ZEME_VYS_BANK integer,
  MENA integer,
  TYP_BANKY integer,
  VYDAVAJICI_BANKA_ID bigint
);

create table FIN_ZAJISTENI_CP (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  DRUH_AKCII integer,
  ID_EMITENT_PARTNER bigint,
  FORMA integer,
  ISIN varchar,
  MENA integer,
  NOMIN_HODN_1_AKCIE numeric,
  OBCHODOVATELNOST integer,
  OBCHODOVATELNOST_PODR varchar,
  POCET_ZASTAVENYCH_AKCII integer,
  PODOBA integer,
  ZAPSANO_V_REGISTRU integer
);

create table ZARUKA_FINANCNI (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  PLATNOST_ZARUKY_DO timestamp,
  CUST_RATING_VYSTAVCE varchar,
  CASTKA numeric,
  CASTKA_LIM_VYSTAVCE numeric,
  CASTKA_LIM_ZAV_ZEME_VYSTAVCE numeric,
  LIMIT_ZAVAZKU_VYSTAVCE integer,
  LIMIT_ZAVAZKU_ZEME_VYSTAVCE integer,
  MENA integer,
  VYSTAVCE_ID bigint
);

create table FIN_ZAJISTENI_UCET (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  BANKA_ID bigint,
  CASTKA numeric,
  CISLO_UCTU varchar,
  SYNDIKOVANEFINANCOVANI integer,
  MENA integer,
  SPOLUUCAST_PERC integer,
  TYP_BANKY integer,
  ZAPSANO_V_REGISTRU integer
);

create table MOVITOST (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  CEJCHOVNI_PRUKAZ integer,
  CP_K_ZASOBAM integer,
  INVENTARNI_CISLO varchar,
  KATEGORIE integer,
  KONTAKT_OSOBA varchar,
  LODNI_OSVEDCENI integer,
  MEZ_OSV_PRO_REKR_PLAVIDLA integer,
  OPRAVKA_K_MAJ_UCET_08X integer,
  OZNACENI varchar,
  PODKATEGORIE integer,
  POJISTENI integer,
  PROHLASENI_O_SHODE integer,
  SCHVALENI_DRAZ_INSPEKCE integer,
  SCHVALENI_TYPU_PLAVIDLA integer,
  SCHVALENI_URADU_CIV_LET integer,
  STUDIE_VLIVU_NA_ZIV_PROST integer,
  TECH_DOKUMENTACE integer,
  TECH_DOKUMENTACE_LODI integer,
  TECH_PRUKAZ integer,
  TELEFON varchar,
  TYP varchar,
  UMISTNENI_ADR varchar,
  UMISTNENI_ULOZENI varchar,
  VYROBNI_CISLO varchar,
  ZARAZOVACI_PROTOKOL_DO_MAJ integer,
  ZASOBY_ZA_POSL_SLED_OBDOBI integer,
  ZASTPRAVOPORADI varchar,
  COUNTRYOFCOLLATERAL varchar
);

create table NEMOVITOST (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  POCET_BYT_JEDNOTEK integer,
  UZITNA_PLOCHA_CELKEM numeric,
  VYMERA_POZEMKU numeric,
  ZASTAVENA_PLOCHA_CELKEM numeric,
  STROJ_SOUCASTI_NEMOVITOSTI integer,
  REZERV_PREDNOST_ZASTAV_PR integer,
  ZASTPRAVOPORADI varchar,
  COUNTRYOFCOLLATERAL varchar
);

create table ZAJISTENI_OSTATNI (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  PLATNOST_ZARUKY_DO timestamp,
  ZAPSANO_V_REGISTRU integer,
  CISLO_UCTU_CDCP varchar
);

create table POHLEDAVKA (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  ID_ODBERATEL_PARTNER bigint,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  ZAPSANO_V_REGISTRU integer,
  EVIDENCE_V_RIS integer
);

create table POJISTENI (
  ID_ZAJISTENI bigint primary key,
  CASTKA_POJISTENI numeric,
  CISLO_POJ_SMLOUVY varchar,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  MENA_POJISTENI integer,
  NAZEV_POJISTOVNY integer,
  ID_POJISTENEHO_PARTNER bigint,
  POPIS_OBJ_POJISTENI varchar,
  TYP_POJISTENI varchar,
  POJISTNE_PRVNI_PLATBA timestamp,
  POJISTNE_PLATNOST_DO timestamp,
  POJISTNE_PERIODICITA integer,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table ZARUKA_RUCENI (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  PLATNOST_ZARUKY_DO timestamp,
  CASTKA_LIMITU numeric,
  LIMIT_ZAVAZKU_RUCITELE integer,
  MENA integer,
  PRAVO integer,
  ID_RUCITEL_PARTNER bigint
);

create table SMENKA (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  ID_VYSTAVCE_PARTNER bigint,
  POCET_AVALISTU bigint
);

create table ZARUKA_SPOLUDLUZNIK (
  ID_ZAJISTENI bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  PLATNOST_ZARUKY_DO timestamp,
  ID_SPOLUDLUZNIK_PARTNER bigint
);

create table ZARUKA_STATNI (
  ID_ZAJISTENI bigint primary key,
  DATUM_UZAVRENI timestamp,
  DATUM_UKONCENI timestamp,
  PLATNOST_ZARUKY_DO timestamp,
  CASTKA_LIMITU_POSKYT_ZEME numeric,
  CASTKA_LIM_ZAV_STAT_PODP_INS numeric,
  LIMIT_ZAVAZKU_POSKYT_ZEME integer,
  LIMIT_ZAV_STAT_PODPOR_INST integer,
  MENA_LIM_ZAV_STAT_PODP_INS integer,
  MENA integer,
  STATEM_PODPOR_INSTITUCE_ID bigint,
  TYP_RUCITELE integer,
  ZEME varchar,
  ID_RUCITEL_PARTNER bigint,
  ZAKON varchar,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table LIMITY_DLUZNICI (
  ID_LIM_DLUZ bigint primary key,
  ZAJISTENI_ID bigint,
  ID_PROCESU bigint,
  KOD_PROCESU varchar,
  ID_LIMITU bigint,
  LIMIT_ID_PRODUKTU bigint,
  LIMIT_NAZEV_PROD varchar,
  HODNOTA_CZK numeric,
  HODNOTA_EUR numeric,
  HRL_CZK numeric,
  HRL_EUR numeric,
  STAV_LIMITU varchar,
  ID_PARTNERA bigint,
  PLATNOST_OD timestamp,
  PLATNOST_DO timestamp,
  LIMIT_ID bigint,
  ESS_FOLDER_CODE varchar,
  ID_CLONED_FROM bigint,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table POSKYTOVATEL (
  ID_POSKYTOVATEL bigint primary key,
  ZAJISTENI_ID bigint,
  ID_PARTNERA bigint,
  PLATNOST_OD timestamp,
  PLATNOST_DO timestamp,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table NEMOVITOST_DETAIL (
  ID_NEMOVITOST_DETAIL bigint primary key,
  ID_ZAJISTENI bigint,
  LV integer,
  ID_KATASTRALNI_UZEMI bigint,
  ID_KRAJ bigint,
  ID_OKRES bigint,
  ID_OBEC bigint,
  NEMOVITOST_DETAIL_UID bigint,
  VALIDFROM timestamp,
  VALIDTO timestamp,
  CREATED timestamp,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table NEMOVITOST_DETAIL_POLOZKA (
  ID_NEMOVITOST_DETAIL_POLOZKA bigint primary key,
  ID_NEMOVITOST_DETAIL bigint,
  TYP_NEMOVITOSTI varchar,
  EVIDENCE_PARCELY varchar,
  CISLO_PARCELY varchar,
  PRAVO_STAVBY_DO timestamp,
  ID_CAST_OBCE bigint,
  CISLO_POPIS_EVID varchar,
  CISLO_JEDNOTKY varchar,
  STAV_OVERENI_PARCELY varchar,
  NEMOVITOST_POLOZKA_UID bigint,
  VALIDFROM timestamp,
  VALIDTO timestamp,
  CREATED timestamp,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table SMENKA_DETAIL (
  ID_SMENKA_DETAIL bigint primary key,
  ID_ZAJISTENI bigint,
  ID_AVALISTA_PARTNER bigint,
  CASTKA_LIMITU numeric,
  LIMIT_ZAVAZKU_AVALISTY integer,
  MENA integer,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table SUPERVIZE (
  ID_SUPERVIZE bigint primary key,
  ZAJISTENI_ID bigint,
  DATUM timestamp,
  KOD_DOKLADU varchar,
  ID_DOKLADU bigint,
  ID_UZIVATELE bigint,
  OBVYKLA_CENA bigint,
  OBVYKLA_CENA_BUDOUCI bigint,
  OBVYKLA_CENA_BUDOUCI_MIN bigint,
  PODMINKY_PLATNOSTI_CENY varchar,
  VHODNOST_ZASTAVY integer,
  VERZE_KARTY bigint,
  DISKONT_PERC integer,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table REVIEW (
  ID_REVIEW bigint primary key,
  KOD_ZAJISTENI varchar,
  ID_DOKLADU bigint,
  DATUM_SUPERVIZE timestamp,
  DATUM_NASL_SUPERVIZE timestamp,
  ID_UZIVATELE bigint,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table BASEL_II (
  ID_BASEL_II bigint primary key,
  KOD_ZAJISTENI varchar,
  ID_PROCESU bigint,
  KOD_PROCESU varchar,
  STAV_PROCESU varchar,
  ZAJISTENI_PLNI_BASEL_II integer,
  ID_UZIVATELE bigint,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table TREZOR_ITEM (
  ID_TREZOR_ITEM bigint primary key,
  TREZOR_ITEM_UID bigint,
  ZAJISTENI_ID bigint,
  STATE_ID integer,
  IDKZ varchar,
  PARTNER_ID bigint,
  PARTNER varchar,
  SEGMENT varchar,
  KOD_DOKLADU_DMS varchar,
  POPIS varchar,
  CREATEDAT timestamp,
  AUTHOR_USER_ID bigint,
  APPROVER_USER_ID bigint,
  FILE_STORE_ID bigint,
  ATTACHMENT varchar,
  DMS_ID varchar,
  CREATEDBY varchar(100),
  LASTLYEDITEDBY varchar(100),
  LASTLYEDITEDAT timestamp,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create table MAP_KAT_TYP (
  ID_TYP_ZAJ bigint not null,
  ID_KATMOV bigint,
  KATMOV_KOD varchar,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);

create or replace view ZARUKA_BANKOVNI_VW as select z.*, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.PLATNOST_ZARUKY_DO, s.CUST_RATING_VYSTAV_BANKY, s.CASTKA, s.CASTKA_LIM_VYSTAV_BANKY, s.CASTKA_LIM_ZAV_ZEME_VYS_BANK, s.LIMIT_ZAVAZKU_VYSTAV_BANKY, s.LIMIT_ZAVAZKU_ZEME_VYS_BANK, s.MENA, s.TYP_BANKY, s.VYDAVAJICI_BANKA_ID from ZAJISTENI z join ZARUKA_BANKOVNI s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view FIN_ZAJISTENI_CP_VW as select z.*, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.DRUH_AKCII, s.ID_EMITENT_PARTNER, s.FORMA, s.ISIN, s.MENA, s.NOMIN_HODN_1_AKCIE, s.OBCHODOVATELNOST, s.OBCHODOVATELNOST_PODR, s.POCET_ZASTAVENYCH_AKCII, s.PODOBA, s.ZAPSANO_V_REGISTRU from ZAJISTENI z join FIN_ZAJISTENI_CP s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view ZARUKA_FINANCNI_VW as select z.*, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.PLATNOST_ZARUKY_DO, s.CUST_RATING_VYSTAVCE, s.CASTKA, s.CASTKA_LIM_VYSTAVCE, s.CASTKA_LIM_ZAV_ZEME_VYSTAVCE, s.LIMIT_ZAVAZKU_VYSTAVCE, s.LIMIT_ZAVAZKU_ZEME_VYSTAVCE, s.MENA, s.VYSTAVCE_ID from ZAJISTENI z join ZARUKA_FINANCNI s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view FIN_ZAJISTENI_UCET_VW as select z.*, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.BANKA_ID, s.CASTKA, s.CISLO_UCTU, s.SYNDIKOVANEFINANCOVANI, s.MENA, s.SPOLUUCAST_PERC, s.TYP_BANKY, s.ZAPSANO_V_REGISTRU from ZAJISTENI z join FIN_ZAJISTENI_UCET s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view MOVITOST_VW as select z.*, s.CEJCHOVNI_PRUKAZ, s.CP_K_ZASOBAM, s.INVENTARNI_CISLO, s.KATEGORIE, s.KONTAKT_OSOBA, s.LODNI_OSVEDCENI, s.MEZ_OSV_PRO_REKR_PLAVIDLA, s.OPRAVKA_K_MAJ_UCET_08X, s.OZNACENI, s.PODKATEGORIE, s.POJISTENI, s.PROHLASENI_O_SHODE, s.SCHVALENI_DRAZ_INSPEKCE, s.SCHVALENI_TYPU_PLAVIDLA, s.SCHVALENI_URADU_CIV_LET, s.STUDIE_VLIVU_NA_ZIV_PROST, s.TECH_DOKUMENTACE, s.TECH_DOKUMENTACE_LODI, s.TECH_PRUKAZ, s.TELEFON, s.TYP, s.UMISTNENI_ADR, s.UMISTNENI_ULOZENI, s.VYROBNI_CISLO, s.ZARAZOVACI_PROTOKOL_DO_MAJ, s.ZASOBY_ZA_POSL_SLED_OBDOBI, s.ZASTPRAVOPORADI, s.COUNTRYOFCOLLATERAL from ZAJISTENI z join MOVITOST s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view NEMOVITOST_VW as select z.*, s.POCET_BYT_JEDNOTEK, s.UZITNA_PLOCHA_CELKEM, s.VYMERA_POZEMKU, s.ZASTAVENA_PLOCHA_CELKEM, s.STROJ_SOUCASTI_NEMOVITOSTI, s.REZERV_PREDNOST_ZASTAV_PR, s.ZASTPRAVOPORADI, s.COUNTRYOFCOLLATERAL from ZAJISTENI z join NEMOVITOST s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view ZAJISTENI_OSTATNI_VW as select z.*, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.PLATNOST_ZARUKY_DO, s.ZAPSANO_V_REGISTRU, s.CISLO_UCTU_CDCP from ZAJISTENI z join ZAJISTENI_OSTATNI s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view POHLEDAVKA_VW as select z.*, s.ID_ODBERATEL_PARTNER, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.ZAPSANO_V_REGISTRU, s.EVIDENCE_V_RIS from ZAJISTENI z join POHLEDAVKA s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view POJISTENI_VW as select z.*, s.CASTKA_POJISTENI, s.CISLO_POJ_SMLOUVY, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.MENA_POJISTENI, s.NAZEV_POJISTOVNY, s.ID_POJISTENEHO_PARTNER, s.POPIS_OBJ_POJISTENI, s.TYP_POJISTENI, s.POJISTNE_PRVNI_PLATBA, s.POJISTNE_PLATNOST_DO, s.POJISTNE_PERIODICITA from ZAJISTENI z join POJISTENI s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view ZARUKA_RUCENI_VW as select z.*, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.PLATNOST_ZARUKY_DO, s.CASTKA_LIMITU, s.LIMIT_ZAVAZKU_RUCITELE, s.MENA, s.PRAVO, s.ID_RUCITEL_PARTNER from ZAJISTENI z join ZARUKA_RUCENI s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view SMENKA_VW as select z.*, s.ID_VYSTAVCE_PARTNER, s.POCET_AVALISTU from ZAJISTENI z join SMENKA s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view ZARUKA_SPOLUDLUZNIK_VW as select z.*, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.PLATNOST_ZARUKY_DO, s.ID_SPOLUDLUZNIK_PARTNER from ZAJISTENI z join ZARUKA_SPOLUDLUZNIK s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;
create or replace view ZARUKA_STATNI_VW as select z.*, s.DATUM_UZAVRENI, s.DATUM_UKONCENI, s.PLATNOST_ZARUKY_DO, s.CASTKA_LIMITU_POSKYT_ZEME, s.CASTKA_LIM_ZAV_STAT_PODP_INS, s.LIMIT_ZAVAZKU_POSKYT_ZEME, s.LIMIT_ZAV_STAT_PODPOR_INST, s.MENA_LIM_ZAV_STAT_PODP_INS, s.MENA, s.STATEM_PODPOR_INSTITUCE_ID, s.TYP_RUCITELE, s.ZEME, s.ID_RUCITEL_PARTNER, s.ZAKON from ZAJISTENI z join ZARUKA_STATNI s on s.ID_ZAJISTENI = z.ID_ZAJISTENI;

-- ZAJISTENI_VW is both the write and the load target of Zajisteni: a plain (updatable) view of ZAJISTENI
create or replace view ZAJISTENI_VW as select * from ZAJISTENI;

-- IDKZ: running card number, set once on insert
create or replace function zajisteni_idkz() returns trigger language plpgsql as $$
begin
  if new.IDKZ is null then
    new.IDKZ := nextval('ZAJISTENI_IDKZ_SEQ');
  end if;
  new.IDKZSTRING := lpad(new.IDKZ::text, 8, '0');
  return new;
end $$;
create trigger zajisteni_idkz before insert on ZAJISTENI for each row execute function zajisteni_idkz();

create table ZAJISTENI_HISTORIE (ID_HISTORIE bigint primary key, ISACTIVE integer default 1, LASTMODIFIED timestamp default LOCALTIMESTAMP);

-- Basel II questionnaire: limits of a card, their partners, questions and answers
create table "LIMIT" (
  ID_LIMIT bigint primary key default nextval('KZ_RAW_SEQ'),
  ZAJISTENI_ID bigint not null,
  NAZEV varchar,
  CASTKA numeric,
  MENA_ID bigint,
  MATURITA varchar,
  IS_KZ_LIMIT integer default 0,
  LIMIT_ID_ESS bigint,
  LIMIT_UID_ESS bigint,
  SUBLIMIT_ID_ESS bigint,
  SUBLIMIT_UID_ESS bigint,
  ESS_FOLDER_CODE varchar,
  CS_FOLDER_CODE varchar,
  HISTORY_LIMIT_ID bigint,
  PLATNOST_OD timestamp,
  PLATNOST_DO timestamp,
  VYSLEDEK integer,
  ISACTIVE integer default 1
);
create table LIMIT_PARTNER (
  ID_LIMIT_PARTNER bigint primary key default nextval('KZ_RAW_SEQ'),
  PARTNER_ID bigint not null,
  LIMIT_ID bigint not null,
  PLATNOST_OD timestamp,
  PLATNOST_DO timestamp
);
create table OTAZKA (
  ID_OTAZKA bigint primary key,
  OTAZKA varchar,
  ZDROJ varchar,
  ODPOVEDNOST varchar,
  SKUPINA bigint,
  TYP varchar(1) not null,
  PORADI integer,
  POTVRZENI_UZNATELNOSTI_ID bigint,
  PLATNOST_OD timestamp,
  PLATNOST_DO timestamp
);
create table ODPOVED (
  ID_ODPOVED bigint primary key default nextval('KZ_RAW_SEQ'),
  OTAZKA_ID bigint not null,
  ZAJISTENI_ID bigint not null,
  LIMIT_ID bigint,
  ODPOVED integer,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  MODIFIEDBY varchar,
  ISACTIVE integer default 1
);
create or replace view OTAZKA_ODPOVED_VW as
  select o.ID_OTAZKA, o.OTAZKA, o.ZDROJ, o.ODPOVEDNOST, o.SKUPINA, o.TYP, o.PORADI, o.POTVRZENI_UZNATELNOSTI_ID,
         a.ID_ODPOVED, a.ODPOVED, a.LASTMODIFIED, a.MODIFIEDBY, a.ZAJISTENI_ID, a.LIMIT_ID
  from OTAZKA o join ODPOVED a on a.OTAZKA_ID = o.ID_OTAZKA
  where a.ISACTIVE = 1;

-- insurance premium plan, log, discount rates, duplicate report
create table POJISTNE (
  ID_POJISTNE bigint primary key,
  ZAJISTENI_ID bigint not null,
  ZAPLACENO integer,
  ZKONTROLOVANO timestamp,
  ZKONTROLOVAL_ID bigint,
  ZKONTROLOVAL varchar,
  VIDEL_JSEM integer,
  VIDENO timestamp,
  VIDEL_ID bigint,
  VIDEL varchar,
  VYGENEROVANO timestamp,
  ISACTIVE integer default 1
);
create table KZLOG (
  ID_KZLOG bigint primary key default nextval('KZ_RAW_SEQ'),
  ACTION varchar,
  PARAMS varchar,
  RESULT varchar,
  DESCRIPTION varchar,
  USER_ID bigint,
  USER_NAME varchar,
  CREATED timestamp default LOCALTIMESTAMP
);
create table DISKONT_SAZBY (
  ID_ZAZNAMU bigint primary key,
  ID_TYPZAJISTENI bigint not null,
  ANO_ANO integer,
  ANO_NE integer,
  NE_ANO integer,
  NE_NE integer,
  PLATNOST_OD timestamp,
  PLATNOST_DO timestamp,
  CREATEDBY varchar,
  ENDEDBY varchar
);
create table REPORT_DUPLICITY (
  ID_REPORT_DUPLICITY bigint primary key,
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP,
  ZAJISTENI_ID bigint,
  KOD_ZAJISTENI varchar,
  NAZEV_ZAJISTENI varchar,
  TYP_ZAJISTENI varchar,
  KATASTR varchar,
  PARENT_ID bigint,
  CISLO_PARCELY varchar,
  CISLO_EVIDENCNI varchar
);
create table REPORT_MAILLIST (
  EMAIL varchar not null,
  ISACTIVE integer default 1
);

-- Codebook: one table, one view per CIS_TYP
create table CISELNIK (
  CIS_ID bigint primary key,
  CIS_TYP varchar(50) not null,
  CIS_KOD varchar(100),
  CIS_KOD1 varchar(100),
  CIS_KOD2 varchar(100),
  CIS_POPIS varchar,
  CIS_POPIS_ENG varchar,
  CIS_FK_ID bigint,
  CIS_MIN_DISKNT_PERC integer,
  CIS_POT_B_II integer,
  CIS_FREK_SUPV integer,
  PLATNOST_OD timestamp default timestamp '2000-01-01',
  PLATNOST_DO timestamp default timestamp '2999-01-01',
  ISACTIVE integer default 1,
  LASTMODIFIED timestamp default LOCALTIMESTAMP
);
create or replace view C_ANO_NE_VW as select * from CISELNIK where CIS_TYP = 'ANO_NE';
create or replace view C_ANO_NE_NA_VW as select * from CISELNIK where CIS_TYP = 'ANO_NE_NA';
create or replace view C_BANKY_RBG_VW as select * from CISELNIK where CIS_TYP = 'BANKY_RBG';
create or replace view C_CAST_OBCE_VW as select * from CISELNIK where CIS_TYP = 'CAST_OBCE';
create or replace view C_CESKE_BANKY_VW as select * from CISELNIK where CIS_TYP = 'CESKE_BANKY';
create or replace view C_DRUH_AKCII_VW as select * from CISELNIK where CIS_TYP = 'DRUH_AKCII';
create or replace view C_FORMA_CP_VW as select * from CISELNIK where CIS_TYP = 'FORMA_CP';
create or replace view C_KATASTR_UZEMI_VW as select * from CISELNIK where CIS_TYP = 'KATASTR_UZEMI';
create or replace view C_PODKATEGORIE_VW as select * from CISELNIK where CIS_TYP = 'PODKATEGORIE';
create or replace view C_KRAJ_VW as select * from CISELNIK where CIS_TYP = 'KRAJ';
create or replace view C_OKRES_VW as select * from CISELNIK where CIS_TYP = 'OKRES';
create or replace view C_OBEC_VW as select * from CISELNIK where CIS_TYP = 'OBEC';
create or replace view C_LIM_ZAV_RUC_VW as select * from CISELNIK where CIS_TYP = 'LIM_ZAV_RUC';
create or replace view C_MIDAS_TS_VW as select * from CISELNIK where CIS_TYP = 'MIDAS_TS';
create or replace view C_PODOBA_CP_VW as select * from CISELNIK where CIS_TYP = 'PODOBA_CP';
create or replace view C_POJISTNE_PERIODICITA_VW as select * from CISELNIK where CIS_TYP = 'POJISTNE_PERIODICITA';
create or replace view C_POJISTOVNY_VW as select * from CISELNIK where CIS_TYP = 'POJISTOVNY';
create or replace view C_PRAVO_VW as select * from CISELNIK where CIS_TYP = 'PRAVO';
create or replace view C_PRAVO_PORADI_VW as select * from CISELNIK where CIS_TYP = 'PRAVO_PORADI';
create or replace view C_SKUPINA_ZAJISTENI_VW as select * from CISELNIK where CIS_TYP = 'SKUPINA_ZAJISTENI';
create or replace view C_STATUS_ZAJISTENI_VW as select * from CISELNIK where CIS_TYP = 'STATUS_ZAJISTENI';
create or replace view C_STAV_ZAJISTENI_VW as select * from CISELNIK where CIS_TYP = 'STAV_ZAJISTENI';
create or replace view C_TYP_BANKY_VW as select * from CISELNIK where CIS_TYP = 'TYP_BANKY';
create or replace view C_TYP_RUCITELE_VW as select * from CISELNIK where CIS_TYP = 'TYP_RUCITELE';
create or replace view C_TYP_ZAJISTENI_VW as select * from CISELNIK where CIS_TYP = 'TYP_ZAJISTENI';
create or replace view C_VHODNOST_ZASTAVY_VW as select * from CISELNIK where CIS_TYP = 'VHODNOST_ZASTAVY';
-- movable categories with the collateral type they belong to (the first mapped type for one category), subcategories
-- with their category
create or replace view C_MOVITOSTI_VW as
  select c.*, coalesce((select min(m.ID_TYP_ZAJ) from MAP_KAT_TYP m where m.ID_KATMOV = c.CIS_ID), 0) as ID_TYPZAJ
  from CISELNIK c where c.CIS_TYP = 'MOVITOSTI';
create or replace view C_MAP_KAT_TYP_VW as
  select c.*, m.ID_TYP_ZAJ as ID_TYPZAJ from CISELNIK c join MAP_KAT_TYP m on m.ID_KATMOV = c.CIS_ID where c.CIS_TYP = 'MOVITOSTI';
create or replace view C_MAP_PODKAT_KAT_VW as select * from CISELNIK where CIS_TYP = 'PODKATEGORIE';
-- currencies are the ESS ones (ids of MenaEnum)
create or replace view C_MENA_VW as
  select IDCURRENCY as CIS_ID, 'MENA'::varchar(50) as CIS_TYP, CODE as CIS_KOD, NAME as CIS_POPIS, NAME as CIS_POPIS_ENG,
         timestamp '2000-01-01' as PLATNOST_OD, timestamp '2999-01-01' as PLATNOST_DO, 1 as ISACTIVE, LOCALTIMESTAMP(0) as LASTMODIFIED
  from RM_CURRENCY;

-- Seed rows. CIS_ID = value of the enum member that names the row.
insert into CISELNIK (CIS_ID, CIS_TYP, CIS_KOD, CIS_KOD1, CIS_POPIS) values
(1, 'SKUPINA_ZAJISTENI', 'FIN', 'FIN', 'Finanční zajištění'),
(2, 'SKUPINA_ZAJISTENI', 'MOV', 'MOV', 'Věci movité'),
(3, 'SKUPINA_ZAJISTENI', 'NEM', 'NEM', 'Zástavní právo k věcem nemovitým'),
(4, 'SKUPINA_ZAJISTENI', 'POH', 'POH', 'Pohledávky'),
(5, 'SKUPINA_ZAJISTENI', 'POJ', 'POJ', 'Pojištění'),
(6, 'SKUPINA_ZAJISTENI', 'SME', 'SME', 'Směnky'),
(7, 'SKUPINA_ZAJISTENI', 'ZAR', 'ZAR', 'Záruky/Ručení'),
(8, 'SKUPINA_ZAJISTENI', 'OST', 'OST', 'Ostatní');

insert into CISELNIK (CIS_ID, CIS_TYP, CIS_KOD, CIS_POPIS) values
(191, 'STAV_ZAJISTENI', 'A', 'Rozpracovaná'),
(192, 'STAV_ZAJISTENI', 'S', 'Spárovaná'),
(193, 'STAV_ZAJISTENI', 'U', 'Ukončená'),
(1194, 'STAV_ZAJISTENI', 'O', 'Ověřená'),
(1195, 'STAV_ZAJISTENI', 'ZA', 'Zneplatněná rozpracovaná'),
(1196, 'STAV_ZAJISTENI', 'ZO', 'Zneplatněná ověřená'),
(194, 'ANO_NE', 'A', 'Ano'),
(195, 'ANO_NE', 'N', 'Ne'),
(710, 'ANO_NE_NA', 'A', 'Ano'),
(711, 'ANO_NE_NA', 'N', 'Ne'),
(712, 'ANO_NE_NA', 'NA', 'N/A'),
(198, 'MIDAS_TS', 'MIDAS', 'Midas'),
(199, 'MIDAS_TS', 'TS', 'TS'),
(203, 'TYP_BANKY', 'CESKE', 'Ostatní banky s nabízenou metodikou RBG'),
(204, 'TYP_BANKY', 'RBG', 'RBG/HVB/UCL'),
(205, 'TYP_BANKY', 'OSTATNI', 'Ostatní (OUTTSOT)'),
(206, 'TYP_RUCITELE', 'ZEME', 'Země'),
(207, 'TYP_RUCITELE', 'INST', 'Státem podporovaná instituce'),
(700, 'POJISTNE_PERIODICITA', 'M', 'Měsíčně'),
(701, 'POJISTNE_PERIODICITA', 'Q', 'Čtvrtletně'),
(702, 'POJISTNE_PERIODICITA', 'Y', 'Ročně'),
(1001, 'ULOHA', 'KZ', 'Karta zajištění'),
(1002, 'ULOHA', 'ESS', 'ESS'),
(1003, 'ULOHA', 'SUP', 'Supervize'),
(1004, 'ULOHA', 'CS', 'Collateral Sheet'),
(1005, 'ULOHA', 'ODM', 'Odměna'),
(1006, 'ULOHA', 'EDIT_PARTNER', 'Editace partnera'),
(1007, 'ULOHA', 'OVERENI_KKZ', 'Ověření obchodníka KKZ'),
(1008, 'ULOHA', 'KZBL_PRAVNI', 'KZ BL právní'),
(1009, 'ULOHA', 'ARES', 'ARES'),
(2401, 'STATUS_ZAJISTENI', 'ECA_U', 'ECA uzavřena'),
(2402, 'STATUS_ZAJISTENI', 'ECA_O', 'ECA otevřena'),
(2501, 'KRAJ', 'CZ010', 'Hlavní město Praha'),
(2502, 'KRAJ', 'CZ064', 'Jihomoravský kraj'),
(2601, 'CESKE_BANKY', '0100', 'Komerční banka, a.s.'),
(2602, 'CESKE_BANKY', '0300', 'ČSOB, a.s.'),
(2603, 'CESKE_BANKY', '0800', 'Česká spořitelna, a.s.'),
(2611, 'BANKY_RBG', '5500', 'Raiffeisenbank a.s.'),
(2612, 'BANKY_RBG', 'RBI', 'Raiffeisen Bank International AG'),
(2621, 'POJISTOVNY', 'KOOP', 'Kooperativa pojišťovna, a.s.'),
(2622, 'POJISTOVNY', 'CPP', 'Česká podnikatelská pojišťovna, a.s.'),
(2623, 'POJISTOVNY', 'ALL', 'Allianz pojišťovna, a.s.'),
(2631, 'PRAVO', 'ZP', 'Zástavní právo'),
(2632, 'PRAVO', 'ZAJ', 'Zajišťovací převod práva'),
(2641, 'PRAVO_PORADI', '1', 'První pořadí'),
(2642, 'PRAVO_PORADI', '2', 'Druhé pořadí'),
(2643, 'PRAVO_PORADI', '3', 'Třetí a další pořadí'),
(2651, 'DRUH_AKCII', 'KMEN', 'Kmenové'),
(2652, 'DRUH_AKCII', 'PRIO', 'Prioritní'),
(2661, 'FORMA_CP', 'NA_JMENO', 'Na jméno'),
(2662, 'FORMA_CP', 'NA_DORUC', 'Na doručitele'),
(2671, 'PODOBA_CP', 'LISTINNA', 'Listinná'),
(2672, 'PODOBA_CP', 'ZAKNIH', 'Zaknihovaná'),
(2681, 'LIM_ZAV_RUC', 'ANO', 'Limit závazku stanoven'),
(2682, 'LIM_ZAV_RUC', 'NE', 'Limit závazku nestanoven'),
(2691, 'VHODNOST_ZASTAVY', 'V', 'Vhodná'),
(2692, 'VHODNOST_ZASTAVY', 'P', 'Podmíněně vhodná'),
(2693, 'VHODNOST_ZASTAVY', 'N', 'Nevhodná');

insert into CISELNIK (CIS_ID, CIS_TYP, CIS_KOD, CIS_POPIS, CIS_FK_ID) values
(2511, 'OKRES', 'CZ0100', 'Praha', 2501),
(2512, 'OKRES', 'CZ0642', 'Brno-město', 2502),
(2521, 'OBEC', '554782', 'Praha', 2511),
(2522, 'OBEC', '582786', 'Brno', 2512),
(2531, 'KATASTR_UZEMI', '727181', 'Nové Město', 2521),
(2532, 'KATASTR_UZEMI', '730955', 'Vinohrady', 2521),
(2533, 'KATASTR_UZEMI', '610003', 'Město Brno', 2522),
(2541, 'CAST_OBCE', '490067', 'Nové Město', 2521),
(2542, 'CAST_OBCE', '411558', 'Brno-střed', 2522);

insert into CISELNIK (CIS_ID, CIS_TYP, CIS_KOD, CIS_POPIS, CIS_MIN_DISKNT_PERC) values
(217, 'MOVITOSTI', 'OSOBNI', 'Osobní vozy', 30), (218, 'MOVITOSTI', 'UZITKOVE', 'Užitkové vozy do 3,5 t', 30),
(219, 'MOVITOSTI', 'NAKLADNI', 'Nákladní vozy', 35), (220, 'MOVITOSTI', 'TERENNI', 'Terénní vozy', 30),
(221, 'MOVITOSTI', 'AUTOBUSY', 'Autobusy', 35), (222, 'MOVITOSTI', 'PRIPOJNA', 'Přípojná vozidla', 40),
(223, 'MOVITOSTI', 'ZEMEDELSKE', 'Zemědělské stroje', 40), (224, 'MOVITOSTI', 'STAVEBNI', 'Stavební stroje', 40),
(225, 'MOVITOSTI', 'STROJIRENSKE', 'Strojírenské stroje', 45), (226, 'MOVITOSTI', 'LINKY', 'Linky, zařízení, technologie', 50),
(227, 'MOVITOSTI', 'KONTEJNER', 'Kontejner na přepravu zboží', 40), (228, 'MOVITOSTI', 'JACHTY', 'Jachty', 40),
(229, 'MOVITOSTI', 'LODE', 'Ostatní lodě', 40), (230, 'MOVITOSTI', 'LETADLA', 'Letadla', 40),
(231, 'MOVITOSTI', 'ZELEZNICE', 'Železniční technika', 40), (232, 'MOVITOSTI', 'ZASOBY_D', 'Zásoby doprovázené CP', 50),
(233, 'MOVITOSTI', 'ZASOBY_N', 'Zásoby nedoprovázené CP', 60), (234, 'MOVITOSTI', 'NEHMOTNY', 'Nehmotný majetek', 70),
(235, 'MOVITOSTI', 'OSTATNI', 'Ostatní', 60),
(3001, 'MOVITOSTI', 'VOZ_LET', 'Vozidla a letadla', 30), (3002, 'MOVITOSTI', 'PLAV_ZEM', 'Plavidla, zemědělská zařízení', 40),
(3003, 'MOVITOSTI', 'PLAV_REKR', 'Plavidla rekreační včetně zařízení', 40), (3004, 'MOVITOSTI', 'VLEKY', 'Vleky, přípojná zařízení', 40);

insert into CISELNIK (CIS_ID, CIS_TYP, CIS_KOD, CIS_POPIS, CIS_FK_ID, CIS_MIN_DISKNT_PERC) values
(236, 'PODKATEGORIE', 'STAC', 'Stacionární', 3002, 40),
(237, 'PODKATEGORIE', 'MOB', 'Mobilní', 3002, 40);

-- collateral types: the names of SkupinyZajisteni_Typy (022) and Ciselnik_TypZajisteni.TypZajisteni (005); CIS_FK_ID = group
insert into CISELNIK (CIS_ID, CIS_TYP, CIS_KOD, CIS_POPIS, CIS_FK_ID) values
(2001, 'TYP_ZAJISTENI', 'Obligace_VladniTrzniKnizni', 'Obligace VladniTrzniKnizni', 1),
(2002, 'TYP_ZAJISTENI', 'Obligace_VladniTrzniNeknizni', 'Obligace VladniTrzniNeknizni', 1),
(2003, 'TYP_ZAJISTENI', 'Obligace_VladniNetrzniKnizni', 'Obligace VladniNetrzniKnizni', 1),
(2004, 'TYP_ZAJISTENI', 'Obligace_VladniNetrzniNeknizni', 'Obligace VladniNetrzniNeknizni', 1),
(2005, 'TYP_ZAJISTENI', 'Obligace_NebankovniTrzniKnizni', 'Obligace NebankovniTrzniKnizni', 1),
(2006, 'TYP_ZAJISTENI', 'Obligace_NebankovniTrzniNekniz', 'Obligace NebankovniTrzniNeknizni', 1),
(2007, 'TYP_ZAJISTENI', 'Obligace_NevladniNetrzniKnizni', 'Obligace NevladniNetrzniKnizni', 1),
(2008, 'TYP_ZAJISTENI', 'Obligace_NevladniNetrzniNekniz', 'Obligace NevladniNetrzniNeknizni', 1),
(2009, 'TYP_ZAJISTENI', 'Obligace_BankovniTrzniKnizni', 'Obligace BankovniTrzniKnizni', 1),
(2010, 'TYP_ZAJISTENI', 'CASTKA_ZMOCNEHO', 'CASTKA ZMOCNEHO', 1),
(2011, 'TYP_ZAJISTENI', 'CASTKA_PENEZNI_UCET', 'CASTKA PENEZNI UCET', 1),
(2012, 'TYP_ZAJISTENI', 'CASTKA_SPOLUDLUZNIK', 'CASTKA SPOLUDLUZNIK', 1),
(2013, 'TYP_ZAJISTENI', 'CASTKA_RUCITEL', 'CASTKA RUCITEL', 1),
(2014, 'TYP_ZAJISTENI', 'CASTKA_BBPP_A_PP_CLP', 'CASTKA BBPP A PP CLP', 1),
(2015, 'TYP_ZAJISTENI', 'CASTKA_BBPP_SMLOUVA', 'CASTKA BBPP SMLOUVA', 1),
(2016, 'TYP_ZAJISTENI', 'CASTKA_BBPP_BANKOVNI_UCET', 'CASTKA BBPP BANKOVNI UCET', 1),
(2017, 'TYP_ZAJISTENI', 'CP_AKCIE', 'CP AKCIE', 1),
(2018, 'TYP_ZAJISTENI', 'CP_SLUSBA_NA_AKCII', 'CP SLUSBA NA AKCII', 1),
(2019, 'TYP_ZAJISTENI', 'CP_DRUZSTEVNI_PODIL', 'CP DRUZSTEVNI PODIL', 1),
(2020, 'TYP_ZAJISTENI', 'CP_OSTATNI_CP', 'CP OSTATNI CP', 1),
(2021, 'TYP_ZAJISTENI', 'FZ_Ucet_BU', 'FZ Ucet BU', 1),
(2022, 'TYP_ZAJISTENI', 'FZ_Ucet_TU', 'FZ Ucet TU', 1),
(2023, 'TYP_ZAJISTENI', 'FZ_Ucet_SUR', 'FZ Ucet SUR', 1),
(2024, 'TYP_ZAJISTENI', 'FZ_Ucet_LUR', 'FZ Ucet LUR', 1),
(2025, 'TYP_ZAJISTENI', 'FZ_Ucet_BPV', 'FZ Ucet BPV', 1),
(2026, 'TYP_ZAJISTENI', 'FZ_Ucet_Ostatni', 'FZ Ucet Ostatni', 1),
(2027, 'TYP_ZAJISTENI', 'FZ_Ucet_Spoluecastnik', 'FZ Ucet Spoluecastnik', 1),
(2028, 'TYP_ZAJISTENI', 'FZ_CennePapiry_Podilovy_list', 'FZ CennePapiry Podilovy list', 1),
(2029, 'TYP_ZAJISTENI', 'FZ_CennePapiry_Obligace', 'FZ CennePapiry Obligace', 1),
(2030, 'TYP_ZAJISTENI', 'FZ_CennePapiry_Akcie', 'FZ CennePapiry Akcie', 1),
(2031, 'TYP_ZAJISTENI', 'FZ_CennePapiry_Jine', 'FZ CennePapiry Jine', 1),
(2032, 'TYP_ZAJISTENI', 'FinancniZajisteni_FinancniZaji', 'FinancniZajisteni FinancniZajisteniUcet BU TU', 1),
(2033, 'TYP_ZAJISTENI', 'FinancniZajisteni_FinancniZaji', 'FinancniZajisteni FinancniZajisteniUcet SpoluucastNaRiziku', 1),
(2034, 'TYP_ZAJISTENI', 'FinancniZajisteni_FinancniZaji', 'FinancniZajisteni FinancniZajisteniCennePapiry', 1),
(2035, 'TYP_ZAJISTENI', 'FinancniZajisteni_FinancniZaji', 'FinancniZajisteni FinancniZajisteniCennePapiry PodilovyList', 1),
(2036, 'TYP_ZAJISTENI', 'FinancniZajisteni_Ostatni', 'FinancniZajisteni Ostatni', 1),
(2037, 'TYP_ZAJISTENI', 'FinancniFakultaNaDluhopisy', 'FinancniFakultaNaDluhopisy', 1),
(2038, 'TYP_ZAJISTENI', 'FinancniFakultaNaCenneCP', 'FinancniFakultaNaCenneCP', 1),
(2039, 'TYP_ZAJISTENI', 'Zarucni_listina_ref', 'Zarucni listina ref', 1),
(2040, 'TYP_ZAJISTENI', 'ZaruceneCPLPodilovyList', 'ZaruceneCPLPodilovyList', 1),
(2041, 'TYP_ZAJISTENI', 'ZaruceneCPLInvesticniBlok', 'ZaruceneCPLInvesticniBlok', 1),
(2042, 'TYP_ZAJISTENI', 'ZaruceneCPLDluhopis', 'ZaruceneCPLDluhopis', 1),
(2043, 'TYP_ZAJISTENI', 'ZaruceneCPLCenoveDokumenty', 'ZaruceneCPLCenoveDokumenty', 1),
(2044, 'TYP_ZAJISTENI', 'ZaruceneCPLOstatni', 'ZaruceneCPLOstatni', 1),
(2045, 'TYP_ZAJISTENI', 'M_AUTOBUS', 'M AUTOBUS', 2),
(2046, 'TYP_ZAJISTENI', 'M_NAKLADNI_A_SPORTOVNI_VOZIDLO', 'M NAKLADNI A SPORTOVNI VOZIDLO', 2),
(2047, 'TYP_ZAJISTENI', 'M_OSOBNI_AUTOMOBIL', 'M OSOBNI AUTOMOBIL', 2),
(2048, 'TYP_ZAJISTENI', 'M_JACHTA', 'M JACHTA', 2),
(2049, 'TYP_ZAJISTENI', 'M_LOD', 'M LOD', 2),
(2050, 'TYP_ZAJISTENI', 'M_MOTOCYKL', 'M MOTOCYKL', 2),
(2051, 'TYP_ZAJISTENI', 'M_NAUSNICE', 'M NAUSNICE', 2),
(2052, 'TYP_ZAJISTENI', 'M_PRACOVNI_STOJ_NA_PC', 'M PRACOVNI STOJ NA PC', 2),
(2053, 'TYP_ZAJISTENI', 'DMS_JINA_MOVITOST', 'DMS JINA MOVITOST', 2),
(2054, 'TYP_ZAJISTENI', 'MV_ČR', 'MV ČR', 2),
(2055, 'TYP_ZAJISTENI', 'MovitostPlodinyINeseklizene', 'MovitostPlodinyINeseklizene', 2),
(2056, 'TYP_ZAJISTENI', 'MovitostPlodinyVPotu', 'MovitostPlodinyVPotu', 2),
(2057, 'TYP_ZAJISTENI', 'MovitostZaplaceno', 'MovitostZaplaceno', 2),
(2058, 'TYP_ZAJISTENI', 'M_DLUHOPIS_A_SBERNY_LIST', 'M DLUHOPIS A SBERNY LIST', 3),
(2059, 'TYP_ZAJISTENI', 'M_PATRO_V_BYT_DOMU', 'M PATRO V BYT DOMU', 3),
(2060, 'TYP_ZAJISTENI', 'M_BYT', 'M BYT', 3),
(2061, 'TYP_ZAJISTENI', 'M_RODINNY_DUM', 'M RODINNY DUM', 3),
(2062, 'TYP_ZAJISTENI', 'M_DRUZSTEVNI_BYT', 'M DRUZSTEVNI BYT', 3),
(2063, 'TYP_ZAJISTENI', 'M_BYTOVY_DUM', 'M BYTOVY DUM', 3),
(2064, 'TYP_ZAJISTENI', 'M_OSTATNI_OBYTNA_NEMOVITOST', 'M OSTATNI OBYTNA NEMOVITOST', 3),
(2065, 'TYP_ZAJISTENI', 'M_KANCELAR', 'M KANCELAR', 3),
(2066, 'TYP_ZAJISTENI', 'M_SKLAD', 'M SKLAD', 3),
(2067, 'TYP_ZAJISTENI', 'M_VYROBNI_HALA', 'M VYROBNI HALA', 3),
(2068, 'TYP_ZAJISTENI', 'M_OBCHOD', 'M OBCHOD', 3),
(2069, 'TYP_ZAJISTENI', 'M_HOTEL', 'M HOTEL', 3),
(2070, 'TYP_ZAJISTENI', 'M_ADMINISTRATIVNI_BUDOVA', 'M ADMINISTRATIVNI BUDOVA', 3),
(2071, 'TYP_ZAJISTENI', 'M_OBCHODNI_CENTRUM', 'M OBCHODNI CENTRUM', 3),
(2072, 'TYP_ZAJISTENI', 'M_OSTATNI_NEOBYTNA_NEMOVITOST', 'M OSTATNI NEOBYTNA NEMOVITOST', 3),
(2073, 'TYP_ZAJISTENI', 'M_INFRASTRUKTURA', 'M INFRASTRUKTURA', 3),
(2074, 'TYP_ZAJISTENI', 'M_PRAVO_STAVBY', 'M PRAVO STAVBY', 3),
(2075, 'TYP_ZAJISTENI', 'M_HOSPODARSKA_A_LESNI_USEDI', 'M HOSPODARSKA A LESNI USEDI', 3),
(2076, 'TYP_ZAJISTENI', 'M_PLANOVANA_VYSTAVBA', 'M PLANOVANA VYSTAVBA', 3),
(2077, 'TYP_ZAJISTENI', 'M_POZEMEK_ZAHRADA_ZAST_ST_P', 'M POZEMEK ZAHRADA ZAST ST P', 3),
(2078, 'TYP_ZAJISTENI', 'M_GARAZ', 'M GARAZ', 3),
(2079, 'TYP_ZAJISTENI', 'LV_BolestnéPlatbyZkrácenéOpráv', 'LV BolestnéPlatbyZkrácenéOprávnène', 3),
(2080, 'TYP_ZAJISTENI', 'HIP02', 'HIP02', 3),
(2081, 'TYP_ZAJISTENI', 'HIP07', 'HIP07', 3),
(2082, 'TYP_ZAJISTENI', 'HIP06', 'HIP06', 3),
(2083, 'TYP_ZAJISTENI', 'HIP09', 'HIP09', 3),
(2084, 'TYP_ZAJISTENI', 'HIP08', 'HIP08', 3),
(2085, 'TYP_ZAJISTENI', 'HIP10', 'HIP10', 3),
(2086, 'TYP_ZAJISTENI', 'HIP15', 'HIP15', 3),
(2087, 'TYP_ZAJISTENI', 'Pohledavky_PresMezeKonc', 'Pohledavky PresMezeKonc', 4),
(2088, 'TYP_ZAJISTENI', 'Pohledavky_PresMezeKryty', 'Pohledavky PresMezeKryty', 4),
(2089, 'TYP_ZAJISTENI', 'Pohledavky_PresMezeNekonc', 'Pohledavky PresMezeNekonc', 4),
(2090, 'TYP_ZAJISTENI', 'Pohledavky_PresMezeNekryty', 'Pohledavky PresMezeNekryty', 4),
(2091, 'TYP_ZAJISTENI', 'Pohledavky_DoBlizkou', 'Pohledavky DoBlizkou', 4),
(2092, 'TYP_ZAJISTENI', 'Pohledavky_LimityNarokiveSplac', 'Pohledavky LimityNarokiveSplacene', 4),
(2093, 'TYP_ZAJISTENI', 'Pohledavky_LimityNarokiveNespl', 'Pohledavky LimityNarokiveNesplacene', 4),
(2094, 'TYP_ZAJISTENI', 'P_POHLEDAVKA', 'P POHLEDAVKA', 4),
(2095, 'TYP_ZAJISTENI', 'P_SBIRKA_KUPONU', 'P SBIRKA KUPONU', 4),
(2096, 'TYP_ZAJISTENI', 'P_POZASTAVENI_UCTU', 'P POZASTAVENI UCTU', 4),
(2097, 'TYP_ZAJISTENI', 'P_ZASTAVA_SPLATEK_UVERU', 'P ZASTAVA SPLATEK UVERU', 4),
(2098, 'TYP_ZAJISTENI', 'P_POHLEDAVKA_S_DOB_1_ROK', 'P POHLEDAVKA S DOB 1 ROK', 4),
(2099, 'TYP_ZAJISTENI', 'P_POHLEDAVKA_S_DOB_VICE_1_ROK', 'P POHLEDAVKA S DOB VICE 1 ROK', 4),
(2100, 'TYP_ZAJISTENI', 'P_POHLEDAVKA_K_AKONTAŘNÍM_ÚVĚR', 'P POHLEDAVKA K AKONTAŘNÍM ÚVĚRŮM', 4),
(2101, 'TYP_ZAJISTENI', 'DMS_JINA_POHLEDAVKA', 'DMS JINA POHLEDAVKA', 4),
(2102, 'TYP_ZAJISTENI', 'PohledavZmocnenymInkasemSNPSpl', 'PohledavZmocnenymInkasemSNPSplátkuAZlevneniem2', 4),
(2103, 'TYP_ZAJISTENI', 'PohledavZmocnenymInkasemSNPMOS', 'PohledavZmocnenymInkasemSNPMOS', 4),
(2104, 'TYP_ZAJISTENI', 'PohledavZmocnenymInkasemSLimit', 'PohledavZmocnenymInkasemSLimitem', 4),
(2105, 'TYP_ZAJISTENI', 'PohledavZmocnenymInkasemSNPSpl', 'PohledavZmocnenymInkasemSNPSplátkuAZlevneniem', 4),
(2106, 'TYP_ZAJISTENI', 'Pohledavka', 'Pohledavka', 4),
(2107, 'TYP_ZAJISTENI', 'PohledavkaPodleSmlouvyODilo', 'PohledavkaPodleSmlouvyODilo', 4),
(2108, 'TYP_ZAJISTENI', 'PohledavkaPodleSmlouvyDilo', 'PohledavkaPodleSmlouvyDilo', 4),
(2109, 'TYP_ZAJISTENI', 'PohledavkaPodleSmlouvyNajem', 'PohledavkaPodleSmlouvyNajem', 4),
(2110, 'TYP_ZAJISTENI', 'PohledavkaPodleSmlouvyODilo_Sm', 'PohledavkaPodleSmlouvyODilo SmlouvaORealizaciZakazky', 4),
(2111, 'TYP_ZAJISTENI', 'PohledavkaPodleSmlouvyODilo_St', 'PohledavkaPodleSmlouvyODilo StVynosy', 4),
(2112, 'TYP_ZAJISTENI', 'PohledavkaPodleRezieSmlouva', 'PohledavkaPodleRezieSmlouva', 4),
(2113, 'TYP_ZAJISTENI', 'PohledavkaPodleRezieSmlouva_In', 'PohledavkaPodleRezieSmlouva Internet', 4),
(2114, 'TYP_ZAJISTENI', 'PohledavkaPodleSmlouvyODilo_Po', 'PohledavkaPodleSmlouvyODilo Pozastavka', 4),
(2115, 'TYP_ZAJISTENI', 'PohledavkaKrytaAkreditivem', 'PohledavkaKrytaAkreditivem', 4),
(2116, 'TYP_ZAJISTENI', 'PohledavkaKrytaAkreditivemZaji', 'PohledavkaKrytaAkreditivemZajistujiciho', 4),
(2117, 'TYP_ZAJISTENI', 'PohledavkaKrytaAkreditivemSReg', 'PohledavkaKrytaAkreditivemSRegresnimPravem', 4),
(2118, 'TYP_ZAJISTENI', 'PohledavkaKrytaAkreditivemZaji', 'PohledavkaKrytaAkreditivemZajistujiciho sRegres', 4),
(2119, 'TYP_ZAJISTENI', 'PohledavkaStojiciOdZVytaziteln', 'PohledavkaStojiciOdZVytazitelneSouhrnnePohl', 4),
(2120, 'TYP_ZAJISTENI', 'PohledavkaVerejnoPravni', 'PohledavkaVerejnoPravni', 4),
(2121, 'TYP_ZAJISTENI', 'POJIST_POLOZKA_ZAJISTENI', 'POJIST POLOZKA ZAJISTENI', 5),
(2122, 'TYP_ZAJISTENI', 'POJIST_ZIVOTNI_POJ', 'POJIST ZIVOTNI POJ', 5),
(2123, 'TYP_ZAJISTENI', 'POJIST_OSTATNI_POJ', 'POJIST OSTATNI POJ', 5),
(2124, 'TYP_ZAJISTENI', 'POJIST_COP_OP_KARETA', 'POJIST COP OP KARETA', 5),
(2125, 'TYP_ZAJISTENI', 'POJIST_COP_OP_KARETA_DO_50_MIL', 'POJIST COP OP KARETA DO 50 MIL KC', 5),
(2126, 'TYP_ZAJISTENI', 'POJIST_COP_OP_KARETA_NAD_50_MI', 'POJIST COP OP KARETA NAD 50 MIL KC', 5),
(2127, 'TYP_ZAJISTENI', 'POJIST_COP_OP_KARETA_50_MILION', 'POJIST COP OP KARETA 50 MILIONU', 5),
(2128, 'TYP_ZAJISTENI', 'POJIST_COP_OP_KARETA_150_MILIO', 'POJIST COP OP KARETA 150 MILIONU', 5),
(2129, 'TYP_ZAJISTENI', 'POJIST_COP_OP_KARETA_350_MILIO', 'POJIST COP OP KARETA 350 MILIONU', 5),
(2130, 'TYP_ZAJISTENI', 'DMS_JINE_POJISTENI', 'DMS JINE POJISTENI', 5),
(2131, 'TYP_ZAJISTENI', 'S_OSTATNI', 'S OSTATNI', 6),
(2132, 'TYP_ZAJISTENI', 'S_OBCHODNI', 'S OBCHODNI', 6),
(2133, 'TYP_ZAJISTENI', 'S_BLANKO', 'S BLANKO', 6),
(2134, 'TYP_ZAJISTENI', 'S_CESKA_SPORITELNA_1', 'S CESKA SPORITELNA 1', 6),
(2135, 'TYP_ZAJISTENI', 'S_KB_1', 'S KB 1', 6),
(2136, 'TYP_ZAJISTENI', 'S_CSOB_1', 'S CSOB 1', 6),
(2137, 'TYP_ZAJISTENI', 'Zajisteni_BlankoSmenka', 'Zajisteni BlankoSmenka', 6),
(2138, 'TYP_ZAJISTENI', 'SM_Avalista', 'SM Avalista', 6),
(2139, 'TYP_ZAJISTENI', 'SM_Vystavce_BS', 'SM Vystavce BS', 6),
(2140, 'TYP_ZAJISTENI', 'SM_Vystavce_BT', 'SM Vystavce BT', 6),
(2141, 'TYP_ZAJISTENI', 'SM_Vystavce_VS', 'SM Vystavce VS', 6),
(2142, 'TYP_ZAJISTENI', 'SM_Vystavce_VT', 'SM Vystavce VT', 6),
(2143, 'TYP_ZAJISTENI', 'SM_Vexl', 'SM Vexl', 6),
(2144, 'TYP_ZAJISTENI', 'BankovniZaruka', 'BankovniZaruka', 7),
(2145, 'TYP_ZAJISTENI', 'BankovniZaruka_S', 'BankovniZaruka S', 7),
(2146, 'TYP_ZAJISTENI', 'BankovniZaruka_VB', 'BankovniZaruka VB', 7),
(2147, 'TYP_ZAJISTENI', 'BankovniZaruka_N', 'BankovniZaruka N', 7),
(2148, 'TYP_ZAJISTENI', 'BankovniZaruka_Pripocet', 'BankovniZaruka Pripocet', 7),
(2149, 'TYP_ZAJISTENI', 'BZ_CESKA_SPORITELNA_5', 'BZ CESKA SPORITELNA 5', 7),
(2150, 'TYP_ZAJISTENI', 'BZ_KOMERCNI_BANKA_5', 'BZ KOMERCNI BANKA 5', 7),
(2151, 'TYP_ZAJISTENI', 'BZ_CSOB_5', 'BZ CSOB 5', 7),
(2152, 'TYP_ZAJISTENI', 'BZ_OSTATNI_5', 'BZ OSTATNI 5', 7),
(2153, 'TYP_ZAJISTENI', 'BZ_KOMERCNI_BANKA_3', 'BZ KOMERCNI BANKA 3', 7),
(2154, 'TYP_ZAJISTENI', 'BZ_OSTATNI', 'BZ OSTATNI', 7),
(2155, 'TYP_ZAJISTENI', 'BZ_CESKA_SPORITELNA_3', 'BZ CESKA SPORITELNA 3', 7),
(2156, 'TYP_ZAJISTENI', 'BZ_CSOB_3', 'BZ CSOB 3', 7),
(2157, 'TYP_ZAJISTENI', 'BANKOVNI_ZARUKA_GE_MONEY', 'BANKOVNI ZARUKA GE MONEY', 7),
(2158, 'TYP_ZAJISTENI', 'BLANKO', 'BLANKO', 7),
(2159, 'TYP_ZAJISTENI', 'RUCENI_NEOMEZENE', 'RUCENI NEOMEZENE', 7),
(2160, 'TYP_ZAJISTENI', 'RUCENI_OMEZENE', 'RUCENI OMEZENE', 7),
(2161, 'TYP_ZAJISTENI', 'RUCENI_RUCITEL_REDITEL', 'RUCENI RUCITEL REDITEL', 7),
(2162, 'TYP_ZAJISTENI', 'RUCENI_ZAHRANICNI', 'RUCENI ZAHRANICNI', 7),
(2163, 'TYP_ZAJISTENI', 'RUCENI_BONIFIKACE', 'RUCENI BONIFIKACE', 7),
(2164, 'TYP_ZAJISTENI', 'FINANCNI_ZARUKA_TUZEMSKA', 'FINANCNI ZARUKA TUZEMSKA', 7),
(2165, 'TYP_ZAJISTENI', 'STATNI_ZARUKA_TUZEMSKA', 'STATNI ZARUKA TUZEMSKA', 7),
(2166, 'TYP_ZAJISTENI', 'STATNI_ZARUKA_ZAHRANICNI', 'STATNI ZARUKA ZAHRANICNI', 7),
(2167, 'TYP_ZAJISTENI', 'SPOLUDLUZNIK', 'SPOLUDLUZNIK', 7),
(2168, 'TYP_ZAJISTENI', 'ZR_BZ', 'ZR BZ', 7),
(2169, 'TYP_ZAJISTENI', 'ZR_BZ_BTA', 'ZR BZ BTA', 7),
(2170, 'TYP_ZAJISTENI', 'ZR_BZ_VTA', 'ZR BZ VTA', 7),
(2171, 'TYP_ZAJISTENI', 'ZR_BZ_vc_eskont', 'ZR BZ vc eskont', 7),
(2172, 'TYP_ZAJISTENI', 'ZR_PU_BZ', 'ZR PU BZ', 7),
(2173, 'TYP_ZAJISTENI', 'ZR_PU_BZ_BTA', 'ZR PU BZ BTA', 7),
(2174, 'TYP_ZAJISTENI', 'ZR_PU_BZ_VTA', 'ZR PU BZ VTA', 7),
(2175, 'TYP_ZAJISTENI', 'ZR_BZAO', 'ZR BZAO', 7),
(2176, 'TYP_ZAJISTENI', 'ZR_UUDP_BZUEK', 'ZR UUDP BZUEK', 7),
(2177, 'TYP_ZAJISTENI', 'ZR_Ruceni', 'ZR Ruceni', 7),
(2178, 'TYP_ZAJISTENI', 'ZR_P_prevz_odpov', 'ZR P prevz odpov', 7),
(2179, 'TYP_ZAJISTENI', 'ZR_P_priste_plneni', 'ZR P priste plneni', 7),
(2180, 'TYP_ZAJISTENI', 'ZR_PR_komanditisty', 'ZR PR komanditisty', 7),
(2181, 'TYP_ZAJISTENI', 'ZR_Ruceni_ostatni', 'ZR Ruceni ostatni', 7),
(2182, 'TYP_ZAJISTENI', 'ZR_SU_Zaruka_zakon', 'ZR SU Zaruka zakon', 7),
(2183, 'TYP_ZAJISTENI', 'ZR_SU_Zaruka_ostatni', 'ZR SU Zaruka ostatni', 7),
(2184, 'TYP_ZAJISTENI', 'ZR_Spoludluznik', 'ZR Spoludluznik', 7),
(2185, 'TYP_ZAJISTENI', 'ZR_Platebni_ucet', 'ZR Platebni ucet', 7),
(2186, 'TYP_ZAJISTENI', 'RucitelskyPrislibLV_Konkretni', 'RucitelskyPrislibLV Konkretni', 7),
(2187, 'TYP_ZAJISTENI', 'RucitelskyPrislibLV_Likvidacni', 'RucitelskyPrislibLV Likvidacni', 7),
(2188, 'TYP_ZAJISTENI', 'RucitelskyPrislibLV_Obecny', 'RucitelskyPrislibLV Obecny', 7),
(2189, 'TYP_ZAJISTENI', 'RucitelskyPrislibLV_Subsidiarn', 'RucitelskyPrislibLV Subsidiarni', 7),
(2190, 'TYP_ZAJISTENI', 'RucitelskyPrislibLV_Vseobecny', 'RucitelskyPrislibLV Vseobecny', 7),
(2191, 'TYP_ZAJISTENI', 'Rucitel', 'Rucitel', 7),
(2192, 'TYP_ZAJISTENI', 'RucitelskeProhlaseni', 'RucitelskeProhlaseni', 7),
(2193, 'TYP_ZAJISTENI', 'RucitelskePrekladatelskeProhla', 'RucitelskePrekladatelskeProhlaseni', 7),
(2194, 'TYP_ZAJISTENI', 'ZAJISTENI_VOPAK', 'ZAJISTENI VOPAK', 8),
(2195, 'TYP_ZAJISTENI', 'ZASTAVA_KUDS', 'ZASTAVA KUDS', 8),
(2196, 'TYP_ZAJISTENI', 'VYNOS', 'VYNOS', 8),
(2197, 'TYP_ZAJISTENI', 'PRIKAZ_K_INKASU', 'PRIKAZ K INKASU', 8),
(2198, 'TYP_ZAJISTENI', 'PLNA_MOC', 'PLNA MOC', 8),
(2199, 'TYP_ZAJISTENI', 'MANDAT', 'MANDAT', 8),
(2200, 'TYP_ZAJISTENI', 'SMLOUVA', 'SMLOUVA', 8),
(2201, 'TYP_ZAJISTENI', 'PANCIRENKA', 'PANCIRENKA', 8),
(2202, 'TYP_ZAJISTENI', 'OSTATNI_CM', 'OSTATNI CM', 8),
(2203, 'TYP_ZAJISTENI', 'OSTATNI', 'OSTATNI', 8),
(2204, 'TYP_ZAJISTENI', 'NEDEFINOVANE', 'NEDEFINOVANE', 8),
(2205, 'TYP_ZAJISTENI', 'DMS_POVOD_POUZITI_OSTATNI_DEFA', 'DMS POVOD POUZITI OSTATNI DEFAULT', 8),
(2206, 'TYP_ZAJISTENI', 'SmlouvaOHodinovemZajeti1', 'SmlouvaOHodinovemZajeti1', 8),
(2207, 'TYP_ZAJISTENI', 'SmlouvaOHodinovemZajeti2', 'SmlouvaOHodinovemZajeti2', 8),
(2208, 'TYP_ZAJISTENI', 'SmlouvaOHodinovemZajeti3', 'SmlouvaOHodinovemZajeti3', 8),
(2209, 'TYP_ZAJISTENI', 'SmlouvaOHodinovemZajeti4', 'SmlouvaOHodinovemZajeti4', 8),
(2210, 'TYP_ZAJISTENI', 'PrihlaseniKDlouhudobemuZajeti', 'PrihlaseniKDlouhudobemuZajeti', 8),
(2211, 'TYP_ZAJISTENI', 'Dodavatel_UJOX_ÚJOBA', 'Dodavatel UJOX ÚJOBA', 8),
(2212, 'TYP_ZAJISTENI', 'Výrobce_prodávaných_nemovitost', 'Výrobce prodávaných nemovitostí UJOX PRO NABMH', 8),
(2213, 'TYP_ZAJISTENI', 'Záruční_smlouvy_U_JOX___ZMHT', 'Záruční smlouvy U JOX   ZMHT', 8),
(2214, 'TYP_ZAJISTENI', 'Dceřiné_banky_U_UKON', 'Dceřiné banky U UKON', 8),
(2215, 'TYP_ZAJISTENI', 'OPZZ___MHZ', 'OPZZ   MHZ', 8),
(2216, 'TYP_ZAJISTENI', 'Závody_OPZZ___OPRC', 'Závody OPZZ   OPRC', 8),
(2217, 'TYP_ZAJISTENI', 'SPVS', 'SPVS', 8),
(2218, 'TYP_ZAJISTENI', 'NBER', 'NBER', 8),
(2219, 'TYP_ZAJISTENI', 'Konsignační_sklady_U_JJCA', 'Konsignační sklady U JJCA', 8),
(2221, 'TYP_ZAJISTENI', 'Kontokorentni_uver', 'Kontokorentni uver', 8),
(2222, 'TYP_ZAJISTENI', 'Autoprogres', 'Autoprogres', 8),
(2223, 'TYP_ZAJISTENI', 'Investicni_uver_plneny_z_rozpa', 'Investicni uver plneny z rozpadloho KU', 8),
(2224, 'TYP_ZAJISTENI', 'Investicni_uver_plneni_obezreh', 'Investicni uver plneni obezreho uveru KU', 8),
(2225, 'TYP_ZAJISTENI', 'Financovani_approved_developme', 'Financovani approved developmentu plneny z KU', 8),
(2226, 'TYP_ZAJISTENI', 'Financovani_approved_developme', 'Financovani approved developmentu plneni obezreho uveru KU', 8),
(2227, 'TYP_ZAJISTENI', 'Investicni_uver_na_nestandardi', 'Investicni uver na nestandardizovanou developerskou cinnost', 8),
(2228, 'TYP_ZAJISTENI', 'Investicni_uver_na_nestandardi', 'Investicni uver na nestandardizovanou developerskou cinnost plneny z rozpadloho KU', 8),
(2229, 'TYP_ZAJISTENI', 'Investicni_uver_na_nestandardi', 'Investicni uver na nestandardizovanou developerskou cinnost plneni obezreho uveru KU', 8),
(2230, 'TYP_ZAJISTENI', 'Mezifinancovani_na_odkup_pohle', 'Mezifinancovani na odkup pohledavky', 8),
(2231, 'TYP_ZAJISTENI', 'Mezifinancovani_na_odkup_pohle', 'Mezifinancovani na odkup pohledavky plneny z rozpadloho KU', 8),
(2232, 'TYP_ZAJISTENI', 'Mezifinancovani_na_odkup_pohle', 'Mezifinancovani na odkup pohledavky plneni obezreho uveru KU', 8),
(2233, 'TYP_ZAJISTENI', 'Revolvingovy_uver', 'Revolvingovy uver', 8),
(2234, 'TYP_ZAJISTENI', 'Kreditni_linka_na_nakup_leasin', 'Kreditni linka na nakup leasingovych pohledavek', 8),
(2235, 'TYP_ZAJISTENI', 'Mezifinancovani_na_odkup_leasi', 'Mezifinancovani na odkup leasingovych pohledavek', 8),
(2236, 'TYP_ZAJISTENI', 'Podrizenej_dluh', 'Podrizenej dluh', 8),
(2237, 'TYP_ZAJISTENI', 'Provedene_bankovni_zaruky', 'Provedene bankovni zaruky', 8),
(2238, 'TYP_ZAJISTENI', 'Prijate_bankovni_zaruky', 'Prijate bankovni zaruky', 8),
(2239, 'TYP_ZAJISTENI', 'Recolizace_plateb_prostrednict', 'Recolizace plateb prostrednictvim RBCZ', 8),
(2240, 'TYP_ZAJISTENI', 'Cisla_plateb', 'Cisla plateb', 8),
(2241, 'TYP_ZAJISTENI', 'Zastavni_smlouva', 'Zastavni smlouva', 8),
(2242, 'TYP_ZAJISTENI', 'Zastavni_smlouva_na_pohledavky', 'Zastavni smlouva na pohledavky z obchodniho styku', 8),
(2243, 'TYP_ZAJISTENI', 'Garance_dle_zakona_166_2015', 'Garance dle zakona 166 2015', 8),
(2244, 'TYP_ZAJISTENI', 'Prohlaseni_k_CPL_Ostatni', 'Prohlaseni k CPL Ostatni', 8),
(2245, 'TYP_ZAJISTENI', 'Prohlaseni_k_CPL_o_nezadluzeno', 'Prohlaseni k CPL o nezadluzenosti', 8),
(2246, 'TYP_ZAJISTENI', 'Prohlaseni_k_CPL_o_solventnost', 'Prohlaseni k CPL o solventnosti', 8),
(2247, 'TYP_ZAJISTENI', 'Uver_CDCP', 'Uver CDCP', 8),
(2248, 'TYP_ZAJISTENI', 'Bankovni_zaruka_15tid', 'Bankovní záruka 15tid', 7),
(2249, 'TYP_ZAJISTENI', 'Bankovni_zaruka_19tid', 'Bankovní záruka 19tid', 7),
(2250, 'TYP_ZAJISTENI', 'Bankovni_zaruka_61tid', 'Bankovní záruka 61tid', 7),
(2251, 'TYP_ZAJISTENI', 'Bankovni_zaruka_pres_limit', 'Bankovní záruka přes limit', 7),
(2252, 'TYP_ZAJISTENI', 'GuaranteeBankStill', 'GuaranteeBankStill', 7),
(2253, 'TYP_ZAJISTENI', 'GuaranteeForAdvPayBank15tid', 'GuaranteeForAdvPayBank15tid', 7),
(2254, 'TYP_ZAJISTENI', 'GuaranteeForInvestmentBank', 'GuaranteeForInvestmentBank', 7),
(2255, 'TYP_ZAJISTENI', 'Bankovni_zaruka_ostatni', 'Bankovní záruka ostatní', 7);

insert into CISELNIK (CIS_ID, CIS_TYP, CIS_KOD, CIS_POPIS, CIS_FK_ID) values
(2301, 'TYP_ZAJISTENI', 'KUPTZ', 'Pohledávka z kupní ceny (KUPTZ)', 4),
(2302, 'TYP_ZAJISTENI', 'POH_POJ', 'Pohledávka z pojištění', 4),
(2303, 'TYP_ZAJISTENI', 'SMENKA', 'Směnka', 6),
(2304, 'TYP_ZAJISTENI', 'REPO', 'Repo karta', 1),
(2305, 'TYP_ZAJISTENI', 'VYPL_BEZ_BANKY', 'Vyplacení bez účasti banky', 1);
-- the older type ids of SkupinyZajisteni_Typy (first members of the enum): kept as expired codebook rows, so a stored
-- old type still resolves but no list offers it
insert into CISELNIK (CIS_ID, CIS_TYP, CIS_KOD, CIS_POPIS, CIS_FK_ID) values
(100, 'TYP_ZAJISTENI', 'FinancniZajisteni_TerminovanyUcetStejnaMena', 'TerminovanyUcetStejnaMena', 1),
(101, 'TYP_ZAJISTENI', 'FinancniZajisteni_TerminovanyUcetJinaMena', 'TerminovanyUcetJinaMena', 1),
(102, 'TYP_ZAJISTENI', 'FinancniZajisteni_BeznyUcetCastStejnaMena', 'BeznyUcetCastStejnaMena', 1),
(103, 'TYP_ZAJISTENI', 'FinancniZajisteni_BeznyUcetCastJinaMena', 'BeznyUcetCastJinaMena', 1),
(104, 'TYP_ZAJISTENI', 'FinancniZajisteni_BeznyUcetZastava', 'BeznyUcetZastava', 1),
(105, 'TYP_ZAJISTENI', 'FinancniZajisteni_SpoluucastNaRiziku', 'SpoluucastNaRiziku', 1),
(106, 'TYP_ZAJISTENI', 'FinancniZajisteni_NeurcenyVklad', 'NeurcenyVklad', 1),
(107, 'TYP_ZAJISTENI', 'FinancniZajisteni_DepozitniSmenkaStejnaMena', 'DepozitniSmenkaStejnaMena', 1),
(108, 'TYP_ZAJISTENI', 'FinancniZajisteni_DepozitniSmenkaJinaMena', 'DepozitniSmenkaJinaMena', 1),
(109, 'TYP_ZAJISTENI', 'FinancniZajisteni_DluhopisVlastniBanky', 'DluhopisVlastniBanky', 1),
(110, 'TYP_ZAJISTENI', 'FinancniZajisteni_CennyPapir', 'CennyPapir', 1),
(111, 'TYP_ZAJISTENI', 'FinancniZajisteni_PodilovyList', 'PodilovyList', 1),
(112, 'TYP_ZAJISTENI', 'FinancniZajisteni_NeurcenyCennyPapir', 'NeurcenyCennyPapir', 1),
(113, 'TYP_ZAJISTENI', 'FinancniZajisteni_Zlato', 'Zlato', 1),
(523, 'TYP_ZAJISTENI', 'FinancniZajisteni_ZastavaUctuCDCP', 'ZastavaUctuCDCP', 1),
(147, 'TYP_ZAJISTENI', 'Movitost_OsobniVuz', 'OsobniVuz', 2),
(148, 'TYP_ZAJISTENI', 'Movitost_OstatniSilnicniVozidlo', 'OstatniSilnicniVozidlo', 2),
(149, 'TYP_ZAJISTENI', 'Movitost_LetadloNad20Mist', 'LetadloNad20Mist', 2),
(150, 'TYP_ZAJISTENI', 'Movitost_LetadloOstatni', 'LetadloOstatni', 2),
(151, 'TYP_ZAJISTENI', 'Movitost_LodJachty', 'LodJachty', 2),
(152, 'TYP_ZAJISTENI', 'Movitost_LodOstatni', 'LodOstatni', 2),
(153, 'TYP_ZAJISTENI', 'Movitost_Kontejner', 'Kontejner', 2),
(154, 'TYP_ZAJISTENI', 'Movitost_ZeleznicniTechnika', 'ZeleznicniTechnika', 2),
(155, 'TYP_ZAJISTENI', 'Movitost_LehcePremistitelnyVyrobniStroj', 'LehcePremistitelnyVyrobniStroj', 2),
(156, 'TYP_ZAJISTENI', 'Movitost_MobilniStavebniStroj', 'MobilniStavebniStroj', 2),
(157, 'TYP_ZAJISTENI', 'Movitost_TezcePremistitelnyVyrobniStroj', 'TezcePremistitelnyVyrobniStroj', 2),
(158, 'TYP_ZAJISTENI', 'Movitost_ZboziNaSklade', 'ZboziNaSklade', 2),
(159, 'TYP_ZAJISTENI', 'Movitost_ITTelekomunicateKancelarskeZarizeni', 'ITTelekomunicateKancelarskeZarizeni', 2),
(160, 'TYP_ZAJISTENI', 'Movitost_UmeleckyPredmet', 'UmeleckyPredmet', 2),
(161, 'TYP_ZAJISTENI', 'Movitost_Komodity', 'Komodity', 2),
(162, 'TYP_ZAJISTENI', 'Movitost_NehmotnyMajetek', 'NehmotnyMajetek', 2),
(1198, 'TYP_ZAJISTENI', 'Movitost_FVE', 'FVE', 2),
(130, 'TYP_ZAJISTENI', 'Nemovitost_Byt', 'Byt', 3),
(131, 'TYP_ZAJISTENI', 'Nemovitost_RodinnyDum', 'RodinnyDum', 3),
(132, 'TYP_ZAJISTENI', 'Nemovitost_RekreacniChalupa', 'RekreacniChalupa', 3),
(133, 'TYP_ZAJISTENI', 'Nemovitost_ObytnyNajemniDum', 'ObytnyNajemniDum', 3),
(134, 'TYP_ZAJISTENI', 'Nemovitost_StavebniPozemekKBytoveVystavbe', 'StavebniPozemekKBytoveVystavbe', 3),
(135, 'TYP_ZAJISTENI', 'Nemovitost_NebytovaJednotka', 'NebytovaJednotka', 3),
(136, 'TYP_ZAJISTENI', 'Nemovitost_ProvozniBudova', 'ProvozniBudova', 3),
(137, 'TYP_ZAJISTENI', 'Nemovitost_AdministrativniBudova', 'AdministrativniBudova', 3),
(138, 'TYP_ZAJISTENI', 'Nemovitost_PolyfunkčníBudova', 'PolyfunkčníBudova', 3),
(139, 'TYP_ZAJISTENI', 'Nemovitost_SkladovyAreal', 'SkladovyAreal', 3),
(140, 'TYP_ZAJISTENI', 'Nemovitost_VyrobniAreal', 'VyrobniAreal', 3),
(141, 'TYP_ZAJISTENI', 'Nemovitost_ZemedelskyPozemek', 'ZemedelskyPozemek', 3),
(142, 'TYP_ZAJISTENI', 'Nemovitost_HotelPrvotridni', 'HotelPrvotridni', 3),
(143, 'TYP_ZAJISTENI', 'Nemovitost_HotelOstatni', 'HotelOstatni', 3),
(144, 'TYP_ZAJISTENI', 'Nemovitost_DumSPecovatelskouSluzbou', 'DumSPecovatelskouSluzbou', 3),
(145, 'TYP_ZAJISTENI', 'Nemovitost_JinaJednoucelovaNemovitost', 'JinaJednoucelovaNemovitost', 3),
(146, 'TYP_ZAJISTENI', 'Nemovitost_StavebniPozemekKeKomercniVystavbe', 'StavebniPozemekKeKomercniVystavbe', 3),
(503, 'TYP_ZAJISTENI', 'Nemovitost_PravoStavby', 'PravoStavby', 3),
(504, 'TYP_ZAJISTENI', 'Nemovitost_BytovaJednotkaVymezenaDleNOZ', 'BytovaJednotkaVymezenaDleNOZ', 3),
(505, 'TYP_ZAJISTENI', 'Nemovitost_NebytovaJednotkaVymezenaDleNOZ', 'NebytovaJednotkaVymezenaDleNOZ', 3),
(510, 'TYP_ZAJISTENI', 'Nemovitost_NemovitostniPortfolio', 'NemovitostniPortfolio', 3),
(163, 'TYP_ZAJISTENI', 'Pohledavka_OdkoupeniPohledavek', 'OdkoupeniPohledavek', 4),
(164, 'TYP_ZAJISTENI', 'Pohledavka_ZastavaIndivPohledavkySOznamenim', 'ZastavaIndivPohledavkySOznamenim', 4),
(165, 'TYP_ZAJISTENI', 'Pohledavka_ZastavaIndivPohledavkyBezOznameni', 'ZastavaIndivPohledavkyBezOznameni', 4),
(166, 'TYP_ZAJISTENI', 'Pohledavka_ZastavaPortfoliaPohledavekSOznamenim', 'ZastavaPortfoliaPohledavekSOznamenim', 4),
(167, 'TYP_ZAJISTENI', 'Pohledavka_ZastavaPortfoliaPohledavekBezOznameni', 'ZastavaPortfoliaPohledavekBezOznameni', 4),
(168, 'TYP_ZAJISTENI', 'Pohledavka_PostoupeniIndivPohledavkySOznamenim', 'PostoupeniIndivPohledavkySOznamenim', 4),
(169, 'TYP_ZAJISTENI', 'Pohledavka_PostoupeniIndivPohledavkyBezOznameni', 'PostoupeniIndivPohledavkyBezOznameni', 4),
(170, 'TYP_ZAJISTENI', 'Pohledavka_PostoupeniPortfoliaPohledavekSOznamenimPotvrzenim', 'PostoupeniPortfoliaPohledavekSOznamenimPotvrzenim', 4),
(171, 'TYP_ZAJISTENI', 'Pohledavka_PostoupeniPortfoliaPohledavekBezOznameni', 'PostoupeniPortfoliaPohledavekBezOznameni', 4),
(172, 'TYP_ZAJISTENI', 'Pohledavka_GlobalniPostoupeniPohledavek', 'GlobalniPostoupeniPohledavek', 4),
(511, 'TYP_ZAJISTENI', 'Pohledavka_GlobalniPostoupeniPohledavekSOznamenim', 'GlobalniPostoupeniPohledavekSOznamenim', 4),
(512, 'TYP_ZAJISTENI', 'Pohledavka_GlobalniPostoupeniPohledavekSPotvrzenymOznamenim', 'GlobalniPostoupeniPohledavekSPotvrzenymOznamenim', 4),
(513, 'TYP_ZAJISTENI', 'Pohledavka_ZastavaIndivPohledavkySPotvrzenymOznamenim', 'ZastavaIndivPohledavkySPotvrzenymOznamenim', 4),
(514, 'TYP_ZAJISTENI', 'Pohledavka_ZastavaPortfoliaPohledavekSPotvrzenymOznamenim', 'ZastavaPortfoliaPohledavekSPotvrzenymOznamenim', 4),
(515, 'TYP_ZAJISTENI', 'Pohledavka_PostoupeniIndivPohledavkySPotvrzenymOznamenim', 'PostoupeniIndivPohledavkySPotvrzenymOznamenim', 4),
(516, 'TYP_ZAJISTENI', 'Pohledavka_PostoupeniPortfoliaPohledavekSPotvrzenymOznamenim', 'PostoupeniPortfoliaPohledavekSPotvrzenymOznamenim', 4),
(517, 'TYP_ZAJISTENI', 'Pohledavka_PostoupeniPortfoliaPohledavekSOznamenim', 'PostoupeniPortfoliaPohledavekSOznamenim', 4),
(173, 'TYP_ZAJISTENI', 'Pojisteni_PojisteniHeEulerKupeg', 'PojisteniHeEulerKupeg', 5),
(174, 'TYP_ZAJISTENI', 'Pojisteni_PojisteniCP', 'PojisteniCP', 5),
(175, 'TYP_ZAJISTENI', 'Pojisteni_VinkulacePojistnehoPredmetuZajisteni', 'VinkulacePojistnehoPredmetuZajisteni', 5),
(176, 'TYP_ZAJISTENI', 'Pojisteni_VinkulacePojistnehoPredmetuUveru', 'VinkulacePojistnehoPredmetuUveru', 5),
(177, 'TYP_ZAJISTENI', 'Pojisteni_VinkulacePojistnehoZZivotniPojistky', 'VinkulacePojistnehoZZivotniPojistky', 5),
(178, 'TYP_ZAJISTENI', 'Pojisteni_VinkulacePojistnehoZJinehoPojisteni', 'VinkulacePojistnehoZJinehoPojisteni', 5),
(179, 'TYP_ZAJISTENI', 'Pojisteni_PojisteniEgap', 'PojisteniEgap', 5),
(180, 'TYP_ZAJISTENI', 'Pojisteni_PojisteniUniquaA', 'PojisteniUniquaA', 5),
(181, 'TYP_ZAJISTENI', 'Pojisteni_PojisteniUniquaB', 'PojisteniUniquaB', 5),
(182, 'TYP_ZAJISTENI', 'Pojisteni_PojisteniUniquaC', 'PojisteniUniquaC', 5),
(183, 'TYP_ZAJISTENI', 'Pojisteni_JinePojisteni', 'JinePojisteni', 5),
(502, 'TYP_ZAJISTENI', 'Pojisteni_PojisteniAtradius', 'PojisteniAtradius', 5),
(1197, 'TYP_ZAJISTENI', 'Pojisteni_Lloyds', 'Lloyds', 5),
(184, 'TYP_ZAJISTENI', 'Smenka_BiancoVlastni', 'BiancoVlastni', 6),
(185, 'TYP_ZAJISTENI', 'Smenka_BiancoCizi', 'BiancoCizi', 6),
(186, 'TYP_ZAJISTENI', 'Smenka_Vlastni', 'Vlastni', 6),
(187, 'TYP_ZAJISTENI', 'Smenka_Cizi', 'Cizi', 6),
(188, 'TYP_ZAJISTENI', 'Smenka_Aval', 'Aval', 6),
(189, 'TYP_ZAJISTENI', 'Smenka_Jina', 'Jina', 6),
(114, 'TYP_ZAJISTENI', 'ZarukaRuceni_ClenoveRbg', 'ClenoveRbg', 7),
(115, 'TYP_ZAJISTENI', 'ZarukaRuceni_CeskeBanky', 'CeskeBanky', 7),
(116, 'TYP_ZAJISTENI', 'ZarukaRuceni_CmrzbInvesticniZaruka', 'CmrzbInvesticniZaruka', 7),
(117, 'TYP_ZAJISTENI', 'ZarukaRuceni_CmrzbProvozniZaruka', 'CmrzbProvozniZaruka', 7),
(118, 'TYP_ZAJISTENI', 'ZarukaRuceni_CmrzbJinaZaruka', 'CmrzbJinaZaruka', 7),
(119, 'TYP_ZAJISTENI', 'ZarukaRuceni_OstatniZahranicniBanky', 'OstatniZahranicniBanky', 7),
(120, 'TYP_ZAJISTENI', 'ZarukaRuceni_DokumentarniAkreditiv', 'DokumentarniAkreditiv', 7),
(121, 'TYP_ZAJISTENI', 'ZarukaRuceni_RuceniCeskouPravnickouOsobou', 'RuceniCeskouPravnickouOsobou', 7),
(122, 'TYP_ZAJISTENI', 'ZarukaRuceni_RuceniZahranicniPravnickouOsobou', 'RuceniZahranicniPravnickouOsobou', 7),
(123, 'TYP_ZAJISTENI', 'ZarukaRuceni_RuceniFyzickouOsobou', 'RuceniFyzickouOsobou', 7),
(124, 'TYP_ZAJISTENI', 'ZarukaRuceni_RuceniMunicipalitou', 'RuceniMunicipalitou', 7),
(125, 'TYP_ZAJISTENI', 'ZarukaRuceni_StatniZarukyZeZakona', 'StatniZarukyZeZakona', 7),
(126, 'TYP_ZAJISTENI', 'ZarukaRuceni_StatniZarukyOstatni', 'StatniZarukyOstatni', 7),
(127, 'TYP_ZAJISTENI', 'ZarukaRuceni_SpoludluznictviFyzickeOsoby', 'SpoludluznictviFyzickeOsoby', 7),
(128, 'TYP_ZAJISTENI', 'ZarukaRuceni_ZarukaKfw', 'ZarukaKfw', 7),
(129, 'TYP_ZAJISTENI', 'ZarukaRuceni_JineZaruky', 'JineZaruky', 7),
(500, 'TYP_ZAJISTENI', 'ZarukaRuceni_CmrzbS', 'CmrzbS', 7),
(501, 'TYP_ZAJISTENI', 'ZarukaRuceni_NefundovanaParticipace', 'NefundovanaParticipace', 7),
(506, 'TYP_ZAJISTENI', 'ZarukaRuceni_FinancniZaruka', 'FinancniZaruka', 7),
(507, 'TYP_ZAJISTENI', 'ZarukaRuceni_FiremniZaruka', 'FiremniZaruka', 7),
(518, 'TYP_ZAJISTENI', 'ZarukaRuceni_EifZaruka', 'EifZaruka', 7),
(190, 'TYP_ZAJISTENI', 'Ostatni_JinePodily', 'JinePodily', 8),
(519, 'TYP_ZAJISTENI', 'Ostatni_Spoludluznik', 'Spoludluznik', 8),
(520, 'TYP_ZAJISTENI', 'Ostatni_PodrizenyDluh', 'PodrizenyDluh', 8),
(521, 'TYP_ZAJISTENI', 'Ostatni_ZastavaObchodnihoPodilu', 'ZastavaObchodnihoPodilu', 8),
(522, 'TYP_ZAJISTENI', 'Ostatni_ZastavaZavodu', 'ZastavaZavodu', 8);
update CISELNIK set PLATNOST_DO = timestamp '2015-12-31', CIS_KOD1 = CIS_KOD, CIS_POPIS_ENG = CIS_POPIS
 where CIS_TYP = 'TYP_ZAJISTENI' and CIS_ID < 2000;
update CISELNIK set CIS_KOD1 = CIS_KOD, CIS_POPIS_ENG = CIS_POPIS where CIS_POPIS_ENG is null;
-- minimal discount and supervision frequency of the types; the Basel II questionnaire applies to the groups below
update CISELNIK set CIS_MIN_DISKNT_PERC = 20, CIS_FREK_SUPV = 12 where CIS_TYP = 'TYP_ZAJISTENI';
update CISELNIK set CIS_POT_B_II = 1 where CIS_TYP = 'TYP_ZAJISTENI' and CIS_FK_ID in (2, 3, 4);

insert into MAP_KAT_TYP (ID_TYP_ZAJ, ID_KATMOV, KATMOV_KOD)
  select t.CIS_ID, k.CIS_ID, k.CIS_KOD from CISELNIK t, CISELNIK k
  where t.CIS_TYP = 'TYP_ZAJISTENI' and t.CIS_FK_ID = 2 and k.CIS_TYP = 'MOVITOSTI';

insert into DISKONT_SAZBY (ID_ZAZNAMU, ID_TYPZAJISTENI, ANO_ANO, ANO_NE, NE_ANO, NE_NE, PLATNOST_OD, PLATNOST_DO, CREATEDBY)
  select CIS_ID, CIS_ID, 20, 30, 40, 50, timestamp '2000-01-01', timestamp '2999-01-01', 'setup'
  from CISELNIK where CIS_TYP = 'TYP_ZAJISTENI' and CIS_FK_ID = 3;

insert into OTAZKA (ID_OTAZKA, OTAZKA, ZDROJ, ODPOVEDNOST, SKUPINA, TYP, PORADI, POTVRZENI_UZNATELNOSTI_ID, PLATNOST_OD, PLATNOST_DO) values
(1, 'Je zástavní právo právně vymahatelné?', 'Smlouva', 'CM', 2, 'T', 1, 1, timestamp '2000-01-01', timestamp '2999-01-01'),
(2, 'Je zajištění pojištěno?', 'Pojistná smlouva', 'CCT', 1, 'T', 2, 1, timestamp '2000-01-01', timestamp '2999-01-01'),
(3, 'Je hodnota zajištění monitorována?', 'Supervize', 'CCRM', 4, 'T', 3, 1, timestamp '2000-01-01', timestamp '2999-01-01'),
(11, 'Kryje zajištění tento limit?', 'ESS', 'Obchod', 8, 'M', 1, 1, timestamp '2000-01-01', timestamp '2999-01-01'),
(12, 'Je dlužník limitu vlastníkem zajištění?', 'ESS', 'CM', 2, 'M', 2, 1, timestamp '2000-01-01', timestamp '2999-01-01');

insert into REPORT_MAILLIST (EMAIL) values ('kz-report@localhost');

-- Basel II questionnaire version of a card (from its type), count of valid debtor limits of a limit
create or replace function fn_get_potvrzeni_uznatelnosti(p_id_zajisteni bigint) returns bigint
  language sql stable as $$
    select t.CIS_POT_B_II::bigint from ZAJISTENI z join CISELNIK t on t.CIS_ID = z.TYP_ZAJISTENI where z.ID_ZAJISTENI = p_id_zajisteni $$;
create or replace function fn_get_cnt_ld(p_id_limit bigint, p_dt timestamp) returns bigint
  language sql stable as $$
    select count(*) from LIMITY_DLUZNICI
    where LIMIT_ID = p_id_limit and ISACTIVE = 1 and coalesce(p_dt, LOCALTIMESTAMP(0)) between PLATNOST_OD and PLATNOST_DO $$;

-- Zajisteni_pkg.NovaVerze: new version of a card (what Zajisteni.CreateVersion does in code). The current row and its
-- subtype row are copied under a new id with CISLO_VERZE + 1; the old one is closed (HISTORIE_PLATNOST_DO) and unlocked.
-- Valid limits/debtors (new rows carry ID_CLONED_FROM), providers, real-estate sheets with their items, bill details,
-- Basel II limits with their partners and the answers move to the new version.
create schema zajisteni_pkg;
create or replace function zajisteni_pkg.novaverze(aIdZajisteni bigint, aIdUser bigint, aIdUloha bigint, out aIdNewVersion bigint)
  language plpgsql as $$
declare
  v_now timestamp := clock_timestamp()::timestamp;
  v_new bigint := id_gen('ZAJISTENI');
  v_tab text;
  v_cols text;
  r record;
  v_id bigint;
begin
  if not exists (select 1 from ZAJISTENI where ID_ZAJISTENI = aIdZajisteni and HISTORIE_PLATNOST_DO is null) then
    raise exception 'Zajištění (id=%) neexistuje nebo není aktuální', aIdZajisteni;
  end if;

  select string_agg(column_name, ', ' order by ordinal_position) into v_cols
    from information_schema.columns where table_schema = current_schema() and table_name = 'zajisteni'
     and column_name not in ('id_zajisteni', 'cislo_verze', 'historie_platnost_od', 'historie_platnost_do', 'historie_uloha',
                             'editoval', 'datum_editace', 'lastmodified');
  execute format('insert into ZAJISTENI (ID_ZAJISTENI, CISLO_VERZE, HISTORIE_PLATNOST_OD, HISTORIE_ULOHA, EDITOVAL, DATUM_EDITACE, LASTMODIFIED, %s)
                  select $1, coalesce(CISLO_VERZE, 0) + 1, $2, $3, $4, $2, $2, %s from ZAJISTENI where ID_ZAJISTENI = $5', v_cols, v_cols)
    using v_new, v_now, nullif(aIdUloha, 0), aIdUser, aIdZajisteni;

  foreach v_tab in array array['zaruka_bankovni', 'fin_zajisteni_cp', 'zaruka_financni', 'fin_zajisteni_ucet', 'movitost', 'nemovitost',
                               'zajisteni_ostatni', 'pohledavka', 'pojisteni', 'zaruka_ruceni', 'smenka', 'zaruka_spoludluznik', 'zaruka_statni'] loop
    select string_agg(column_name, ', ' order by ordinal_position) into v_cols
      from information_schema.columns where table_schema = current_schema() and table_name = v_tab and column_name <> 'id_zajisteni';
    execute format('insert into %I (ID_ZAJISTENI, %s) select $1, %s from %I where ID_ZAJISTENI = $2', v_tab, v_cols, v_cols, v_tab)
      using v_new, aIdZajisteni;
  end loop;

  update ZAJISTENI set HISTORIE_PLATNOST_DO = v_now, AKTUALIZUJE = null, DATUM_ZACATKU_AKTUALIZACE = null, LASTMODIFIED = v_now
   where ID_ZAJISTENI = aIdZajisteni;

  insert into LIMITY_DLUZNICI (ID_LIM_DLUZ, ZAJISTENI_ID, ID_PROCESU, KOD_PROCESU, ID_LIMITU, LIMIT_ID_PRODUKTU, LIMIT_NAZEV_PROD, HODNOTA_CZK,
                               HODNOTA_EUR, HRL_CZK, HRL_EUR, STAV_LIMITU, ID_PARTNERA, PLATNOST_OD, PLATNOST_DO, LIMIT_ID, ESS_FOLDER_CODE,
                               ID_CLONED_FROM, ISACTIVE, LASTMODIFIED)
    select id_gen('LIMITY_DLUZNICI'), v_new, ID_PROCESU, KOD_PROCESU, ID_LIMITU, LIMIT_ID_PRODUKTU, LIMIT_NAZEV_PROD, HODNOTA_CZK,
           HODNOTA_EUR, HRL_CZK, HRL_EUR, STAV_LIMITU, ID_PARTNERA, PLATNOST_OD, PLATNOST_DO, LIMIT_ID, ESS_FOLDER_CODE,
           ID_LIM_DLUZ, ISACTIVE, v_now
    from LIMITY_DLUZNICI where ZAJISTENI_ID = aIdZajisteni and ISACTIVE = 1 and v_now between PLATNOST_OD and PLATNOST_DO;

  insert into POSKYTOVATEL (ID_POSKYTOVATEL, ZAJISTENI_ID, ID_PARTNERA, PLATNOST_OD, PLATNOST_DO, ISACTIVE, LASTMODIFIED)
    select id_gen('POSKYTOVATEL'), v_new, ID_PARTNERA, PLATNOST_OD, PLATNOST_DO, ISACTIVE, v_now
    from POSKYTOVATEL where ZAJISTENI_ID = aIdZajisteni and ISACTIVE = 1;

  insert into SMENKA_DETAIL (ID_SMENKA_DETAIL, ID_ZAJISTENI, ID_AVALISTA_PARTNER, CASTKA_LIMITU, LIMIT_ZAVAZKU_AVALISTY, MENA, ISACTIVE, LASTMODIFIED)
    select id_gen('SMENKA_DETAIL'), v_new, ID_AVALISTA_PARTNER, CASTKA_LIMITU, LIMIT_ZAVAZKU_AVALISTY, MENA, ISACTIVE, v_now
    from SMENKA_DETAIL where ID_ZAJISTENI = aIdZajisteni and ISACTIVE = 1;

  for r in select * from NEMOVITOST_DETAIL where ID_ZAJISTENI = aIdZajisteni and ISACTIVE = 1 loop
    v_id := id_gen('NEMOVITOST_DETAIL');
    insert into NEMOVITOST_DETAIL (ID_NEMOVITOST_DETAIL, ID_ZAJISTENI, LV, ID_KATASTRALNI_UZEMI, ID_KRAJ, ID_OKRES, ID_OBEC,
                                   NEMOVITOST_DETAIL_UID, VALIDFROM, VALIDTO, CREATED, ISACTIVE, LASTMODIFIED)
      values (v_id, v_new, r.LV, r.ID_KATASTRALNI_UZEMI, r.ID_KRAJ, r.ID_OKRES, r.ID_OBEC, r.NEMOVITOST_DETAIL_UID, r.VALIDFROM, r.VALIDTO,
              r.CREATED, r.ISACTIVE, v_now);
    insert into NEMOVITOST_DETAIL_POLOZKA (ID_NEMOVITOST_DETAIL_POLOZKA, ID_NEMOVITOST_DETAIL, TYP_NEMOVITOSTI, EVIDENCE_PARCELY, CISLO_PARCELY,
                                           PRAVO_STAVBY_DO, ID_CAST_OBCE, CISLO_POPIS_EVID, CISLO_JEDNOTKY, STAV_OVERENI_PARCELY,
                                           NEMOVITOST_POLOZKA_UID, VALIDFROM, VALIDTO, CREATED, ISACTIVE, LASTMODIFIED)
      select nextval('SEQ_NEMOVITOST_POLOZKA'), v_id, TYP_NEMOVITOSTI, EVIDENCE_PARCELY, CISLO_PARCELY, PRAVO_STAVBY_DO, ID_CAST_OBCE,
             CISLO_POPIS_EVID, CISLO_JEDNOTKY, STAV_OVERENI_PARCELY, NEMOVITOST_POLOZKA_UID, VALIDFROM, VALIDTO, CREATED, ISACTIVE, v_now
      from NEMOVITOST_DETAIL_POLOZKA where ID_NEMOVITOST_DETAIL = r.ID_NEMOVITOST_DETAIL and ISACTIVE = 1;
  end loop;

  for r in select * from "LIMIT" where ZAJISTENI_ID = aIdZajisteni and ISACTIVE = 1 and v_now between PLATNOST_OD and PLATNOST_DO loop
    insert into "LIMIT" (ZAJISTENI_ID, NAZEV, CASTKA, MENA_ID, MATURITA, IS_KZ_LIMIT, LIMIT_ID_ESS, LIMIT_UID_ESS, SUBLIMIT_ID_ESS,
                         SUBLIMIT_UID_ESS, ESS_FOLDER_CODE, CS_FOLDER_CODE, HISTORY_LIMIT_ID, PLATNOST_OD, PLATNOST_DO, VYSLEDEK, ISACTIVE)
      values (v_new, r.NAZEV, r.CASTKA, r.MENA_ID, r.MATURITA, r.IS_KZ_LIMIT, r.LIMIT_ID_ESS, r.LIMIT_UID_ESS, r.SUBLIMIT_ID_ESS,
              r.SUBLIMIT_UID_ESS, r.ESS_FOLDER_CODE, r.CS_FOLDER_CODE, r.ID_LIMIT, r.PLATNOST_OD, r.PLATNOST_DO, r.VYSLEDEK, 1)
      returning ID_LIMIT into v_id;
    insert into LIMIT_PARTNER (PARTNER_ID, LIMIT_ID, PLATNOST_OD, PLATNOST_DO)
      select PARTNER_ID, v_id, PLATNOST_OD, PLATNOST_DO from LIMIT_PARTNER where LIMIT_ID = r.ID_LIMIT and v_now between PLATNOST_OD and PLATNOST_DO;
    insert into ODPOVED (OTAZKA_ID, ZAJISTENI_ID, LIMIT_ID, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE)
      select OTAZKA_ID, v_new, v_id, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE from ODPOVED where LIMIT_ID = r.ID_LIMIT and ISACTIVE = 1;
  end loop;
  insert into ODPOVED (OTAZKA_ID, ZAJISTENI_ID, LIMIT_ID, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE)
    select OTAZKA_ID, v_new, null, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE from ODPOVED
    where ZAJISTENI_ID = aIdZajisteni and LIMIT_ID is null and ISACTIVE = 1;

  aIdNewVersion := v_new;
end $$;

-- Parcel register read by the cadastre-check stand-in (stubs/CheckCadastre): KU code, type (1 = building plot "st.",
-- 2 = land plot), parcel number, subdivision, evidence and part
create table KN_PARCELA (
  ID_PARCELA bigint primary key,
  KOD_KU varchar(10) not null,
  TYP_PARCELY varchar(1) not null,
  KMENOVE_CISLO varchar(10) not null,
  PODDELENI varchar(10),
  EVIDENCE varchar(10),
  DIL varchar(10)
);
insert into KN_PARCELA values
(1, '727181', '2', '123', '4', null, null),
(2, '727181', '1', '55', null, null, null),
(3, '730955', '2', '700', '1', null, null),
(4, '730955', '2', '700', '1', null, null),
(5, '610003', '2', '1500', null, null, '2');

-- KZ roles (KZ_Roles codes, role type ROLE of 25_services.sql); the seeded portal user (1) holds them
insert into RM_USERGROUP (IDUSERGROUP, IDUSERGROUPTYPE, CODE, NAME)
select v.id, 501, v.code, v.name from (values
  (9101, 'MIMEMEX_COL_ALL', 'KZ - administrátor'), (9102, 'MIMEMEX_COL_ADMIN', 'KZ - majetkový administrátor'),
  (9103, 'MIMEMEX_COL_LOAN_ADMIN', 'KZ - úvěrový administrátor'), (9104, 'MIMEMEX_COL_RISK', 'KZ - úvěrový administrátor risk'),
  (9105, 'MIMEMEX_COL_ACC_OFFICER', 'KZ - vypracovatel FCP'), (9106, 'MIMEMEX_COL_COL_MAN', 'KZ - vypracovatel WCP'),
  (9107, 'MIMEMEX_COL_EXTRA', 'KZ - majetkový poradce'), (9108, 'MIMEMEX_COL_KZNCV', 'KZ - editace NCV'),
  (9109, 'MIMEMEX_COL_KZNCV_SV', 'KZ - editace NCV SV'), (9110, 'MIMEMEX_COL_CC', 'KZ - credit control'),
  (9111, 'MIMEMEX_COL_SALES', 'KZ - sales'),
  -- the codes 016 checks by name (Basel II answers, discount rates)
  (9112, 'RCB_COL_ADMIN', 'KZ - správa diskontů'), (9113, 'RCB_COL_RISK', 'KZ - risk'), (9114, 'RCB_COL_CC', 'KZ - credit control'),
  (9115, 'RCB_COL_COL_MAN', 'KZ - collateral management'), (9116, 'RCB_COL_SALES', 'KZ - obchod')) v(id, code, name)
on conflict (IDUSERGROUP) do nothing;
delete from RM_USERINGROUP where IDUSER = 1 and IDUSERGROUP between 9101 and 9116;
insert into RM_USERINGROUP (IDUSER, IDUSERGROUP) select 1, IDUSERGROUP from RM_USERGROUP where IDUSERGROUP between 9101 and 9116;
-- a second portal user, a loan administrator: the approver a vault envelope is sent on to (TrezorItem.GetNextUsers leaves out the sender)
insert into RM_USER (IDUSER, AUTHNAME, FIRSTNAME, SURNAME, EMAIL, AUTHBYPASSWORD, IDLANGUAGE)
values (2, 'schvalovatel', 'Jan', 'Schvalovatel', 'schvalovatel@localhost', 'N', 1)
on conflict do nothing;
delete from RM_USERINGROUP where IDUSER = 2 and IDUSERGROUP = 9103;
insert into RM_USERINGROUP (IDUSER, IDUSERGROUP) values (2, 9103);

-- New cards are offered only the types whose card class the data layer (Zajisteni.GetTypeOfZajisteni) and the
-- screens (ControlTypeHelper, by group and type) agree on; the other types stay for searching and loading.
update CISELNIK set PLATNOST_DO = timestamp '2000-01-02' where CIS_TYP = 'TYP_ZAJISTENI' and not (
  CIS_ID between 2021 and 2031 or CIS_ID between 2045 and 2053 or CIS_ID between 2058 and 2078 or CIS_ID between 2094 and 2101
  or CIS_ID between 2121 and 2130 or CIS_ID between 2138 and 2143 or CIS_ID between 2168 and 2185 or CIS_ID between 2195 and 2205);
