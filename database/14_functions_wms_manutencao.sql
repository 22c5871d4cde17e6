-- Functions of the upkeep jobs (inventário de célula, rota das células, itens de movimento do ERP,
-- posição de palete/caixa), the WMS start-up rules of the login (fn_ini_sistema_wms & co.) and the other movimento /
-- patrimonial functions the queries of 004 call.
-- Refused cases raise an exception whose text carries the "[#MSG]" marker (006 MExceptionHelper shows the text after it).
-- Uses from 10_/11_: wms.fn_aux_somar_saldo, wms.fn_aux_ds_situacao_posicao, wms.fn_get_cd_celula_posicao_deposito.

-- ===================== posições =====================

-- Box of a position (the position itself when it is a box), else null.
create or replace function wms.fn_get_cd_caixa_posicao_deposito ( p_cd_posicao_deposito bigint )
returns bigint
language sql
stable
as $$
    select cx.cd_posicao_deposito from wms.tb_caixa cx where cx.cd_posicao_deposito = p_cd_posicao_deposito;
$$;

-- Pallet of a position: the position itself when it is a pallet, the pallet under a box, else null.
create or replace function wms.fn_get_cd_palete_posicao_deposito ( p_cd_posicao_deposito bigint )
returns bigint
language sql
stable
as $$
    select pa.cd_posicao_deposito
    from wms.tb_palete pa
    where pa.cd_posicao_deposito = coalesce( ( select cx.cd_posicao_deposito_superior
                                               from wms.tb_caixa cx
                                               where cx.cd_posicao_deposito = p_cd_posicao_deposito ),
                                             p_cd_posicao_deposito );
$$;

-- ===================== inventário =====================
-- Inventory (SituacaoInventarioWMS 0 EmAberto, 1 Finalizado; TipoInventarioWMS 0 Normal) of cells of a depot, or of a
-- whole sector (cd_setor). A cell counted is frozen (tb_celula.is_congelada: nothing is reserved or stored in it) and
-- its row in wms.tb_inventario_celula goes 1 Congelado → 2 ContagemFinalizada; finishing the count makes the cell's
-- stock equal to what was counted (wms.vw_inventario_celula_acerto), clears suspect stock and unfreezes the cell.

-- Cell in an open inventory, locked; raises when the inventory is not open or the cell's count is not open in it.
create or replace function wms.fn_aux_inv_get_celula_aberta ( p_cd_inventario integer,
                                                             p_cd_celula bigint )
returns wms.tb_inventario_celula
language plpgsql
as $$
declare
    v_inventario wms.tb_inventario;
    v_celula wms.tb_inventario_celula;
begin
    select * into v_inventario from wms.tb_inventario where cd_inventario = p_cd_inventario;
    if not found then
        raise exception '[#MSG] Inventário % não encontrado.', p_cd_inventario;
    end if;
    if v_inventario.tp_situacao <> 0 then
        raise exception '[#MSG] O inventário % já foi finalizado.', p_cd_inventario;
    end if;

    select * into v_celula from wms.tb_inventario_celula
    where cd_inventario = p_cd_inventario and cd_celula = p_cd_celula
    for update;
    if not found then
        raise exception '[#MSG] A célula % não faz parte do inventário %.', p_cd_celula, p_cd_inventario;
    end if;
    if v_celula.tp_situacao_celula = 2 then
        raise exception '[#MSG] A contagem da célula % no inventário % já foi finalizada.', p_cd_celula, p_cd_inventario;
    end if;

    return v_celula;
end;
$$;

-- Adds a cell to an inventory (1 Congelado) and freezes it.
create or replace function wms.fn_aux_inv_add_celula ( p_cd_inventario integer,
                                                      p_cd_celula bigint,
                                                      p_cd_usuario_deposito integer )
returns void
language plpgsql
as $$
begin
    insert into wms.tb_inventario_celula ( cd_celula, tp_situacao_celula, dh_congelado, cd_usuario_deposito, cd_inventario )
    values ( p_cd_celula, 1, current_timestamp, p_cd_usuario_deposito, p_cd_inventario )
    on conflict do nothing;

    update wms.tb_celula set is_congelada = true where cd_posicao_deposito = p_cd_celula;
end;
$$;

-- Unfreezes a cell unless another open inventory is still counting it.
create or replace function wms.fn_aux_inv_liberar_celula ( p_cd_celula bigint )
returns void
language sql
as $$
    update wms.tb_celula c
    set is_congelada = false
    where c.cd_posicao_deposito = p_cd_celula
      and not exists ( select 1
                       from wms.tb_inventario_celula ic
                       inner join wms.tb_inventario i on ( i.cd_inventario = ic.cd_inventario )
                       where ic.cd_celula = p_cd_celula and ic.tp_situacao_celula < 2 and i.tp_situacao = 0 );
$$;

