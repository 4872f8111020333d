-- ESB stand-in (stubs/EsbStandIn): the data the stand-in answers the ESS/TIF calls of parts 007/021 from.
-- ESB_STATUS: one row per backend system (the "system" of a TIF service); STATUS_CODE 0 = running, any
-- other value = unavailable: the system's calls then come back with the warning ERROR_CODE/ERROR_DESC.
create table if not exists ESB_STATUS (SYSTEM varchar(50) primary key, STATUS_CODE bigint not null, STATUS_DESC varchar(200),
  ERROR_CODE varchar(20), ERROR_DESC varchar(500));
-- Accounts of a party (product usage, income for the returns).
create table if not exists ESB_ACCOUNT (ACCOUNTNUMBER varchar(34) primary key, PARTYID bigint not null, PRODUCTCATEGORYNUMBER varchar(20) not null,
  PRODUCTNAME varchar(200), BALANCE numeric(18,2) not null default 0, INCOME numeric(18,2) not null default 0);
-- Credit limits of a party, at the bank itself (OWNBANK = 'Y') or elsewhere; RWA and capital allocated to the bank's limits.
create table if not exists ESB_LIMIT (IDLIMIT bigint primary key, PARTYID bigint not null, OWNBANK varchar(1) not null default 'Y',
  LIMITAMOUNT numeric(18,2) not null, RWA numeric(18,2), CAPITAL numeric(18,2));
-- Sales opportunities of a party.
create table if not exists ESB_OPPORTUNITY (RBOPPORTUNITYID varchar(30) primary key, PARTYID bigint not null, RBTYPE varchar(50),
  RBPRODUCTCATEGORYNUMBER varchar(20), NAME varchar(200));
-- Uploaded credit applications.
create sequence if not exists ESB_APPLICATION_SEQ start 1000;
create table if not exists ESB_APPLICATION (RBAPPLICATIONID bigint primary key default nextval('ESB_APPLICATION_SEQ'), PARTYID bigint not null,
  RBOPPORTUNITYID varchar(30), NAME varchar(200), CREATED timestamp not null default now());

insert into ESB_STATUS values ('ESS', 0, 'Running', null, null) on conflict do nothing;
insert into ESB_ACCOUNT values
  ('2100000101', 1001, '110', 'Current account', 250000.00, 12000.00),
  ('2100000102', 1001, '110', 'Current account', 50000.00, 3000.00),
  ('2100000103', 1001, '310', 'Investment loan', 4000000.00, 85000.00)
  on conflict do nothing;
insert into ESB_LIMIT values
  (1, 1001, 'Y', 5000000.00, 2500000.00, 400000.00),
  (2, 1001, 'N', 3000000.00, null, null)
  on conflict do nothing;
insert into ESB_OPPORTUNITY values
  ('OPP-1001-1', 1001, 'Credit', '310', 'Investment loan 2027'),
  ('OPP-1001-2', 1001, 'Credit', '320', 'Overdraft increase'),
  ('OPP-1001-3', 1001, 'Deposit', '110', 'Cash pooling')
  on conflict do nothing;
