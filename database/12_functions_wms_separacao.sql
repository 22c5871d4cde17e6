-- Functions of the picking jobs (separação para palete misto, separação de palete fechado) and of the
-- replenishment job (ressuprimento).
-- Refused cases raise an exception whose text carries the "[#MSG]" marker (006 MExceptionHelper shows the text after it).
-- Uses from 10_/11_: wms.fn_aux_mover_saldo, wms.fn_aux_mover_posicao, wms.fn_aux_atualizar_celula_cheia,
-- wms.fn_aux_get_celula_armazenar, wms.fn_aux_validar_espaco_palete_celula, wms.fn_aux_ds_situacao_posicao,
-- wms.fn_get_cd_celula_posicao_deposito.
--
-- A separation (wms.tb_separacao, TipoSituacaoSeparacao 0 Nenhum, 1 EmProcesso, 2 Concluida) is made from separation
-- requests (wms.tb_separacao_solicitada) of one origin, origin store and destination. Its items (wms.tb_separacao_item)
-- are reserved on the depot's stock (wms.tb_separacao_item_reserva: position, product, lot, qt_reservada), oldest expiry
-- first, leaving out stock of frozen or deactivated cells, stock marked suspect (dh_suspeito) and stock already reserved
-- by another separation. What is picked is added to qt_separada; the pending quantity is qt_reservada - qt_separada.
-- A reserved position is picked whole when the separation reserves all its stock: a closed pallet (is_palete_fechado)
-- goes whole to shipping, a box goes whole onto the operator's picking pallet; anything else is picked by product.
-- The operator's picking pallet is in situation 4 Separação, bound to the separation (cd_separacao) and to the sector
-- of the cells it takes goods from (cd_setor); closing it sends it to 5 Expedição with the separation's destination.
-- An item not found marks its stock suspect (it goes to the cell inventory, wms.vw_celula_pendente_inventario) and
-- is reserved again on other stock where there is some.

-- ===================== auxiliares =====================

-- Separation in process, locked; raises when it does not exist or is not in process.
create or replace function wms.fn_aux_sep_get_separacao ( p_cd_separacao integer )
returns wms.tb_separacao
language plpgsql
as $$
declare
    v_separacao wms.tb_separacao;
begin
    select * into v_separacao from wms.tb_separacao where cd_separacao = p_cd_separacao for update;
    if not found then
        raise exception '[#MSG] Separação % não encontrada.', p_cd_separacao;
    end if;
    if v_separacao.tp_situacao <> 1 then
        raise exception '[#MSG] A separação % não está em processo de separação.', p_cd_separacao;
    end if;
    return v_separacao;
end;
$$;

-- Reserves on the depot's stock what the items of a separation still lack (item quantity less its pending and picked
-- reservations): oldest expiry first, then along the route. Returns the quantity reserved now.
create or replace function wms.fn_aux_sep_reservar ( p_cd_separacao integer )
returns numeric
language plpgsql
as $$
declare
    v_separacao wms.tb_separacao;
    v_item record;
    v_saldo record;
    v_qt_falta numeric;
    v_qt numeric;
    v_qt_total numeric := 0;
begin
    select * into v_separacao from wms.tb_separacao where cd_separacao = p_cd_separacao;

    for v_item in
        select i.nr_produto,
               i.qt_unitario - coalesce( ( select sum( r.qt_reservada )
                                           from wms.tb_separacao_item_reserva r
                                           where r.cd_separacao = i.cd_separacao and r.nr_produto = i.nr_produto ), 0 ) as qt_falta
        from wms.tb_separacao_item i
        where i.cd_separacao = p_cd_separacao
    loop
        v_qt_falta := v_item.qt_falta;
        continue when v_qt_falta <= 0;

        for v_saldo in
            select s.cd_posicao_deposito, s.cd_lote_deposito,
                   s.qt_unitario - coalesce( ( select sum( r.qt_reservada - coalesce( r.qt_separada, 0 ) )
                                               from wms.tb_separacao_item_reserva r
                                               where r.cd_posicao_deposito = s.cd_posicao_deposito
                                                 and r.nr_produto = s.nr_produto
                                                 and r.cd_lote_deposito = s.cd_lote_deposito ), 0 ) as qt_disponivel
            from wms.tb_saldo_deposito s
            left join wms.tb_lote_deposito l on ( l.cd_lote_deposito = s.cd_lote_deposito )
            left join wms.tb_caixa cx on ( cx.cd_posicao_deposito = s.cd_posicao_deposito )
            left join wms.tb_palete pa on ( pa.cd_posicao_deposito = coalesce( cx.cd_posicao_deposito_superior, s.cd_posicao_deposito ) )
            inner join wms.tb_celula ce on ( ce.cd_posicao_deposito = coalesce( pa.cd_posicao_deposito_superior, cx.cd_posicao_deposito_superior, s.cd_posicao_deposito ) )
            where s.cd_deposito = v_separacao.cd_deposito
              and s.nr_produto = v_item.nr_produto
              and s.qt_unitario > 0
              and s.dh_suspeito is null
              and not coalesce( ce.is_congelada, false )
              and ce.tp_situacao <> 7
              and ( pa.cd_posicao_deposito is null or pa.tp_situacao = 3 )
              and ( cx.cd_posicao_deposito is null or cx.tp_situacao = 3 )
            order by coalesce( l.dt_validade, s.dt_validade ) nulls last, ce.nr_ordem_rota nulls last, s.cd_posicao_deposito
        loop
            exit when v_qt_falta <= 0;
            continue when v_saldo.qt_disponivel <= 0;

            v_qt := least( v_qt_falta, v_saldo.qt_disponivel );

            update wms.tb_separacao_item_reserva
            set qt_reservada = qt_reservada + v_qt
            where cd_separacao = p_cd_separacao
              and cd_posicao_deposito = v_saldo.cd_posicao_deposito
              and nr_produto = v_item.nr_produto
              and cd_lote_deposito = v_saldo.cd_lote_deposito;

            if not found then
                insert into wms.tb_separacao_item_reserva ( cd_lote_deposito, cd_posicao_deposito, cd_separacao,
                                                            cd_usuario_deposito_separacao, nr_produto, qt_reservada, qt_separada )
                values ( v_saldo.cd_lote_deposito, v_saldo.cd_posicao_deposito, p_cd_separacao, null, v_item.nr_produto, v_qt, 0 );
            end if;

            v_qt_falta := v_qt_falta - v_qt;
            v_qt_total := v_qt_total + v_qt;
        end loop;
    end loop;

    return v_qt_total;