-- Called by 004 BusinessInventarioWMS.GetInventarioWMS_Celula (frmInventarioCelulaCaptura): the open inventory counting
-- the cell; else the open inventory of the cell's sector that has not counted it yet (the cell joins it); else, with
-- p_is_criar, a new inventory of the cell. Null when there is none.
create or replace function wms.fn_get_cd_inventario_celula ( p_cd_celula bigint,
                                                            p_is_criar boolean,
                                                            p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_celula wms.tb_celula;
    v_cd_inventario integer;
begin
    select * into v_celula from wms.tb_celula where cd_posicao_deposito = p_cd_celula for update;
    if not found then
        raise exception '[#MSG] Célula % não cadastrada.', p_cd_celula;
    end if;

    select ic.cd_inventario into v_cd_inventario
    from wms.tb_inventario_celula ic
    inner join wms.tb_inventario i on ( i.cd_inventario = ic.cd_inventario )
    where ic.cd_celula = p_cd_celula and ic.tp_situacao_celula < 2 and i.tp_situacao = 0
    order by ic.cd_inventario desc
    limit 1;
    if v_cd_inventario is not null then
        return v_cd_inventario;
    end if;

    select i.cd_inventario into v_cd_inventario
    from wms.tb_inventario i
    where i.cd_deposito = v_celula.cd_deposito
      and i.cd_setor = v_celula.cd_setor
      and i.tp_situacao = 0
      and not exists ( select 1 from wms.tb_inventario_celula ic where ic.cd_inventario = i.cd_inventario and ic.cd_celula = p_cd_celula )
    order by i.cd_inventario desc
    limit 1;

    if v_cd_inventario is null then
        if not coalesce( p_is_criar, false ) then
            return null;
        end if;
        insert into wms.tb_inventario ( cd_deposito, cd_setor, tp_inventario, tp_situacao, cd_usuario_deposito )
        values ( v_celula.cd_deposito, null, 0, 0, p_cd_usuario_deposito )
        returning cd_inventario into v_cd_inventario;
    end if;

    perform wms.fn_aux_inv_add_celula( v_cd_inventario, p_cd_celula, p_cd_usuario_deposito );

    return v_cd_inventario;
end;
$$;

-- Called by 004 BusinessInventarioWMS.GetNovoInventarioSetor: a new inventory of every cell of a sector; refused while
-- the sector has an open one.
create or replace function wms.fn_get_novo_cd_inventario_setor ( p_cd_setor integer,
                                                                p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_setor wms.tb_setor;
    v_cd_inventario integer;
begin
    select * into v_setor from wms.tb_setor where cd_setor = p_cd_setor for update;
    if not found then
        raise exception '[#MSG] Setor % não cadastrado.', p_cd_setor;
    end if;

    select cd_inventario into v_cd_inventario
    from wms.tb_inventario
    where cd_setor = p_cd_setor and tp_situacao = 0
    limit 1;
    if v_cd_inventario is not null then
        raise exception '[#MSG] O inventário % do setor % ainda está em aberto.', v_cd_inventario, v_setor.nm_setor;
    end if;

    insert into wms.tb_inventario ( cd_deposito, cd_setor, tp_inventario, tp_situacao, cd_usuario_deposito )
    values ( v_setor.cd_deposito, p_cd_setor, 0, 0, p_cd_usuario_deposito )
    returning cd_inventario into v_cd_inventario;

    return v_cd_inventario;
end;
$$;

-- Called by 004 BusinessInventarioWMSCelulaContado (frmInventarioCelulaContarProduto): records the count of a product
-- and lot in a position of the cell (the cell, a pallet or a box in it). p_is_substituir replaces an earlier count,
-- else the quantity is added to it. A free box / pallet (situation 0, e.g. a new box made up during the count) is placed
-- where it was found (a box on p_cd_posicao_superior when that is in the cell, else in the cell) and becomes 3
-- Depositado; a position recorded in another cell is refused. Returns the rows written (1).
create or replace function wms.fn_set_inventario_celula_contado ( p_cd_inventario integer,
                                                                 p_cd_celula bigint,
                                                                 p_cd_posicao_deposito bigint,
                                                                 p_nr_produto integer,
                                                                 p_cd_lote_deposito integer,
                                                                 p_qt_unitario numeric,
                                                                 p_is_substituir boolean,
                                                                 p_cd_posicao_superior bigint,
                                                                 p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_posicao wms.tb_posicao_deposito;
    v_cd_deposito integer;
    v_cd_superior bigint;
begin
    perform wms.fn_aux_inv_get_celula_aberta( p_cd_inventario, p_cd_celula );

    if coalesce( p_qt_unitario, -1 ) < 0 then
        raise exception '[#MSG] Quantidade contada deve ser maior ou igual a zero.';
    end if;
    if p_cd_lote_deposito is null then
        raise exception '[#MSG] Lote do produto % não informado.', p_nr_produto;
    end if;
    if not exists ( select 1 from produto.tb_produto where nr_produto = p_nr_produto ) then
        raise exception '[#MSG] Produto % não cadastrado.', p_nr_produto;
    end if;

    select * into v_posicao from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_deposito;
    if not found then
        raise exception '[#MSG] Posição do depósito % não encontrada.', p_cd_posicao_deposito;
    end if;

    if wms.fn_get_cd_celula_posicao_deposito( p_cd_posicao_deposito ) is distinct from p_cd_celula then
        if v_posicao.tp_posicao_deposito = 0 or v_posicao.tp_situacao <> 0 then
            raise exception '[#MSG] A posição % não está na célula % (situação: %, célula: %).',
                p_cd_posicao_deposito, p_cd_celula, wms.fn_aux_ds_situacao_posicao( v_posicao.tp_situacao ),
                coalesce( wms.fn_get_cd_celula_posicao_deposito( p_cd_posicao_deposito )::text, 'nenhuma' );
        end if;

        v_cd_superior := p_cd_celula;
        if v_posicao.tp_posicao_deposito = 2 and p_cd_posicao_superior is not null and p_cd_posicao_superior <> p_cd_posicao_deposito
           and wms.fn_get_cd_celula_posicao_deposito( p_cd_posicao_superior ) = p_cd_celula then
            v_cd_superior := p_cd_posicao_superior;
        end if;

        select cd_deposito into v_cd_deposito from wms.tb_celula where cd_posicao_deposito = p_cd_celula;

        update wms.tb_posicao_deposito
        set cd_posicao_deposito_superior = v_cd_superior, tp_situacao = 3, cd_deposito = v_cd_deposito
        where cd_posicao_deposito = p_cd_posicao_deposito;
        update wms.tb_posicao_deposito
        set tp_situacao = 3, cd_deposito = v_cd_deposito
        where cd_posicao_deposito_superior = p_cd_posicao_deposito and tp_posicao_deposito = 2;
    end if;

    update wms.tb_inventario_celula_contado
    set qt_unitario = case when coalesce( p_is_substituir, false ) then p_qt_unitario else qt_unitario + p_qt_unitario end
    where cd_inventario = p_cd_inventario
      and cd_celula = p_cd_celula
      and cd_posicao_deposito = p_cd_posicao_deposito
      and nr_produto = p_nr_produto
      and cd_lote_deposito = p_cd_lote_deposito;

    if not found then
        insert into wms.tb_inventario_celula_contado ( cd_celula, cd_inventario, cd_lote_deposito, cd_posicao_deposito, nr_produto, qt_unitario )
        values ( p_cd_celula, p_cd_inventario, p_cd_lote_deposito, p_cd_posicao_deposito, p_nr_produto, p_qt_unitario );
    end if;

    return 1;
end;
$$;

-- Called by 004 BusinessInventarioWMSCelulaContado.Delete (counts list): deletes the count of a product and lot in a
-- position of a cell still being counted. Returns the rows deleted.
create or replace function wms.fn_del_inventario_celula_contado ( p_cd_inventario integer,
                                                                 p_cd_celula bigint,
                                                                 p_cd_posicao_deposito bigint,
                                                                 p_nr_produto integer,
                                                                 p_cd_lote_deposito integer,
                                                                 p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_qt_linhas integer;
begin
    perform wms.fn_aux_inv_get_celula_aberta( p_cd_inventario, p_cd_celula );

    delete from wms.tb_inventario_celula_contado
    where cd_inventario = p_cd_inventario
      and cd_celula = p_cd_celula
      and cd_posicao_deposito = p_cd_posicao_deposito
      and nr_produto = p_nr_produto
      and cd_lote_deposito = p_cd_lote_deposito;
    get diagnostics v_qt_linhas = row_count;

    return v_qt_linhas;
end;
$$;

-- Called by 004 BusinessInventarioWMSCelula.Delete: takes a cell still being counted out of the inventory, with its
-- counts, and unfreezes it; a cell inventory left without cells is deleted. Returns the cells taken out (1).
create or replace function wms.fn_del_inventario_celula ( p_cd_inventario integer,
                                                         p_cd_celula bigint,
                                                         p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
begin
    perform wms.fn_aux_inv_get_celula_aberta( p_cd_inventario, p_cd_celula );

    delete from wms.tb_inventario_celula_contado where cd_inventario = p_cd_inventario and cd_celula = p_cd_celula;
    delete from wms.tb_inventario_celula where cd_inventario = p_cd_inventario and cd_celula = p_cd_celula;
    perform wms.fn_aux_inv_liberar_celula( p_cd_celula );

    delete from wms.tb_inventario i
    where i.cd_inventario = p_cd_inventario
      and i.cd_setor is null
      and not exists ( select 1 from wms.tb_inventario_celula ic where ic.cd_inventario = i.cd_inventario );

    return 1;
end;
$$;

-- Called by 004 BusinessInventarioWMSCelula.EncerrarInventarioWMSCelula ("Encerrar IV"): finishes the count of the
-- cell: its stock becomes what was counted (each position, product and lot not counted goes to zero), suspect stock of
-- the cell is cleared, the cell is unfrozen; a cell inventory whose cells are all finished is finalized. Returns the
-- stock rows adjusted.
create or replace function wms.fn_set_finalizar_inventario_celula ( p_cd_inventario integer,
                                                                   p_cd_celula bigint,
                                                                   p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_cd_deposito integer;
    v_acerto record;
    v_qt_linhas integer := 0;
begin
    perform wms.fn_aux_inv_get_celula_aberta( p_cd_inventario, p_cd_celula );
    select cd_deposito into v_cd_deposito from wms.tb_celula where cd_posicao_deposito = p_cd_celula;

    for v_acerto in
        select a.cd_posicao_deposito, a.nr_produto, a.cd_lote_deposito, a.qt_acerto
        from wms.vw_inventario_celula_acerto a
        where a.cd_inventario = p_cd_inventario and a.cd_celula = p_cd_celula and a.qt_acerto <> 0
    loop
        perform wms.fn_aux_somar_saldo( v_cd_deposito, v_acerto.cd_posicao_deposito, v_acerto.nr_produto, v_acerto.cd_lote_deposito,
                                        v_acerto.qt_acerto, p_cd_usuario_deposito );
        v_qt_linhas := v_qt_linhas + 1;
    end loop;

    update wms.tb_saldo_deposito s
    set dh_suspeito = null
    where s.dh_suspeito is not null
      and s.cd_posicao_deposito in ( select c.cd_posicao_deposito from wms.vw_saldo_celula c where c.cd_celula = p_cd_celula );

    update wms.tb_inventario_celula
    set tp_situacao_celula = 2, dh_finalizado = current_timestamp, cd_usuario_deposito = p_cd_usuario_deposito
    where cd_inventario = p_cd_inventario and cd_celula = p_cd_celula;

    perform wms.fn_aux_inv_liberar_celula( p_cd_celula );

    update wms.tb_inventario i
    set tp_situacao = 1, dh_finalizado = current_timestamp, cd_usuario_deposito = p_cd_usuario_deposito
    where i.cd_inventario = p_cd_inventario
      and i.cd_setor is null
      and not exists ( select 1 from wms.tb_inventario_celula ic where ic.cd_inventario = i.cd_inventario and ic.tp_situacao_celula < 2 );

    return v_qt_linhas;
end;
$$;

-- Called by 004 BusinessInventarioWMS.FinalizarInventario: finalizes an open inventory once no cell of it is still being
-- counted (cells of a sector inventory never counted keep their stock). Returns the inventories finalized (1).
create or replace function wms.fn_set_finalizar_inventario ( p_cd_inventario integer,
                                                            p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_inventario wms.tb_inventario;
    v_qt_celulas integer;
begin
    select * into v_inventario from wms.tb_inventario where cd_inventario = p_cd_inventario for update;
    if not found then
        raise exception '[#MSG] Inventário % não encontrado.', p_cd_inventario;
    end if;
    if v_inventario.tp_situacao <> 0 then
        raise exception '[#MSG] O inventário % já foi finalizado.', p_cd_inventario;
    end if;

    select count(*) into v_qt_celulas
    from wms.tb_inventario_celula
    where cd_inventario = p_cd_inventario and tp_situacao_celula < 2;
    if v_qt_celulas > 0 then
        raise exception '[#MSG] Existem % célula(s) em contagem no inventário %: encerre a contagem delas antes.', v_qt_celulas, p_cd_inventario;
    end if;

    update wms.tb_inventario
    set tp_situacao = 1, dh_finalizado = current_timestamp, cd_usuario_deposito = p_cd_usuario_deposito
    where cd_inventario = p_cd_inventario;

    return 1;
end;
$$;

-- Called by 004 BusinessInventarioWMS.GetNovoInventarioAjuste: the depot's open adjustment inventory (an inventory with
-- no sector and no cells, through which the ERP stock is matched to the WMS stock), created when there is none.
create or replace function wms.fn_get_cd_inventario_ajuste ( p_cd_deposito integer,
                                                            p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_cd_inventario integer;
begin
    if not exists ( select 1 from wms.tb_deposito where cd_deposito = p_cd_deposito ) then
        raise exception '[#MSG] Depósito % não cadastrado.', p_cd_deposito;
    end if;

    select i.cd_inventario into v_cd_inventario
    from wms.tb_inventario i
    where i.cd_deposito = p_cd_deposito
      and i.cd_setor is null
      and i.tp_situacao = 0
      and not exists ( select 1 from wms.tb_inventario_celula ic where ic.cd_inventario = i.cd_inventario )
    order by i.cd_inventario desc
    limit 1;

    if v_cd_inventario is null then
        insert into wms.tb_inventario ( cd_deposito, cd_setor, tp_inventario, tp_situacao, cd_usuario_deposito )
        values ( p_cd_deposito, null, 0, 0, p_cd_usuario_deposito )
        returning cd_inventario into v_cd_inventario;
    end if;

    return v_cd_inventario;
end;
$$;

-- Called by 004 BusinessInventarioWMS.GerarAjusteSaldoERP: sets the ERP stock of a product in the store of the
-- inventory's depot (saldo.tb_saldo_produto_loja; exchange/damage depots in qt_saldo_troca) to the WMS stock of the
-- store's depots. Returns the adjustment (WMS less former ERP stock).
create or replace function wms.fn_set_inventario_ajuste ( p_cd_inventario integer,
                                                         p_nr_produto integer )
returns numeric
language plpgsql
as $$
declare
    v_inventario wms.tb_inventario;
    v_nr_loja integer;
    v_cd_produto integer;
    v_qt_wms numeric;
    v_qt_wms_troca numeric;
    v_qt_erp numeric;
begin
    select * into v_inventario from wms.tb_inventario where cd_inventario = p_cd_inventario;
    if not found then
        raise exception '[#MSG] Inventário % não encontrado.', p_cd_inventario;
    end if;
    if v_inventario.tp_situacao <> 0 then
        raise exception '[#MSG] O inventário % já foi finalizado.', p_cd_inventario;
    end if;

    select cd_produto into v_cd_produto from produto.tb_produto where nr_produto = p_nr_produto;
    if v_cd_produto is null then
        raise exception '[#MSG] Produto % não cadastrado.', p_nr_produto;
    end if;

    select nr_loja into v_nr_loja from wms.tb_deposito where cd_deposito = v_inventario.cd_deposito;

    select coalesce( sum( case when d.is_troca_avaria then 0 else s.qt_unitario end ), 0 ),
           coalesce( sum( case when d.is_troca_avaria then s.qt_unitario else 0 end ), 0 )
    into v_qt_wms, v_qt_wms_troca
    from wms.tb_saldo_deposito s
    inner join wms.tb_deposito d on ( d.cd_deposito = s.cd_deposito )
    where d.nr_loja = v_nr_loja and s.nr_produto = p_nr_produto;

    select qt_saldo into v_qt_erp
    from saldo.tb_saldo_produto_loja
    where nr_loja = v_nr_loja and cd_produto = v_cd_produto
    for update;

    insert into saldo.tb_saldo_produto_loja ( nr_loja, cd_produto, qt_saldo, qt_saldo_troca )
    values ( v_nr_loja, v_cd_produto, v_qt_wms, v_qt_wms_troca )
    on conflict ( nr_loja, cd_produto ) do update set qt_saldo = excluded.qt_saldo, qt_saldo_troca = excluded.qt_saldo_troca;

    return v_qt_wms - coalesce( v_qt_erp, 0 );
end;
$$;

-- ===================== rota das células =====================

-- Called by 004 BusinessCelula.SetRotaCelula (frmAlterarRotaCelula). The route of a depot is its cells with
-- nr_ordem_rota, numbered 1..n. With no previous cell the scanned cell is the starting point (it joins the end of the
-- route when it is not on it yet) and nothing is renumbered: returns 0. Else the cell is put right after the previous
-- one and the route renumbered; returns the cells whose number changed (1 when the cell was added at the end of the route,
-- 0 when it already followed the previous one).
create or replace function wms.fn_set_nr_rota_celula ( p_cd_celula_anterior bigint,
                                                      p_cd_celula bigint,
                                                      p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_celula wms.tb_celula;
    v_anterior wms.tb_celula;
    v_qt_linhas integer;
begin
    select * into v_celula from wms.tb_celula where cd_posicao_deposito = p_cd_celula for update;
    if not found then
        raise exception '[#MSG] Célula % não cadastrada.', p_cd_celula;
    end if;

    -- one route change at a time per depot
    perform pg_advisory_xact_lock( hashtext( 'wms.tb_celula.nr_ordem_rota:' || v_celula.cd_deposito ) );

    if p_cd_celula_anterior is null then
        if v_celula.nr_ordem_rota is null then
            update wms.tb_celula
            set nr_ordem_rota = coalesce( ( select max( c.nr_ordem_rota ) from wms.tb_celula c where c.cd_deposito = v_celula.cd_deposito ), 0 ) + 1,
                dh_alt = current_timestamp, cd_usuario_alteracao = p_cd_usuario_deposito
            where cd_posicao_deposito = p_cd_celula;
        end if;
        return 0;
    end if;

    if p_cd_celula_anterior = p_cd_celula then
        raise exception '[#MSG] A célula % é a mesma do endereço anterior.', p_cd_celula;
    end if;

    select * into v_anterior from wms.tb_celula where cd_posicao_deposito = p_cd_celula_anterior;
    if not found then
        raise exception '[#MSG] Célula % não cadastrada.', p_cd_celula_anterior;
    end if;
    if v_anterior.cd_deposito <> v_celula.cd_deposito then
        raise exception '[#MSG] A célula % é de outro depósito que a célula anterior %.', p_cd_celula, p_cd_celula_anterior;
    end if;
    if v_anterior.nr_ordem_rota is null then
        raise exception '[#MSG] A célula anterior % não faz parte da rota.', p_cd_celula_anterior;
    end if;

    with rota as (
        select c.cd_posicao_deposito,
               case when c.cd_posicao_deposito = p_cd_celula then v_anterior.nr_ordem_rota::numeric + 0.5
                    else c.nr_ordem_rota::numeric end as nr_chave
        from wms.tb_celula c
        where c.cd_deposito = v_celula.cd_deposito
          and ( c.nr_ordem_rota is not null or c.cd_posicao_deposito = p_cd_celula )
    ), nova as (
        select r.cd_posicao_deposito, row_number() over ( order by r.nr_chave, r.cd_posicao_deposito ) as nr_nova
        from rota r
    )
    update wms.tb_celula c
    set nr_ordem_rota = n.nr_nova, dh_alt = current_timestamp, cd_usuario_alteracao = p_cd_usuario_deposito
    from nova n
    where c.cd_posicao_deposito = n.cd_posicao_deposito
      and c.nr_ordem_rota is distinct from n.nr_nova;
    get diagnostics v_qt_linhas = row_count;

    return v_qt_linhas;
end;
$$;

-- ===================== movimento do ERP =====================

-- Called by 004 BusinessMvtoERPItem (frmCadastroMvtoERPItem; Delete passes quantity 0): records from which position of
-- the depot the goods of a pending ERP movement (invoice not issued yet) leave: p_is_substituir replaces the quantity of
-- the position, product and lot, else it is added; 0 deletes the item. The position's stock is taken out (or given
-- back) by the change. The position's depot must be of the movement's store. Returns the rows changed (1).
create or replace function wms.fn_set_mvto_erp_item ( p_cd_movimento integer,
                                                     p_cd_posicao_deposito bigint,
                                                     p_nr_produto integer,
                                                     p_cd_lote_deposito integer,
                                                     p_qt_unitario numeric,
                                                     p_cd_usuario_deposito integer,
                                                     p_is_substituir boolean )
returns integer
language plpgsql
as $$
declare
    v_movimento movimento.tb_movimento;
    v_posicao wms.tb_posicao_deposito;
    v_qt_anterior numeric;
    v_qt_nova numeric;
begin
    select * into v_movimento from movimento.tb_movimento where cd_movimento = p_cd_movimento for update;
    if not found then
        raise exception '[#MSG] Movimentação % do ERP não encontrada.', p_cd_movimento;
    end if;
    if v_movimento.dt_emissao_nota_fiscal is not null then
        raise exception '[#MSG] A nota fiscal da movimentação % já foi emitida: seus itens não podem ser alterados.', p_cd_movimento;
    end if;

    select * into v_posicao from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_deposito;
    if not found then
        raise exception '[#MSG] Posição do depósito % não encontrada.', p_cd_posicao_deposito;
    end if;
    if not exists ( select 1 from wms.tb_deposito d where d.cd_deposito = v_posicao.cd_deposito and d.nr_loja = v_movimento.nr_loja ) then
        raise exception '[#MSG] A posição % é de um depósito de outra loja: a movimentação % é da loja %.',
            p_cd_posicao_deposito, p_cd_movimento, v_movimento.nr_loja;
    end if;
    if p_cd_lote_deposito is null then
        raise exception '[#MSG] Lote do produto % não informado.', p_nr_produto;
    end if;
    if coalesce( p_qt_unitario, -1 ) < 0 then
        raise exception '[#MSG] A quantidade deve ser maior ou igual a zero.';
    end if;

    select qt_unitario into v_qt_anterior
    from wms.tb_mvto_erp_item
    where cd_movimento = p_cd_movimento
      and cd_posicao_deposito = p_cd_posicao_deposito
      and nr_produto = p_nr_produto
      and cd_lote_deposito = p_cd_lote_deposito
    for update;

    if p_qt_unitario = 0 then
        if v_qt_anterior is null then
            raise exception '[#MSG] O produto % não é item da movimentação % nesta posição.', p_nr_produto, p_cd_movimento;
        end if;
        v_qt_nova := 0;
    elsif coalesce( p_is_substituir, false ) then
        v_qt_nova := p_qt_unitario;
    else
        v_qt_nova := coalesce( v_qt_anterior, 0 ) + p_qt_unitario;
    end if;

    if v_qt_nova <> coalesce( v_qt_anterior, 0 ) then
        perform wms.fn_aux_somar_saldo( v_posicao.cd_deposito, p_cd_posicao_deposito, p_nr_produto, p_cd_lote_deposito,
                                        coalesce( v_qt_anterior, 0 ) - v_qt_nova, p_cd_usuario_deposito );
    end if;

    if v_qt_nova = 0 then
        delete from wms.tb_mvto_erp_item
        where cd_movimento = p_cd_movimento
          and cd_posicao_deposito = p_cd_posicao_deposito
          and nr_produto = p_nr_produto
          and cd_lote_deposito = p_cd_lote_deposito;
    elsif v_qt_anterior is null then
        insert into wms.tb_mvto_erp_item ( cd_deposito, cd_lote_deposito, cd_movimento, cd_posicao_deposito, cd_usuario_deposito,
                                           dt_validade, nr_produto, qt_unitario )
        values ( v_posicao.cd_deposito, p_cd_lote_deposito, p_cd_movimento, p_cd_posicao_deposito, p_cd_usuario_deposito,
                 ( select dt_validade from wms.tb_lote_deposito where cd_lote_deposito = p_cd_lote_deposito ),
                 p_nr_produto, v_qt_nova );
    else
        update wms.tb_mvto_erp_item
        set qt_unitario = v_qt_nova, cd_usuario_deposito = p_cd_usuario_deposito
        where cd_movimento = p_cd_movimento
          and cd_posicao_deposito = p_cd_posicao_deposito
          and nr_produto = p_nr_produto
          and cd_lote_deposito = p_cd_lote_deposito;
    end if;

    return 1;
end;
$$;

-- ===================== início do sistema WMS (login) =====================
-- WMS active in a store: the store's flag (set by wms.fn_set_wms_ativo_loja / wms.fn_ini_sistema_wms) or a depot of it.
-- Started: the store has its depots (wms.tb_deposito); a store without them is pending start.

alter table cadastro.tb_loja add column if not exists is_wms_ativo boolean not null default false;

create or replace function wms.fn_is_wms_ativo_loja ( p_nr_loja integer )
returns boolean
language sql
stable
as $$
    select exists ( select 1 from cadastro.tb_loja l where l.nr_loja = p_nr_loja and l.is_wms_ativo )
        or exists ( select 1 from wms.tb_deposito d where d.nr_loja = p_nr_loja );
$$;

-- Called by 004 BusinessUsuarioLogado.AtivarWMSLoja. Returns true.
create or replace function wms.fn_set_wms_ativo_loja ( p_nr_loja integer )
returns boolean
language plpgsql
as $$
begin
    update cadastro.tb_loja set is_wms_ativo = true where nr_loja = p_nr_loja;
    if not found then
        raise exception '[#MSG] Loja % não cadastrada.', p_nr_loja;
    end if;
    return true;
end;
$$;

-- Called by the collector login (008 frmCollectorLogin, through 004 BusinessUsuarioLogado.PendenteIniciarSistemaWMS)
-- when a user has no depot: whether the store's WMS was never started (the store has no depot).
create or replace function wms.fn_is_pendente_iniciar_sistema_wms ( p_nr_loja integer )
returns boolean
language sql
stable
as $$
    select exists ( select 1 from cadastro.tb_loja l where l.nr_loja = p_nr_loja )
       and not exists ( select 1 from wms.tb_deposito d where d.nr_loja = p_nr_loja );
$$;

-- Called by 004 BusinessUsuarioLogado.IniciarSistemaWMS: starts the WMS of a store: its depot and its exchange/damage
-- depot, both open to the user (the first one as the user's depot), and the store's WMS flag. Refused when already
-- started. Returns true.
create or replace function wms.fn_ini_sistema_wms ( p_nr_loja integer,
                                                   p_cd_usuario integer )
returns boolean
language plpgsql
as $$
declare
    v_loja cadastro.tb_loja;
    v_nm_loja text;
    v_cd_deposito integer;
begin
    select * into v_loja from cadastro.tb_loja where nr_loja = p_nr_loja for update;
    if not found then
        raise exception '[#MSG] Loja % não cadastrada.', p_nr_loja;
    end if;
    if exists ( select 1 from wms.tb_deposito where nr_loja = p_nr_loja ) then
        raise exception '[#MSG] O sistema WMS da loja % já foi iniciado.', p_nr_loja;
    end if;
    if not exists ( select 1 from sistema.tb_sys_usuario where cd_usuario = p_cd_usuario ) then
        raise exception '[#MSG] Usuário % não cadastrado.', p_cd_usuario;
    end if;

    v_nm_loja := coalesce( v_loja.nm_loja, 'LOJA ' || p_nr_loja );

    insert into wms.tb_deposito ( nm_deposito, nr_loja, is_troca_avaria, cd_usuario_gravacao )
    values ( left( 'DEPÓSITO ' || v_nm_loja, 50 ), p_nr_loja, false, p_cd_usuario )
    returning cd_deposito into v_cd_deposito;

    insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito, cd_usuario_gravacao, dh_ultimo_login )
    values ( p_cd_usuario, v_cd_deposito, p_cd_usuario, current_timestamp )
    on conflict do nothing;

    insert into wms.tb_deposito ( nm_deposito, nr_loja, is_troca_avaria, cd_usuario_gravacao )
    values ( left( 'TROCAS/AVARIAS ' || v_nm_loja, 50 ), p_nr_loja, true, p_cd_usuario )
    returning cd_deposito into v_cd_deposito;

    insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito, cd_usuario_gravacao )
    values ( p_cd_usuario, v_cd_deposito, p_cd_usuario )
    on conflict do nothing;

    update cadastro.tb_loja set is_wms_ativo = true where nr_loja = p_nr_loja;

    return true;
end;
$$;

-- ===================== movimento / patrimonial =====================

-- Destination type of an entry item (movimento.tb_entrada_item.cd_tipo_destino), for ConsultaEntradaItem.
create or replace function movimento.fn_get_ds_tipo_destino_entrada ( p_cd_tipo_destino integer )
returns varchar
language sql
immutable
as $$
    select cast( case p_cd_tipo_destino
                     when 0 then 'Revenda'
                     when 1 then 'Uso e consumo'
                     when 2 then 'Ativo imobilizado'
                     else p_cd_tipo_destino::text
                 end as varchar );
$$;

-- Called by 004 QueryBem.GetNovoCodigoBemAtivoImobilizado: creates the product of a fixed asset (produto.tb_produto, one unit, its own
-- movement product) in the given merchandise structure and NCM figure; returns its number, the asset code (cd_bem).
create or replace function patrimonial.fn_set_produto_bem_ativo_imobilizado ( p_nm_bem varchar,
                                                                             p_cd_depto integer,
                                                                             p_cd_depto_secao integer,
                                                                             p_cd_depto_grupo integer,
                                                                             p_cd_depto_subgrupo integer,
                                                                             p_cd_ncm_figura_mva integer,
                                                                             p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_cd_produto integer;
    v_nr_produto integer;
begin
    if coalesce( trim( p_nm_bem ), '' ) = '' then
        raise exception '[#MSG] Informe o nome do bem.';
    end if;
    if not exists ( select 1 from produto.tb_depto_subgrupo s
                    where s.cd_depto_subgrupo = p_cd_depto_subgrupo and s.cd_depto_grupo = p_cd_depto_grupo
                      and s.cd_depto_secao = p_cd_depto_secao and s.cd_depto = p_cd_depto ) then
        raise exception '[#MSG] O subgrupo % não pertence ao departamento %, seção % e grupo % informados.',
            p_cd_depto_subgrupo, p_cd_depto, p_cd_depto_secao, p_cd_depto_grupo;
    end if;
    if not exists ( select 1 from produto.tb_ncm_figura_mva f where f.cd_ncm_figura_mva = p_cd_ncm_figura_mva ) then
        raise exception '[#MSG] Figura NCM % não cadastrada.', p_cd_ncm_figura_mva;
    end if;

    perform pg_advisory_xact_lock( hashtext( 'produto.tb_produto.nr_produto' ) );
    select coalesce( max( nr_produto ), 0 ) + 1 into v_nr_produto from produto.tb_produto;

    insert into produto.tb_produto ( nr_produto, nm_produto, tp_embalagem, qt_palet_fabricante, qt_display, qt_embalagem,
                                     cd_usuario_gravacao, cd_depto, cd_depto_secao, cd_depto_grupo, cd_depto_subgrupo,
                                     cd_ncm_figura_mva, is_excluido, is_isolado, nm_produto_reduzido )
    values ( v_nr_produto, left( upper( trim( p_nm_bem ) ), 50 ), 'UN', 1, 1, 1,
             p_cd_usuario, p_cd_depto, p_cd_depto_secao, p_cd_depto_grupo, p_cd_depto_subgrupo,
             p_cd_ncm_figura_mva, 'N', 'N', left( upper( trim( p_nm_bem ) ), 50 ) )
    returning cd_produto into v_cd_produto;

    update produto.tb_produto set cd_produto_movimento = v_cd_produto where cd_produto = v_cd_produto;

    return v_nr_produto;
end;
$$;

-- Called by 004 QueryEntrada.GetNovaEntradaTeste (test data): a new goods entry of the store (movimento.tb_entrada) from
-- its first supplier, with one item of the product (or the first product), acquisition value and ICMS credit (defaults
-- 100 and 0); p_is_confirmar 'S' confirms it today. Returns the entry code.
create or replace function movimento.fn_get_cd_entrada_simples_teste ( p_nr_loja integer,
                                                                      p_nr_produto integer,
                                                                      p_vl_aquisicao numeric,
                                                                      p_vl_credito_icms numeric,
                                                                      p_is_confirmar varchar )
returns integer
language plpgsql
as $$
declare
    v_cd_loja integer;
    v_cd_fornecedor integer;
    v_cd_produto integer;
    v_cd_entrada integer;
    v_vl numeric := coalesce( p_vl_aquisicao, 100 );
begin
    select cd_loja into v_cd_loja from cadastro.tb_loja where nr_loja = p_nr_loja;
    if v_cd_loja is null then
        raise exception '[#MSG] Loja % não cadastrada.', p_nr_loja;
    end if;

    select min( cd_base_fornecedor ) into v_cd_fornecedor from cadastro.tb_fornecedor;
    if v_cd_fornecedor is null then
        raise exception '[#MSG] Nenhum fornecedor cadastrado para a entrada de teste.';
    end if;

    if p_nr_produto is null then
        select cd_produto into v_cd_produto from produto.tb_produto order by nr_produto limit 1;
    else
        select cd_produto into v_cd_produto from produto.tb_produto where nr_produto = p_nr_produto;
    end if;
    if v_cd_produto is null then
        raise exception '[#MSG] Produto % não cadastrado.', coalesce( p_nr_produto::text, '' );
    end if;

    perform pg_advisory_xact_lock( hashtext( 'movimento.tb_entrada.cd_entrada' ) );
    select coalesce( max( cd_entrada ), 0 ) + 1 into v_cd_entrada from movimento.tb_entrada;

    insert into movimento.tb_entrada ( cd_entrada, cd_loja, cd_base_fornecedor, nr_nota_fiscal, nr_serie_nota_fiscal, dt_nota_fiscal,
                                       nr_modelo, dt_confirmacao, vl_nota_fiscal, vl_icms )
    values ( v_cd_entrada, v_cd_loja, v_cd_fornecedor, v_cd_entrada, '1', current_date, '55',
             case when upper( coalesce( p_is_confirmar, 'N' ) ) = 'S' then current_date end,
             v_vl, coalesce( p_vl_credito_icms, 0 ) );

    insert into movimento.tb_entrada_item ( cd_entrada, nr_item, cd_produto, qt_item, qt_unitario, qt_embalagem, tp_embalagem,
                                            vl_custo_entrada, vl_custo_faturado, vl_credito_icms_unitario )
    values ( v_cd_entrada, 1, v_cd_produto, 1, 1, 1, 'UN', v_vl, v_vl, coalesce( p_vl_credito_icms, 0 ) );

    return v_cd_entrada;
end;
$$;
