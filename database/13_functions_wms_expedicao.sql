-- Functions of the shipping jobs (carga de saída e embarque, destinos pendentes, mesclar paletes).
-- Refused cases raise an exception whose text carries the "[#MSG]" marker (006 MExceptionHelper shows the text after it).
-- Uses from 10_/11_: wms.fn_aux_mover_saldo, wms.fn_aux_ds_situacao_posicao.
--
-- A pallet ready to ship is in situation 5 Expedição with a destination (cd_base_destino); wms.vw_expedicao_palete_pendente
-- lists those not yet loaded. An outgoing load (wms.tb_carga, tp_carga 1 Saida; TipoSituacaoCarga 0 Nenhum, 1 em processo
-- de embarque, 2 embarque concluído, 3 nota fiscal emitida) has destinations (wms.tb_carga_destino); loading a pallet
-- writes wms.tb_carga_destino_item and makes the pallet 6 Embarcado.

-- Operator who loaded the pallet (004 DestinoCargaItem.CdUsuarioDeposito) and when.
alter table wms.tb_carga_destino_item add column if not exists cd_usuario_deposito_expedicao integer;
alter table wms.tb_carga_destino_item add column if not exists dh_inc timestamp default current_timestamp;

-- Display text of a destination ("001 - LOJA 1" for a store, the base name for a client), read by the shipping lists.
create or replace function wms.fn_get_ds_destino_carga ( p_cd_base_destino integer )
returns varchar
language sql
stable
as $$
    select coalesce( ( select cast( d.ds_base_destino as varchar ) from wms.vw_destino d where d.cd_base_destino = p_cd_base_destino ),
                     ( select cast( b.nm_base as varchar ) from cadastro.tb_base b where b.cd_base = p_cd_base_destino ) );
$$;

-- Called by 004 BusinessCargaDestinoItem.ExisteItensPendentesDestino (frmEmbarcarPaleteCarga): whether a depot of the
-- store still has pallets for the destination waiting to be loaded.
create or replace function wms.fn_is_carga_destino_pendente ( p_nr_loja integer,
                                                             p_cd_base_destino integer )
returns boolean
language sql
stable
as $$
    select exists ( select 1
                    from wms.vw_expedicao_palete_pendente e
                    inner join wms.tb_deposito d on ( d.cd_deposito = e.cd_deposito )
                    where d.nr_loja = p_nr_loja
                      and e.cd_base_destino = p_cd_base_destino );
$$;

-- Called by 004 BusinessCargaDestinoItem.Persist (frmEmbarcarPaleteCarga): loads a shipping pallet of the destination on
-- an outgoing load that is not concluded; the pallet must be in shipping, of a depot of the load's store, with the same
-- destination. The load goes to 1 (em processo de embarque); the destination is marked loaded when nothing of it is left.
-- Returns the rows written (1).
create or replace function wms.fn_set_embarcar_palete ( p_cd_carga integer,
                                                       p_cd_base_destino integer,
                                                       p_cd_palete bigint,
                                                       p_cd_usuario_deposito integer )
returns integer
language plpgsql
as $$
declare
    v_carga wms.tb_carga;
    v_palete wms.tb_palete%rowtype;
    v_cd_carga_item integer;
