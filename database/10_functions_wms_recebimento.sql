-- Functions of the receiving jobs (conferência cega, endereçamento, crossdocking, produto no depósito)
-- and the lot and new-position functions they share with the other jobs.
-- Refused cases raise an exception whose text carries the "[#MSG]" marker: 006 MExceptionHelper.ExtrairErroConhecido
-- shows the text after the marker to the user.
-- Load situations (004 Entity/WMS/Cadastro/TipoSituacaoCarga): 0 Nenhum (conference open), 1 EmProcessoED (counting),
-- 2 EDConcluido (conference closed without divergences: free for addressing and cross-docking), 3 Encerrada (addressing
-- closed), 4 Recontagem (closed with divergences: recount). Cross-docking situation (TipoSituacaoCrossDocking): 0 Nenhum,
-- 1 EmProcesso, 2 CrossDockingConcluido. Position situations: see 03_views.sql (0 Nenhum = free position).

-- Addressing closed flag read by 004 ConsultaCargaEntrada (SomentePendenteEnderecamento: "not is_enderecada"); set by
-- wms.fn_set_encerrar_enderecamento_carga.
alter table wms.tb_carga add column if not exists is_enderecada boolean not null default false;

-- Barcode list passed by 004 BusinessProdutoDeposito to wms.fn_set_produto_deposito:
-- cast( ( 'code', true ) as wms.tp_codigo_barras ), is_caixa true for a box (DUN) barcode.
do $$
begin
    if not exists ( select 1
                    from pg_type t
                    join pg_namespace n on n.oid = t.typnamespace
                    where n.nspname = 'wms' and t.typname = 'tp_codigo_barras' ) then
        create type wms.tp_codigo_barras as ( cd_codbarra varchar(14), is_caixa boolean );
    end if;
end
$$;

-- ===================== lote do depósito =====================

