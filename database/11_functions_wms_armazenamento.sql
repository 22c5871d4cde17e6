-- Functions of the storage and transfer jobs (armazenamento, transferência de palete fechado, transferência
-- de palete misto, transferências pendentes) and the position lookups their queries call.
-- Refused cases raise an exception whose text carries the "[#MSG]" marker (006 MExceptionHelper shows the text after it).
-- Position situations (SituacaoPosicaoDeposito): 0 Nenhum (free), 1 Endereçamento, 2 Armazenagem (received, waiting to be
-- stored), 3 Depositado, 4 Separação, 5 Expedição, 6 Embarcado, 7 Desativado, 8 Transferência.
-- Transfer types (TipoTransferenciaPosicao): 0 Endereco (same depot), 1 Troca (to the store's exchange/damage depot),
-- 2 DepositoOriginal (back to a normal depot of the store); transfer situations: 0 EmAberto, 1 Finalizado.
--
-- Storage reservations. Each stock row of a pallet waiting to be stored (on the pallet or in a box on it) carries the
-- cell it goes to (tb_saldo_deposito.cd_celula_reservada, shown by wms.vw_saldo_palete, whose cells 004
-- BusinessPaleteArmazenar.GetProximaCelulaRota follows in route order): a closed pallet goes whole to one empty cell, the
-- products of a mixed pallet each to the cell that already keeps the product or to a free cell of its areas / sector and
-- storage type. A cell is open to one pallet at a time: tb_celula.cd_palete_reservado names it; when that pallet has
-- nothing more for the cell, the cell passes to the next pallet waiting for it.

-- Stock of the pallets (on the pallet itself or in a box on it) with the cell each row is reserved for.
create or replace view wms.vw_saldo_palete_reserva as
select pa.cd_posicao_deposito as cd_palete,
       cx.cd_posicao_deposito as cd_caixa,
       s.cd_posicao_deposito,
       s.cd_deposito,
       s.nr_produto,
       s.cd_lote_deposito,
       s.qt_unitario,
       s.cd_celula_reservada,
       pa.tp_situacao as tp_situacao_palete
from wms.tb_saldo_deposito s
left join wms.tb_caixa cx on ( cx.cd_posicao_deposito = s.cd_posicao_deposito )
inner join wms.tb_palete pa on ( pa.cd_posicao_deposito = coalesce( cx.cd_posicao_deposito_superior, s.cd_posicao_deposito ) )
where s.qt_unitario > 0;

-- ===================== consultas de posição =====================

-- Cell holding a position (itself for a cell; the cell of a pallet, of a box in a cell, of a box on a pallet), or null.
-- Read by the separation, replenishment and stock-validity queries of 004 (ConsultaSeparacao, ConsultaSaldoValidadeDeposito…).
create or replace function wms.fn_get_cd_celula_posicao_deposito ( p_cd_posicao_deposito bigint )
returns bigint
language sql
stable
as $$
    with recursive subida as (
        select p.cd_posicao_deposito, p.tp_posicao_deposito, p.cd_posicao_deposito_superior, 0 as nr_nivel
        from wms.tb_posicao_deposito p
        where p.cd_posicao_deposito = p_cd_posicao_deposito
        union all
        select p.cd_posicao_deposito, p.tp_posicao_deposito, p.cd_posicao_deposito_superior, s.nr_nivel + 1
        from wms.tb_posicao_deposito p
        inner join subida s on ( p.cd_posicao_deposito = s.cd_posicao_deposito_superior )
        where s.tp_posicao_deposito <> 0
          and s.nr_nivel < 10
    )
    select cd_posicao_deposito from subida where tp_posicao_deposito = 0 order by nr_nivel limit 1;
$$;

-- Display text of a position situation, for the messages.
create or replace function wms.fn_aux_ds_situacao_posicao ( p_tp_situacao smallint )
returns text
language sql
immutable
as $$
    select case p_tp_situacao
               when 0 then 'Nenhum' when 1 then 'Endereçamento' when 2 then 'Armazenagem' when 3 then 'Depositado'
               when 4 then 'Separação' when 5 then 'Expedição' when 6 then 'Embarcado' when 7 then 'Desativado'
               when 8 then 'Transferência' else p_tp_situacao::text
           end;
$$;

-- ===================== reserva de células =====================

-- Empty cell for a whole (closed) pallet: a pallet cell of the pallet's depot, in the sector of its main product when the
-- product has depot settings (the product's storage type and turnover class first), not full, frozen nor deactivated,
-- without pallets, stock or another pallet's reservation; the first on the route.
create or replace function wms.fn_aux_get_celula_palete_fechado ( p_cd_palete bigint )
returns bigint
language sql
stable
as $$
    with palete as (
        select pa.cd_posicao_deposito, pa.cd_deposito,
               ( select r.nr_produto
                 from wms.vw_saldo_palete_reserva r
                 where r.cd_palete = pa.cd_posicao_deposito
                 group by r.nr_produto
                 order by sum( r.qt_unitario ) desc, r.nr_produto
                 limit 1 ) as nr_produto
        from wms.tb_palete pa
        where pa.cd_posicao_deposito = p_cd_palete
    )
    select c.cd_posicao_deposito
    from palete p
    inner join wms.tb_celula c on ( c.cd_deposito = p.cd_deposito )
    inner join wms.tb_tipo_armazenamento t on ( t.cd_tipo_armazenamento = c.cd_tipo_armazenamento )
    left join wms.tb_produto_deposito pd on ( pd.cd_deposito = p.cd_deposito and pd.nr_produto = p.nr_produto )
    where t.is_palete
      and not coalesce( c.is_cheia, false )
      and not coalesce( c.is_congelada, false )
      and c.tp_situacao <> 7
      and ( c.cd_palete_reservado is null or c.cd_palete_reservado = p.cd_posicao_deposito )
      and ( pd.cd_setor is null or c.cd_setor = pd.cd_setor )
      and not exists ( select 1 from wms.tb_posicao_deposito x where x.cd_posicao_deposito_superior = c.cd_posicao_deposito )
      and not exists ( select 1 from wms.tb_saldo_deposito s where s.cd_posicao_deposito = c.cd_posicao_deposito )
      and not exists ( select 1 from wms.vw_saldo_palete_reserva r
                       where r.cd_celula_reservada = c.cd_posicao_deposito and r.cd_palete <> p.cd_posicao_deposito )
    order by ( c.cd_tipo_armazenamento = pd.cd_tipo_armazenamento ) desc nulls last,
             ( c.tp_classificacao_giro = pd.tp_classificacao_giro ) desc nulls last,
             c.nr_ordem_rota nulls last,
             c.cd_posicao_deposito
    limit 1;
$$;

-- Cell for a product of a mixed pallet: a cell of the depot already keeping the product, else a cell of the product's
-- storage areas (or of its sector and storage type) holding and awaiting no other product; not full, frozen nor
-- deactivated; the first on the route.
create or replace function wms.fn_aux_get_celula_produto ( p_cd_deposito integer,
                                                           p_nr_produto integer )
returns bigint
language sql
stable
as $$
    select x.cd_posicao_deposito
    from ( select c.cd_posicao_deposito, 0 as nr_prioridade, c.nr_ordem_rota
           from wms.tb_celula c
           where c.cd_deposito = p_cd_deposito
             and exists ( select 1 from wms.vw_saldo_celula s where s.cd_celula = c.cd_posicao_deposito and s.nr_produto = p_nr_produto )
           union all
           select c.cd_posicao_deposito, 1, c.nr_ordem_rota
           from wms.tb_celula c
           where c.cd_deposito = p_cd_deposito
             and ( exists ( select 1
                            from wms.tb_celula_area_armazenamento ca
                            inner join wms.tb_produto_area_armazenamento pa on ( pa.cd_area_armazenamento = ca.cd_area_armazenamento )
                            where ca.cd_posicao_deposito = c.cd_posicao_deposito
                              and pa.cd_deposito = p_cd_deposito
                              and pa.nr_produto = p_nr_produto )
                   or exists ( select 1
                               from wms.tb_produto_deposito pd
                               where pd.cd_deposito = p_cd_deposito
                                 and pd.nr_produto = p_nr_produto
                                 and pd.cd_setor = c.cd_setor
                                 and pd.cd_tipo_armazenamento = c.cd_tipo_armazenamento ) )
             and not exists ( select 1 from wms.vw_saldo_celula s where s.cd_celula = c.cd_posicao_deposito and s.nr_produto <> p_nr_produto )
             and not exists ( select 1 from wms.vw_saldo_palete_reserva r
                              where r.cd_celula_reservada = c.cd_posicao_deposito and r.nr_produto <> p_nr_produto ) ) x
    inner join wms.tb_celula c on ( c.cd_posicao_deposito = x.cd_posicao_deposito )
    where not coalesce( c.is_cheia, false )
      and not coalesce( c.is_congelada, false )
      and c.tp_situacao <> 7
    order by x.nr_prioridade, x.nr_ordem_rota nulls last, x.cd_posicao_deposito
    limit 1;
$$;

-- Gives a cell to the pallet that may store into it now: keeps the pallet that has it while that pallet still has
-- stock reserved for the cell, else the first pallet waiting (situation 2) with stock reserved for it, else none.
create or replace function wms.fn_aux_atualizar_reserva_celula ( p_cd_celula bigint )
returns bigint
language plpgsql
as $$
declare
    v_cd_palete bigint;
begin
    select c.cd_palete_reservado into v_cd_palete
    from wms.tb_celula c
    where c.cd_posicao_deposito = p_cd_celula
    for update;

    if v_cd_palete is null
       or not exists ( select 1 from wms.vw_saldo_palete_reserva r
                       where r.cd_palete = v_cd_palete and r.cd_celula_reservada = p_cd_celula and r.tp_situacao_palete = 2 ) then
        select min( r.cd_palete ) into v_cd_palete
        from wms.vw_saldo_palete_reserva r
        where r.cd_celula_reservada = p_cd_celula
          and r.tp_situacao_palete = 2;

        update wms.tb_celula set cd_palete_reservado = v_cd_palete where cd_posicao_deposito = p_cd_celula;
    end if;

    return v_cd_palete;
end;
$$;

-- Reserves the cells of the stock of a pallet waiting to be stored (situation 2) that has none yet: the whole pallet to
-- one cell when p_is_fechado (null: the pallet's is_palete_fechado), else per product / per box. Then opens the cells to
-- the pallet where free. Returns the stock rows reserved.
create or replace function wms.fn_aux_reservar_celulas_palete ( p_cd_palete bigint,
                                                                p_is_fechado boolean default null )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_is_fechado boolean;
    v_cd_celula bigint;
    v_item record;
    v_qt_linhas integer := 0;
    v_qt integer;
begin
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete;
    if not found or v_palete.tp_situacao <> 2 then
        return 0;
    end if;
    v_is_fechado := coalesce( p_is_fechado, v_palete.is_palete_fechado, false );

    if v_is_fechado then
        if exists ( select 1 from wms.vw_saldo_palete_reserva r where r.cd_palete = p_cd_palete and r.cd_celula_reservada is null ) then
            select min( r.cd_celula_reservada ) into v_cd_celula
            from wms.vw_saldo_palete_reserva r
            where r.cd_palete = p_cd_palete;

            v_cd_celula := coalesce( v_cd_celula, wms.fn_aux_get_celula_palete_fechado( p_cd_palete ) );

            if v_cd_celula is not null then
                update wms.tb_saldo_deposito s
                set cd_celula_reservada = v_cd_celula
                where s.cd_posicao_deposito in ( select r.cd_posicao_deposito from wms.vw_saldo_palete_reserva r where r.cd_palete = p_cd_palete );
                get diagnostics v_qt_linhas = row_count;
            end if;
        end if;
    else
        -- boxes go whole: the cell of the box's main product
        for v_item in
            select r.cd_caixa,
                   ( select y.nr_produto from wms.vw_saldo_palete_reserva y where y.cd_caixa = r.cd_caixa
                     order by y.qt_unitario desc, y.nr_produto limit 1 ) as nr_produto
            from wms.vw_saldo_palete_reserva r
            where r.cd_palete = p_cd_palete
              and r.cd_caixa is not null
              and r.cd_celula_reservada is null
            group by r.cd_caixa
            order by r.cd_caixa
        loop
            v_cd_celula := wms.fn_aux_get_celula_produto( v_palete.cd_deposito, v_item.nr_produto );
            if v_cd_celula is not null then
                update wms.tb_saldo_deposito set cd_celula_reservada = v_cd_celula where cd_posicao_deposito = v_item.cd_caixa;
                get diagnostics v_qt = row_count;
                v_qt_linhas := v_qt_linhas + v_qt;
            end if;
        end loop;

        for v_item in
            select distinct r.nr_produto
            from wms.vw_saldo_palete_reserva r
            where r.cd_palete = p_cd_palete
              and r.cd_caixa is null
              and r.cd_celula_reservada is null
            order by r.nr_produto
        loop
            v_cd_celula := wms.fn_aux_get_celula_produto( v_palete.cd_deposito, v_item.nr_produto );
            if v_cd_celula is not null then
                update wms.tb_saldo_deposito
                set cd_celula_reservada = v_cd_celula
                where cd_posicao_deposito = p_cd_palete
                  and nr_produto = v_item.nr_produto
                  and cd_celula_reservada is null;
                get diagnostics v_qt = row_count;
                v_qt_linhas := v_qt_linhas + v_qt;
            end if;
        end loop;
    end if;

    for v_cd_celula in
        select distinct r.cd_celula_reservada from wms.vw_saldo_palete_reserva r
        where r.cd_palete = p_cd_palete and r.cd_celula_reservada is not null
    loop
        perform wms.fn_aux_atualizar_reserva_celula( v_cd_celula );
    end loop;

    return v_qt_linhas;
end;
$$;

-- Frees a pallet left empty by the storage (situation 0, no load, no cell) and passes on the cells it held.
create or replace function wms.fn_aux_liberar_palete_vazio ( p_cd_palete bigint )
returns boolean
language plpgsql
as $$
declare
    v_cd_celula bigint;
begin
    if exists ( select 1 from wms.vw_saldo_palete_reserva r where r.cd_palete = p_cd_palete )
       or exists ( select 1 from wms.tb_caixa cx where cx.cd_posicao_deposito_superior = p_cd_palete ) then
        return false;
    end if;

    update wms.tb_palete
    set tp_situacao = 0,
        cd_carga = null,
        is_palete_fechado = false,
        cd_posicao_deposito_superior = null,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;

    for v_cd_celula in select c.cd_posicao_deposito from wms.tb_celula c where c.cd_palete_reservado = p_cd_palete loop
        perform wms.fn_aux_atualizar_reserva_celula( v_cd_celula );
    end loop;

    return true;
end;
$$;

-- Pallet, locked; raises when it does not exist or is not released for storage (2 Armazenagem).
create or replace function wms.fn_aux_get_palete_armazenar ( p_cd_palete bigint )
returns wms.tb_palete
language plpgsql
as $$
declare
    v_palete wms.tb_palete;
begin
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;
    if v_palete.tp_situacao <> 2 then
        raise exception '[#MSG] O palete % não está liberado para o armazenamento (situação: %).',
            p_cd_palete, wms.fn_aux_ds_situacao_posicao( v_palete.tp_situacao );
    end if;
    return v_palete;
end;
$$;

-- Cell, locked; raises when it does not exist or cannot take goods (frozen or deactivated).
create or replace function wms.fn_aux_get_celula_armazenar ( p_cd_celula bigint )
returns wms.tb_celula
language plpgsql
as $$
declare
    v_celula wms.tb_celula;
begin
    select * into v_celula from wms.tb_celula where cd_posicao_deposito = p_cd_celula for update;
    if not found then
        raise exception '[#MSG] Célula % não cadastrada.', p_cd_celula;
    end if;
    if coalesce( v_celula.is_congelada, false ) then
        raise exception '[#MSG] A célula % está congelada (inventário): não pode receber mercadoria.', p_cd_celula;
    end if;
    if v_celula.tp_situacao = 7 then
        raise exception '[#MSG] A célula % está desativada.', p_cd_celula;
    end if;
    return v_celula;
end;
$$;

-- Whether a cell keeps its goods on pallets (its storage type is_palete).
create or replace function wms.fn_aux_is_celula_palete ( p_cd_celula bigint )
returns boolean
language sql
stable
as $$
    select coalesce( ( select t.is_palete
                       from wms.tb_celula c
                       inner join wms.tb_tipo_armazenamento t on ( t.cd_tipo_armazenamento = c.cd_tipo_armazenamento )
                       where c.cd_posicao_deposito = p_cd_celula ), false );
$$;

-- Raises unless the cell has room for one more pallet (nr_maximo_paletes, one when not set).
create or replace function wms.fn_aux_validar_espaco_palete_celula ( p_cd_celula bigint )
returns void
language plpgsql
as $$
declare
    v_qt_paletes integer;
    v_nr_maximo integer;
begin
    if not wms.fn_aux_is_celula_palete( p_cd_celula ) then
        raise exception '[#MSG] A célula % não armazena paletes.', p_cd_celula;
    end if;

    select count(*) into v_qt_paletes from wms.tb_palete where cd_posicao_deposito_superior = p_cd_celula;
    select greatest( coalesce( nr_maximo_paletes, 1 ), 1 ) into v_nr_maximo from wms.tb_celula where cd_posicao_deposito = p_cd_celula;

    if v_qt_paletes >= v_nr_maximo then
        raise exception '[#MSG] A célula % não tem espaço para mais um palete (máximo %).', p_cd_celula, v_nr_maximo;
    end if;
end;
$$;

-- Marks a pallet cell full when it holds its maximum of pallets, or free again below it.
create or replace function wms.fn_aux_atualizar_celula_cheia ( p_cd_celula bigint )
returns void
language sql
as $$
    update wms.tb_celula c
    set is_cheia = ( select count(*) from wms.tb_palete p where p.cd_posicao_deposito_superior = c.cd_posicao_deposito )
                   >= greatest( coalesce( c.nr_maximo_paletes, 1 ), 1 )
    where c.cd_posicao_deposito = p_cd_celula
      and wms.fn_aux_is_celula_palete( p_cd_celula );
$$;

-- Position that receives goods stored or transferred into a cell: the pallet given (it must be in the cell), else for a
-- pallet cell its only pallet, else the cell itself.
create or replace function wms.fn_aux_get_destino_celula ( p_cd_celula bigint,
                                                           p_cd_palete_destino bigint )
returns bigint
language plpgsql
as $$
declare
    v_qt_paletes integer;
    v_cd_palete bigint;
begin
    if coalesce( p_cd_palete_destino, 0 ) > 0 then
        if not exists ( select 1 from wms.tb_palete
                        where cd_posicao_deposito = p_cd_palete_destino and cd_posicao_deposito_superior = p_cd_celula ) then
            raise exception '[#MSG] O palete % não está na célula %.', p_cd_palete_destino, p_cd_celula;
        end if;
        return p_cd_palete_destino;
    end if;

    if not wms.fn_aux_is_celula_palete( p_cd_celula ) then
        return p_cd_celula;
    end if;

    select count(*), min( cd_posicao_deposito ) into v_qt_paletes, v_cd_palete
    from wms.tb_palete
    where cd_posicao_deposito_superior = p_cd_celula;

    if v_qt_paletes = 0 then
        raise exception '[#MSG] Os itens da célula % devem ser armazenados sobre um palete: informe o palete vazio da célula.', p_cd_celula;
    elsif v_qt_paletes > 1 then
        raise exception '[#MSG] A célula % tem mais do que um palete: informe o palete de destino.', p_cd_celula;
    end if;

    return v_cd_palete;
end;
$$;

-- Moves p_qt_unitario of a product and lot from one position to another (the stock takes the destination's depot).
create or replace function wms.fn_aux_mover_saldo ( p_cd_posicao_origem bigint,
                                                    p_cd_posicao_destino bigint,
                                                    p_nr_produto integer,
                                                    p_cd_lote_deposito integer,
                                                    p_qt_unitario numeric,
                                                    p_cd_usuario_deposito integer )
returns void
language plpgsql
as $$
declare
    v_cd_deposito_origem integer;
    v_cd_deposito_destino integer;
begin
    if coalesce( p_qt_unitario, 0 ) <= 0 then
        raise exception '[#MSG] A quantidade deve ser maior que zero.';
    end if;
    if p_cd_posicao_origem = p_cd_posicao_destino then
        raise exception '[#MSG] A posição de destino deve ser diferente da posição de origem (%).', p_cd_posicao_origem;
    end if;

    select cd_deposito into v_cd_deposito_origem from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_origem;
    select cd_deposito into v_cd_deposito_destino from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_destino;
    if v_cd_deposito_destino is null then
        raise exception '[#MSG] Posição do depósito % não encontrada.', p_cd_posicao_destino;
    end if;

    perform wms.fn_aux_somar_saldo( v_cd_deposito_origem, p_cd_posicao_origem, p_nr_produto, p_cd_lote_deposito, -p_qt_unitario, p_cd_usuario_deposito );
    perform wms.fn_aux_somar_saldo( v_cd_deposito_destino, p_cd_posicao_destino, p_nr_produto, p_cd_lote_deposito, p_qt_unitario, p_cd_usuario_deposito );
end;
$$;

-- Puts a pallet (with its boxes and stock) or a box (with its stock) under another position, in that position's depot.
create or replace function wms.fn_aux_mover_posicao ( p_cd_posicao bigint,
                                                      p_cd_posicao_destino bigint,
                                                      p_tp_situacao smallint,
                                                      p_cd_usuario_deposito integer )
returns void
language plpgsql
as $$
declare
    v_cd_deposito integer;
begin
    select cd_deposito into v_cd_deposito from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_destino;
    if v_cd_deposito is null then
        raise exception '[#MSG] Posição do depósito % não encontrada.', p_cd_posicao_destino;
    end if;

    update wms.tb_palete
    set cd_posicao_deposito_superior = p_cd_posicao_destino, tp_situacao = p_tp_situacao, cd_deposito = v_cd_deposito,
        cd_usuario_deposito = p_cd_usuario_deposito, dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_posicao;

    update wms.tb_caixa
    set cd_posicao_deposito_superior = case when cd_posicao_deposito = p_cd_posicao then p_cd_posicao_destino else cd_posicao_deposito_superior end,
        tp_situacao = p_tp_situacao, cd_deposito = v_cd_deposito,
        cd_usuario_deposito = p_cd_usuario_deposito, dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_posicao
       or cd_posicao_deposito_superior = p_cd_posicao;

    update wms.tb_saldo_deposito
    set cd_deposito = v_cd_deposito, cd_celula_reservada = null, cd_usuario_deposito = p_cd_usuario_deposito,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_posicao
       or cd_posicao_deposito in ( select cd_posicao_deposito from wms.tb_caixa where cd_posicao_deposito_superior = p_cd_posicao );
end;
$$;

-- ===================== armazenamento =====================

-- Called by 004 BusinessPaleteArmazenar.Load for a closed pallet: the cell the pallet goes to. For a pallet waiting to be
-- stored (2) it is its reserved cell, reserved now when it has none (refused when no cell is free); for a pallet in any
-- other situation it is the cell it is in (null when none), so the screen can tell the pallet is not for storage.
create or replace function wms.fn_get_celula_destino_palete ( p_cd_palete bigint )
returns bigint
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_qt_celulas integer;
    v_cd_celula bigint;
begin
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;

    if v_palete.tp_situacao <> 2 then
        return wms.fn_get_cd_celula_posicao_deposito( p_cd_palete );
    end if;

    -- a whole pallet goes to one cell: per-product reservations (a pallet closed after them) are made again
    select count( distinct r.cd_celula_reservada ) into v_qt_celulas
    from wms.vw_saldo_palete_reserva r
    where r.cd_palete = p_cd_palete;

    if v_qt_celulas > 1 or exists ( select 1 from wms.vw_saldo_palete_reserva r where r.cd_palete = p_cd_palete and r.cd_celula_reservada is null ) then
        update wms.tb_saldo_deposito
        set cd_celula_reservada = null
        where cd_posicao_deposito in ( select r.cd_posicao_deposito from wms.vw_saldo_palete_reserva r where r.cd_palete = p_cd_palete );
        for v_cd_celula in select c.cd_posicao_deposito from wms.tb_celula c where c.cd_palete_reservado = p_cd_palete loop
            perform wms.fn_aux_atualizar_reserva_celula( v_cd_celula );
        end loop;
        perform wms.fn_aux_reservar_celulas_palete( p_cd_palete, true );
    end if;

    select min( r.cd_celula_reservada ) into v_cd_celula
    from wms.vw_saldo_palete_reserva r
    where r.cd_palete = p_cd_palete;

    if v_cd_celula is null then
        raise exception '[#MSG] Não existe célula disponível para armazenar o palete %.', p_cd_palete;
    end if;

    return v_cd_celula;
end;
$$;

-- Called by 004 BusinessPaleteArmazenar.Update (frmArmazenarPaleteFechado, frmAlterarEnderecoArmazenamentoPalete): stores
-- a whole pallet waiting to be stored in a cell of its depot (the reserved one or another the operator chose, if it is
-- open to this pallet and has room). With p_cd_palete_destino (> 0) the pallet's goods go onto that pallet of the cell
-- instead and the emptied pallet is freed. The pallet and its boxes become 3 Depositado. Returns the rows changed (1).
create or replace function wms.fn_set_armazenar_palete ( p_cd_palete bigint,
                                                         p_cd_celula bigint,
                                                         p_cd_usuario_deposito integer,
                                                         p_cd_palete_destino bigint )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_celula wms.tb_celula;
    v_item record;
    v_cd_celula bigint;
begin
    v_palete := wms.fn_aux_get_palete_armazenar( p_cd_palete );

    v_celula := wms.fn_aux_get_celula_armazenar( p_cd_celula );
    if v_celula.cd_deposito <> v_palete.cd_deposito then
        raise exception '[#MSG] A célula % é do depósito %, e o palete % do depósito %.',
            p_cd_celula, v_celula.cd_deposito, p_cd_palete, v_palete.cd_deposito;
    end if;
    if v_celula.cd_palete_reservado is not null and v_celula.cd_palete_reservado <> p_cd_palete then
        raise exception '[#MSG] A célula % está reservada para o palete %.', p_cd_celula, v_celula.cd_palete_reservado;
    end if;

    if coalesce( p_cd_palete_destino, 0 ) > 0 then
        if p_cd_palete_destino = p_cd_palete then
            raise exception '[#MSG] O palete de destino deve ser diferente do palete %.', p_cd_palete;
        end if;
        perform wms.fn_aux_get_destino_celula( p_cd_celula, p_cd_palete_destino );
        for v_item in
            select s.nr_produto, s.cd_lote_deposito, s.qt_unitario
            from wms.tb_saldo_deposito s
            where s.cd_posicao_deposito = p_cd_palete and s.qt_unitario > 0
        loop
            perform wms.fn_aux_mover_saldo( p_cd_palete, p_cd_palete_destino, v_item.nr_produto, v_item.cd_lote_deposito,
                                            v_item.qt_unitario, p_cd_usuario_deposito );
        end loop;
        for v_item in select cx.cd_posicao_deposito from wms.tb_caixa cx where cx.cd_posicao_deposito_superior = p_cd_palete loop
            perform wms.fn_aux_mover_posicao( v_item.cd_posicao_deposito, p_cd_palete_destino, 3::smallint, p_cd_usuario_deposito );
        end loop;
        update wms.tb_saldo_deposito set cd_celula_reservada = null
        where cd_posicao_deposito = p_cd_palete_destino
           or cd_posicao_deposito in ( select cd_posicao_deposito from wms.tb_caixa where cd_posicao_deposito_superior = p_cd_palete_destino );
        perform wms.fn_aux_liberar_palete_vazio( p_cd_palete );
    else
        perform wms.fn_aux_validar_espaco_palete_celula( p_cd_celula );
        perform wms.fn_aux_mover_posicao( p_cd_palete, p_cd_celula, 3::smallint, p_cd_usuario_deposito );
        perform wms.fn_aux_atualizar_celula_cheia( p_cd_celula );
    end if;

    for v_cd_celula in
        select c.cd_posicao_deposito from wms.tb_celula c
        where c.cd_palete_reservado = p_cd_palete or c.cd_posicao_deposito = p_cd_celula
    loop
        perform wms.fn_aux_atualizar_reserva_celula( v_cd_celula );
    end loop;

    return 1;
end;
$$;

-- Called by 004 BusinessPaleteArmazenarItensCelula.GetCelulaItens (frmArmazenarPaleteMisto): what the mixed pallet
-- stores in the cell: its products (per lot) and its boxes (one line each, with the box's main product) reserved for the
-- cell. is_informar_palete_destino: the cell keeps goods on pallets and holds more than one, so the operator picks one.
create or replace function wms.fn_get_armazenar_palete_celula_itens ( p_cd_celula bigint,
                                                                      p_cd_palete bigint )
returns table ( cd_palete bigint,
                cd_celula bigint,
                is_informar_palete_destino boolean,
                cd_caixa bigint,
                nm_produto varchar,
                dt_validade date,
                nr_lote_fornecedor varchar,
                nr_produto integer,
                tp_uc integer,
                qt_embalagem integer,
                is_derivado boolean,
                qt_unitario numeric )
language sql
stable
as $$
    with itens as (
        select r.cd_palete, r.cd_caixa, r.nr_produto, r.cd_lote_deposito, r.qt_unitario
        from wms.vw_saldo_palete_reserva r
        where r.cd_palete = p_cd_palete
          and r.cd_celula_reservada = p_cd_celula
          and r.cd_caixa is null
        union all
        ( select distinct on ( r.cd_caixa ) r.cd_palete, r.cd_caixa, r.nr_produto, r.cd_lote_deposito, r.qt_unitario
          from wms.vw_saldo_palete_reserva r
          where r.cd_palete = p_cd_palete
            and r.cd_celula_reservada = p_cd_celula
            and r.cd_caixa is not null
          order by r.cd_caixa, r.qt_unitario desc, r.nr_produto )
    )
    select i.cd_palete,
           p_cd_celula,
           ( wms.fn_aux_is_celula_palete( p_cd_celula )
             and ( select count(*) from wms.tb_palete x where x.cd_posicao_deposito_superior = p_cd_celula ) > 1 ),
           coalesce( i.cd_caixa, 0 ),
           cast( w.nm_produto as varchar ),
           l.dt_validade,
           cast( l.nr_lote_fornecedor as varchar ),
           i.nr_produto,
           w.tp_uc,
           w.qt_embalagem,
           w.is_derivado,
           i.qt_unitario
    from itens i
    left join wms.tb_lote_deposito l on ( l.cd_lote_deposito = i.cd_lote_deposito )
    left join wms.vw_produto_wms w on ( w.nr_produto = i.nr_produto )
    order by i.cd_caixa nulls first, w.nm_produto, l.dt_validade;
$$;

-- Called by 004 BusinessPaleteArmazenarItensCelula.Update for a product of a mixed pallet (frmArmazenarProdutoConfirmacao):
-- moves the quantity of the product and lot from the pallet to the cell (onto the cell's pallet, see
-- wms.fn_aux_get_destino_celula). Only goods reserved for this cell are stored in it. Storing less than the pallet
-- holds ("espaço insuficiente") marks the cell full and reserves another cell for the rest. A pallet left empty is freed.
-- Returns the rows changed (1).
create or replace function wms.fn_set_armazenar_palete_produto ( p_cd_palete bigint,
                                                                 p_cd_celula bigint,
                                                                 p_cd_palete_destino bigint,
                                                                 p_nr_produto integer,
                                                                 p_cd_lote_deposito integer,
                                                                 p_qt_unitario numeric,
                                                                 p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_celula wms.tb_celula;
    v_saldo wms.tb_saldo_deposito%rowtype;
    v_cd_destino bigint;
begin
    v_palete := wms.fn_aux_get_palete_armazenar( p_cd_palete );

    v_celula := wms.fn_aux_get_celula_armazenar( p_cd_celula );

    select * into v_saldo
    from wms.tb_saldo_deposito
    where cd_posicao_deposito = p_cd_palete and nr_produto = p_nr_produto and cd_lote_deposito = p_cd_lote_deposito
    for update;
    if not found or v_saldo.qt_unitario <= 0 then
        raise exception '[#MSG] O produto % (lote %) não está no palete %.', p_nr_produto, p_cd_lote_deposito, p_cd_palete;
    end if;
    if v_saldo.cd_celula_reservada is distinct from p_cd_celula then
        raise exception '[#MSG] O produto % do palete % não é armazenado na célula % (célula reservada: %).',
            p_nr_produto, p_cd_palete, p_cd_celula, coalesce( v_saldo.cd_celula_reservada::text, 'nenhuma' );
    end if;
    if coalesce( p_qt_unitario, 0 ) <= 0 then
        raise exception '[#MSG] A quantidade armazenada deve ser maior que zero.';
    end if;
    if p_qt_unitario > v_saldo.qt_unitario then
        raise exception '[#MSG] A quantidade % é maior que o saldo do produto % no palete (%).', p_qt_unitario, p_nr_produto, v_saldo.qt_unitario;
    end if;

    v_cd_destino := wms.fn_aux_get_destino_celula( p_cd_celula, p_cd_palete_destino );
    perform wms.fn_aux_mover_saldo( p_cd_palete, v_cd_destino, p_nr_produto, p_cd_lote_deposito, p_qt_unitario, p_cd_usuario );

    update wms.tb_saldo_deposito set cd_celula_reservada = null
    where cd_posicao_deposito = v_cd_destino and nr_produto = p_nr_produto and cd_lote_deposito = p_cd_lote_deposito;

    if p_qt_unitario < v_saldo.qt_unitario then
        update wms.tb_celula set is_cheia = true where cd_posicao_deposito = p_cd_celula;
        update wms.tb_saldo_deposito set cd_celula_reservada = null
        where cd_posicao_deposito = p_cd_palete and nr_produto = p_nr_produto and cd_lote_deposito = p_cd_lote_deposito;
        perform wms.fn_aux_reservar_celulas_palete( p_cd_palete, false );
    end if;

    update wms.tb_palete set cd_usuario_deposito = p_cd_usuario, dh_alteracao = current_timestamp where cd_posicao_deposito = p_cd_palete;

    perform wms.fn_aux_atualizar_reserva_celula( p_cd_celula );
    perform wms.fn_aux_liberar_palete_vazio( p_cd_palete );

    return 1;
end;
$$;

-- Called by 004 BusinessPaleteArmazenarItensCelula.Update for a box of a mixed pallet (frmArmazenarCaixa): puts the box,
-- reserved for this cell, in the cell (onto the cell's pallet, see wms.fn_aux_get_destino_celula) as 3 Depositado. A
-- pallet left empty is freed. Returns the rows changed (1).
create or replace function wms.fn_set_armazenar_palete_caixa ( p_cd_palete bigint,
                                                               p_cd_celula bigint,
                                                               p_cd_palete_destino bigint,
                                                               p_cd_caixa bigint,
                                                               p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_celula wms.tb_celula;
    v_cd_destino bigint;
begin
    v_palete := wms.fn_aux_get_palete_armazenar( p_cd_palete );

    v_celula := wms.fn_aux_get_celula_armazenar( p_cd_celula );

    if not exists ( select 1 from wms.tb_caixa where cd_posicao_deposito = p_cd_caixa and cd_posicao_deposito_superior = p_cd_palete ) then
        raise exception '[#MSG] A caixa % não está no palete %.', p_cd_caixa, p_cd_palete;
    end if;
    if not exists ( select 1 from wms.tb_saldo_deposito where cd_posicao_deposito = p_cd_caixa and cd_celula_reservada = p_cd_celula ) then
        raise exception '[#MSG] A caixa % do palete % não é armazenada na célula %.', p_cd_caixa, p_cd_palete, p_cd_celula;
    end if;

    v_cd_destino := wms.fn_aux_get_destino_celula( p_cd_celula, p_cd_palete_destino );
    perform wms.fn_aux_mover_posicao( p_cd_caixa, v_cd_destino, 3::smallint, p_cd_usuario );

    update wms.tb_palete set cd_usuario_deposito = p_cd_usuario, dh_alteracao = current_timestamp where cd_posicao_deposito = p_cd_palete;

    perform wms.fn_aux_atualizar_reserva_celula( p_cd_celula );
    perform wms.fn_aux_liberar_palete_vazio( p_cd_palete );

    return 1;
end;
$$;

-- Called by 004 BusinessPaleteArmazenarItensCelula.VincularPaleteVazioCelula (frmInformarPaleteVazioCelula): places an
-- empty free pallet in a pallet cell that has room, as 3 Depositado in the cell's depot, so goods can be stored on it.
create or replace function wms.fn_set_vinculo_palete_vazio_celula ( p_cd_palete bigint,
                                                                    p_cd_celula bigint,
                                                                    p_cd_usuario integer )
returns boolean
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_celula wms.tb_celula;
begin
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;
    if v_palete.tp_situacao <> 0
       or exists ( select 1 from wms.tb_saldo_deposito where cd_posicao_deposito = p_cd_palete )
       or exists ( select 1 from wms.tb_caixa where cd_posicao_deposito_superior = p_cd_palete ) then
        raise exception '[#MSG] O palete % não está vazio e livre (situação: %): informe um palete vazio.',
            p_cd_palete, wms.fn_aux_ds_situacao_posicao( v_palete.tp_situacao );
    end if;

    v_celula := wms.fn_aux_get_celula_armazenar( p_cd_celula );
    perform wms.fn_aux_validar_espaco_palete_celula( p_cd_celula );

    update wms.tb_palete
    set cd_posicao_deposito_superior = p_cd_celula,
        tp_situacao = 3,
        cd_deposito = v_celula.cd_deposito,
        cd_carga = null,
        cd_usuario_deposito = p_cd_usuario,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;

    perform wms.fn_aux_atualizar_celula_cheia( p_cd_celula );

    return true;
end;
$$;

-- Called by 004 BusinessPaleteArmazenar.AlterarEnderecoArmazenamentoProdutos (frmAlterarEnderecoArmazenamentoProduto):
-- the pallet's goods reserved for the current cell go to the new one (same depot, open to this pallet, not full).
create or replace function wms.fn_set_novo_endereco_armazenamento_produto ( p_cd_palete bigint,
                                                                            p_cd_celula_atual bigint,
                                                                            p_cd_celula_nova bigint )
returns boolean
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_celula wms.tb_celula;
begin
    v_palete := wms.fn_aux_get_palete_armazenar( p_cd_palete );
    if p_cd_celula_nova = p_cd_celula_atual then
        raise exception '[#MSG] O novo local deve ser diferente.';
    end if;
    if not exists ( select 1 from wms.vw_saldo_palete_reserva r where r.cd_palete = p_cd_palete and r.cd_celula_reservada = p_cd_celula_atual ) then
        raise exception '[#MSG] Nenhum item do palete % está reservado para a célula %.', p_cd_palete, p_cd_celula_atual;
    end if;

    v_celula := wms.fn_aux_get_celula_armazenar( p_cd_celula_nova );
    if v_celula.cd_deposito <> v_palete.cd_deposito then
        raise exception '[#MSG] A célula % é do depósito %, e o palete % do depósito %.',
            p_cd_celula_nova, v_celula.cd_deposito, p_cd_palete, v_palete.cd_deposito;
    end if;
    if coalesce( v_celula.is_cheia, false ) then
        raise exception '[#MSG] A célula % está cheia.', p_cd_celula_nova;
    end if;
    if v_celula.cd_palete_reservado is not null and v_celula.cd_palete_reservado <> p_cd_palete then
        raise exception '[#MSG] A célula % está reservada para o palete %.', p_cd_celula_nova, v_celula.cd_palete_reservado;
    end if;

    update wms.tb_saldo_deposito
    set cd_celula_reservada = p_cd_celula_nova
    where cd_celula_reservada = p_cd_celula_atual
      and cd_posicao_deposito in ( select r.cd_posicao_deposito from wms.vw_saldo_palete_reserva r where r.cd_palete = p_cd_palete );

    update wms.tb_celula set cd_palete_reservado = p_cd_palete where cd_posicao_deposito = p_cd_celula_nova;
    perform wms.fn_aux_atualizar_reserva_celula( p_cd_celula_atual );

    return true;
end;
$$;

-- ===================== transferências =====================

-- Raises unless the destination depot fits the transfer type: 0 the transfer's own depot; 1 an exchange/damage depot of
-- the same store; 2 a normal depot of the same store.
create or replace function wms.fn_aux_validar_deposito_transferencia ( p_tp_transferencia smallint,
                                                                       p_cd_deposito_transferencia integer,
                                                                       p_cd_deposito_destino integer )
returns void
language plpgsql
as $$
declare
    v_origem wms.tb_deposito%rowtype;
    v_destino wms.tb_deposito%rowtype;
begin
    select * into v_origem from wms.tb_deposito where cd_deposito = p_cd_deposito_transferencia;
    select * into v_destino from wms.tb_deposito where cd_deposito = p_cd_deposito_destino;

    if p_tp_transferencia = 0 and p_cd_deposito_destino is distinct from p_cd_deposito_transferencia then
        raise exception '[#MSG] A transferência para outro endereço é feita dentro do depósito %: o destino é do depósito %.',
            p_cd_deposito_transferencia, p_cd_deposito_destino;
    elsif p_tp_transferencia = 1 and ( not coalesce( v_destino.is_troca_avaria, false ) or v_destino.nr_loja is distinct from v_origem.nr_loja ) then
        raise exception '[#MSG] O destino da transferência para troca ou avaria deve ser um depósito de troca e avaria da loja %.', v_origem.nr_loja;
    elsif p_tp_transferencia = 2 and ( coalesce( v_destino.is_troca_avaria, true ) or v_destino.nr_loja is distinct from v_origem.nr_loja ) then
        raise exception '[#MSG] O destino da transferência para o depósito original deve ser um depósito normal (não de troca e avaria) da loja %.', v_origem.nr_loja;
    end if;
end;
$$;

-- Open transfer of a pallet, locked; raises when the transfer is not open or the pallet is not in it.
create or replace function wms.fn_aux_get_transferencia_aberta ( p_cd_transferencia_posicao integer,
                                                                 p_cd_palete bigint )
returns wms.tb_transferencia_posicao
language plpgsql
as $$
declare
    v_transferencia wms.tb_transferencia_posicao;
begin
    select * into v_transferencia from wms.tb_transferencia_posicao where cd_transferencia_posicao = p_cd_transferencia_posicao for update;
    if not found then
        raise exception '[#MSG] Transferência % não encontrada.', p_cd_transferencia_posicao;
    end if;
    if v_transferencia.tp_situacao <> 0 then
        raise exception '[#MSG] A transferência % já foi finalizada.', p_cd_transferencia_posicao;
    end if;
    if not exists ( select 1 from wms.tb_palete
                    where cd_posicao_deposito = p_cd_palete and cd_transferencia_posicao = p_cd_transferencia_posicao ) then
        raise exception '[#MSG] O palete % não pertence à transferência %.', p_cd_palete, p_cd_transferencia_posicao;
    end if;
    return v_transferencia;
end;
$$;

-- Ends a transfer: situation 1 Finalizado, the pallet leaves it.
create or replace function wms.fn_aux_finalizar_transferencia ( p_cd_transferencia_posicao integer,
                                                                p_cd_usuario integer )
returns void
language sql
as $$
    update wms.tb_transferencia_posicao
    set tp_situacao = 1, dh_finalizado = current_timestamp, cd_usuario_deposito = p_cd_usuario
    where cd_transferencia_posicao = p_cd_transferencia_posicao;

    update wms.tb_palete
    set cd_transferencia_posicao = null
    where cd_transferencia_posicao = p_cd_transferencia_posicao;
$$;

-- Locks a pallet for a transfer of the given type: its open transfer of that type (null when it has none open); refused
-- when the pallet does not exist or is in an open transfer of another type.
create or replace function wms.fn_aux_get_transferencia_aberta_palete ( p_cd_palete bigint,
                                                                        p_tp_transferencia smallint )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_transferencia wms.tb_transferencia_posicao%rowtype;
begin
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;

    if v_palete.cd_transferencia_posicao is not null then
        select * into v_transferencia from wms.tb_transferencia_posicao where cd_transferencia_posicao = v_palete.cd_transferencia_posicao;
        if v_transferencia.tp_situacao = 0 then
            if v_transferencia.tp_transferencia <> p_tp_transferencia then
                raise exception '[#MSG] O palete % já está na transferência % de outro tipo.', p_cd_palete, v_transferencia.cd_transferencia_posicao;
            end if;
            return v_transferencia.cd_transferencia_posicao;
        end if;
    end if;

    return null;
end;
$$;

-- Called by 004 BusinessTransferenciaPosicaoPalete.GetTransferenciaPosicaoPalete (frmTransferirPaleteFechado*): the open
-- transfer of a closed pallet, or a new one. The pallet must be stored (3 Depositado); it leaves its cell and goes to
-- 8 Transferência (listed as pending until placed). A pallet already in an open transfer of the same type gets that one back.
create or replace function wms.fn_get_transferencia_palete_fechado ( p_cd_palete bigint,
                                                                     p_tp_transferencia smallint,
                                                                     p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_cd_transferencia integer;
    v_transferencia wms.tb_transferencia_posicao%rowtype;
    v_cd_celula bigint;
begin
    v_cd_transferencia := wms.fn_aux_get_transferencia_aberta_palete( p_cd_palete, p_tp_transferencia );
    if v_cd_transferencia is not null then
        return v_cd_transferencia;
    end if;
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete;

    if v_palete.tp_situacao <> 3 then
        raise exception '[#MSG] O palete % não está depositado (situação: %): somente paletes armazenados podem ser transferidos.',
            p_cd_palete, wms.fn_aux_ds_situacao_posicao( v_palete.tp_situacao );
    end if;

    insert into wms.tb_transferencia_posicao ( tp_transferencia, cd_deposito, tp_situacao, cd_usuario_deposito )
    values ( p_tp_transferencia, v_palete.cd_deposito, 0, p_cd_usuario )
    returning * into v_transferencia;

    v_cd_celula := wms.fn_get_cd_celula_posicao_deposito( p_cd_palete );

    update wms.tb_palete
    set tp_situacao = 8,
        cd_transferencia_posicao = v_transferencia.cd_transferencia_posicao,
        cd_posicao_deposito_superior = null,
        cd_usuario_deposito = p_cd_usuario,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;

    update wms.tb_caixa set tp_situacao = 8, dh_alteracao = current_timestamp where cd_posicao_deposito_superior = p_cd_palete;

    if v_cd_celula is not null then
        perform wms.fn_aux_atualizar_celula_cheia( v_cd_celula );
    end if;

    return v_transferencia.cd_transferencia_posicao;
end;
$$;

-- Called by 004 BusinessTransferenciaPosicaoPalete.gravar (frmTransferirPaleteFechadoConfirmar): places the pallet of an
-- open transfer in the scanned pallet cell (its depot must fit the transfer type; room, not frozen, not reserved for
-- another pallet). The pallet, its boxes and stock take the cell's depot and become 3 Depositado; the transfer ends.
-- Returns the rows changed (1).
create or replace function wms.fn_set_transferencia_palete_fechado ( p_cd_transferencia_posicao integer,
                                                                     p_cd_palete bigint,
                                                                     p_cd_celula bigint,
                                                                     p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_transferencia wms.tb_transferencia_posicao;
    v_celula wms.tb_celula;
begin
    v_transferencia := wms.fn_aux_get_transferencia_aberta( p_cd_transferencia_posicao, p_cd_palete );
    v_celula := wms.fn_aux_get_celula_armazenar( p_cd_celula );

    perform wms.fn_aux_validar_deposito_transferencia( v_transferencia.tp_transferencia, v_transferencia.cd_deposito, v_celula.cd_deposito );
    if v_celula.cd_palete_reservado is not null and v_celula.cd_palete_reservado <> p_cd_palete then
        raise exception '[#MSG] A célula % está reservada para o palete %.', p_cd_celula, v_celula.cd_palete_reservado;
    end if;
    perform wms.fn_aux_validar_espaco_palete_celula( p_cd_celula );

    perform wms.fn_aux_mover_posicao( p_cd_palete, p_cd_celula, 3::smallint, p_cd_usuario );
    perform wms.fn_aux_atualizar_celula_cheia( p_cd_celula );
    perform wms.fn_aux_finalizar_transferencia( p_cd_transferencia_posicao, p_cd_usuario );

    return 1;
end;
$$;

-- Called by 004 BusinessTransferenciaPosicaoPaleteMisto.GetTransferenciaPosicaoPaleteMisto (frmTransferirPaleteMisto*):
-- the open transfer of the pallet, or a new one in the operator's depot on an empty free pallet of that depot, which goes
-- to 8 Transferência to collect boxes and products.
create or replace function wms.fn_get_transferencia_palete_misto ( p_cd_deposito integer,
                                                                   p_cd_palete bigint,
                                                                   p_tp_transferencia smallint,
                                                                   p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_cd_transferencia integer;
    v_transferencia wms.tb_transferencia_posicao%rowtype;
begin
    v_cd_transferencia := wms.fn_aux_get_transferencia_aberta_palete( p_cd_palete, p_tp_transferencia );
    if v_cd_transferencia is not null then
        return v_cd_transferencia;
    end if;
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete;

    if v_palete.tp_situacao <> 0
       or exists ( select 1 from wms.tb_saldo_deposito where cd_posicao_deposito = p_cd_palete )
       or exists ( select 1 from wms.tb_caixa where cd_posicao_deposito_superior = p_cd_palete ) then
        raise exception '[#MSG] O palete % não está vazio e livre (situação: %): utilize um palete vazio para a transferência.',
            p_cd_palete, wms.fn_aux_ds_situacao_posicao( v_palete.tp_situacao );
    end if;
    if v_palete.cd_deposito <> p_cd_deposito then
        raise exception '[#MSG] O palete % pertence ao depósito %, e o seu usuário está utilizando o depósito %.',
            p_cd_palete, v_palete.cd_deposito, p_cd_deposito;
    end if;

    insert into wms.tb_transferencia_posicao ( tp_transferencia, cd_deposito, tp_situacao, cd_usuario_deposito )
    values ( p_tp_transferencia, p_cd_deposito, 0, p_cd_usuario )
    returning * into v_transferencia;

    update wms.tb_palete
    set tp_situacao = 8,
        cd_transferencia_posicao = v_transferencia.cd_transferencia_posicao,
        cd_posicao_deposito_superior = null,
        cd_carga = null,
        cd_usuario_deposito = p_cd_usuario,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;

    return v_transferencia.cd_transferencia_posicao;
end;
$$;

-- Ends a mixed-pallet transfer whose pallet is left empty (the pallet is free again).
create or replace function wms.fn_aux_finalizar_transferencia_misto ( p_cd_transferencia_posicao integer,
                                                                      p_cd_palete bigint,
                                                                      p_cd_usuario integer )
returns boolean
language plpgsql
as $$
begin
    if exists ( select 1 from wms.tb_saldo_deposito where cd_posicao_deposito = p_cd_palete )
       or exists ( select 1 from wms.tb_caixa where cd_posicao_deposito_superior = p_cd_palete ) then
        return false;
    end if;

    perform wms.fn_aux_finalizar_transferencia( p_cd_transferencia_posicao, p_cd_usuario );
    update wms.tb_palete set tp_situacao = 0, dh_alteracao = current_timestamp where cd_posicao_deposito = p_cd_palete;
    return true;
end;
$$;

-- Raises unless goods of the position may be taken into a transfer of the given depot and type: a stored pallet or box,
-- or a cell, of a depot of the same store (of the transfer's own depot for a transfer to another address).
create or replace function wms.fn_aux_validar_origem_transferencia ( p_cd_posicao_deposito bigint,
                                                                     p_transferencia wms.tb_transferencia_posicao )
returns wms.tb_posicao_deposito
language plpgsql
as $$
declare
    v_posicao wms.tb_posicao_deposito;
begin
    select * into v_posicao from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_deposito for update;
    if not found then
        raise exception '[#MSG] Posição do depósito % não encontrada.', p_cd_posicao_deposito;
    end if;
    if ( v_posicao.tp_posicao_deposito in ( 1, 2 ) and v_posicao.tp_situacao <> 3 )
       or ( v_posicao.tp_posicao_deposito = 0 and v_posicao.tp_situacao = 7 ) then
        raise exception '[#MSG] A posição % não está depositada (situação: %).',
            p_cd_posicao_deposito, wms.fn_aux_ds_situacao_posicao( v_posicao.tp_situacao );
    end if;
    if p_transferencia.tp_transferencia = 0 and v_posicao.cd_deposito <> p_transferencia.cd_deposito then
        raise exception '[#MSG] A posição % é do depósito %, e a transferência do depósito %.',
            p_cd_posicao_deposito, v_posicao.cd_deposito, p_transferencia.cd_deposito;
    end if;
    if ( select nr_loja from wms.tb_deposito where cd_deposito = v_posicao.cd_deposito )
       is distinct from ( select nr_loja from wms.tb_deposito where cd_deposito = p_transferencia.cd_deposito ) then
        raise exception '[#MSG] A posição % é de um depósito de outra loja.', p_cd_posicao_deposito;
    end if;
    return v_posicao;
end;
$$;

-- Position that receives goods transferred into p_cd_posicao_destino: a cell (onto its pallet for a pallet cell), a
-- stored pallet or a stored box, other than the transfer pallet; its depot must fit the transfer type.
create or replace function wms.fn_aux_get_destino_transferencia ( p_cd_posicao_destino bigint,
                                                                  p_cd_palete bigint,
                                                                  p_transferencia wms.tb_transferencia_posicao,
                                                                  p_is_caixa boolean )
returns bigint
language plpgsql
as $$
declare
    v_posicao wms.tb_posicao_deposito;
    v_cd_destino bigint;
begin
    select * into v_posicao from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_destino;
    if not found then
        raise exception '[#MSG] Posição do depósito % não encontrada.', p_cd_posicao_destino;
    end if;

    perform wms.fn_aux_validar_deposito_transferencia( p_transferencia.tp_transferencia, p_transferencia.cd_deposito, v_posicao.cd_deposito );

    if v_posicao.tp_posicao_deposito = 0 then
        perform wms.fn_aux_get_celula_armazenar( p_cd_posicao_destino );
        v_cd_destino := wms.fn_aux_get_destino_celula( p_cd_posicao_destino, null );
    else
        if v_posicao.tp_situacao <> 3 then
            raise exception '[#MSG] A posição de destino % não está depositada (situação: %).',
                p_cd_posicao_destino, wms.fn_aux_ds_situacao_posicao( v_posicao.tp_situacao );
        end if;
        if p_is_caixa and v_posicao.tp_posicao_deposito = 2 then
            raise exception '[#MSG] Uma caixa não pode ser colocada dentro de outra caixa (%).', p_cd_posicao_destino;
        end if;
        v_cd_destino := p_cd_posicao_destino;
    end if;

    if v_cd_destino = p_cd_palete then
        raise exception '[#MSG] O destino deve ser diferente do palete de transferência %.', p_cd_palete;
    end if;

    return v_cd_destino;
end;
$$;

-- Called by 004 BusinessTransferenciaPosicaoPaleteMistoItemCX.gravar (Add caixa, frmTransferirPaleteMistoAddCaixa): takes
-- a stored box (with its stock) onto the transfer pallet. Returns the rows changed (1).
create or replace function wms.fn_add_caixa_transferencia_palete_misto ( p_cd_transferencia_posicao integer,
                                                                         p_cd_palete bigint,
                                                                         p_cd_caixa bigint,
                                                                         p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_transferencia wms.tb_transferencia_posicao;
    v_caixa wms.tb_posicao_deposito;
    v_cd_celula bigint;
begin
    v_transferencia := wms.fn_aux_get_transferencia_aberta( p_cd_transferencia_posicao, p_cd_palete );

    if not exists ( select 1 from wms.tb_caixa where cd_posicao_deposito = p_cd_caixa ) then
        raise exception '[#MSG] Caixa % não encontrada.', p_cd_caixa;
    end if;
    v_caixa := wms.fn_aux_validar_origem_transferencia( p_cd_caixa, v_transferencia );

    v_cd_celula := wms.fn_get_cd_celula_posicao_deposito( p_cd_caixa );

    update wms.tb_caixa
    set cd_posicao_deposito_superior = p_cd_palete,
        tp_situacao = 8,
        cd_usuario_deposito = p_cd_usuario,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_caixa;

    if v_cd_celula is not null then
        update wms.tb_celula set is_cheia = false
        where cd_posicao_deposito = v_cd_celula and not wms.fn_aux_is_celula_palete( v_cd_celula );
    end if;

    return 1;
end;
$$;

-- Called by 004 BusinessTransferenciaPosicaoPaleteMistoItemCX.gravar (Trans caixa, frmTransferirPaleteMistoTransCaixa*):
-- puts a box of the transfer pallet in the destination (see wms.fn_aux_get_destino_transferencia) as 3 Depositado in the
-- destination's depot. The transfer ends when its pallet is left empty. Returns the rows changed (1).
create or replace function wms.fn_set_transferencia_palete_misto_caixa ( p_cd_transferencia_posicao integer,
                                                                         p_cd_palete bigint,
                                                                         p_cd_caixa bigint,
                                                                         p_cd_posicao_destino bigint,
                                                                         p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_transferencia wms.tb_transferencia_posicao;
    v_cd_destino bigint;
begin
    v_transferencia := wms.fn_aux_get_transferencia_aberta( p_cd_transferencia_posicao, p_cd_palete );

    if not exists ( select 1 from wms.tb_caixa where cd_posicao_deposito = p_cd_caixa and cd_posicao_deposito_superior = p_cd_palete ) then
        raise exception '[#MSG] A caixa % não está no palete de transferência %.', p_cd_caixa, p_cd_palete;
    end if;

    v_cd_destino := wms.fn_aux_get_destino_transferencia( p_cd_posicao_destino, p_cd_palete, v_transferencia, true );
    perform wms.fn_aux_mover_posicao( p_cd_caixa, v_cd_destino, 3::smallint, p_cd_usuario );
    perform wms.fn_aux_finalizar_transferencia_misto( p_cd_transferencia_posicao, p_cd_palete, p_cd_usuario );

    return 1;
end;
$$;

-- Called by 004 BusinessTransferenciaPosicaoPaleteMistoItemPR.gravar (Add produto, frmTransferirPaleteMistoProdutoDados):
-- takes a quantity of a product and lot from a stored position onto the transfer pallet. Returns the rows changed (1).
create or replace function wms.fn_add_produto_transferencia_palete_misto ( p_cd_transferencia_posicao integer,
                                                                           p_cd_posicao_origem bigint,
                                                                           p_nr_produto integer,
                                                                           p_cd_lote_deposito integer,
                                                                           p_qt_unitario numeric,
                                                                           p_cd_palete bigint,
                                                                           p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_transferencia wms.tb_transferencia_posicao;
    v_posicao wms.tb_posicao_deposito;
    v_cd_celula bigint;
begin
    v_transferencia := wms.fn_aux_get_transferencia_aberta( p_cd_transferencia_posicao, p_cd_palete );
    v_posicao := wms.fn_aux_validar_origem_transferencia( p_cd_posicao_origem, v_transferencia );

    if p_cd_posicao_origem = p_cd_palete then
        raise exception '[#MSG] A origem deve ser diferente do palete de transferência %.', p_cd_palete;
    end if;

    perform wms.fn_aux_mover_saldo( p_cd_posicao_origem, p_cd_palete, p_nr_produto, p_cd_lote_deposito, p_qt_unitario, p_cd_usuario );

    v_cd_celula := wms.fn_get_cd_celula_posicao_deposito( p_cd_posicao_origem );
    if v_cd_celula is not null then
        update wms.tb_celula set is_cheia = false
        where cd_posicao_deposito = v_cd_celula and not wms.fn_aux_is_celula_palete( v_cd_celula );
    end if;

    return 1;
end;
$$;

-- Called by 004 BusinessTransferenciaPosicaoPaleteMistoItemPR.gravar (Trans produto): moves a quantity of a product and
-- lot from the transfer pallet to the destination (see wms.fn_aux_get_destino_transferencia). The transfer ends when its
-- pallet is left empty. Returns the rows changed (1).
create or replace function wms.fn_set_transferencia_palete_misto_produto ( p_cd_transferencia_posicao integer,
                                                                           p_cd_palete bigint,
                                                                           p_nr_produto integer,
                                                                           p_cd_lote_deposito integer,
                                                                           p_qt_unitario numeric,
                                                                           p_cd_posicao_destino bigint,
                                                                           p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_transferencia wms.tb_transferencia_posicao;
    v_cd_destino bigint;
begin
    v_transferencia := wms.fn_aux_get_transferencia_aberta( p_cd_transferencia_posicao, p_cd_palete );

    if not exists ( select 1 from wms.tb_saldo_deposito
                    where cd_posicao_deposito = p_cd_palete and nr_produto = p_nr_produto and cd_lote_deposito = p_cd_lote_deposito ) then
        raise exception '[#MSG] O produto % (lote %) não está no palete de transferência %.', p_nr_produto, p_cd_lote_deposito, p_cd_palete;
    end if;

    v_cd_destino := wms.fn_aux_get_destino_transferencia( p_cd_posicao_destino, p_cd_palete, v_transferencia, false );
    perform wms.fn_aux_mover_saldo( p_cd_palete, v_cd_destino, p_nr_produto, p_cd_lote_deposito, p_qt_unitario, p_cd_usuario );
    perform wms.fn_aux_finalizar_transferencia_misto( p_cd_transferencia_posicao, p_cd_palete, p_cd_usuario );

    return 1;
end;
$$;