begin
    select * into v_carga from wms.tb_carga where cd_carga = p_cd_carga for update;
    if not found then
        raise exception '[#MSG] Carga % não encontrada.', p_cd_carga;
    end if;
    if v_carga.tp_carga <> 1 then
        raise exception '[#MSG] A carga % não é uma carga de saída.', p_cd_carga;
    end if;
    if v_carga.tp_situacao in ( 2, 3 ) then
        raise exception '[#MSG] O embarque da carga % já foi encerrado.', p_cd_carga;
    end if;
    if not exists ( select 1 from wms.tb_carga_destino where cd_carga = p_cd_carga and cd_base_destino = p_cd_base_destino ) then
        raise exception '[#MSG] O destino % não pertence à carga %.', wms.fn_get_ds_destino_carga( p_cd_base_destino ), p_cd_carga;
    end if;

    select * into v_palete from wms.tb_palete where cd_posicao_deposito = p_cd_palete for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete;
    end if;

    select i.cd_carga into v_cd_carga_item from wms.tb_carga_destino_item i where i.cd_palete = p_cd_palete limit 1;
    if v_cd_carga_item is not null then
        raise exception '[#MSG] O palete % já foi embarcado na carga %.', p_cd_palete, v_cd_carga_item;
    end if;
    if v_palete.tp_situacao <> 5 or v_palete.cd_base_destino is null then
        raise exception '[#MSG] Palete % não encontrado ou não está disponível para o setor de expedição (situação: %).',
            p_cd_palete, wms.fn_aux_ds_situacao_posicao( v_palete.tp_situacao );
    end if;
    if v_palete.cd_base_destino <> p_cd_base_destino then
        raise exception '[#MSG] DESTINO INCORRETO! O palete % possui outro destino, ele será enviado para ''%''.',
            p_cd_palete, wms.fn_get_ds_destino_carga( v_palete.cd_base_destino );
    end if;
    if not exists ( select 1 from wms.tb_deposito d where d.cd_deposito = v_palete.cd_deposito and d.nr_loja = v_carga.nr_loja ) then
        raise exception '[#MSG] O palete % é de um depósito de outra loja: a carga % é da loja %.', p_cd_palete, p_cd_carga, v_carga.nr_loja;
    end if;

    insert into wms.tb_carga_destino_item ( cd_base_destino, cd_carga, cd_palete, cd_usuario_deposito_expedicao )
    values ( p_cd_base_destino, p_cd_carga, p_cd_palete, p_cd_usuario_deposito );

    update wms.tb_palete
    set tp_situacao = 6, cd_usuario_deposito = p_cd_usuario_deposito, dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete;

    update wms.tb_caixa
    set tp_situacao = 6, dh_alteracao = current_timestamp
    where cd_posicao_deposito_superior = p_cd_palete;

    update wms.tb_carga
    set tp_situacao = 1, dh_alt = current_timestamp, cd_usuario_alteracao = p_cd_usuario_deposito
    where cd_carga = p_cd_carga and tp_situacao = 0;

    update wms.tb_carga_destino
    set is_embarcado = not wms.fn_is_carga_destino_pendente( v_carga.nr_loja, p_cd_base_destino )
    where cd_carga = p_cd_carga and cd_base_destino = p_cd_base_destino;

    return 1;
end;
$$;

-- Called by 004 BusinessCargaSaida.EncerrarEmbarqueCarga (frmConsultaCargaDestino "Encerrar"): closes the loading of an
-- outgoing load (2 embarque concluído) when it has loaded pallets and no destination of it has pallets left to load.
-- Returns true.
create or replace function wms.fn_set_encerrar_embarque_carga ( p_cd_carga integer,
                                                               p_cd_usuario_deposito integer )
returns boolean
language plpgsql
as $$
declare
    v_carga wms.tb_carga;
    v_cd_destino integer;
begin
    select * into v_carga from wms.tb_carga where cd_carga = p_cd_carga for update;
    if not found then
        raise exception '[#MSG] Carga % não encontrada.', p_cd_carga;
    end if;
    if v_carga.tp_carga <> 1 then
        raise exception '[#MSG] A carga % não é uma carga de saída.', p_cd_carga;
    end if;
    if v_carga.tp_situacao in ( 2, 3 ) then
        raise exception '[#MSG] O embarque da carga % já foi encerrado.', p_cd_carga;
    end if;

    select d.cd_base_destino into v_cd_destino
    from wms.tb_carga_destino d
    where d.cd_carga = p_cd_carga
      and wms.fn_is_carga_destino_pendente( v_carga.nr_loja, d.cd_base_destino )
    order by d.nr_ordem_embarque
    limit 1;
    if v_cd_destino is not null then
        raise exception '[#MSG] Existem paletes pendentes de embarque para o destino ''%'' da carga %.',
            wms.fn_get_ds_destino_carga( v_cd_destino ), p_cd_carga;
    end if;

    if not exists ( select 1 from wms.tb_carga_destino_item i where i.cd_carga = p_cd_carga ) then
        raise exception '[#MSG] Nenhum palete foi embarcado na carga %.', p_cd_carga;
    end if;

    update wms.tb_carga_destino set is_embarcado = true where cd_carga = p_cd_carga;

    update wms.tb_carga
    set tp_situacao = 2, dh_alt = current_timestamp, cd_usuario_alteracao = p_cd_usuario_deposito
    where cd_carga = p_cd_carga;

    return true;
end;
$$;

