-- Core objects for the Oracle SQL of the portal (run through cz.belletix.db.OracleLib, which translates the rest):
-- DUAL, ID_GEN('TABLE'), ora_to_date/ora_to_char (the library renames TO_DATE/TO_CHAR to them), TRUNC(date),
-- REPLACE(s, what), NVL, and date +/- number of days (SYSDATE - 0.00001).

-- sysdate: the raw store command "select sysdate from dual" of part 020 runs as written
create or replace view dual as select 'X'::varchar(1) as dummy, date_trunc('second', localtimestamp) as sysdate;

-- ID_GEN('TABLE'): new record id (one sequence for all tables, so ids never meet seeded ones)
create sequence if not exists id_gen_seq start 1000000;
create or replace function id_gen(p_table text) returns bigint
  language sql volatile as $$ select nextval('id_gen_seq') $$;

-- Oracle date masks: RRRR/RR read as YYYY; the result keeps the time (Oracle DATE has it)
create or replace function ora_to_date(p_value text, p_format text) returns timestamp
  language sql immutable as $$
    select to_timestamp(p_value, regexp_replace(p_format, 'r{2,4}', 'YYYY', 'gi'))::timestamp $$;
create or replace function ora_to_date(p_value text) returns timestamp
  language sql immutable as $$ select ora_to_date(p_value, 'DD.MM.YYYY HH24:MI:SS') $$;
create or replace function ora_to_date(p_value timestamp, p_format text) returns timestamp
  language sql immutable as $$ select p_value $$;

create or replace function ora_to_char(p_value timestamp, p_format text) returns text
  language sql immutable as $$ select to_char(p_value, regexp_replace(p_format, 'r{2,4}', 'YYYY', 'gi')) $$;
create or replace function ora_to_char(p_value numeric, p_format text) returns text
  language sql immutable as $$ select trim(to_char(p_value, p_format)) $$;
create or replace function ora_to_char(p_value anyelement) returns text
  language sql immutable as $$ select p_value::text $$;
create or replace function ora_to_char(p_value text) returns text
  language sql immutable as $$ select p_value $$;

create or replace function trunc(p_value timestamp) returns timestamp
  language sql immutable as $$ select date_trunc('day', p_value) $$;

-- Oracle REPLACE(s, what) removes what
create or replace function replace(p_value text, p_what text) returns text
  language sql immutable as $$ select replace(p_value, p_what, '') $$;

create or replace function nvl(p_value anycompatible, p_default anycompatible) returns anycompatible
  language sql immutable as $$ select coalesce(p_value, p_default) $$;

-- date +/- number: days (with fractions)
create or replace function ora_date_plus(p_date timestamp, p_days numeric) returns timestamp
  language sql immutable as $$ select p_date + p_days * interval '1 day' $$;
create or replace function ora_date_minus(p_date timestamp, p_days numeric) returns timestamp
  language sql immutable as $$ select p_date - p_days * interval '1 day' $$;
do $$ begin
  if not exists (select 1 from pg_operator where oprname = '+' and oprleft = 'timestamp'::regtype and oprright = 'numeric'::regtype) then
    create operator + (leftarg = timestamp, rightarg = numeric, function = ora_date_plus);
    create operator - (leftarg = timestamp, rightarg = numeric, function = ora_date_minus);
  end if;
end $$;
