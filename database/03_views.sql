-- Views: each computes from the tables what its readers in 004 (Search/*, Business/*, DBFunctions/*) expect.
-- Position tree: a box (wms.tb_caixa) lies on a pallet or in a cell, a pallet (wms.tb_palete) in a cell,
-- through cd_posicao_deposito_superior. Stock is wms.tb_saldo_deposito, one row per position, product and lot.
-- SituacaoPosicaoDeposito (Entity/WMS/Cadastro/SituacaoPosicaoDeposito.cs): 1 Endereçamento, 2 Armazenagem,
-- 3 Depositado, 4 Separação, 5 Expedição, 6 Embarcado, 7 Desativado, 8 Transferência.

-- ===================== produto =====================

-- Products as the WMS sees them. qt_palete and qt_palet_fabricante are one column under the two names its
-- readers use (LookupNrProduto maps qt_palet_fabricante; BusinessProduto and ConsultaCargaEntradaConferenciaItem read qt_palete).
-- tp_uc is the TipoUnidadeCompra (tp_unitario) of the product's purchase unit.
create or replace view wms.vw_produto_wms as
select p.nr_produto,
       p.cd_produto,
       p.nm_produto,
       p.tp_embalagem,
       cast( p.qt_embalagem as integer ) as qt_embalagem,
       p.qt_palet_fabricante,
       p.qt_palet_fabricante as qt_palete,
       p.qt_display,
       coalesce( uc.tp_unitario, 0 ) as tp_uc,
       p.cd_produto_movimento,
       ( p.cd_produto_movimento is not null and p.cd_produto_movimento <> p.cd_produto ) as is_derivado
from produto.tb_produto p
left join produto.tb_unidade_compra uc on ( uc.tp_unidade_compra = p.tp_embalagem );

-- Product data per depot: the depot settings of wms.tb_produto_deposito with the product's packaging data.
create or replace view wms.vw_produto_deposito as
select pd.cd_deposito,
       pd.nr_produto,
       p.cd_produto,
       p.nm_produto,
       p.tp_embalagem,
       cast( p.qt_embalagem as integer ) as qt_embalagem,
       p.qt_palet_fabricante as qt_palete,
       p.qt_display,
       p.nr_dias_minimo_validade_aceita,
       p.nr_dias_validade_critica,
       p.vl_altura_embalagem,
       p.vl_largura_embalagem,
       p.vl_profundidade_embalagem,
       p.vl_altura_display,
       p.vl_largura_display,
       p.vl_profundidade_display,
       p.vl_altura_unidade,
       p.vl_largura_unidade,
       p.vl_profundidade_unidade,
       p.qt_embalagem_lastro,
       p.vl_peso_liquido_unidade,
       p.vl_peso_bruto_embalagem,
       pd.cd_setor,
       pd.tp_manuseio,
       pd.tp_nivel_controle_lote_deposito,
       pd.tp_classificacao_giro,
       pd.cd_tipo_armazenamento,
       p.cd_depto,
       p.cd_depto_secao,
       p.cd_depto_grupo,
       p.cd_depto_subgrupo,
       coalesce( uc.tp_unitario, 0 ) as tp_uc,
       ( uc.tp_unitario = 1 ) as is_embalagem,
       ( p.cd_produto_movimento is not null and p.cd_produto_movimento <> p.cd_produto ) as is_derivado,
       pd.dh_inc,
       pd.cd_usuario_gravacao,
       pd.dh_alt,
       pd.cd_usuario_alteracao
from wms.tb_produto_deposito pd
inner join produto.tb_produto p on ( p.nr_produto = pd.nr_produto )
left join produto.tb_unidade_compra uc on ( uc.tp_unidade_compra = p.tp_embalagem );

-- Barcodes of products that are not derived from another product; is_caixa ('S'/'N' in the table) as boolean,
-- which BusinessProdutoDeposito reads with DataTableHelper.GetBool.
create or replace view produto.vw_produto_codbarra_sem_derivado as
select b.cd_codbarra,
       b.cd_produto,
       b.cd_usuario_gravacao,
       ( b.is_caixa = 'S' ) as is_caixa
from produto.tb_produto_codbarra b
inner join produto.tb_produto p on ( p.cd_produto = b.cd_produto )
where p.cd_produto_movimento is null or p.cd_produto_movimento = p.cd_produto;

-- Merchandise structure (EM) in one list: tp_em 0 departamento, 1 seção, 2 grupo, 3 subgrupo, each with its superior.
create or replace view produto.vw_em_reduzida as
select cast( null as integer ) as nr_superior, cast( null as integer ) as cd_superior,
       d.cd_depto as cd_em, d.nr_depto as nr_em, d.nm_depto as nm_em, cast( 0 as smallint ) as tp_em
from produto.tb_depto d
union all
select d.nr_depto, d.cd_depto, s.cd_depto_secao, s.nr_depto_secao, s.nm_depto_secao, cast( 1 as smallint )
from produto.tb_depto_secao s
inner join produto.tb_depto d on ( d.cd_depto = s.cd_depto )
union all
select s.nr_depto_secao, s.cd_depto_secao, g.cd_depto_grupo, g.nr_depto_grupo, g.nm_depto_grupo, cast( 2 as smallint )
from produto.tb_depto_grupo g
inner join produto.tb_depto_secao s on ( s.cd_depto_secao = g.cd_depto_secao )
union all
select g.nr_depto_grupo, g.cd_depto_grupo, sg.cd_depto_subgrupo, sg.nr_depto_subgrupo, sg.nm_depto_subgrupo, cast( 3 as smallint )
from produto.tb_depto_subgrupo sg
inner join produto.tb_depto_grupo g on ( g.cd_depto_grupo = sg.cd_depto_grupo );

create or replace view produto.vw_ncm_figura_mva as
select f.*
from produto.tb_ncm_figura_mva f;

-- The rates in force today per NCM figure and state: the latest vigência not after today.
create or replace view produto.vw_ncm_figura_vigencia_uf as
select distinct on ( v.cd_ncm_figura_mva, v.cd_uf )
       v.cd_ncm_figura_mva, v.cd_uf, v.dt_vigencia, v.pr_mva, v.pr_aliquota_interna, v.pr_red_icms_st
from produto.tb_ncm_figura_vigencia_uf v
where v.dt_vigencia <= current_date
order by v.cd_ncm_figura_mva, v.cd_uf, v.dt_vigencia desc;

-- PIS/COFINS of each product in each store: the federal vigência in force for the product's NCM figure.
create or replace view produto.vw_produto_pis_cofins_loja as
select l.nr_loja,
       p.nr_produto,
       f.nr_cst_pis_cofins_entrada as nr_cst_entrada,
       f.nr_base_credito_pis_cofins
from produto.tb_produto p
cross join cadastro.tb_loja l
inner join lateral ( select x.*
                     from produto.tb_ncm_figura_vigencia_federal x
                     where x.cd_ncm_figura_mva = p.cd_ncm_figura_mva
                       and x.dt_vigencia <= current_date
                     order by x.dt_vigencia desc
                     limit 1 ) f on ( true );

-- ===================== cadastro / destinos =====================

-- Destinations of pallets and loads: every base that is a store or a client.
create or replace view wms.vw_destino as
select b.cd_base as cd_base_destino,
       b.nm_base as nm_base_destino,
       cast( coalesce( lpad( l.nr_loja::text, 3, '0' ) || ' - ', '' ) || b.nm_base as varchar(60) ) as ds_base_destino
from cadastro.tb_base b
left join cadastro.tb_loja l on ( l.cd_loja = b.cd_base )
where l.cd_loja is not null
   or exists ( select 1 from cadastro.tb_cliente c where c.cd_base_cliente = b.cd_base );

-- ===================== saldo =====================

create or replace view wms.vw_saldo_deposito as
select s.cd_deposito,
       s.cd_posicao_deposito,
       s.nr_produto,
       s.cd_lote_deposito,
       coalesce( l.dt_validade, s.dt_validade ) as dt_validade,
       l.nr_lote_fornecedor,
       s.qt_unitario,
       s.dh_suspeito,
       s.cd_usuario_deposito,
       s.cd_celula_reservada
from wms.tb_saldo_deposito s
left join wms.tb_lote_deposito l on ( l.cd_lote_deposito = s.cd_lote_deposito );

-- Stock on each pallet: on the pallet itself or in a box lying on it, each row with the cell it is reserved for.
create or replace view wms.vw_saldo_palete as
select s.cd_deposito,
       pa.cd_posicao_deposito as cd_palete,
       cx.cd_posicao_deposito as cd_caixa,
       s.cd_posicao_deposito,
       pa.cd_posicao_deposito_superior as cd_celula,
       s.cd_celula_reservada,
       s.nr_produto,
       s.cd_lote_deposito,
       s.dt_validade,
       s.nr_lote_fornecedor,
       s.qt_unitario,
       s.cd_usuario_deposito
from wms.vw_saldo_deposito s
left join wms.tb_caixa cx on ( cx.cd_posicao_deposito = s.cd_posicao_deposito )
inner join wms.tb_palete pa on ( pa.cd_posicao_deposito = coalesce( cx.cd_posicao_deposito_superior, s.cd_posicao_deposito ) );

-- Stock in each cell: in the cell itself, in its boxes, on its pallets and in the boxes on those pallets.
create or replace view wms.vw_saldo_celula as
select s.cd_deposito,
       ce.cd_posicao_deposito as cd_celula,
       pa.cd_posicao_deposito as cd_palete,
       cx.cd_posicao_deposito as cd_caixa,
       s.cd_posicao_deposito,
       s.nr_produto,
       s.cd_lote_deposito,
       s.dt_validade,
       s.nr_lote_fornecedor,
       s.qt_unitario
from wms.vw_saldo_deposito s
left join wms.tb_caixa cx on ( cx.cd_posicao_deposito = s.cd_posicao_deposito )
left join wms.tb_palete pa on ( pa.cd_posicao_deposito = coalesce( cx.cd_posicao_deposito_superior, s.cd_posicao_deposito ) )
inner join wms.tb_celula ce on ( ce.cd_posicao_deposito = coalesce( pa.cd_posicao_deposito_superior, cx.cd_posicao_deposito_superior, s.cd_posicao_deposito ) );

-- ===================== recebimento =====================

-- Expected (invoice items of the load's entries) against counted (blind conference) per load and product.
create or replace view wms.vw_carga_conferencia as
with esperado as (
    select ce.cd_carga, p.nr_produto, sum( i.qt_unitario ) as qt_esperado
    from wms.tb_carga_entrada ce
    inner join movimento.tb_entrada_item i on ( i.cd_entrada = ce.cd_entrada )
    inner join produto.tb_produto p on ( p.cd_produto = i.cd_produto )
    group by ce.cd_carga, p.nr_produto
)
select coalesce( e.cd_carga, c.cd_carga ) as cd_carga,
       coalesce( e.nr_produto, c.nr_produto ) as nr_produto,
       coalesce( e.qt_esperado, 0 ) as qt_esperado,
       coalesce( c.qt_unitario, 0 ) as qt_conferido,
       coalesce( c.qt_unitario, 0 ) - coalesce( e.qt_esperado, 0 ) as qt_diferenca,
       c.dt_menor_validade
from esperado e
full join wms.tb_carga_conferencia_item c on ( c.cd_carga = e.cd_carga and c.nr_produto = e.nr_produto );

-- Open separation requests (not yet attended by a separation) and their items.
create or replace view wms.vw_pendente_gerar_separacao as
select s.cd_separacao_solicitada,
       s.tp_origem,
       s.cd_registro,
       s.cd_base_destino,
       s.cd_base_destino as cd_destino,
       d.nm_base_destino as nm_destino,
       s.nr_loja_origem,
       s.cd_usuario_gravacao,
       u.nm_usuario as nm_usuario_gravacao,
       s.dh_inc
from wms.tb_separacao_solicitada s
left join wms.vw_destino d on ( d.cd_base_destino = s.cd_base_destino )
left join sistema.tb_sys_usuario u on ( u.cd_usuario = s.cd_usuario_gravacao )
where s.cd_separacao is null;

create or replace view wms.vw_pendente_gerar_separacao_item as
select s.cd_separacao_solicitada,
       s.tp_origem,
       s.cd_registro,
       s.cd_base_destino,
       s.nr_loja_origem,
       i.nr_produto,
       i.qt_solicitacao,
       s.dh_inc
from wms.tb_separacao_solicitada s
inner join wms.tb_separacao_solicitada_item i on ( i.cd_separacao_solicitada = s.cd_separacao_solicitada )
where s.cd_separacao is null;

-- Cross-docking still to direct per load, destination and product: what the open requests of the destination (not yet
-- attended by a separation) ask for the products counted in the load, less what any load sent to it since the oldest of
-- those requests was made.
create or replace view wms.vw_carga_crossdocking as
with pedido as (
    select cd_base_destino, nr_produto, sum( qt_solicitacao ) as qt_solicitacao, min( dh_inc ) as dh_inc
    from wms.vw_pendente_gerar_separacao_item
    where cd_base_destino is not null
    group by cd_base_destino, nr_produto
), direcionado as (
    select d.cd_base_destino, d.nr_produto, sum( d.qt_unitario ) as qt_direcionado
    from wms.tb_carga_crossdocking d
    inner join pedido pe on ( pe.cd_base_destino = d.cd_base_destino and pe.nr_produto = d.nr_produto and d.dh_inc >= pe.dh_inc )
    group by d.cd_base_destino, d.nr_produto
)
select c.cd_carga,
       pe.cd_base_destino,
       c.nr_produto,
       pe.qt_solicitacao,
       coalesce( di.qt_direcionado, 0 ) as qt_direcionado,
       pe.qt_solicitacao - coalesce( di.qt_direcionado, 0 ) as qt_pendente
from wms.tb_carga_conferencia_item c
inner join wms.tb_carga ca on ( ca.cd_carga = c.cd_carga )
inner join pedido pe on ( pe.nr_produto = c.nr_produto )
left join direcionado di on ( di.cd_base_destino = pe.cd_base_destino and di.nr_produto = c.nr_produto )
where pe.qt_solicitacao - coalesce( di.qt_direcionado, 0 ) > 0;

-- Items of a receiving load: counted quantity, cross-docked, still to cross-dock, addressed on the load's
-- pallets, and what is left to address.
create or replace view wms.vw_carga_entrada_item as
select c.cd_carga,
       c.nr_produto,
       c.qt_unitario,
       c.dt_menor_validade,
       x.qt_crossdocking,
       x.qt_crossdocking_pendente,
       x.qt_enderecado,
       c.qt_unitario - x.qt_crossdocking - x.qt_enderecado as qt_pendente
from wms.tb_carga_conferencia_item c
cross join lateral (
    select coalesce( ( select sum( d.qt_unitario )
                       from wms.tb_carga_crossdocking d
                       where d.cd_carga = c.cd_carga and d.nr_produto = c.nr_produto ), 0 ) as qt_crossdocking,
           coalesce( ( select sum( k.qt_pendente )
                       from wms.vw_carga_crossdocking k
                       where k.cd_carga = c.cd_carga and k.nr_produto = c.nr_produto ), 0 ) as qt_crossdocking_pendente,
           coalesce( ( select sum( s.qt_unitario )
                       from wms.vw_saldo_palete s
                       inner join wms.tb_palete pa on ( pa.cd_posicao_deposito = s.cd_palete )
                       where pa.cd_carga = c.cd_carga and s.nr_produto = c.nr_produto ), 0 ) as qt_enderecado
) x;

-- Stock being addressed, with what the pallet's load still has to address for the product.
create or replace view wms.vw_saldo_deposito_info as
select s.cd_deposito,
       s.cd_posicao_deposito,
       s.cd_usuario_deposito,
       s.dt_validade,
       s.nr_lote_fornecedor,
       s.nr_produto,
       w.tp_uc,
       w.qt_embalagem,
       w.is_derivado,
       s.qt_unitario,
       coalesce( ( select sum( i.qt_pendente )
                   from wms.vw_carga_entrada_item i
                   where i.cd_carga = pa.cd_carga and i.nr_produto = s.nr_produto ), 0 ) as qt_pendente
from wms.vw_saldo_palete s
inner join wms.tb_palete pa on ( pa.cd_posicao_deposito = s.cd_palete )
left join wms.vw_produto_wms w on ( w.nr_produto = s.nr_produto );

-- Pallets being addressed (situation 1) with their unit and box counts.
create or replace view wms.vw_palete_enderecamento as
select pa.cd_posicao_deposito as cd_palete,
       pa.nr_digito_verificador,
       pa.cd_deposito,
       pa.cd_carga,
       pa.cd_usuario_deposito,
       coalesce( sum( s.qt_unitario ), 0 ) as qt_unidades,
       coalesce( sum( s.qt_unitario / nullif( w.qt_embalagem, 0 ) ), 0 ) as qt_caixas
from wms.tb_palete pa
left join wms.vw_saldo_palete s on ( s.cd_palete = pa.cd_posicao_deposito )
left join wms.vw_produto_wms w on ( w.nr_produto = s.nr_produto )
where pa.tp_situacao = 1
group by pa.cd_posicao_deposito, pa.nr_digito_verificador, pa.cd_deposito, pa.cd_carga, pa.cd_usuario_deposito;

-- Pallets waiting to be stored (situation 2), with the cell reserved for them.
create or replace view wms.vw_palete_armazenamento as
select pa.cd_posicao_deposito as cd_palete,
       pa.nr_digito_verificador,
       pa.cd_deposito,
       pa.cd_carga,
       ce.cd_posicao_deposito as cd_celula,
       ce.nr_rua,
       ce.tp_lado,
       ce.nr_nivel,
       ce.nr_coluna,
       coalesce( ( select sum( s.qt_unitario ) from wms.vw_saldo_palete s where s.cd_palete = pa.cd_posicao_deposito ), 0 ) as qt_unidades,
       coalesce( ( select sum( s.qt_unitario / nullif( w.qt_embalagem, 0 ) )
                   from wms.vw_saldo_palete s
                   inner join wms.vw_produto_wms w on ( w.nr_produto = s.nr_produto )
                   where s.cd_palete = pa.cd_posicao_deposito ), 0 ) as qt_caixas
from wms.tb_palete pa
left join wms.tb_celula ce on ( ce.cd_palete_reservado = pa.cd_posicao_deposito )
where pa.tp_situacao = 2;

-- ===================== expedição =====================

-- Pallets in shipping (situation 5) with a destination and not yet loaded on any load.
create or replace view wms.vw_expedicao_palete_pendente as
select pa.cd_deposito,
       pa.cd_posicao_deposito as cd_palete,
       pa.nr_digito_verificador,
       pa.cd_separacao,
       pa.cd_base_destino,
       d.nm_base_destino,
       d.ds_base_destino
from wms.tb_palete pa
left join wms.vw_destino d on ( d.cd_base_destino = pa.cd_base_destino )
where pa.tp_situacao = 5
  and pa.cd_base_destino is not null
  and not exists ( select 1 from wms.tb_carga_destino_item i where i.cd_palete = pa.cd_posicao_deposito );

-- ===================== inventário =====================

create or replace view wms.vw_inventario_celula_contado as
select c.cd_inventario,
       c.cd_celula,
       c.cd_posicao_deposito,
       p.cd_posicao_deposito_superior,
       c.nr_produto,
       c.cd_lote_deposito,
       l.dt_validade,
       l.nr_lote_fornecedor,
       w.tp_uc,
       w.qt_embalagem,
       w.is_derivado,
       c.qt_unitario
from wms.tb_inventario_celula_contado c
left join wms.tb_posicao_deposito p on ( p.cd_posicao_deposito = c.cd_posicao_deposito )
left join wms.tb_lote_deposito l on ( l.cd_lote_deposito = c.cd_lote_deposito )
left join wms.vw_produto_wms w on ( w.nr_produto = c.nr_produto );

-- Per inventoried cell, position, product and lot: the stock frozen in the cell against the count, and the
-- adjustment (count less stock).
create or replace view wms.vw_inventario_celula_acerto as
with congelado as (
    select ic.cd_inventario, s.cd_celula, s.cd_posicao_deposito, s.nr_produto, s.cd_lote_deposito, sum( s.qt_unitario ) as qt
    from wms.tb_inventario_celula ic
    inner join wms.vw_saldo_celula s on ( s.cd_celula = ic.cd_celula )
    group by ic.cd_inventario, s.cd_celula, s.cd_posicao_deposito, s.nr_produto, s.cd_lote_deposito
), contado as (
    select cd_inventario, cd_celula, cd_posicao_deposito, nr_produto, cd_lote_deposito, sum( qt_unitario ) as qt
    from wms.tb_inventario_celula_contado
    group by cd_inventario, cd_celula, cd_posicao_deposito, nr_produto, cd_lote_deposito
)
select coalesce( k.cd_inventario, c.cd_inventario ) as cd_inventario,
       coalesce( k.cd_celula, c.cd_celula ) as cd_celula,
       coalesce( k.cd_posicao_deposito, c.cd_posicao_deposito ) as cd_posicao_deposito,
       coalesce( k.nr_produto, c.nr_produto ) as nr_produto,
       coalesce( k.cd_lote_deposito, c.cd_lote_deposito ) as cd_lote_deposito,
       l.dt_validade,
       l.nr_lote_fornecedor,
       coalesce( k.qt, 0 ) as qt_congelado,
       coalesce( c.qt, 0 ) as qt_contado,
       coalesce( c.qt, 0 ) - coalesce( k.qt, 0 ) as qt_acerto
from congelado k
full join contado c on ( c.cd_inventario = k.cd_inventario and c.cd_celula = k.cd_celula
                         and c.cd_posicao_deposito = k.cd_posicao_deposito and c.nr_produto = k.nr_produto
                         and c.cd_lote_deposito = k.cd_lote_deposito )
left join wms.tb_lote_deposito l on ( l.cd_lote_deposito = coalesce( k.cd_lote_deposito, c.cd_lote_deposito ) );

-- Cells to inventory: cells holding suspect stock, and cells of the sector of an open sector inventory
-- that this inventory has not finished yet.
create or replace view wms.vw_celula_pendente_inventario as
select x.cd_celula,
       x.cd_deposito,
       bool_or( x.is_saldo_suspeito ) as is_saldo_suspeito,
       bool_or( x.is_inventario_setor ) as is_inventario_setor
from ( select s.cd_celula, s.cd_deposito, true as is_saldo_suspeito, false as is_inventario_setor
       from wms.vw_saldo_celula s
       inner join wms.tb_saldo_deposito sd on ( sd.cd_posicao_deposito = s.cd_posicao_deposito
                                                and sd.nr_produto = s.nr_produto
                                                and sd.cd_lote_deposito = s.cd_lote_deposito )
       where sd.dh_suspeito is not null
       union all
       select c.cd_posicao_deposito, c.cd_deposito, false, true
       from wms.tb_inventario i
       inner join wms.tb_celula c on ( c.cd_setor = i.cd_setor and c.cd_deposito = i.cd_deposito )
       where i.cd_setor is not null
         and i.dh_finalizado is null
         and not exists ( select 1
                          from wms.tb_inventario_celula ic
                          where ic.cd_inventario = i.cd_inventario
                            and ic.cd_celula = c.cd_posicao_deposito
                            and ic.dh_finalizado is not null ) ) x
group by x.cd_celula, x.cd_deposito;

-- ===================== ERP =====================

-- ERP movements (one row per movement) with the name of their type.
create or replace view wms.vw_mvto_erp as
select m.cd_movimento,
       m.nr_loja,
       m.cd_movimento_tipo,
       t.nm_movimento_tipo,
       m.cd_usuario_gravacao,
       m.dh_inc,
       m.dt_emissao_nota_fiscal
from movimento.tb_movimento m
left join movimento.tb_movimento_tipo t on ( t.cd_movimento_tipo = m.cd_movimento_tipo );

-- WMS stock per store and product (normal depots and exchange/damage depots) against the ERP stock.
create or replace view wms.vw_saldo_wms_vs_erp as
with wms as (
    select d.nr_loja, s.nr_produto,
           sum( case when d.is_troca_avaria then 0 else s.qt_unitario end ) as qt_saldo_wms,
           sum( case when d.is_troca_avaria then s.qt_unitario else 0 end ) as qt_saldo_tr_wms
    from wms.tb_saldo_deposito s
    inner join wms.tb_deposito d on ( d.cd_deposito = s.cd_deposito )
    group by d.nr_loja, s.nr_produto
), erp as (
    select e.nr_loja, p.nr_produto, sum( e.qt_saldo ) as qt_saldo_erp, sum( e.qt_saldo_troca ) as qt_saldo_tr_erp
    from saldo.tb_saldo_produto_loja e
    inner join produto.tb_produto p on ( p.cd_produto = e.cd_produto )
    group by e.nr_loja, p.nr_produto
)
select coalesce( w.nr_loja, e.nr_loja ) as nr_loja,
       coalesce( w.nr_produto, e.nr_produto ) as nr_produto,
       p.nm_produto,
       coalesce( w.qt_saldo_wms, 0 ) as qt_saldo_wms,
       coalesce( w.qt_saldo_tr_wms, 0 ) as qt_saldo_tr_wms,
       coalesce( e.qt_saldo_erp, 0 ) as qt_saldo_erp,
       coalesce( e.qt_saldo_tr_erp, 0 ) as qt_saldo_tr_erp,
       coalesce( w.qt_saldo_wms, 0 ) - coalesce( e.qt_saldo_erp, 0 ) as qt_saldo_dif,
       coalesce( w.qt_saldo_tr_wms, 0 ) - coalesce( e.qt_saldo_tr_erp, 0 ) as qt_saldo_tr_dif
from wms w
full join erp e on ( e.nr_loja = w.nr_loja and e.nr_produto = w.nr_produto )
left join produto.tb_produto p on ( p.nr_produto = coalesce( w.nr_produto, e.nr_produto ) );

-- ===================== venda / movimento / patrimonial =====================

create or replace view venda.vw_venda_loja as
select v.nr_loja, v.dt_venda, v.tp_tributacao, sum( v.vl_venda ) as vl_venda
from venda.tb_venda v
group by v.nr_loja, v.dt_venda, v.tp_tributacao;

-- Goods bought per entry item, in unit values, with the depreciation defaults of the product's asset plan.
create or replace view movimento.vw_aquisicao_mercadoria as
select e.cd_entrada,
       e.cd_base_fornecedor,
       i.cd_produto,
       e.ds_chave_acesso,
       e.dt_nota_fiscal as dt_emissao,
       e.dt_confirmacao as dt_entrada,
       e.dt_confirmacao as dt_inicio_depreciacao,
       e.dt_confirmacao as dt_inicio_depreciacao_soc,
       e.nr_modelo,
       e.nr_nota_fiscal,
       e.nr_serie_nota_fiscal,
       i.per_credito_icms as pr_aliquota_credito_icms,
       b.pr_taxa_depreciacao_fiscal,
       b.pr_taxa_depreciacao_soc,
       cast( 0 as smallint ) as tp_origem,
       i.vl_custo_entrada as vl_aquisicao_un,
       i.vl_cred_icms_frete_unitario as vl_credito_icms_frete_un,
       i.vl_credito_icms_unitario as vl_credito_icms_un,
       i.vl_difal as vl_difal_un,
       cast( 0 as numeric ) as vl_residual_fiscal,
       cast( 0 as numeric ) as vl_residual_soc,
       i.vl_icms_st_final_unitario as vl_st_un
from movimento.tb_entrada e
inner join movimento.tb_entrada_item i on ( i.cd_entrada = e.cd_entrada )
left join produto.tb_produto p on ( p.cd_produto = i.cd_produto )
left join patrimonial.tb_bem b on ( b.cd_bem = p.nr_produto );

create or replace view patrimonial.vw_bem_controle_credito_icms as
select bc.nr_loja, c.nr_mes, c.nr_ano, sum( c.vl_credito_icms ) as vl_total_credito_icms
from patrimonial.tb_bem_credito_icms c
inner join patrimonial.tb_bem_controle bc on ( bc.cd_bem_controle = c.cd_bem_controle )
group by bc.nr_loja, c.nr_mes, c.nr_ano;