-- Called by 004 BusinessCargaSaida.MesclarPaletesExpedicao (frmCapturaPaleteMesclarDestino): all the goods and boxes of
-- a shipping pallet go onto another shipping pallet of the same separation, destination, sector and depot, neither
-- loaded yet; the emptied pallet is freed (0). Returns true.
create or replace function wms.fn_set_mesclar_paletes_expedicao ( p_cd_palete_origem bigint,
                                                                 p_cd_palete_destino bigint,
                                                                 p_cd_usuario_deposito integer )
returns boolean
language plpgsql
as $$
declare
    v_origem wms.tb_palete%rowtype;
    v_destino wms.tb_palete%rowtype;
    v_item record;
begin
    if p_cd_palete_origem = p_cd_palete_destino then
        raise exception '[#MSG] O palete de destino deve ser diferente do palete de origem (%).', p_cd_palete_origem;
    end if;

    select * into v_origem from wms.tb_palete where cd_posicao_deposito = p_cd_palete_origem for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete_origem;
    end if;
    select * into v_destino from wms.tb_palete where cd_posicao_deposito = p_cd_palete_destino for update;
    if not found then
        raise exception '[#MSG] Palete % não encontrado.', p_cd_palete_destino;
    end if;

    if v_origem.tp_situacao <> 5 then
        raise exception '[#MSG] O palete % não está em situação de ''Expedição''.', p_cd_palete_origem;
    end if;
    if v_destino.tp_situacao <> 5 then
        raise exception '[#MSG] O palete % não está em situação de ''Expedição''.', p_cd_palete_destino;
    end if;
    if exists ( select 1 from wms.tb_carga_destino_item i where i.cd_palete in ( p_cd_palete_origem, p_cd_palete_destino ) ) then
        raise exception '[#MSG] Um dos paletes já foi embarcado em uma carga.';
    end if;
    if v_origem.cd_separacao is distinct from v_destino.cd_separacao then
        raise exception '[#MSG] O palete % está vinculado a separação %, diferente da separação % do palete %.',
            p_cd_palete_destino, v_destino.cd_separacao, v_origem.cd_separacao, p_cd_palete_origem;
    end if;
    if v_origem.cd_base_destino is distinct from v_destino.cd_base_destino then
        raise exception '[#MSG] O palete % tem como destino ''%'', diferente do destino ''%'' do palete %.',
            p_cd_palete_destino, wms.fn_get_ds_destino_carga( v_destino.cd_base_destino ),
            wms.fn_get_ds_destino_carga( v_origem.cd_base_destino ), p_cd_palete_origem;
    end if;
    if v_origem.cd_setor is distinct from v_destino.cd_setor then
        raise exception '[#MSG] O palete % tem como setor %, diferente do setor % do palete %.',
            p_cd_palete_destino, v_destino.cd_setor, v_origem.cd_setor, p_cd_palete_origem;
    end if;
    if v_origem.cd_deposito <> v_destino.cd_deposito then
        raise exception '[#MSG] O palete % tem como depósito %, diferente do depósito % do palete %.',
            p_cd_palete_destino, v_destino.cd_deposito, v_origem.cd_deposito, p_cd_palete_origem;
    end if;

    for v_item in
        select s.nr_produto, s.cd_lote_deposito, s.qt_unitario
        from wms.tb_saldo_deposito s
        where s.cd_posicao_deposito = p_cd_palete_origem and s.qt_unitario > 0
    loop
        perform wms.fn_aux_mover_saldo( p_cd_palete_origem, p_cd_palete_destino, v_item.nr_produto, v_item.cd_lote_deposito,
                                        v_item.qt_unitario, p_cd_usuario_deposito );
    end loop;

    update wms.tb_caixa
    set cd_posicao_deposito_superior = p_cd_palete_destino, cd_usuario_deposito = p_cd_usuario_deposito,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito_superior = p_cd_palete_origem;

    update wms.tb_palete
    set is_palete_fechado = false, cd_usuario_deposito = p_cd_usuario_deposito, dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete_destino;

    update wms.tb_palete
    set tp_situacao = 0,
        cd_separacao = null,
        cd_base_destino = null,
        cd_setor = null,
        cd_carga = null,
        is_palete_fechado = false,
        cd_posicao_deposito_superior = null,
        cd_usuario_deposito = p_cd_usuario_deposito,
        dh_alteracao = current_timestamp
    where cd_posicao_deposito = p_cd_palete_origem;

    return true;
end;
$$;
