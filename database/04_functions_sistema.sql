-- Functions of the program start and main window and the system lookups their queries call.

-- Called by 004 BusinessUsuarioLogado.GetSituacaoModuloSistema ( modulo, nr_script, versao ).
-- Returns the SituacaoModuloSistema value (004 Business/Entity/Sistema/Acesso/SituacaoModuloSistema.cs):
--   0 Valido                       same version and script as the database
--   1 ModuloDesatualizado          the client is older than the database
--   2 ModuloMaisAtualizadoQueBase  the client is newer than the database
-- An unknown module or a version that is not dotted numbers raises an error (shown by the login).
create or replace function sistema.fn_validar_modulo_sistema ( p_tp_modulo_sistema integer,
                                                               p_nr_script integer,
                                                               p_ds_versao varchar )
returns integer
language plpgsql
as $$
declare
    v_modulo sistema.tb_modulo_sistema%rowtype;
    v_versao_cliente integer[];
    v_versao_base integer[];
begin
    select * into v_modulo
    from sistema.tb_modulo_sistema
    where tp_modulo_sistema = p_tp_modulo_sistema;

    if not found then
        raise exception 'Módulo do sistema % não está cadastrado na base de dados (sistema.tb_modulo_sistema).', p_tp_modulo_sistema;
    end if;

    if coalesce( p_ds_versao, '' ) !~ '^[0-9]+(\.[0-9]+)*$' then
        raise exception 'Versão do módulo inválida: "%".', p_ds_versao;
    end if;

    v_versao_cliente := string_to_array( p_ds_versao, '.' )::integer[];
    v_versao_base := string_to_array( v_modulo.ds_versao, '.' )::integer[];

    if v_versao_cliente < v_versao_base then
        return 1;
    elsif v_versao_cliente > v_versao_base then
        return 2;
    elsif coalesce( p_nr_script, 0 ) < v_modulo.nr_script then
        return 1;
    elsif coalesce( p_nr_script, 0 ) > v_modulo.nr_script then
        return 2;
    end if;

    return 0;
end;
$$;

-- Script of the module's menu rows (004 QueryMenu.GetScriptMenus, read by 005 frmBaseCollectorMain
-- "Obter script dos menus"): one INSERT per menu, parents before children, then the sequence position.
-- Running the script on another database creates the rows or brings them up to date.
create or replace function sistema.fn_get_script_menus ( p_tp_modulo_sistema integer )
returns setof text
language sql
stable
as $$
    with recursive arvore as (
        select m.*, 0 as nr_nivel
        from sistema.tb_menu m
        where m.tp_modulo_sistema = p_tp_modulo_sistema
          and m.cd_menu_pai is null
        union all
        select m.*, a.nr_nivel + 1
        from sistema.tb_menu m
        inner join arvore a on ( a.cd_menu = m.cd_menu_pai )
    ), linhas as (
        select 0 as nr_grupo, a.nr_nivel, a.nr_ordem, a.cd_menu,
               format( 'INSERT INTO sistema.tb_menu ( cd_menu, nm_menu, ds_form, cd_menu_pai, nr_ordem, nm_menu_reduzido_favorito, ds_tags_pesquisa, tp_icone, tp_icone_favorito, tp_modulo_sistema, is_separador_acima, is_indisponivel, ds_link_help, is_uso_sistema ) '
                       'VALUES ( %s, %L, %L, %s, %s, %L, %L, %s, %s, %s, %L, %L, %L, %L ) '
                       'ON CONFLICT ( cd_menu ) DO UPDATE SET nm_menu = excluded.nm_menu, ds_form = excluded.ds_form, cd_menu_pai = excluded.cd_menu_pai, nr_ordem = excluded.nr_ordem, '
                       'nm_menu_reduzido_favorito = excluded.nm_menu_reduzido_favorito, ds_tags_pesquisa = excluded.ds_tags_pesquisa, tp_icone = excluded.tp_icone, tp_icone_favorito = excluded.tp_icone_favorito, '
                       'tp_modulo_sistema = excluded.tp_modulo_sistema, is_separador_acima = excluded.is_separador_acima, is_indisponivel = excluded.is_indisponivel, ds_link_help = excluded.ds_link_help, is_uso_sistema = excluded.is_uso_sistema;',
                       a.cd_menu, a.nm_menu, a.ds_form, coalesce( a.cd_menu_pai::text, 'NULL' ), a.nr_ordem, a.nm_menu_reduzido_favorito,
                       a.ds_tags_pesquisa, a.tp_icone, a.tp_icone_favorito, a.tp_modulo_sistema, a.is_separador_acima,
                       a.is_indisponivel, a.ds_link_help, coalesce( a.is_uso_sistema, false ) ) as ds_script
        from arvore a
        union all
        select 1, 0, 0, 0,
               'SELECT setval( pg_get_serial_sequence( ''sistema.tb_menu'', ''cd_menu'' ), greatest( ( SELECT max( cd_menu ) FROM sistema.tb_menu ), 1 ) );'
        where exists ( select 1 from arvore )
    )
    select ds_script
    from linhas
    order by nr_grupo, nr_nivel, nr_ordem, cd_menu;
$$;