end;
$$;

-- Concludes a separation (2) when nothing reserved is pending and no picking pallet of it is open. Returns whether it
-- was concluded now.
create or replace function wms.fn_aux_sep_concluir ( p_cd_separacao integer )
returns boolean
language plpgsql
as $$
begin
    if exists ( select 1 from wms.tb_separacao_item_reserva r
                where r.cd_separacao = p_cd_separacao and r.qt_reservada - coalesce( r.qt_separada, 0 ) > 0 )
       or exists ( select 1 from wms.tb_palete p where p.cd_separacao = p_cd_separacao and p.tp_situacao = 4 ) then
        return false;
    end if;

    update wms.tb_separacao
    set tp_situacao = 2, dh_alt = current_timestamp
    where cd_separacao = p_cd_separacao and tp_situacao = 1;

    return found;
end;
$$;

-- Sector of the cell holding a position.
create or replace function wms.fn_aux_sep_get_setor_posicao ( p_cd_posicao_deposito bigint )
returns integer
language sql
stable
as $$
    select c.cd_setor from wms.tb_celula c where c.cd_posicao_deposito = wms.fn_get_cd_celula_posicao_deposito( p_cd_posicao_deposito );
$$;

-- Prepares the operator's picking pallet for goods of a sector: a free pallet (0) or the operator's pallet of this
-- separation (4) of the separation's depot, not closed, of the same sector; an operator uses one pallet a separation at a
-- time. The pallet becomes 4 Separação, bound to the separation, the operator and the sector.
create or replace function wms.fn_aux_sep_preparar_palete ( p_separacao wms.tb_separacao,
                                                           p_cd_palete bigint,
                                                           p_cd_setor integer,
                                                           p_cd_usuario_deposito integer )
returns void
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_cd_outro bigint;
begin
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;

    if v_palete.tp_situacao = 4 then
        if v_palete.cd_separacao is distinct from p_separacao.cd_separacao then
            raise exception '[#MSG] O palete % está sendo utilizado na separação %.', p_cd_palete, v_palete.cd_separacao;
        end if;
        if v_palete.cd_usuario_deposito is distinct from p_cd_usuario_deposito then
            raise exception '[#MSG] O palete % está sendo utilizado por outro operador (%).', p_cd_palete, v_palete.cd_usuario_deposito;
        end if;
    elsif v_palete.tp_situacao = 0 then
        if exists ( select 1 from wms.tb_saldo_deposito s where s.cd_posicao_deposito = p_cd_palete )
           or exists ( select 1 from wms.tb_caixa cx where cx.cd_posicao_deposito_superior = p_cd_palete ) then
            raise exception '[#MSG] O palete % não está vazio: utilize um palete vazio para a separação.', p_cd_palete;
        end if;
    else
        raise exception '[#MSG] Situação do palete % inválida para ser utilizada durante o processo de separação (%).',
            p_cd_palete, wms.fn_aux_ds_situacao_posicao( v_palete.tp_situacao );
    end if;

    if coalesce( v_palete.is_palete_fechado, false ) then
        raise exception '[#MSG] O palete % é um palete fechado: não pode receber itens da separação.', p_cd_palete;
    end if;

    if v_palete.cd_setor is not null and v_palete.tp_situacao = 4 and p_cd_setor is not null and v_palete.cd_setor <> p_cd_setor then
        raise exception '[#MSG] O palete % é do setor %, e o item está no setor %. Encerre o palete para separar itens de outro setor.',
            p_cd_palete, v_palete.cd_setor, p_cd_setor;
    end if;

    select p.cd_posicao_deposito into v_cd_outro
    from wms.tb_palete p
    where p.cd_separacao = p_separacao.cd_separacao
      and p.cd_usuario_deposito = p_cd_usuario_deposito
      and p.tp_situacao = 4
      and p.cd_posicao_deposito <> p_cd_palete
    limit 1;
    if v_cd_outro is not null then
        raise exception '[#MSG] Seu operador está utilizando o palete % na separação %. Encerre o palete % para utilizar o %.',
            v_cd_outro, p_separacao.cd_separacao, v_cd_outro, p_cd_palete;
    end if;

    update wms.tb_palete
    set tp_situacao = 4,
        cd_separacao = p_separacao.cd_separacao,
        cd_deposito = p_separacao.cd_deposito,
        cd_usuario_deposito = p_cd_usuario_deposito,
        cd_setor = case when tp_situacao = 4 then coalesce( cd_setor, p_cd_setor ) else p_cd_setor end,
        cd_posicao_deposito_superior = null,
        is_palete_fechado = false,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;
end;
$$;