-- Lot of an expiry date and supplier lot (wms.tb_lote_deposito), or null when there is none. An empty lot text is no lot
-- (the C# quotes a null lot as ''); lots are kept in upper case (nr_lote_fornecedor is CharCase Upper).
create or replace function wms.fn_get_cd_lote_deposito ( p_dt_validade date,
                                                         p_nr_lote_fornecedor varchar )
returns integer
language sql
stable
as $$
    select l.cd_lote_deposito
    from wms.tb_lote_deposito l
    where l.dt_validade is not distinct from p_dt_validade
      and l.nr_lote_fornecedor is not distinct from nullif( upper( trim( p_nr_lote_fornecedor ) ), '' )
    order by l.cd_lote_deposito
    limit 1;
$$;

-- Same, creating the lot when it does not exist yet (stock rows always carry a lot, even with no date nor lot text).
create or replace function wms.fn_get_cd_lote_deposito_add ( p_dt_validade date,
                                                             p_nr_lote_fornecedor varchar )
returns integer
language plpgsql
as $$
declare
    v_lote varchar := nullif( upper( trim( p_nr_lote_fornecedor ) ), '' );
    v_cd_lote_deposito integer;
begin
    -- one creator at a time for the same date and lot
    perform pg_advisory_xact_lock( hashtext( 'wms.tb_lote_deposito:' || coalesce( p_dt_validade::text, '' ) || ':' || coalesce( v_lote, '' ) ) );

    v_cd_lote_deposito := wms.fn_get_cd_lote_deposito( p_dt_validade, v_lote );

    if v_cd_lote_deposito is null then
        insert into wms.tb_lote_deposito ( dt_validade, nr_lote_fornecedor )
        values ( p_dt_validade, v_lote )
        returning cd_lote_deposito into v_cd_lote_deposito;
    end if;

    return v_cd_lote_deposito;
end;
$$;

-- ===================== novas posições =====================

-- New free pallet / box (situation 0 Nenhum, no superior position); its check digit comes from the trigger of
-- 05_triggers_wms.sql. The callers (004 BusinessPalete.getNovoPalete, BusinessCaixa.getNovaCaixa) pass no depot: the
-- position is created in the first depot and takes the operator's depot when it is claimed (frmEnderecarCaptura*).
create or replace function wms.fn_get_novo_palete ()
returns bigint
language plpgsql
as $$
declare
    v_cd_deposito integer;
    v_cd_palete bigint;
begin
    select min( cd_deposito ) into v_cd_deposito from wms.tb_deposito;
    if v_cd_deposito is null then
        raise exception '[#MSG] Nenhum depósito cadastrado para criar o palete.';
    end if;

    insert into wms.tb_palete ( tp_posicao_deposito, tp_situacao, cd_deposito, is_palete_fechado, dh_alteracao )
    values ( 1, 0, v_cd_deposito, false, current_timestamp )
    returning cd_posicao_deposito into v_cd_palete;

    return v_cd_palete;
end;
$$;

create or replace function wms.fn_get_nova_caixa ()
returns bigint
language plpgsql
as $$
declare
    v_cd_deposito integer;
    v_cd_caixa bigint;
begin
    select min( cd_deposito ) into v_cd_deposito from wms.tb_deposito;
    if v_cd_deposito is null then
        raise exception '[#MSG] Nenhum depósito cadastrado para criar a caixa.';
    end if;

    insert into wms.tb_caixa ( tp_posicao_deposito, tp_situacao, cd_deposito, dh_alteracao )
    values ( 2, 0, v_cd_deposito, current_timestamp )
    returning cd_posicao_deposito into v_cd_caixa;

    return v_cd_caixa;
end;
$$;

-- ===================== auxiliares de saldo =====================

-- Pallet of a position: the position itself when it is a pallet, the pallet under a box, else null.
create or replace function wms.fn_aux_get_palete_posicao ( p_cd_posicao_deposito bigint )
returns bigint
language sql
stable
as $$
    select case when p.tp_posicao_deposito = 1 then p.cd_posicao_deposito
                when p.tp_posicao_deposito = 2 then ( select s.cd_posicao_deposito
                                                      from wms.tb_palete s
                                                      where s.cd_posicao_deposito = p.cd_posicao_deposito_superior )
           end
    from wms.tb_posicao_deposito p
    where p.cd_posicao_deposito = p_cd_posicao_deposito;
$$;

-- Adds p_qt_unitario (negative takes out) to the stock of a position, product and lot; the row goes away at zero and
-- stock never goes below zero. dt_validade is kept with the row from its lot. Returns the new quantity.
create or replace function wms.fn_aux_somar_saldo ( p_cd_deposito integer,
                                                    p_cd_posicao_deposito bigint,
                                                    p_nr_produto integer,
                                                    p_cd_lote_deposito integer,
                                                    p_qt_unitario numeric,
                                                    p_cd_usuario_deposito integer )
returns numeric
language plpgsql
as $$
declare
    v_qt_atual numeric;
    v_qt_nova numeric;
begin
    if p_cd_lote_deposito is null then
        raise exception '[#MSG] Lote do produto % não informado.', p_nr_produto;
    end if;

    select qt_unitario into v_qt_atual
    from wms.tb_saldo_deposito
    where cd_posicao_deposito = p_cd_posicao_deposito
      and nr_produto = p_nr_produto
      and cd_lote_deposito = p_cd_lote_deposito
    for update;

    v_qt_nova := coalesce( v_qt_atual, 0 ) + p_qt_unitario;

    if v_qt_nova < 0 then
        raise exception '[#MSG] Saldo insuficiente do produto % na posição %: existe %, necessário %.',
            p_nr_produto, p_cd_posicao_deposito, coalesce( v_qt_atual, 0 ), abs( p_qt_unitario );
    end if;

    if v_qt_nova = 0 then
        delete from wms.tb_saldo_deposito
        where cd_posicao_deposito = p_cd_posicao_deposito
          and nr_produto = p_nr_produto
          and cd_lote_deposito = p_cd_lote_deposito;
    elsif v_qt_atual is null then
        insert into wms.tb_saldo_deposito ( cd_deposito, cd_posicao_deposito, dt_validade, nr_produto, qt_unitario,
                                            cd_lote_deposito, cd_usuario_deposito, dh_alteracao )
        values ( p_cd_deposito, p_cd_posicao_deposito,
                 ( select dt_validade from wms.tb_lote_deposito where cd_lote_deposito = p_cd_lote_deposito ),
                 p_nr_produto, v_qt_nova, p_cd_lote_deposito, p_cd_usuario_deposito, current_timestamp );
    else
        update wms.tb_saldo_deposito
        set qt_unitario = v_qt_nova,
            cd_deposito = p_cd_deposito,
            cd_usuario_deposito = p_cd_usuario_deposito,
            dh_alteracao = current_timestamp
        where cd_posicao_deposito = p_cd_posicao_deposito
          and nr_produto = p_nr_produto
          and cd_lote_deposito = p_cd_lote_deposito;
    end if;

    return v_qt_nova;
end;
$$;

-- Entry load of the receiving jobs, locked; raises when it does not exist or is not an entry load.
create or replace function wms.fn_aux_get_carga_entrada ( p_cd_carga integer )
returns wms.tb_carga
language plpgsql
as $$
declare
    v_carga wms.tb_carga;
begin
    select * into v_carga from wms.tb_carga where cd_carga = p_cd_carga for update;
    if not found then
        raise exception '[#MSG] Carga % não encontrada.', p_cd_carga;
    end if;
    if v_carga.tp_carga <> 0 then
        raise exception '[#MSG] A carga % não é uma carga de entrada de mercadoria.', p_cd_carga;
    end if;
    return v_carga;
end;
$$;

-- ===================== conferência cega =====================

-- Called by 004 BusinessCargaEntradaConferenciaItem.gravarObj: records the counted quantity of a product in a load
-- (wms.tb_carga_conferencia_item). p_is_substituir true replaces the earlier count (SUBSTITUIR), false adds to it
-- (ADICIONAR); the earliest expiry is kept. The load must be in conference (0, 1 or 4 Recontagem) and goes to 1 (counting).
-- An expiry closer than the product's nr_dias_minimo_validade_aceita is refused. The depot is the operator's one: the
-- load must belong to its store. Returns the rows written (1).
create or replace function wms.fn_set_conferencia_cega ( p_cd_carga integer,
                                                         p_nr_produto integer,
                                                         p_qt_unitario numeric,
                                                         p_dt_menor_validade date,
                                                         p_is_substituir boolean,
                                                         p_cd_usuario integer,
                                                         p_cd_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_carga wms.tb_carga;
    v_produto wms.vw_produto_wms%rowtype;
    v_nr_dias_minimo integer;
    v_nr_loja_deposito integer;
begin
    v_carga := wms.fn_aux_get_carga_entrada( p_cd_carga );

    if v_carga.tp_situacao not in ( 0, 1, 4 ) then
        raise exception '[#MSG] A conferência da carga % já foi encerrada.', p_cd_carga;
    end if;

    select nr_loja into v_nr_loja_deposito from wms.tb_deposito where cd_deposito = p_cd_deposito;
    if v_nr_loja_deposito is not null and v_nr_loja_deposito <> v_carga.nr_loja then
        raise exception '[#MSG] A carga % é da loja %, e o depósito % do operador é da loja %.',
            p_cd_carga, v_carga.nr_loja, p_cd_deposito, v_nr_loja_deposito;
    end if;

    select * into v_produto from wms.vw_produto_wms where nr_produto = p_nr_produto;
    if not found then
        raise exception '[#MSG] Produto % não cadastrado.', p_nr_produto;
    end if;

    if coalesce( p_qt_unitario, -1 ) < 0 then
        raise exception '[#MSG] Quantidade conferida deve ser maior ou igual a zero.';
    end if;

    if p_dt_menor_validade is not null then
        select nr_dias_minimo_validade_aceita into v_nr_dias_minimo from produto.tb_produto where nr_produto = p_nr_produto;
        if coalesce( v_nr_dias_minimo, 0 ) > 0 and p_dt_menor_validade < current_date + v_nr_dias_minimo then
            raise exception '[#MSG] Validade % não aceita para o produto %: a validade mínima aceita é de % dias (a partir de %).',
                to_char( p_dt_menor_validade, 'DD/MM/YYYY' ), p_nr_produto, v_nr_dias_minimo,
                to_char( current_date + v_nr_dias_minimo, 'DD/MM/YYYY' );
        end if;
    end if;

    insert into wms.tb_carga_conferencia_item ( cd_carga, nr_produto, nm_produto, tp_embalagem, qt_palete, qt_display,
                                                dt_menor_validade, tp_uc, qt_embalagem, is_derivado, qt_unitario )
    values ( p_cd_carga, p_nr_produto, v_produto.nm_produto, v_produto.tp_embalagem, v_produto.qt_palete, v_produto.qt_display,
             p_dt_menor_validade, v_produto.tp_uc, v_produto.qt_embalagem, v_produto.is_derivado, p_qt_unitario )
    on conflict ( nr_produto, cd_carga ) do update
    set qt_unitario = case when p_is_substituir then excluded.qt_unitario
                           else wms.tb_carga_conferencia_item.qt_unitario + excluded.qt_unitario end,
        dt_menor_validade = case when p_is_substituir then excluded.dt_menor_validade
                                 else least( wms.tb_carga_conferencia_item.dt_menor_validade, excluded.dt_menor_validade ) end,
        nm_produto = excluded.nm_produto,
        tp_embalagem = excluded.tp_embalagem,
        qt_palete = excluded.qt_palete,
        qt_display = excluded.qt_display,
        tp_uc = excluded.tp_uc,
        qt_embalagem = excluded.qt_embalagem,
        is_derivado = excluded.is_derivado;

    update wms.tb_carga
    set tp_situacao = case when tp_situacao = 0 then 1 else tp_situacao end,
        dh_alt = current_timestamp,
        cd_usuario_alteracao = p_cd_usuario
    where cd_carga = p_cd_carga;

    return 1;
end;
$$;

-- Called by 004 BusinessCargaEntradaConferenciaItem.Delete: removes the count of a product while the load is in
-- conference. Returns the rows deleted.
create or replace function wms.fn_del_conferencia_cega ( p_cd_carga integer,
                                                         p_nr_produto integer )
returns integer
language plpgsql
as $$
declare
    v_carga wms.tb_carga;
    v_qt_linhas integer;
begin
    v_carga := wms.fn_aux_get_carga_entrada( p_cd_carga );

    if v_carga.tp_situacao not in ( 0, 1, 4 ) then
        raise exception '[#MSG] A conferência da carga % já foi encerrada: o item não pode ser excluído.', p_cd_carga;
    end if;

    delete from wms.tb_carga_conferencia_item
    where cd_carga = p_cd_carga
      and nr_produto = p_nr_produto;
    get diagnostics v_qt_linhas = row_count;

    return v_qt_linhas;
end;
$$;

-- Called by 004 BusinessCargaEntradaConferenciaItem.CargaComCrossDocking after a clean close: true when open separation
-- requests of some destination ask for products counted in the load (wms.vw_carga_crossdocking).
create or replace function wms.fn_is_carga_com_crossdocking ( p_cd_carga integer )
returns boolean
language sql
stable
as $$
    select exists ( select 1 from wms.vw_carga_crossdocking where cd_carga = p_cd_carga and qt_pendente > 0 );
$$;

-- Called by 004 BusinessCargaEntradaConferenciaItem.EncerrarConferenciaCarga ("Todos os itens da carga foram contados?").
-- Compares the count with the invoices of the load (wms.vw_carga_conferencia):
--   0 no divergence: load 2 (free for addressing; "CARGA LIBERADA!"), cross-docking 1 when the load has cross-docking;
--   1 divergences: load 4 Recontagem ("CARGA COM DIVERGÊNCIAS!"), the products to recount are the divergent ones.
create or replace function wms.fn_set_encerrar_conferencia_cega ( p_cd_carga integer,
                                                                  p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_carga wms.tb_carga;
    v_is_divergente boolean;
begin
    v_carga := wms.fn_aux_get_carga_entrada( p_cd_carga );

    if v_carga.tp_situacao not in ( 0, 1, 4 ) then
        raise exception '[#MSG] A conferência da carga % já foi encerrada.', p_cd_carga;
    end if;

    if not exists ( select 1 from wms.tb_carga_conferencia_item where cd_carga = p_cd_carga ) then
        raise exception '[#MSG] Nenhum produto foi conferido na carga %.', p_cd_carga;
    end if;

    select exists ( select 1 from wms.vw_carga_conferencia where cd_carga = p_cd_carga and qt_diferenca <> 0 )
    into v_is_divergente;

    if v_is_divergente then
        update wms.tb_carga
        set tp_situacao = 4,
            dh_alt = current_timestamp,
            cd_usuario_alteracao = p_cd_usuario
        where cd_carga = p_cd_carga;
        return 1;
    end if;

    update wms.tb_carga
    set tp_situacao = 2,
        tp_situacao_crossdocking = case when wms.fn_is_carga_com_crossdocking( p_cd_carga ) then 1 else 0 end,
        dh_alt = current_timestamp,
        cd_usuario_alteracao = p_cd_usuario
    where cd_carga = p_cd_carga;
    return 0;
end;
$$;

-- ===================== endereçamento =====================

-- Called by 004 BusinessSaldoDepositoEnderecar.gravarObj: puts counted units of a load on a pallet (or in a box on a
-- pallet) being addressed. The load is the pallet's (tb_palete.cd_carga); it must have its conference closed without
-- divergences and its addressing open. The quantity may not exceed what the load still has to address
-- (wms.vw_carga_entrada_item.qt_pendente; with p_is_substituir the earlier quantity of this position and lot is
-- replaced). A product controlled per box (tp_nivel_controle_lote_deposito 4-6) only goes in a box; expiry and lot are
-- required by the product's control level. Returns the rows written (1).
create or replace function wms.fn_set_enderecamento_produto ( p_cd_deposito integer,
                                                              p_nr_produto integer,
                                                              p_cd_posicao_deposito bigint,
                                                              p_dt_validade date,
                                                              p_nr_lote_fornecedor varchar,
                                                              p_qt_unitario numeric,
                                                              p_cd_usuario_deposito integer,
                                                              p_is_substituir boolean )
returns integer
language plpgsql
as $$
declare
    v_posicao wms.tb_posicao_deposito%rowtype;
    v_palete wms.tb_palete%rowtype;
    v_carga wms.tb_carga;
    v_tp_nivel smallint;
    v_cd_lote_deposito integer;
    v_qt_existente numeric;
    v_qt_pendente numeric;
    v_qt_conferida numeric;
begin
    select * into v_posicao from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_deposito for update;
    if not found then
        raise exception '[#MSG] Posição do depósito % não encontrada.', p_cd_posicao_deposito;
    end if;
    if v_posicao.tp_posicao_deposito not in ( 1, 2 ) then
        raise exception '[#MSG] O endereçamento é feito em um palete ou em uma caixa do depósito (posição %).', p_cd_posicao_deposito;
    end if;
    if v_posicao.tp_situacao not in ( 0, 1 ) then
        raise exception '[#MSG] A posição % não está na etapa de endereçamento.', p_cd_posicao_deposito;
    end if;
    if v_posicao.cd_deposito <> p_cd_deposito then
        raise exception '[#MSG] A posição % pertence ao depósito %, diferente do depósito %.',
            p_cd_posicao_deposito, v_posicao.cd_deposito, p_cd_deposito;
    end if;

    select * into v_palete from wms.tb_palete where cd_posicao_deposito = wms.fn_aux_get_palete_posicao( p_cd_posicao_deposito );
    if v_palete.cd_posicao_deposito is null then
        raise exception '[#MSG] A caixa % deve estar sobre um palete do endereçamento.', p_cd_posicao_deposito;
    end if;
    if v_palete.cd_carga is null then
        raise exception '[#MSG] O palete % não está vinculado a uma carga de entrada.', v_palete.cd_posicao_deposito;
    end if;

    v_carga := wms.fn_aux_get_carga_entrada( v_palete.cd_carga );
    if v_carga.tp_situacao <> 2 or v_carga.is_enderecada then
        raise exception '[#MSG] A carga % não está liberada para o endereçamento.', v_carga.cd_carga;
    end if;

    select qt_unitario into v_qt_conferida
    from wms.tb_carga_conferencia_item
    where cd_carga = v_carga.cd_carga and nr_produto = p_nr_produto;
    if not found then
        raise exception '[#MSG] O produto % não foi conferido na carga %.', p_nr_produto, v_carga.cd_carga;
    end if;

    if coalesce( p_qt_unitario, 0 ) <= 0 then
        raise exception '[#MSG] Quantidade para ser endereçada deve ser maior que zero.';
    end if;

    select tp_nivel_controle_lote_deposito into v_tp_nivel
    from wms.tb_produto_deposito
    where cd_deposito = p_cd_deposito and nr_produto = p_nr_produto;

    if v_tp_nivel in ( 4, 5, 6 ) and v_posicao.tp_posicao_deposito <> 2 then
        raise exception '[#MSG] O produto % controla o vencimento por caixa: endereçe-o dentro de uma caixa do depósito.', p_nr_produto;
    end if;
    if v_tp_nivel in ( 1, 3, 4, 6 ) and p_dt_validade is null then
        raise exception '[#MSG] Informe a data de validade do produto %.', p_nr_produto;
    end if;
    if v_tp_nivel in ( 2, 3, 5, 6 ) and nullif( trim( p_nr_lote_fornecedor ), '' ) is null then
        raise exception '[#MSG] Informe o lote do fornecedor do produto %.', p_nr_produto;
    end if;

    v_cd_lote_deposito := wms.fn_get_cd_lote_deposito_add( p_dt_validade, p_nr_lote_fornecedor );

    select coalesce( sum( qt_unitario ), 0 ) into v_qt_existente
    from wms.tb_saldo_deposito
    where cd_posicao_deposito = p_cd_posicao_deposito
      and nr_produto = p_nr_produto
      and cd_lote_deposito = v_cd_lote_deposito;

    select coalesce( sum( qt_pendente ), 0 ) into v_qt_pendente
    from wms.vw_carga_entrada_item
    where cd_carga = v_carga.cd_carga and nr_produto = p_nr_produto;

    -- SUBSTITUIR gives back the quantity already in this position and lot
    if not p_is_substituir then
        v_qt_existente := 0;
    end if;

    if p_qt_unitario > v_qt_pendente + v_qt_existente then
        raise exception '[#MSG] A quantidade % é maior que a quantidade pendente de endereçamento do produto % na carga % (%).',
            p_qt_unitario, p_nr_produto, v_carga.cd_carga, v_qt_pendente + v_qt_existente;
    end if;

    perform wms.fn_aux_somar_saldo( p_cd_deposito, p_cd_posicao_deposito, p_nr_produto, v_cd_lote_deposito,
                                    p_qt_unitario - v_qt_existente, p_cd_usuario_deposito );

    update wms.tb_posicao_deposito
    set tp_situacao = 1
    where cd_posicao_deposito in ( p_cd_posicao_deposito, v_palete.cd_posicao_deposito )
      and tp_situacao = 0;

    update wms.tb_palete
    set cd_usuario_deposito = p_cd_usuario_deposito,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = v_palete.cd_posicao_deposito;

    return 1;
end;
$$;

-- Frees a box left empty during addressing (situation 0, off its pallet).
create or replace function wms.fn_aux_liberar_caixa_vazia ( p_cd_caixa bigint )
returns integer
language plpgsql
as $$
declare
    v_qt_linhas integer;
begin
    update wms.tb_caixa
    set tp_situacao = 0,
        cd_posicao_deposito_superior = null,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_caixa
      and not exists ( select 1 from wms.tb_saldo_deposito s where s.cd_posicao_deposito = p_cd_caixa );
    get diagnostics v_qt_linhas = row_count;
    return v_qt_linhas;
end;
$$;

-- Called by 004 BusinessSaldoDepositoEnderecar.ExcluirItemEnderecado (item lists of the addressing screens): removes the addressed stock
-- of a product and lot from a pallet or box still being addressed; a box left empty is freed. Returns the stock rows
-- deleted.
create or replace function wms.fn_del_item_enderecado ( p_cd_deposito integer,
                                                        p_nr_produto integer,
                                                        p_cd_posicao_deposito bigint,
                                                        p_cd_lote_deposito integer,
                                                        p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_posicao wms.tb_posicao_deposito%rowtype;
    v_qt_linhas integer;
begin
    select * into v_posicao from wms.tb_posicao_deposito where cd_posicao_deposito = p_cd_posicao_deposito for update;
    if not found then
        raise exception '[#MSG] Posição do depósito % não encontrada.', p_cd_posicao_deposito;
    end if;
    if v_posicao.tp_situacao <> 1 then
        raise exception '[#MSG] A posição % não está na etapa de endereçamento: seus itens não podem ser excluídos.', p_cd_posicao_deposito;
    end if;

    delete from wms.tb_saldo_deposito
    where cd_deposito = p_cd_deposito
      and cd_posicao_deposito = p_cd_posicao_deposito
      and nr_produto = p_nr_produto
      and cd_lote_deposito = p_cd_lote_deposito;
    get diagnostics v_qt_linhas = row_count;

    if v_qt_linhas > 0 and v_posicao.tp_posicao_deposito = 2 then
        perform wms.fn_aux_liberar_caixa_vazia( p_cd_posicao_deposito );
    end if;

    update wms.tb_palete
    set cd_usuario_deposito = p_cd_usuario_deposito,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = wms.fn_aux_get_palete_posicao( p_cd_posicao_deposito );

    return v_qt_linhas;
end;
$$;

-- Called by 004 BusinessSaldoDepositoEnderecar.ExcluirPaleteEnderecado (pallet lists of the addressing screens): empties a pallet being
-- addressed (its stock and the stock of its boxes), frees its boxes and the pallet itself (situation 0, no load).
-- Returns the rows changed (stock rows deleted and positions freed).
create or replace function wms.fn_del_palete_enderecado ( p_cd_palete bigint )
returns integer
language plpgsql
as $$
declare
    v_palete wms.tb_palete%rowtype;
    v_qt_saldo integer;
    v_qt_posicoes integer;
begin
    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;
    if v_palete.tp_situacao <> 1 then
        raise exception '[#MSG] O palete % não está na etapa de endereçamento.', p_cd_palete;
    end if;

    delete from wms.tb_saldo_deposito
    where cd_posicao_deposito = p_cd_palete
       or cd_posicao_deposito in ( select cd_posicao_deposito from wms.tb_caixa where cd_posicao_deposito_superior = p_cd_palete );
    get diagnostics v_qt_saldo = row_count;

    update wms.tb_caixa
    set tp_situacao = 0,
        cd_posicao_deposito_superior = null,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito_superior = p_cd_palete;
    get diagnostics v_qt_posicoes = row_count;

    update wms.tb_palete
    set tp_situacao = 0,
        cd_carga = null,
        is_palete_fechado = false,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;

    return v_qt_saldo + v_qt_posicoes + 1;
end;
$$;

-- Called by 004 BusinessSaldoDepositoEnderecar.PaleteComQtdMaxima: true when the pallet holds a single product and lot
-- (no boxes) in at least the manufacturer's pallet quantity (qt_palete packages of qt_embalagem units).
create or replace function wms.fn_is_palete_fechado ( p_cd_palete bigint )
returns boolean
language sql
stable
as $$
    select coalesce( ( select count( distinct ( s.nr_produto, s.cd_lote_deposito ) ) = 1
                              and bool_and( s.cd_caixa is null )
                              and sum( s.qt_unitario ) >= max( w.qt_palete * greatest( coalesce( w.qt_embalagem, 1 ), 1 ) )
                              and max( w.qt_palete ) > 0
                       from wms.vw_saldo_palete s
                       inner join wms.vw_produto_wms w on ( w.nr_produto = s.nr_produto )
                       where s.cd_palete = p_cd_palete
                         and s.qt_unitario > 0 ), false );
$$;

-- Called by 004 BusinessSaldoDepositoEnderecar.EncerrarEnderecamentoCarga ("Encerrar o endereçamento dos paletes da
-- carga?"). Refused while counted units are still to be addressed (less what cross-docking still has to take). The
-- load's pallets left empty are freed, the pallets with stock (and their boxes) go to 2 Armazenagem with their storage
-- cells reserved (wms.fn_aux_reservar_celulas_palete, 11_functions_wms_armazenamento.sql), and the load is marked
-- addressed (is_enderecada, situation 3 Encerrada). Returns true when closed.
create or replace function wms.fn_set_encerrar_enderecamento_carga ( p_cd_carga integer )
returns boolean
language plpgsql
as $$
declare
    v_carga wms.tb_carga;
    v_item record;
    v_palete record;
begin
    v_carga := wms.fn_aux_get_carga_entrada( p_cd_carga );

    if v_carga.is_enderecada or v_carga.tp_situacao = 3 then
        raise exception '[#MSG] O endereçamento da carga % já foi encerrado.', p_cd_carga;
    end if;
    if v_carga.tp_situacao <> 2 then
        raise exception '[#MSG] A carga % não está liberada para o endereçamento.', p_cd_carga;
    end if;

    for v_item in
        select i.nr_produto, i.qt_pendente - least( greatest( i.qt_crossdocking_pendente, 0 ), i.qt_pendente ) as qt_pendente
        from wms.vw_carga_entrada_item i
        where i.cd_carga = p_cd_carga
          and i.qt_pendente - least( greatest( i.qt_crossdocking_pendente, 0 ), i.qt_pendente ) > 0
        order by i.nr_produto
        limit 1
    loop
        raise exception '[#MSG] Existem itens pendentes de endereçamento na carga % (produto %, % unidades).',
            p_cd_carga, v_item.nr_produto, v_item.qt_pendente;
    end loop;

    for v_palete in
        select pa.cd_posicao_deposito as cd_palete,
               exists ( select 1 from wms.vw_saldo_palete s where s.cd_palete = pa.cd_posicao_deposito and s.qt_unitario > 0 ) as is_com_saldo
        from wms.tb_palete pa
        where pa.cd_carga = p_cd_carga
          and pa.tp_situacao = 1
        order by pa.cd_posicao_deposito
    loop
        if v_palete.is_com_saldo then
            update wms.tb_caixa
            set tp_situacao = 2, dh_alteracao = current_timestamp
            where cd_posicao_deposito_superior = v_palete.cd_palete
              and tp_situacao = 1;

            update wms.tb_palete
            set tp_situacao = 2, dh_alteracao = current_timestamp
            where cd_posicao_deposito = v_palete.cd_palete;

            perform wms.fn_aux_reservar_celulas_palete( v_palete.cd_palete );
        else
            perform wms.fn_del_palete_enderecado( v_palete.cd_palete );
        end if;
    end loop;

    update wms.tb_carga
    set is_enderecada = true,
        tp_situacao = 3,
        dh_alt = current_timestamp
    where cd_carga = p_cd_carga;

    return true;
end;
$$;

-- ===================== crossdocking =====================

-- Called by 004 BusinessCrossDockingItem.gravarObj: sends units of a received product to a destination on an expedition
-- pallet. The load must have its conference closed without divergences; the quantity may not exceed what the
-- destination still asks for in this load (wms.vw_carga_crossdocking) nor the units of the load not yet addressed or
-- cross-docked. The pallet must be free or already in expedition for the same destination; it goes to 5 Expedição with
-- the destination and receives the stock. The row of wms.tb_carga_crossdocking (key cd_carga, cd_base_destino,
-- nr_produto, cd_palete) accumulates the quantity. When nothing is left to cross-dock the load's cross-docking is
-- concluded (2). Returns the rows written (1).
create or replace function wms.fn_set_crossdocking_produto ( p_cd_carga integer,
                                                             p_nr_produto integer,
                                                             p_cd_base_destino integer,
                                                             p_qt_unitario numeric,
                                                             p_cd_palete bigint,
                                                             p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_carga wms.tb_carga;
    v_palete wms.tb_palete%rowtype;
    v_produto wms.vw_produto_wms%rowtype;
    v_qt_destino numeric;
    v_qt_disponivel numeric;
    v_dt_validade date;
    v_cd_lote_deposito integer;
begin
    v_carga := wms.fn_aux_get_carga_entrada( p_cd_carga );
    if v_carga.tp_situacao not in ( 2, 3 ) then
        raise exception '[#MSG] A conferência da carga % não foi liberada: o crossdocking não pode ser feito.', p_cd_carga;
    end if;

    if coalesce( p_qt_unitario, 0 ) <= 0 then
        raise exception '[#MSG] Quantidade do crossdocking deve ser maior que zero.';
    end if;

    select * into v_produto from wms.vw_produto_wms where nr_produto = p_nr_produto;
    if not found then
        raise exception '[#MSG] Produto % não cadastrado.', p_nr_produto;
    end if;

    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;
    if v_palete.tp_situacao not in ( 0, 5 ) then
        raise exception '[#MSG] O palete % não está em situação válida para ser utilizado como destino do crossdocking. Utilize um palete da expedição ou vazio.', p_cd_palete;
    end if;
    if v_palete.tp_situacao = 5 and v_palete.cd_base_destino is distinct from p_cd_base_destino then
        raise exception '[#MSG] O palete % tem como destino % diferente do destino % selecionado.',
            p_cd_palete, coalesce( cadastro.fn_get_nm_base( v_palete.cd_base_destino ), '(nenhum)' ),
            coalesce( cadastro.fn_get_nm_base( p_cd_base_destino ), p_cd_base_destino::text );
    end if;

    select coalesce( sum( qt_pendente ), 0 ) into v_qt_destino
    from wms.vw_carga_crossdocking
    where cd_carga = p_cd_carga and nr_produto = p_nr_produto and cd_base_destino = p_cd_base_destino;

    if p_qt_unitario > v_qt_destino then
        raise exception '[#MSG] A quantidade % é maior que a quantidade pendente de crossdocking (%) do produto % para este destino.',
            p_qt_unitario, v_qt_destino, p_nr_produto;
    end if;

    select coalesce( sum( qt_pendente ), 0 ), min( dt_menor_validade ) into v_qt_disponivel, v_dt_validade
    from wms.vw_carga_entrada_item
    where cd_carga = p_cd_carga and nr_produto = p_nr_produto;

    if p_qt_unitario > v_qt_disponivel then
        raise exception '[#MSG] A quantidade % é maior que a quantidade da carga ainda disponível (%) do produto %.',
            p_qt_unitario, v_qt_disponivel, p_nr_produto;
    end if;

    insert into wms.tb_carga_crossdocking ( cd_carga, cd_base_destino, nr_produto, cd_palete, nm_produto, tp_embalagem,
                                            qt_palete, qt_display, tp_uc, qt_embalagem, is_derivado, qt_unitario,
                                            cd_usuario_gravacao )
    values ( p_cd_carga, p_cd_base_destino, p_nr_produto, p_cd_palete, v_produto.nm_produto, v_produto.tp_embalagem,
             v_produto.qt_palete, v_produto.qt_display, v_produto.tp_uc, v_produto.qt_embalagem, v_produto.is_derivado,
             p_qt_unitario, p_cd_usuario )
    on conflict ( cd_carga, cd_base_destino, nr_produto, cd_palete ) do update
    set qt_unitario = wms.tb_carga_crossdocking.qt_unitario + excluded.qt_unitario,
        cd_usuario_gravacao = excluded.cd_usuario_gravacao;

    v_cd_lote_deposito := wms.fn_get_cd_lote_deposito_add( v_dt_validade, null );
    perform wms.fn_aux_somar_saldo( v_palete.cd_deposito, p_cd_palete, p_nr_produto, v_cd_lote_deposito, p_qt_unitario, p_cd_usuario );

    update wms.tb_palete
    set tp_situacao = 5,
        cd_base_destino = p_cd_base_destino,
        cd_usuario_deposito = p_cd_usuario,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;

    update wms.tb_carga
    set tp_situacao_crossdocking = case when wms.fn_is_carga_com_crossdocking( p_cd_carga ) then 1 else 2 end,
        dh_alt = current_timestamp,
        cd_usuario_alteracao = p_cd_usuario
    where cd_carga = p_cd_carga;

    return 1;
end;
$$;

-- ===================== produto no depósito =====================

-- Storage settings of a product in a depot (wms.tb_produto_deposito) and its storage areas there
-- (wms.tb_produto_area_armazenamento, replaced by p_cd_areas; null = none). Shared by both overloads below.
create or replace function wms.fn_aux_set_produto_deposito ( p_cd_deposito integer,
                                                             p_nr_produto integer,
                                                             p_cd_setor integer,
                                                             p_tp_manuseio smallint,
                                                             p_cd_tipo_armazenamento integer,
                                                             p_tp_nivel_controle_lote_deposito smallint,
                                                             p_cd_areas integer[],
                                                             p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_cd_area integer;
begin
    if not exists ( select 1 from wms.tb_deposito where cd_deposito = p_cd_deposito ) then
        raise exception '[#MSG] Depósito % não cadastrado.', p_cd_deposito;
    end if;
    if not exists ( select 1 from produto.tb_produto where nr_produto = p_nr_produto ) then
        raise exception '[#MSG] Produto % não cadastrado.', p_nr_produto;
    end if;
    if not exists ( select 1 from wms.tb_setor where cd_setor = p_cd_setor and cd_deposito = p_cd_deposito ) then
        raise exception '[#MSG] O setor % não pertence ao depósito %.', p_cd_setor, p_cd_deposito;
    end if;
    if not exists ( select 1 from wms.tb_tipo_armazenamento where cd_tipo_armazenamento = p_cd_tipo_armazenamento ) then
        raise exception '[#MSG] Tipo de armazenamento % não cadastrado.', p_cd_tipo_armazenamento;
    end if;

    select a into v_cd_area
    from unnest( coalesce( p_cd_areas, '{}'::integer[] ) ) a
    where not exists ( select 1 from wms.tb_area_armazenamento x where x.cd_area_armazenamento = a and x.cd_deposito = p_cd_deposito )
    limit 1;
    if v_cd_area is not null then
        raise exception '[#MSG] A área de armazenamento % não pertence ao depósito %.', v_cd_area, p_cd_deposito;
    end if;

    insert into wms.tb_produto_deposito ( cd_deposito, nr_produto, tp_manuseio, cd_setor, tp_nivel_controle_lote_deposito,
                                          tp_classificacao_giro, cd_tipo_armazenamento, cd_usuario_gravacao )
    values ( p_cd_deposito, p_nr_produto, coalesce( p_tp_manuseio, 0 ), p_cd_setor, coalesce( p_tp_nivel_controle_lote_deposito, 0 ),
             0, p_cd_tipo_armazenamento, p_cd_usuario )
    on conflict ( cd_deposito, nr_produto ) do update
    set tp_manuseio = excluded.tp_manuseio,
        cd_setor = excluded.cd_setor,
        tp_nivel_controle_lote_deposito = excluded.tp_nivel_controle_lote_deposito,
        cd_tipo_armazenamento = excluded.cd_tipo_armazenamento,
        dh_alt = current_timestamp,
        cd_usuario_alteracao = p_cd_usuario;

    delete from wms.tb_produto_area_armazenamento
    where cd_deposito = p_cd_deposito
      and nr_produto = p_nr_produto
      and not ( cd_area_armazenamento = any ( coalesce( p_cd_areas, '{}'::integer[] ) ) );

    insert into wms.tb_produto_area_armazenamento ( cd_area_armazenamento, cd_deposito, nr_produto, cd_usuario_gravacao )
    select distinct a, p_cd_deposito, p_nr_produto, p_cd_usuario
    from unnest( coalesce( p_cd_areas, '{}'::integer[] ) ) a
    on conflict do nothing;

    return 1;
end;
$$;

-- Called by 004 BusinessProdutoDeposito.AlterarProdutosPorPacote once per product (select ... from produto.tb_produto
-- where nr_produto in (...)): the same sector, handling, storage type, control level and areas for many products.
create or replace function wms.fn_set_produto_deposito ( p_cd_deposito integer,
                                                         p_nr_produto integer,
                                                         p_cd_setor integer,
                                                         p_tp_manuseio smallint,
                                                         p_cd_tipo_armazenamento integer,
                                                         p_tp_nivel_controle_lote_deposito smallint,
                                                         p_cd_areas integer[],
                                                         p_cd_usuario integer )
returns integer
language plpgsql
as $$
begin
    return wms.fn_aux_set_produto_deposito( p_cd_deposito, p_nr_produto, p_cd_setor, p_tp_manuseio, p_cd_tipo_armazenamento,
                                            p_tp_nivel_controle_lote_deposito, p_cd_areas, p_cd_usuario );
end;
$$;

-- Called by 004 BusinessProdutoDeposito.persistProdutoDeposito (frmCadastroProdutoDeposito): the product's
-- packaging data (produto.tb_produto: purchase unit, QE, QP, QD, expiry days, measures), its storage settings and areas
-- in the depot, and its barcodes (produto.tb_produto_codbarra: added or updated, never deleted; a barcode of another
-- product is refused). Returns the rows of the product in the depot written (1); 0 tells the screens nothing was saved.
create or replace function wms.fn_set_produto_deposito ( p_cd_deposito integer,
                                                         p_nr_produto integer,
                                                         p_tp_embalagem varchar,
                                                         p_qt_embalagem integer,
                                                         p_qt_palete integer,
                                                         p_qt_display integer,
                                                         p_nr_dias_minimo_validade_aceita integer,
                                                         p_nr_dias_validade_critica integer,
                                                         p_cd_setor integer,
                                                         p_tp_manuseio smallint,
                                                         p_tp_nivel_controle_lote_deposito smallint,
                                                         p_cd_tipo_armazenamento integer,
                                                         p_vl_altura_embalagem integer,
                                                         p_vl_largura_embalagem integer,
                                                         p_vl_profundidade_embalagem integer,
                                                         p_vl_altura_display integer,
                                                         p_vl_largura_display integer,
                                                         p_vl_profundidade_display integer,
                                                         p_vl_altura_unidade integer,
                                                         p_vl_largura_unidade integer,
                                                         p_vl_profundidade_unidade integer,
                                                         p_qt_embalagem_lastro integer,
                                                         p_vl_peso_liquido_unidade integer,
                                                         p_vl_peso_bruto_embalagem integer,
                                                         p_cd_areas integer[],
                                                         p_codigos_barras wms.tp_codigo_barras[],
                                                         p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_cd_produto integer;
    v_codbarra wms.tp_codigo_barras;
    v_cd_produto_existente integer;
    v_qt_linhas integer;
begin
    select cd_produto into v_cd_produto from produto.tb_produto where nr_produto = p_nr_produto for update;
    if not found then
        raise exception '[#MSG] Produto % não cadastrado.', p_nr_produto;
    end if;

    if not exists ( select 1 from produto.tb_unidade_compra where tp_unidade_compra = upper( trim( p_tp_embalagem ) ) ) then
        raise exception '[#MSG] Unidade de compra "%" não cadastrada.', p_tp_embalagem;
    end if;
    if coalesce( p_qt_embalagem, 0 ) < 1 then
        raise exception '[#MSG] O campo ''QE'' deve ser maior ou igual a 1.';
    end if;

    update produto.tb_produto
    set tp_embalagem = upper( trim( p_tp_embalagem ) ),
        qt_embalagem = p_qt_embalagem,
        qt_palet_fabricante = coalesce( p_qt_palete, 0 ),
        qt_display = coalesce( p_qt_display, 0 ),
        nr_dias_minimo_validade_aceita = p_nr_dias_minimo_validade_aceita,
        nr_dias_validade_critica = p_nr_dias_validade_critica,
        vl_altura_embalagem = p_vl_altura_embalagem,
        vl_largura_embalagem = p_vl_largura_embalagem,
        vl_profundidade_embalagem = p_vl_profundidade_embalagem,
        vl_altura_display = p_vl_altura_display,
        vl_largura_display = p_vl_largura_display,
        vl_profundidade_display = p_vl_profundidade_display,
        vl_altura_unidade = p_vl_altura_unidade,
        vl_largura_unidade = p_vl_largura_unidade,
        vl_profundidade_unidade = p_vl_profundidade_unidade,
        qt_embalagem_lastro = p_qt_embalagem_lastro,
        vl_peso_liquido_unidade = p_vl_peso_liquido_unidade,
        vl_peso_bruto_embalagem = p_vl_peso_bruto_embalagem,
        dh_alt = current_timestamp,
        cd_usuario_alteracao = p_cd_usuario
    where cd_produto = v_cd_produto;

    v_qt_linhas := wms.fn_aux_set_produto_deposito( p_cd_deposito, p_nr_produto, p_cd_setor, p_tp_manuseio, p_cd_tipo_armazenamento,
                                                    p_tp_nivel_controle_lote_deposito, p_cd_areas, p_cd_usuario );

    foreach v_codbarra in array coalesce( p_codigos_barras, '{}'::wms.tp_codigo_barras[] )
    loop
        if nullif( trim( v_codbarra.cd_codbarra ), '' ) is null then
            continue;
        end if;

        select cd_produto into v_cd_produto_existente
        from produto.tb_produto_codbarra
        where cd_codbarra = trim( v_codbarra.cd_codbarra );

        if v_cd_produto_existente is not null and v_cd_produto_existente <> v_cd_produto then
            raise exception '[#MSG] O código de barras ''%'' já está cadastrado no produto ''%''.',
                trim( v_codbarra.cd_codbarra ), ( select nr_produto from produto.tb_produto where cd_produto = v_cd_produto_existente );
        end if;

        insert into produto.tb_produto_codbarra ( cd_codbarra, cd_produto, cd_usuario_gravacao, is_caixa )
        values ( trim( v_codbarra.cd_codbarra ), v_cd_produto, p_cd_usuario, case when v_codbarra.is_caixa then 'S' else 'N' end )
        on conflict ( cd_codbarra ) do update
        set is_caixa = excluded.is_caixa,
            cd_usuario_gravacao = excluded.cd_usuario_gravacao;
    end loop;

    return v_qt_linhas;
end;
$$;

-- Called by 004 BusinessProdutoDeposito.Delete: removes the product's storage settings and areas in the depot; refused
-- while the depot holds stock of the product. Returns the rows deleted from wms.tb_produto_deposito.
create or replace function wms.fn_del_produto_deposito ( p_cd_deposito integer,
                                                         p_nr_produto integer,
                                                         p_cd_usuario integer )
returns integer
language plpgsql
as $$
declare
    v_qt_saldo numeric;
    v_qt_linhas integer;
begin
    select sum( qt_unitario ) into v_qt_saldo
    from wms.tb_saldo_deposito
    where cd_deposito = p_cd_deposito and nr_produto = p_nr_produto and qt_unitario <> 0;

    if v_qt_saldo is not null then
        raise exception '[#MSG] O produto % tem saldo de % unidades no depósito %: o cadastro não pode ser excluído.',
            p_nr_produto, v_qt_saldo, p_cd_deposito;
    end if;

    delete from wms.tb_produto_area_armazenamento where cd_deposito = p_cd_deposito and nr_produto = p_nr_produto;

    delete from wms.tb_produto_deposito where cd_deposito = p_cd_deposito and nr_produto = p_nr_produto;
    get diagnostics v_qt_linhas = row_count;

    return v_qt_linhas;
end;
$$;
