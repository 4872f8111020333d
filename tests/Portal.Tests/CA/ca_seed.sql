-- Test data of the credit-analysis screens: a simple and a standard analysis folder (partner with its rating model, CA document,
-- attachments document) and the CreditTool folder the standard one belongs to. Loaded by CaFixture.
-- test folders
delete from RM_DOCINFOLDER where IDFOLDER between 990001 and 990003;
delete from RM_PARTNERFOLDER where IDFOLDER between 990001 and 990003;
delete from RM_FOLDERSTATE where IDFOLDER = 990003;
delete from RM_FOLDERUSER where IDFOLDER = 990003;
delete from RM_FOLDERRELATIONSHIP where IDFOLDER2 between 990001 and 990003;
delete from RM_FOLDER where IDFOLDER between 990001 and 990003;
delete from RM_DOCUMENT where IDDOCUMENT between 990101 and 990106;
insert into RM_PARTNER (IDPARTNER, NAME, RATINGMODEL) values (990001, 'Testovací klient a.s.', 'CORP') on conflict do nothing;
insert into RM_FOLDER (IDFOLDER, CODE, NAME, IDFOLDERTYPE, IDFOLDERSTATETYPE) values
  (990001, 'UA/TEST/1', 'Zjednodušená analýza', 103, 3),
  (990002, 'UA/TEST/2', 'Standardní analýza', 104, 3),
  (990003, 'CT/TEST/1', 'CreditTool klienta', 105, 3);
insert into RM_PARTNERFOLDER (IDPARTNER, IDFOLDER, IDPARTNERFOLDERTYPE) values (990001, 990001, 1), (990001, 990002, 1), (990001, 990003, 1);
insert into RM_FOLDERSTATE (IDFOLDERSTATE, IDFOLDER, IDFOLDERSTATETYPE, VALIDFROM, VALIDTO) values (990003, 990003, 3, timestamp '2000-01-01', timestamp '2999-01-01');
insert into RM_FOLDERUSER (IDFOLDERUSER, IDUSER, IDFOLDER, IDFOLDERUSERTYPE, VALIDFROM, VALIDTO) values (990003, 1, 990003, 2001, timestamp '2000-01-01', timestamp '2999-01-01');
insert into RM_DOCUMENT (IDDOCUMENT, IDDOCUMENTTYPE, IDDOCUMENTSTATETYPE, NAME, VERSION) values
  (990101, 101, 3, 'UA', 1), (990102, 102, 3, 'Přílohy', 1),
  (990103, 101, 3, 'UA', 1), (990104, 102, 3, 'Přílohy', 1),
  (990105, 2001, 3, 'CT', 1);
update RM_DOCUMENT set CREATEDAT = now(), IDUSERCREATEDBY = 1 where IDDOCUMENT = 990105;
update RM_FOLDER set DATEINSERT = now() where IDFOLDER = 990003;
insert into RM_DOCINFOLDER (IDDOCUMENT, IDFOLDER) values (990101, 990001), (990102, 990001), (990103, 990002), (990104, 990002), (990105, 990003);
insert into RM_FOLDERRELATIONSHIP (IDFOLDERRELATIONSHIP, IDFOLDER1, IDFOLDER2, IDDOCUMENT, IDFOLDERRELATIONSHIPTYPE, CREATEDBY, CREATEDAT)
  values (990001, 990003, 990002, 990105, 5, 'isor', now());
-- the analyses of both CA documents (header with its empty parts)
update ca_header set isactive = false where documentid in (990101, 990103);
select ca_pkg.newversion(990001, 990101, 0, 1, 'isor');
select ca_pkg.newversion(990002, 990103, 1, 1, 'isor');
-- a main customer in the CreditTool document of the standard analysis
delete from CT_ZADODBERATEL where IDDOCUMENT = 990105;
insert into CT_ZADODBERATEL (IDZADODBERATEL, IDDOCUMENT, ICRC, KOMODITA, MENA, NAZEV, PODIL, SPLATNOST, TRZBY, KOMENTAR, CREATED, CREATEDBY)
  values (990001, 990105, '12345678', 'Ocel', 'CZK', 'Odběratel Test s.r.o.', 40, 30, 1500000, 'hlavní odběratel', now(), 'isor');
delete from CT_BASICINFO where IDDOCUMENT = 990105;
delete from CT_BUSINESSINFO where IDDOCUMENT = 990105;
insert into CT_BASICINFO (IDDOCUMENT, ISGCC, RATING, RATINGTYPE, CREATED, CREATEDBY) values (990105, false, 'R2', 'CORP', now(), 'isor');
insert into CT_BUSINESSINFO (IDDOCUMENT, CZKONLY, CREATED, CREATEDBY) values (990105, true, now(), 'isor');
-- the client's credit request in the file store, imported into the CreditTool document
delete from CT_EXPORTIMPORT where IDDOCUMENT = 990105;
with f as (insert into FS_FILE (FILENAME, CONTENTTYPE, CONTENTLENGTH, CONTENT) values ('zadost.xml', 'text/xml', 9, convert_to('<zadost/>', 'UTF8')) returning IDFILE)
insert into CT_EXPORTIMPORT (IDDOCUMENT, IDFILESTORE, TYPDOKUMENTU) select 990105, IDFILE, 1 from f;
