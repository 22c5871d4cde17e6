-- Data of the upkeep jobs of the collector (J14 inventário de célula, J15 cadastro de célula, J17 rota das células,
-- J18 itens de movimento do ERP, J20 posição de palete/caixa), on top of database/09_data.sql (store 1).
-- Codes 11xx (positions 11000xx) are these tests' own; ManutencaoTests removes them before and after the run.
-- Operator MANUT / MANUT works in its own depot 1100.

insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria )
values ( 1100, 'DEPÓSITO MANUTENÇÃO', 1, false ),
       ( 1101, 'DEPÓSITO VIZINHO', 1, false );

insert into sistema.tb_sys_usuario ( cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema )
values ( 1100, 'OPERADOR MANUTENCAO', 'MANUT', upper( md5( 'MANUT#MANUT#MD5' ) ), 1, true );

insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito, dh_ultimo_login )
values ( 1100, 1100, current_timestamp );

-- Two sectors; the areas belong to sector 1100.
insert into wms.tb_setor ( cd_setor, nm_setor, sg_setor, cd_deposito )
values ( 1100, 'SETOR SECO', 'S', 1100 ),
       ( 1101, 'SETOR FRIO', 'F', 1100 );

insert into wms.tb_area_armazenamento ( cd_area_armazenamento, nm_area_armazenamento, cd_deposito, cd_setor, is_picking )
values ( 1100, 'ÁREA PICKING', 1100, 1100, true ),
       ( 1101, 'ÁREA PULMÃO', 1100, 1100, false );

-- Storage types: a pallet rack (cells counted pallet by pallet), a picking shelf (cells counted directly), and a
-- pallet rack of several pallets per cell (tp_sistema_armazenagem 3, J15's Máx.PL).
insert into wms.tb_tipo_armazenamento ( cd_tipo_armazenamento, nm_tipo_armazenamento, is_palete, is_caixa,
                                        tp_expedicao_armazenagem, tp_sistema_armazenagem, is_sistema )
values ( 1100, 'PALETE BLOCADO', true, false, 0, 1, false ),
       ( 1101, 'PRATELEIRA PICKING', false, true, 0, 1, false ),
       ( 1102, 'PORTA-PALETES', true, false, 0, 3, false );

insert into wms.tb_deposito_tipo_armazenamento ( cd_deposito, cd_tipo_armazenamento )
values ( 1100, 1100 ), ( 1100, 1101 ), ( 1100, 1102 );

-- Products: 1101 (box of 12, barcode 7890000011015, box DUN 17890000011012), 1102 (box of 6, 7890000011022).
insert into produto.tb_unidade_compra ( tp_unidade_compra, ds_unidade_compra, tp_unitario, qt_conversao )
values ( 'CX', 'CAIXA', 1, 1 )
on conflict do nothing;

insert into produto.tb_produto ( cd_produto, nr_produto, nm_produto, tp_embalagem, qt_palet_fabricante, qt_display, qt_embalagem )
values ( 1101, 1101, 'ARROZ MANUT 5KG', 'CX', 120, 1, 12 ),
       ( 1102, 1102, 'FEIJAO MANUT 1KG', 'CX', 200, 1, 6 );

insert into produto.tb_produto_codbarra ( cd_codbarra, cd_produto, is_caixa )
values ( '7890000011015', 1101, 'N' ),
       ( '17890000011012', 1101, 'S' ),
       ( '7890000011022', 1102, 'N' );

insert into wms.tb_produto_deposito ( cd_deposito, nr_produto, tp_manuseio, cd_setor, tp_nivel_controle_lote_deposito,
                                      tp_classificacao_giro, cd_tipo_armazenamento )
values ( 1100, 1101, 1, 1100, 0, 0, 1101 ),
       ( 1100, 1102, 1, 1100, 0, 0, 1101 );

-- Cells (street 11, right side, level 1): 1100001-1100002 picking shelves, 1100003 a pallet cell, 1100004 a picking
-- shelf with no stock (J15), 1100005-1100007 the route (J17).
insert into wms.tb_celula ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, nr_rua, tp_lado, nr_nivel, nr_coluna,
                            cd_setor, cd_tipo_armazenamento, tp_classificacao_giro, nr_ordem_rota, nr_maximo_paletes )
values ( 1100001, 0, 3, 1100, 11, 'D', 1, 1, 1100, 1101, 0, null, 0 ),
       ( 1100002, 0, 3, 1100, 11, 'D', 1, 2, 1100, 1101, 0, null, 0 ),
       ( 1100003, 0, 3, 1100, 11, 'D', 1, 3, 1100, 1100, 0, null, 0 ),
       ( 1100004, 0, 3, 1100, 11, 'D', 1, 4, 1100, 1101, 0, null, 0 ),
       ( 1100005, 0, 3, 1100, 12, 'E', 1, 1, 1100, 1101, 0, null, 0 ),
       ( 1100006, 0, 3, 1100, 12, 'E', 1, 2, 1100, 1101, 0, null, 0 ),
       ( 1100007, 0, 3, 1100, 12, 'E', 1, 3, 1100, 1101, 0, null, 0 ),
       ( 1101001, 0, 3, 1101, 12, 'E', 1, 4, 1100, 1101, 0, null, 0 );
-- 1100007, the highest code, is the template of J15's new cells; it was made long ago.
update wms.tb_celula set dh_inc = timestamp '2020-01-01 08:00' where cd_posicao_deposito = 1100007;

insert into wms.tb_celula_area_armazenamento ( cd_posicao_deposito, cd_area_armazenamento )
values ( 1100004, 1100 );

-- Pallet 1100101 stored (3 Depositado) in cell 1100003, with box 1100201 on it; pallet 1100102 free.
insert into wms.tb_palete ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, cd_posicao_deposito_superior, is_palete_fechado )
values ( 1100101, 1, 3, 1100, 1100003, false ),
       ( 1100102, 1, 0, 1100, null, false );

insert into wms.tb_caixa ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, cd_posicao_deposito_superior )
values ( 1100201, 2, 3, 1100, 1100101 );

-- Stock without expiry control (the lot of the no-control date 3000-01-01, shared, made when missing): 24 of 1101 on
-- the shelf 1100001, 48 of 1101 on the pallet, 12 of 1102 in the box.
insert into wms.tb_saldo_deposito ( cd_deposito, cd_posicao_deposito, dt_validade, nr_produto, qt_unitario, cd_lote_deposito )
select 1100, s.cd_posicao, date '3000-01-01', s.nr_produto, s.qt, wms.fn_get_cd_lote_deposito_add( date '3000-01-01', null )
from ( values ( 1100001, 1101, 24 ), ( 1100101, 1101, 48 ), ( 1100201, 1102, 12 ) ) s ( cd_posicao, nr_produto, qt );

-- An ERP movement of store 1 still pending (no invoice date), J18.
insert into movimento.tb_movimento_tipo ( cd_movimento_tipo, nm_movimento_tipo )
values ( 1100, 'AJUSTE MANUTENÇÃO' );

insert into movimento.tb_movimento ( cd_movimento, nr_loja, cd_movimento_tipo, dt_emissao_nota_fiscal, cd_usuario_gravacao )
values ( 1100, 1, 1100, null, 1100 );