-- Script of a menu's saved search layouts (004 QueryMenu.GetScriptPadraoConsultaMenu): the layouts shared
-- by all users (cd_usuario null), their columns and totals, replacing the ones of the same identifier.
create or replace function sistema.fn_get_script_consulta_padrao_menu ( p_cd_menu integer )
returns setof text
language sql
stable
as $$
    select ds_script
    from ( select p.cd_padrao_consulta, 0 as nr_grupo, 0 as nr_indice,
                  format( 'DELETE FROM sistema.tb_padrao_consulta_item_total WHERE cd_padrao_consulta = %s; DELETE FROM sistema.tb_padrao_consulta_item WHERE cd_padrao_consulta = %s; DELETE FROM sistema.tb_padrao_consulta WHERE cd_padrao_consulta = %s;',
                          p.cd_padrao_consulta, p.cd_padrao_consulta, p.cd_padrao_consulta ) as ds_script
           from sistema.tb_padrao_consulta p
           where p.cd_menu = p_cd_menu and p.cd_usuario is null
           union all
           select p.cd_padrao_consulta, 1, 0,
                  format( 'INSERT INTO sistema.tb_padrao_consulta ( cd_padrao_consulta, nm_padrao, cd_menu, tp_consulta, ds_identificador, cd_usuario, is_grupo_visivel, tp_orientacao_impressao, is_rodape_visivel, is_ocultar_detalhes ) VALUES ( %s, %L, %s, %s, %L, NULL, %L, %L, %L, %L );',
                          p.cd_padrao_consulta, p.nm_padrao, p.cd_menu, p.tp_consulta, p.ds_identificador,
                          p.is_grupo_visivel, p.tp_orientacao_impressao, p.is_rodape_visivel, p.is_ocultar_detalhes )
           from sistema.tb_padrao_consulta p
           where p.cd_menu = p_cd_menu and p.cd_usuario is null
           union all
           select i.cd_padrao_consulta, 2, i.nr_indice,
                  format( 'INSERT INTO sistema.tb_padrao_consulta_item ( cd_padrao_consulta, nr_indice, nm_coluna, tp_ordem, nr_largura, nr_indice_grupo, tp_conteudo_coluna, tp_total_grupo ) VALUES ( %s, %s, %L, %s, %s, %s, %s, %s );',
                          i.cd_padrao_consulta, i.nr_indice, i.nm_coluna, i.tp_ordem, i.nr_largura, i.nr_indice_grupo, i.tp_conteudo_coluna, i.tp_total_grupo )
           from sistema.tb_padrao_consulta_item i
           inner join sistema.tb_padrao_consulta p on ( p.cd_padrao_consulta = i.cd_padrao_consulta )
           where p.cd_menu = p_cd_menu and p.cd_usuario is null
           union all
           select t.cd_padrao_consulta, 3, t.nr_indice,
                  format( 'INSERT INTO sistema.tb_padrao_consulta_item_total ( cd_padrao_consulta, nr_indice, tp_total ) VALUES ( %s, %s, %s );',
                          t.cd_padrao_consulta, t.nr_indice, t.tp_total )
           from sistema.tb_padrao_consulta_item_total t
           inner join sistema.tb_padrao_consulta p on ( p.cd_padrao_consulta = t.cd_padrao_consulta )
           where p.cd_menu = p_cd_menu and p.cd_usuario is null ) x
    order by cd_padrao_consulta, nr_grupo, nr_indice;
$$;

-- Permission tree of a module for a group (p_cd_grupo) or for a user (p_cd_usuario: any of the user's groups),
-- read by 004 QueryMenu.MenuResumoPermissao* for 005 ucPermissaoSistema. One row per menu (tp_permissao null),
-- and under it (cd_menu_pai = the menu) one row per permission type of the menu (sistema.tb_menu_permissao_tipo)
-- with is_permite; such rows get a negative cd_menu of their own so the tree does not recurse into them.
create or replace function sistema.fn_get_menus_permissao ( p_tp_modulo_sistema integer,
                                                            p_cd_grupo integer,
                                                            p_cd_usuario integer )
returns table ( cd_menu integer,
                nm_menu varchar,
                tp_icone integer,
                cd_menu_pai integer,
                tp_permissao integer,
                is_permite boolean )
language sql
stable
as $$
    select m.cd_menu, cast( m.nm_menu as varchar ), m.tp_icone, m.cd_menu_pai, cast( null as integer ), cast( null as boolean )
    from sistema.tb_menu m
    where m.tp_modulo_sistema = p_tp_modulo_sistema
      and not coalesce( m.is_uso_sistema, false )
    union all
    select -( m.cd_menu * 10 + t.tp_permissao ), cast( m.nm_menu as varchar ), -1, m.cd_menu, t.tp_permissao,
           exists ( select 1
                    from sistema.tb_grupo_permissao g
                    where g.cd_menu = m.cd_menu
                      and g.tp_permissao = t.tp_permissao
                      and ( g.cd_grupo = p_cd_grupo
                            or g.cd_grupo in ( select ug.cd_grupo from sistema.tb_usuario_grupo ug where ug.cd_usuario = p_cd_usuario ) ) )
    from sistema.tb_menu m
    inner join sistema.tb_menu_permissao_tipo t on ( t.cd_menu = m.cd_menu )
    where m.tp_modulo_sistema = p_tp_modulo_sistema
      and not coalesce( m.is_uso_sistema, false )
$$;

-- Name of a system user (audit columns in the search screens).
create or replace function sistema.fn_get_nm_usuario ( p_cd_usuario integer )
returns varchar
language sql
stable
as $$
    select nm_usuario from sistema.tb_sys_usuario where cd_usuario = p_cd_usuario;
$$;

-- 'S'/'N' flag (DmBoolean) as boolean.
create or replace function sistema.fn_get_converte_booleano ( p_valor varchar )
returns boolean
language sql
immutable
as $$
    select case upper( p_valor ) when 'S' then true when 'N' then false end;
$$;

-- Name of a base (supplier, client, store).
create or replace function cadastro.fn_get_nm_base ( p_cd_base integer )
returns varchar
language sql
stable
as $$
    select nm_base from cadastro.tb_base where cd_base = p_cd_base;
$$;