-- Takes out the pending reservations of a separation on some stock that was not found: the stock is marked suspect
-- (cell inventory), the reservations keep only what was already picked, and the missing quantity is reserved again on
-- other stock. p_cd_palete / p_cd_caixa: every reservation on the pallet (and its boxes) / the box; else the product
-- and lot on p_cd_posicao_deposito. Returns the reservation rows taken out.
create or replace function wms.fn_aux_sep_nao_encontrada ( p_cd_separacao integer,
                                                          p_cd_palete bigint,
                                                          p_cd_caixa bigint,
                                                          p_cd_posicao_deposito bigint,
                                                          p_nr_produto integer,
                                                          p_cd_lote_deposito integer,
                                                          p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_separacao wms.tb_separacao;
    v_qt_linhas integer;
begin
    v_separacao := wms.fn_aux_sep_get_separacao( p_cd_separacao );

    create temporary table if not exists tmp_sep_nao_encontrada ( cd_posicao_deposito bigint, nr_produto integer, cd_lote_deposito integer ) on commit drop;
    delete from tmp_sep_nao_encontrada;

    insert into tmp_sep_nao_encontrada
    select r.cd_posicao_deposito, r.nr_produto, r.cd_lote_deposito
    from wms.tb_separacao_item_reserva r
    where r.cd_separacao = p_cd_separacao
      and r.qt_reservada - coalesce( r.qt_separada, 0 ) > 0
      and case when p_cd_palete is not null then
                    r.cd_posicao_deposito = p_cd_palete
                    or r.cd_posicao_deposito in ( select cx.cd_posicao_deposito from wms.tb_caixa cx where cx.cd_posicao_deposito_superior = p_cd_palete )
               when p_cd_caixa is not null then r.cd_posicao_deposito = p_cd_caixa
               else r.cd_posicao_deposito = p_cd_posicao_deposito
                    and r.nr_produto = p_nr_produto
                    and r.cd_lote_deposito is not distinct from p_cd_lote_deposito
          end;

    get diagnostics v_qt_linhas = row_count;
    if v_qt_linhas = 0 then
        raise exception '[#MSG] Nenhum item pendente da separação % foi encontrado nesta posição.', p_cd_separacao;
    end if;

    update wms.tb_saldo_deposito s
    set dh_suspeito = current_timestamp,
        cd_usuario_deposito = p_cd_usuario_deposito
    from tmp_sep_nao_encontrada t
    where s.cd_posicao_deposito = t.cd_posicao_deposito
      and s.nr_produto = t.nr_produto
      and s.cd_lote_deposito = t.cd_lote_deposito;

    delete from wms.tb_separacao_item_reserva r
    using tmp_sep_nao_encontrada t
    where r.cd_separacao = p_cd_separacao
      and r.cd_posicao_deposito = t.cd_posicao_deposito
      and r.nr_produto = t.nr_produto
      and r.cd_lote_deposito = t.cd_lote_deposito
      and coalesce( r.qt_separada, 0 ) = 0;

    update wms.tb_separacao_item_reserva r
    set qt_reservada = r.qt_separada
    from tmp_sep_nao_encontrada t
    where r.cd_separacao = p_cd_separacao
      and r.cd_posicao_deposito = t.cd_posicao_deposito
      and r.nr_produto = t.nr_produto
      and r.cd_lote_deposito = t.cd_lote_deposito;

    perform wms.fn_aux_sep_reservar( p_cd_separacao );
    perform wms.fn_aux_sep_concluir( p_cd_separacao );

    return v_qt_linhas;
end;
$$;

-- ===================== gerar / excluir separação =====================

-- Called by 004 BusinessSeparar.GerarSeparacao with the chosen separation requests (cd_separacao_solicitada): one
-- separation (1 em processo) per origin, origin store and destination, in the store's normal depot, with the requested
-- products summed, reserved on the depot's stock; the requests are marked attended. Returns the new separations.
create or replace function wms.fn_get_nova_separacao_atendida ( p_solicitacoes integer[],
                                                               p_cd_usuario integer )
returns setof integer
language plpgsql
as $$
declare
    v_solicitacao wms.tb_separacao_solicitada%rowtype;
    v_cd integer;
    v_grupo record;
    v_cd_deposito integer;
    v_cd_separacao integer;
begin
    if coalesce( array_length( p_solicitacoes, 1 ), 0 ) = 0 then
        raise exception '[#MSG] Nenhum registro de origem informado.';
    end if;

    foreach v_cd in array p_solicitacoes loop
        select * into v_solicitacao from wms.tb_separacao_solicitada where cd_separacao_solicitada = v_cd for update;
        if not found then
            raise exception '[#MSG] Solicitação de separação % não encontrada.', v_cd;
        end if;
        if v_solicitacao.cd_separacao is not null then
            raise exception '[#MSG] A solicitação % já foi atendida pela separação %.', v_cd, v_solicitacao.cd_separacao;
        end if;
        if v_solicitacao.cd_base_destino is null then
            raise exception '[#MSG] A solicitação % não tem destino.', v_cd;
        end if;
        if not exists ( select 1 from wms.tb_separacao_solicitada_item i where i.cd_separacao_solicitada = v_cd and i.qt_solicitacao > 0 ) then
            raise exception '[#MSG] A solicitação % não tem itens para separar.', v_cd;
        end if;
    end loop;

    for v_grupo in
        select s.tp_origem, s.nr_loja_origem, s.cd_base_destino,
               array_agg( s.cd_separacao_solicitada order by s.cd_separacao_solicitada ) as solicitacoes,
               string_agg( distinct s.cd_registro::text, ',' ) as ds_registros
        from wms.tb_separacao_solicitada s
        where s.cd_separacao_solicitada = any( p_solicitacoes )
        group by s.tp_origem, s.nr_loja_origem, s.cd_base_destino
        order by min( s.cd_separacao_solicitada )
    loop
        select min( d.cd_deposito ) into v_cd_deposito
        from wms.tb_deposito d
        where d.nr_loja = v_grupo.nr_loja_origem
          and not d.is_troca_avaria;
        if v_cd_deposito is null then
            raise exception '[#MSG] A loja % não tem depósito cadastrado para a separação.', v_grupo.nr_loja_origem;
        end if;

        insert into wms.tb_separacao ( ds_separacao, cd_deposito, tp_situacao, tp_origem, cd_base_destino, cd_usuario_gravacao )
        values ( left( case v_grupo.tp_origem when 0 then 'Requisição' when 1 then 'Orçamento' when 2 then 'Central de compras'
                                              when 3 then 'Saída' else 'Origem ' || v_grupo.tp_origem end
                       || ' ' || v_grupo.ds_registros, 50 ),
                 v_cd_deposito, 1, v_grupo.tp_origem, v_grupo.cd_base_destino, p_cd_usuario )
        returning cd_separacao into v_cd_separacao;

        insert into wms.tb_separacao_item ( cd_separacao, nr_produto, qt_unitario )
        select v_cd_separacao, i.nr_produto, sum( i.qt_solicitacao )
        from wms.tb_separacao_solicitada_item i
        where i.cd_separacao_solicitada = any( v_grupo.solicitacoes )
          and i.qt_solicitacao > 0
        group by i.nr_produto;

        update wms.tb_separacao_solicitada
        set cd_separacao = v_cd_separacao
        where cd_separacao_solicitada = any( v_grupo.solicitacoes );

        perform wms.fn_aux_sep_reservar( v_cd_separacao );

        return next v_cd_separacao;
    end loop;
end;
$$;

-- Called by 004 BusinessSeparar.RemoverSeparacao: deletes a separation that has nothing picked and no pallet bound to
-- it; its requests go back to pending. Returns whether it was deleted.
create or replace function wms.fn_del_separacao ( p_cd_separacao integer )
returns boolean
language plpgsql
as $$
begin
    perform 1 from wms.tb_separacao where cd_separacao = p_cd_separacao for update;
    if not found then
        raise exception '[#MSG] Separação % não encontrada.', p_cd_separacao;
    end if;
    if exists ( select 1 from wms.tb_palete where cd_separacao = p_cd_separacao ) then
        raise exception '[#MSG] A separação % já está sendo utilizada. Não pode existir nenhum palete vinculado a separação para ser possível excluir ela.', p_cd_separacao;
    end if;
    if exists ( select 1 from wms.tb_separacao_item_reserva where cd_separacao = p_cd_separacao and coalesce( qt_separada, 0 ) > 0 ) then
        raise exception '[#MSG] A separação % já tem itens separados e não pode ser excluída.', p_cd_separacao;
    end if;

    delete from wms.tb_separacao_item_reserva where cd_separacao = p_cd_separacao;
    delete from wms.tb_separacao_item where cd_separacao = p_cd_separacao;
    update wms.tb_separacao_solicitada set cd_separacao = null where cd_separacao = p_cd_separacao;
    delete from wms.tb_separacao where cd_separacao = p_cd_separacao;

    return true;
end;
$$;

-- Called by 004 BusinessSeparar.RemoverSolicitacaoSeparacao: deletes the pending separation requests of a source record
-- (origin and record code) with their items; refused when one of them is already attended by a separation. Returns
-- whether any request was deleted.
create or replace function wms.fn_del_separacao_solicitacao ( p_tp_origem integer,
                                                             p_cd_registro integer )
returns boolean
language plpgsql
as $$
declare
    v_cd_separacao integer;
begin
    select s.cd_separacao into v_cd_separacao
    from wms.tb_separacao_solicitada s
    where s.tp_origem = p_tp_origem and s.cd_registro = p_cd_registro and s.cd_separacao is not null
    limit 1;
    if v_cd_separacao is not null then
        raise exception '[#MSG] A solicitação do registro % já foi atendida pela separação %: exclua a separação antes.', p_cd_registro, v_cd_separacao;
    end if;

    delete from wms.tb_separacao_solicitada_item i
    using wms.tb_separacao_solicitada s
    where i.cd_separacao_solicitada = s.cd_separacao_solicitada
      and s.tp_origem = p_tp_origem and s.cd_registro = p_cd_registro;

    delete from wms.tb_separacao_solicitada s
    where s.tp_origem = p_tp_origem and s.cd_registro = p_cd_registro;

    return found;
end;
$$;

-- ===================== itens a separar =====================

-- Called by 004 BusinessSeparar.GetListSeparar / SeparacaoPaleteMistoPendente and ConsultaSeparacao: the pending items
-- of a separation, in route order, at most p_nr_limite rows (0 or null: all). p_cd_setor > 0: only items in cells of
-- that sector (the sector of the operator's picking pallet); p_cd_usuario_deposito: items free or already taken by that
-- operator (null: all). p_tp_item (004 TipoItemSeparacao): 0 all, 1 closed pallets picked whole, 2 the rest (mixed
-- pallet picking: whole boxes and products). One row per pallet or box picked whole (is_posicao_fechada, with its first
-- product and the quantity of all), else per position, product and lot.
create or replace function wms.fn_get_separacao_item ( p_cd_separacao integer,
                                                      p_cd_setor integer,
                                                      p_cd_usuario_deposito integer,
                                                      p_nr_limite integer,
                                                      p_tp_item integer )
returns table ( nr_ordem_rota integer,
                cd_celula bigint,
                cd_palete bigint,
                cd_setor integer,
                nr_rua smallint,
                tp_lado char(1),
                nr_nivel smallint,
                nr_coluna smallint,
                cd_posicao_deposito bigint,
                tp_posicao_deposito smallint,
                is_posicao_fechada boolean,
                nr_produto integer,
                dt_validade date,
                nr_lote_fornecedor varchar,
                qt_separar numeric,
                cd_usuario_deposito_separacao integer,
                cd_separacao integer )
language sql
stable
as $$
    with reserva as (
        select r.cd_posicao_deposito, r.nr_produto, r.cd_lote_deposito,
               sum( r.qt_reservada - coalesce( r.qt_separada, 0 ) ) as qt_pendente,
               sum( coalesce( r.qt_separada, 0 ) ) as qt_separada,
               max( r.cd_usuario_deposito_separacao ) as cd_usuario
        from wms.tb_separacao_item_reserva r
        where r.cd_separacao = p_cd_separacao
        group by r.cd_posicao_deposito, r.nr_produto, r.cd_lote_deposito
    ), item as (
        select r.*,
               p.tp_posicao_deposito,
               cx.cd_posicao_deposito as cd_caixa,
               pa.cd_posicao_deposito as cd_palete,
               coalesce( pa.is_palete_fechado, false ) as is_palete_fechado,
               ce.cd_posicao_deposito as cd_celula,
               ce.nr_ordem_rota, ce.cd_setor, ce.nr_rua, ce.tp_lado, ce.nr_nivel, ce.nr_coluna,
               coalesce( l.dt_validade, date '3000-01-01' ) as dt_validade,
               l.nr_lote_fornecedor
        from reserva r
        inner join wms.tb_posicao_deposito p on ( p.cd_posicao_deposito = r.cd_posicao_deposito )
        left join wms.tb_caixa cx on ( cx.cd_posicao_deposito = r.cd_posicao_deposito )
        left join wms.tb_palete pa on ( pa.cd_posicao_deposito = coalesce( cx.cd_posicao_deposito_superior, r.cd_posicao_deposito ) )
        inner join wms.tb_celula ce on ( ce.cd_posicao_deposito = coalesce( pa.cd_posicao_deposito_superior, cx.cd_posicao_deposito_superior, r.cd_posicao_deposito ) )
        left join wms.tb_lote_deposito l on ( l.cd_lote_deposito = r.cd_lote_deposito )
        where ( p_cd_usuario_deposito is null or r.cd_usuario is null or r.cd_usuario = p_cd_usuario_deposito )
    ), fechado as (
        select i.*,
               ( i.cd_palete is not null
                 and i.is_palete_fechado
                 and sum( i.qt_separada ) over ( partition by i.cd_palete ) = 0
                 and sum( i.qt_pendente ) over ( partition by i.cd_palete )
                     = ( select sum( s.qt_unitario ) from wms.vw_saldo_palete s where s.cd_palete = i.cd_palete ) ) as is_palete_inteiro,
               ( i.cd_caixa is not null
                 and sum( i.qt_separada ) over ( partition by i.cd_caixa ) = 0
                 and sum( i.qt_pendente ) over ( partition by i.cd_caixa )
                     = ( select sum( s.qt_unitario ) from wms.tb_saldo_deposito s where s.cd_posicao_deposito = i.cd_caixa ) ) as is_caixa_inteira
        from item i
    ), linha as (
        select f.*,
               case when f.is_palete_inteiro then 1 when f.is_caixa_inteira then 2 else f.tp_posicao_deposito end as tp_linha,
               case when f.is_palete_inteiro then f.cd_palete when f.is_caixa_inteira then f.cd_caixa else f.cd_posicao_deposito end as cd_linha,
               ( f.is_palete_inteiro or f.is_caixa_inteira ) as is_fechada
        from fechado f
        where f.qt_pendente > 0
    )
    select min( l.nr_ordem_rota ), l.cd_celula, min( l.cd_palete ), min( l.cd_setor ), min( l.nr_rua ), min( l.tp_lado ),
           min( l.nr_nivel ), min( l.nr_coluna ), l.cd_linha, cast( l.tp_linha as smallint ), l.is_fechada,
           min( l.nr_produto ), min( l.dt_validade ), cast( min( l.nr_lote_fornecedor ) as varchar ), sum( l.qt_pendente ),
           max( l.cd_usuario ), p_cd_separacao
    from linha l
    where coalesce( p_tp_item, 0 ) = 0
       or ( p_tp_item = 1 and l.is_fechada and l.tp_linha = 1 )
       or ( p_tp_item = 2 and not ( l.is_fechada and l.tp_linha = 1 ) )
    group by l.cd_celula, l.cd_linha, l.tp_linha, l.is_fechada,
             case when l.is_fechada then null else l.nr_produto end,
             case when l.is_fechada then null else l.cd_lote_deposito end
    having coalesce( p_cd_setor, 0 ) <= 0 or min( l.cd_setor ) = p_cd_setor
    order by min( l.cd_setor ), min( l.nr_ordem_rota ) nulls last, min( l.nr_rua ), min( l.nr_coluna ), min( l.nr_nivel ),
             min( l.tp_lado ), l.cd_linha, min( l.nr_produto )
    limit case when coalesce( p_nr_limite, 0 ) > 0 then p_nr_limite end;
$$;

-- ===================== separar =====================

-- Called by 004 BusinessSepararCaixa.Update (frmSepararCaixa): a box reserved whole for the separation goes onto the
-- operator's picking pallet. Returns the rows changed (1).
create or replace function wms.fn_set_separacao_item_caixa ( p_cd_separacao integer,
                                                            p_cd_caixa bigint,
                                                            p_cd_palete_separacao bigint,
                                                            p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_separacao wms.tb_separacao;
    v_qt_pendente numeric;
    v_qt_separada numeric;
    v_qt_saldo numeric;
begin
    v_separacao := wms.fn_aux_sep_get_separacao( p_cd_separacao );

    perform 1 from wms.tb_caixa where cd_posicao_deposito = p_cd_caixa for update;
    if not found then
        raise exception '[#MSG] Caixa % não encontrada.', p_cd_caixa;
    end if;

    select sum( r.qt_reservada - coalesce( r.qt_separada, 0 ) ), sum( coalesce( r.qt_separada, 0 ) )
    into v_qt_pendente, v_qt_separada
    from wms.tb_separacao_item_reserva r
    where r.cd_separacao = p_cd_separacao and r.cd_posicao_deposito = p_cd_caixa;

    if coalesce( v_qt_pendente, 0 ) <= 0 then
        raise exception '[#MSG] A caixa % não tem itens pendentes na separação %.', p_cd_caixa, p_cd_separacao;
    end if;

    select sum( qt_unitario ) into v_qt_saldo from wms.tb_saldo_deposito where cd_posicao_deposito = p_cd_caixa;
    if coalesce( v_qt_separada, 0 ) > 0 or v_qt_pendente <> coalesce( v_qt_saldo, 0 ) then
        raise exception '[#MSG] A caixa % não está reservada inteira para a separação %: separe os produtos dela.', p_cd_caixa, p_cd_separacao;
    end if;

    perform wms.fn_aux_sep_preparar_palete( v_separacao, p_cd_palete_separacao, wms.fn_aux_sep_get_setor_posicao( p_cd_caixa ), p_cd_usuario_deposito );
    perform wms.fn_aux_mover_posicao( p_cd_caixa, p_cd_palete_separacao, 4::smallint, p_cd_usuario_deposito );

    update wms.tb_separacao_item_reserva
    set qt_separada = qt_reservada,
        cd_usuario_deposito_separacao = p_cd_usuario_deposito
    where cd_separacao = p_cd_separacao and cd_posicao_deposito = p_cd_caixa;

    return 1;
end;
$$;

-- Called by 004 BusinessSepararProduto.Update (frmSepararProdutoConfirmacao): moves the quantity picked of a product and
-- lot from its reserved position onto the operator's picking pallet; at most the pending quantity. Returns the rows
-- changed (1).
create or replace function wms.fn_set_separacao_item_produto ( p_cd_separacao integer,
                                                              p_nr_produto integer,
                                                              p_cd_posicao_deposito bigint,
                                                              p_cd_lote_deposito integer,
                                                              p_qt_unitario numeric,
                                                              p_cd_palete_separacao bigint,
                                                              p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_separacao wms.tb_separacao;
    v_qt_pendente numeric;
    v_qt_resto numeric;
    v_qt numeric;
    v_reserva record;
begin
    v_separacao := wms.fn_aux_sep_get_separacao( p_cd_separacao );

    if coalesce( p_qt_unitario, 0 ) <= 0 then
        raise exception '[#MSG] Informe a quantidade que deve ser separada!';
    end if;

    select sum( r.qt_reservada - coalesce( r.qt_separada, 0 ) ) into v_qt_pendente
    from wms.tb_separacao_item_reserva r
    where r.cd_separacao = p_cd_separacao
      and r.cd_posicao_deposito = p_cd_posicao_deposito
      and r.nr_produto = p_nr_produto
      and r.cd_lote_deposito is not distinct from p_cd_lote_deposito;

    if coalesce( v_qt_pendente, 0 ) <= 0 then
        raise exception '[#MSG] O produto % não tem quantidade pendente na posição % para a separação %.',
            p_nr_produto, p_cd_posicao_deposito, p_cd_separacao;
    end if;
    if p_qt_unitario > v_qt_pendente then
        raise exception '[#MSG] A quantidade % é maior que a quantidade pendente (%) do produto % na posição %.',
            p_qt_unitario, v_qt_pendente, p_nr_produto, p_cd_posicao_deposito;
    end if;

    perform wms.fn_aux_sep_preparar_palete( v_separacao, p_cd_palete_separacao, wms.fn_aux_sep_get_setor_posicao( p_cd_posicao_deposito ), p_cd_usuario_deposito );
    perform wms.fn_aux_mover_saldo( p_cd_posicao_deposito, p_cd_palete_separacao, p_nr_produto, p_cd_lote_deposito, p_qt_unitario, p_cd_usuario_deposito );

    v_qt_resto := p_qt_unitario;
    for v_reserva in
        select r.ctid as id, r.qt_reservada - coalesce( r.qt_separada, 0 ) as qt_pendente
        from wms.tb_separacao_item_reserva r
        where r.cd_separacao = p_cd_separacao
          and r.cd_posicao_deposito = p_cd_posicao_deposito
          and r.nr_produto = p_nr_produto
          and r.cd_lote_deposito is not distinct from p_cd_lote_deposito
          and r.qt_reservada - coalesce( r.qt_separada, 0 ) > 0
    loop
        exit when v_qt_resto <= 0;
        v_qt := least( v_qt_resto, v_reserva.qt_pendente );
        update wms.tb_separacao_item_reserva
        set qt_separada = coalesce( qt_separada, 0 ) + v_qt,
            cd_usuario_deposito_separacao = p_cd_usuario_deposito
        where ctid = v_reserva.id;
        v_qt_resto := v_qt_resto - v_qt;
    end loop;

    return 1;
end;
$$;

-- Called by 004 BusinessSepararPalete.Persist (frmSepararPaleteConfirmacao): a closed pallet reserved whole for the
-- separation leaves its cell and goes to shipping (5 Expedição) with the separation's destination. Returns the rows
-- changed (1).
create or replace function wms.fn_set_separacao_item_palete ( p_cd_separacao integer,
                                                             p_cd_palete bigint,
                                                             p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_separacao wms.tb_separacao;
    v_palete wms.tb_palete%rowtype;
    v_qt_pendente numeric;
    v_qt_separada numeric;
    v_qt_saldo numeric;
    v_cd_celula bigint;
begin
    v_separacao := wms.fn_aux_sep_get_separacao( p_cd_separacao );

    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;
    if not coalesce( v_palete.is_palete_fechado, false ) then
        raise exception '[#MSG] O palete % não é um palete fechado: separe os itens dele.', p_cd_palete;
    end if;

    select sum( r.qt_reservada - coalesce( r.qt_separada, 0 ) ), sum( coalesce( r.qt_separada, 0 ) )
    into v_qt_pendente, v_qt_separada
    from wms.tb_separacao_item_reserva r
    where r.cd_separacao = p_cd_separacao
      and ( r.cd_posicao_deposito = p_cd_palete
            or r.cd_posicao_deposito in ( select cx.cd_posicao_deposito from wms.tb_caixa cx where cx.cd_posicao_deposito_superior = p_cd_palete ) );

    if coalesce( v_qt_pendente, 0 ) <= 0 then
        raise exception '[#MSG] O palete % não tem itens pendentes na separação %.', p_cd_palete, p_cd_separacao;
    end if;

    select sum( s.qt_unitario ) into v_qt_saldo from wms.vw_saldo_palete s where s.cd_palete = p_cd_palete;
    if coalesce( v_qt_separada, 0 ) > 0 or v_qt_pendente <> coalesce( v_qt_saldo, 0 ) then
        raise exception '[#MSG] O palete % não está reservado inteiro para a separação %: separe os itens dele.', p_cd_palete, p_cd_separacao;
    end if;

    v_cd_celula := wms.fn_get_cd_celula_posicao_deposito( p_cd_palete );

    update wms.tb_palete
    set tp_situacao = 5,
        cd_posicao_deposito_superior = null,
        cd_separacao = p_cd_separacao,
        cd_base_destino = v_separacao.cd_base_destino,
        cd_setor = coalesce( ( select c.cd_setor from wms.tb_celula c where c.cd_posicao_deposito = v_cd_celula ), cd_setor ),
        cd_usuario_deposito = p_cd_usuario_deposito,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;

    update wms.tb_caixa
    set tp_situacao = 5, cd_usuario_deposito = p_cd_usuario_deposito, dh_alteracao = current_timestamp
    where cd_posicao_deposito_superior = p_cd_palete;

    update wms.tb_separacao_item_reserva
    set qt_separada = qt_reservada,
        cd_usuario_deposito_separacao = p_cd_usuario_deposito
    where cd_separacao = p_cd_separacao
      and ( cd_posicao_deposito = p_cd_palete
            or cd_posicao_deposito in ( select cx.cd_posicao_deposito from wms.tb_caixa cx where cx.cd_posicao_deposito_superior = p_cd_palete ) );

    if v_cd_celula is not null then
        perform wms.fn_aux_atualizar_celula_cheia( v_cd_celula );
    end if;

    perform wms.fn_aux_sep_concluir( p_cd_separacao );

    return 1;
end;
$$;

-- Called by 004 BusinessSeparar.SeparacaoNaoEncontradaPalete / …Caixa / …Produto ("Não encontrou"): see
-- wms.fn_aux_sep_nao_encontrada. Return the reservation rows taken out.
create or replace function wms.fn_set_separacao_nao_encontrada_palete ( p_cd_separacao integer,
                                                                       p_cd_palete bigint,
                                                                       p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
begin
    if not coalesce( ( select is_palete_fechado from wms.tb_palete where cd_posicao_deposito = p_cd_palete ), false ) then
        raise exception '[#MSG] Deve ser um palete fechado para utilizar esta função.';
    end if;
    return wms.fn_aux_sep_nao_encontrada( p_cd_separacao, p_cd_palete, null, null, null, null, p_cd_usuario_deposito );
end;
$$;

create or replace function wms.fn_set_separacao_nao_encontrada_caixa ( p_cd_separacao integer,
                                                                      p_cd_caixa bigint,
                                                                      p_cd_usuario_deposito integer )
returns integer
language sql
as $$
    select wms.fn_aux_sep_nao_encontrada( p_cd_separacao, null, p_cd_caixa, null, null, null, p_cd_usuario_deposito );
$$;

create or replace function wms.fn_set_separacao_nao_encontrada_produto ( p_cd_separacao integer,
                                                                        p_nr_produto integer,
                                                                        p_cd_posicao_deposito bigint,
                                                                        p_cd_lote_deposito integer,
                                                                        p_cd_usuario_deposito integer )
returns integer
language sql
as $$
    select wms.fn_aux_sep_nao_encontrada( p_cd_separacao, null, null, p_cd_posicao_deposito, p_nr_produto, p_cd_lote_deposito, p_cd_usuario_deposito );
$$;

-- Called by 004 BusinessSeparar.EncerrarSeparacaoPaleteMisto: the operator's picking pallet (4, with goods) is closed
-- and goes to shipping (5 Expedição) with the separation's destination; the separation concludes when nothing is left.
-- Returns the pallets changed (1).
create or replace function wms.fn_set_encerrar_separacao_palete_misto ( p_cd_palete bigint,
                                                                       p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_qt_linhas integer;
begin
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;
    if v_palete.tp_situacao <> 4 or v_palete.cd_separacao is null then
        raise exception '[#MSG] Situação do palete % deve ser de ''Separação'' para executar esse processo (%).',
            p_cd_palete, wms.fn_aux_ds_situacao_posicao( v_palete.tp_situacao );
    end if;
    if coalesce( v_palete.is_palete_fechado, false ) then
        raise exception '[#MSG] Não pode ser um palete fechado para executar esse processo.';
    end if;
    if not exists ( select 1 from wms.vw_saldo_palete s where s.cd_palete = p_cd_palete ) then
        raise exception '[#MSG] O palete % não tem itens separados.', p_cd_palete;
    end if;

    update wms.tb_palete
    set tp_situacao = 5,
        cd_base_destino = ( select s.cd_base_destino from wms.tb_separacao s where s.cd_separacao = v_palete.cd_separacao ),
        cd_usuario_deposito = p_cd_usuario_deposito,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;
    get diagnostics v_qt_linhas = row_count;

    update wms.tb_caixa
    set tp_situacao = 5, dh_alteracao = current_timestamp
    where cd_posicao_deposito_superior = p_cd_palete;

    perform wms.fn_aux_sep_concluir( v_palete.cd_separacao );

    return v_qt_linhas;
end;
$$;

-- ===================== ressuprimento =====================

-- Cell a replenishment takes the pallet to (TipoRessuprimento 1 TransferirPalete). Set by whoever creates the task; when
-- empty, wms.fn_get_ressuprir_palete_operador fills it with a picking cell of the pallet's products.
alter table wms.tb_ressuprimento_palete add column if not exists cd_celula_destino bigint;

-- Picking cell for a pallet: a pallet cell of a picking storage area (is_picking) that keeps one of the pallet's
-- products, with room for one more pallet, not frozen nor deactivated; the first on the route.
create or replace function wms.fn_aux_get_celula_picking_palete ( p_cd_palete bigint )
returns bigint
language sql
stable
as $$
    select c.cd_posicao_deposito
    from wms.tb_palete pl
    inner join wms.tb_celula c on ( c.cd_deposito = pl.cd_deposito )
    inner join wms.tb_tipo_armazenamento t on ( t.cd_tipo_armazenamento = c.cd_tipo_armazenamento and t.is_palete )
    where pl.cd_posicao_deposito = p_cd_palete
      and c.cd_posicao_deposito is distinct from pl.cd_posicao_deposito_superior
      and not coalesce( c.is_congelada, false )
      and c.tp_situacao <> 7
      and exists ( select 1
                   from wms.tb_celula_area_armazenamento ca
                   inner join wms.tb_area_armazenamento a on ( a.cd_area_armazenamento = ca.cd_area_armazenamento and a.is_picking )
                   inner join wms.tb_produto_area_armazenamento pa on ( pa.cd_area_armazenamento = a.cd_area_armazenamento )
                   where ca.cd_posicao_deposito = c.cd_posicao_deposito
                     and pa.nr_produto in ( select s.nr_produto from wms.vw_saldo_palete s where s.cd_palete = p_cd_palete ) )
      and ( select count(*) from wms.tb_palete x where x.cd_posicao_deposito_superior = c.cd_posicao_deposito )
          < greatest( coalesce( c.nr_maximo_paletes, 1 ), 1 )
    order by c.nr_ordem_rota nulls last, c.cd_posicao_deposito
    limit 1;
$$;

-- Called by 004 BusinessRessuprirPalete.GetRessuprirPaleteOperador (frmRessuprir): the operator's next pending
-- replenishment of the depot (the ones already taken by the operator first, then free ones along the route), whose
-- pallet is in a cell; the task is taken by the operator. No row when none is left.
create or replace function wms.fn_get_ressuprir_palete_operador ( p_cd_deposito integer,
                                                                 p_cd_operador integer )
returns table ( cd_celula_origem bigint,
                cd_palete bigint,
                dt_ressuprimento date,
                is_pendente boolean,
                tp_ressuprimento smallint,
                cd_celula_destino bigint )
language plpgsql
as $$
declare
    v_tarefa record;
    v_cd_destino bigint;
begin
    select r.ctid as id, r.cd_palete, r.tp_ressuprimento, r.cd_celula_destino, c.cd_posicao_deposito as cd_celula
    into v_tarefa
    from wms.tb_ressuprimento_palete r
    inner join wms.tb_celula c on ( c.cd_posicao_deposito = wms.fn_get_cd_celula_posicao_deposito( r.cd_palete ) )
    where r.cd_deposito = p_cd_deposito
      and r.is_pendente
      and ( r.cd_usuario_deposito_ressuprimento is null or r.cd_usuario_deposito_ressuprimento = p_cd_operador )
    order by ( r.cd_usuario_deposito_ressuprimento is not null ) desc, c.nr_ordem_rota nulls last, r.dt_ressuprimento, r.cd_palete
    limit 1
    for update of r skip locked;

    if not found then
        return;
    end if;

    v_cd_destino := v_tarefa.cd_celula_destino;
    if v_tarefa.tp_ressuprimento = 1 and v_cd_destino is null then
        v_cd_destino := wms.fn_aux_get_celula_picking_palete( v_tarefa.cd_palete );
        if v_cd_destino is null then
            raise exception '[#MSG] Não existe célula de picking disponível para receber o palete % do ressuprimento.', v_tarefa.cd_palete;
        end if;
    end if;

    update wms.tb_ressuprimento_palete r
    set cd_usuario_deposito_ressuprimento = p_cd_operador,
        cd_celula_destino = v_cd_destino
    where r.ctid = v_tarefa.id;

    return query
    select v_tarefa.cd_celula, r.cd_palete, r.dt_ressuprimento, r.is_pendente, r.tp_ressuprimento, r.cd_celula_destino
    from wms.tb_ressuprimento_palete r
    where r.cd_deposito = p_cd_deposito and r.cd_palete = v_tarefa.cd_palete and r.is_pendente
    limit 1;
end;
$$;

-- Called by 004 BusinessRessuprirPalete.Update (frmRessuprirEndereco, frmRessuprirTransferir): concludes the pending
-- replenishment of a pallet. BaixarPalete (0, no destination): the pallet is lowered to the picking area and stays
-- recorded in its cell. TransferirPalete (1): the pallet goes to the destination cell (3 Depositado). Returns the tasks
-- concluded (1).
create or replace function wms.fn_set_ressuprir_palete ( p_cd_palete bigint,
                                                        p_cd_usuario_deposito integer,
                                                        p_cd_celula_destino bigint )
returns integer
language plpgsql
as $$
declare
    v_tarefa record;
    v_palete wms.tb_palete%rowtype;
    v_celula wms.tb_celula;
    v_cd_origem bigint;
begin
    select r.ctid as id, r.* into v_tarefa
    from wms.tb_ressuprimento_palete r
    where r.cd_palete = p_cd_palete and r.is_pendente
    order by r.dt_ressuprimento
    limit 1
    for update;
    if not found then
        raise exception '[#MSG] Não existe ressuprimento pendente para o palete %.', p_cd_palete;
    end if;

    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;
    if v_palete.tp_situacao <> 3 then
        raise exception '[#MSG] O palete % não está depositado (situação: %).', p_cd_palete, wms.fn_aux_ds_situacao_posicao( v_palete.tp_situacao );
    end if;

    if v_tarefa.tp_ressuprimento = 1 then
        if p_cd_celula_destino is null then
            raise exception '[#MSG] Deve existir a célula de destino para transferir o palete!';
        end if;
        v_cd_origem := wms.fn_get_cd_celula_posicao_deposito( p_cd_palete );
        if v_cd_origem = p_cd_celula_destino then
            raise exception '[#MSG] O palete % já está na célula %.', p_cd_palete, p_cd_celula_destino;
        end if;
        v_celula := wms.fn_aux_get_celula_armazenar( p_cd_celula_destino );
        if v_celula.cd_deposito <> v_palete.cd_deposito then
            raise exception '[#MSG] A célula % é do depósito %, e o palete % do depósito %.',
                p_cd_celula_destino, v_celula.cd_deposito, p_cd_palete, v_palete.cd_deposito;
        end if;
        perform wms.fn_aux_validar_espaco_palete_celula( p_cd_celula_destino );
        perform wms.fn_aux_mover_posicao( p_cd_palete, p_cd_celula_destino, 3::smallint, p_cd_usuario_deposito );
        perform wms.fn_aux_atualizar_celula_cheia( p_cd_celula_destino );
        if v_cd_origem is not null then
            perform wms.fn_aux_atualizar_celula_cheia( v_cd_origem );
        end if;
    end if;

    update wms.tb_ressuprimento_palete
    set is_pendente = false,
        cd_usuario_deposito_ressuprimento = p_cd_usuario_deposito,
        cd_celula_destino = case when v_tarefa.tp_ressuprimento = 1 then p_cd_celula_destino else cd_celula_destino end
    where ctid = v_tarefa.id;

    return 1;
end;
$$;
