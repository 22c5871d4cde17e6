-- PelneVex / Market database: schemas and the public.dm_* domains.
-- Loaded in file-name order with: psql -v ON_ERROR_STOP=1 -f <file>; every file may be loaded again.
-- One domain per Dm* class of 003 Map/MarketLipraryPersistenceDatabase_Domains.cs and Map/DomainTypes.cs,
-- plus the sizes that raw SQL casts to (dm_valor6, dm_varchar1, dm_varchar6, dm_varchar14, dm_varchar70).

create schema if not exists sistema;
create schema if not exists cadastro;
create schema if not exists produto;
create schema if not exists wms;
create schema if not exists saldo;
create schema if not exists movimento;
create schema if not exists venda;
create schema if not exists fiscal;
create schema if not exists contabilidade;
create schema if not exists patrimonial;

do $$
declare
    d record;
begin
    for d in
        select * from ( values
            ( 'dm_codigo',           'integer' ),
            ( 'dm_int',              'integer' ),
            ( 'dm_smallint',         'smallint' ),
            ( 'dm_bigint',           'bigint' ),
            ( 'dm_valor',            'numeric' ),
            ( 'dm_valor6',           'numeric(18,6)' ),
            ( 'dm_float',            'numeric' ),
            ( 'dm_percentual',       'numeric' ),
            ( 'dm_percentual_longo', 'numeric' ),
            ( 'dm_qtd',              'numeric' ),
            ( 'dm_fator',            'numeric' ),
            ( 'dm_booleano',         'boolean' ),
            ( 'dm_boolean',          'char(1)' ),      -- 'S' / 'N'
            ( 'dm_data',             'date' ),
            ( 'dm_hora',             'time' ),
            ( 'dm_data_hora',        'timestamp' ),
            ( 'dm_nome',             'varchar(50)' ),
            ( 'dm_cd_barras',        'varchar(14)' ),
            ( 'dm_char',             'char(1)' ),
            ( 'dm_char2',            'char(2)' ),
            ( 'dm_char3',            'char(3)' ),
            ( 'dm_varchar1',         'varchar(1)' ),
            ( 'dm_varchar2',         'varchar(2)' ),
            ( 'dm_varchar3',         'varchar(3)' ),
            ( 'dm_varchar4',         'varchar(4)' ),
            ( 'dm_varchar6',         'varchar(6)' ),
            ( 'dm_varchar10',        'varchar(10)' ),
            ( 'dm_varchar14',        'varchar(14)' ),
            ( 'dm_varchar15',        'varchar(15)' ),
            ( 'dm_varchar18',        'varchar(18)' ),
            ( 'dm_varchar20',        'varchar(20)' ),
            ( 'dm_varchar25',        'varchar(25)' ),
            ( 'dm_varchar30',        'varchar(30)' ),
            ( 'dm_varchar35',        'varchar(35)' ),
            ( 'dm_varchar40',        'varchar(40)' ),
            ( 'dm_varchar44',        'varchar(44)' ),
            ( 'dm_varchar50',        'varchar(50)' ),
            ( 'dm_varchar60',        'varchar(60)' ),
            ( 'dm_varchar70',        'varchar(70)' ),
            ( 'dm_varchar100',       'varchar(100)' ),
            ( 'dm_varchar200',       'varchar(200)' ),
            ( 'dm_varchar500',       'varchar(500)' ),
            ( 'dm_varchar1000',      'varchar(1000)' ),
            ( 'dm_varchar10000',     'varchar(10000)' )
        ) as v ( nome, tipo )
    loop
        if not exists ( select 1
                        from pg_type t
                        join pg_namespace n on n.oid = t.typnamespace
                        where n.nspname = 'public' and t.typname = d.nome ) then
            execute format( 'create domain public.%I as %s', d.nome, d.tipo );
        end if;
    end loop;
end
$$;
