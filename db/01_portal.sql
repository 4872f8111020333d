-- Portal frame: languages and users (RM_LANGUAGE, RM_USER with the columns the parts read) and the one
-- seeded portal user the frame signs in when the request names none (web.config Frame.PortalUser).

create table if not exists RM_LANGUAGE (
  IDLANGUAGE integer primary key,
  CODE varchar(10) not null,
  NAME varchar(100),
  MSLANGCODE varchar(10) not null
);

create table if not exists RM_USER (
  IDUSER bigint primary key,
  AUTHNAME varchar(100) not null,
  FIRSTNAME varchar(100),
  SURNAME varchar(100),
  EMAIL varchar(200),
  PASSWORD varchar(200),
  AUTHBYCERT varchar(1) default 'N',
  AUTHBYPASSWORD varchar(1) default 'N',
  AUTHAUTOMATIC varchar(1) default 'N',
  IDCERTIFICATE bigint,
  IDLANGUAGE integer not null default 1 references RM_LANGUAGE,
  IDDATEFORMAT integer not null default 1,
  IDTIMEFORMAT integer not null default 1,
  IDNUMBERFORMAT integer not null default 1,
  SENDMAINTENANCEINFO varchar(1) default 'N',
  ALLOWEXTERNALDATAIMPORT varchar(1) default 'N',
  EXTERNALHASHPASSWORD varchar(200),
  ISWSUSER varchar(1) default 'N',
  IDSAMEUSER bigint,
  ALLOWEDTOUSELM varchar(1) default 'N',
  ALLOWEDTOUSERCBK varchar(1) default 'N'
);
create unique index if not exists RM_USER_AUTHNAME_UK on RM_USER (upper(AUTHNAME));
create sequence if not exists RM_USER_SEQ start 1000;

insert into RM_LANGUAGE (IDLANGUAGE, CODE, NAME, MSLANGCODE) values
  (1, 'CZ', 'Čeština', 'cs-CZ'),
  (2, 'EN', 'English', 'en-US')
on conflict do nothing;

insert into RM_USER (IDUSER, AUTHNAME, FIRSTNAME, SURNAME, EMAIL, AUTHBYPASSWORD, IDLANGUAGE)
values (1, 'isor', 'Portál', 'Uživatel', 'isor@localhost', 'N', 1)
on conflict do nothing;
