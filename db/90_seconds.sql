-- Oracle DATE keeps whole seconds. The portal's date columns keep them too: each row written (from a bound C# value
-- such as DateTime.Now, SYSDATE, a default or a package) has its timestamp columns cut to the second before it is
-- stored, so that a row just written is seen at once by SYSDATE BETWEEN VALIDFROM AND VALIDTO (timestamp(0) would
-- round, up to half a second ahead). Loaded last, for every table then in the schema; the outside servers' stand-in
-- tables (SD_, SG_, FS_, ED_, DMS_, ESB_) are not Oracle's and keep their time.
create or replace function ora_date_seconds() returns trigger language plpgsql as $$
declare
  j jsonb := to_jsonb(new);
  c text;
begin
  foreach c in array TG_ARGV loop
    j := jsonb_set(j, array[c], coalesce(to_jsonb(date_trunc('second', (j->>c)::timestamp)), 'null'));
  end loop;
  return jsonb_populate_record(new, j);
end $$;

do $$
declare r record;
begin
  for r in select c.table_name, string_agg(quote_literal(c.column_name), ', ') as cols
             from information_schema.columns c join information_schema.tables t using (table_schema, table_name)
            where c.table_schema = current_schema() and t.table_type = 'BASE TABLE' and c.data_type = 'timestamp without time zone'
              and c.table_name !~ '^(sd|sg|fs|ed|dms|esb)_'
            group by c.table_name loop
    execute format('create trigger ora_date_seconds before insert or update on %I for each row execute function ora_date_seconds(%s)',
                   r.table_name, r.cols);
  end loop;
end $$;
