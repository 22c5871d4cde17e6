-- Data of the storage and transfer jobs of the collector (J5 armazenamento, J6 transferência de palete fechado, J7
-- transferência de palete misto, J8 transferências pendentes), on top of database/09_data.sql (store 1, the menu).
-- Codes 85x (positions 85000xx) are these tests' own; ArmazenamentoTests removes them before and after the run.
-- Operator ARMAZ / ARMAZ works in its own depot 850. The pallets waiting to be stored are in the state receiving leaves
-- them when it closes the addressing of their load (wms.fn_set_encerrar_enderecamento_carga): situation 2 Armazenagem,
-- the stock of each reserved for its cell (tb_saldo_deposito.cd_celula_reservada) and the cell open to the pallet
-- (tb_celula.cd_palete_reservado), as wms.fn_aux_reservar_celulas_palete reserves them.

insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria )
values ( 850, 'DEPÓSITO ARMAZENAMENTO', 1, false );

-- The store's exchange/damage depot (J7 "para trocas" destination), with one shelf 8500010.
insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria )
values ( 851, 'DEPÓSITO TROCAS ARMAZ', 1, true );

insert into sistema.tb_sys_usuario ( cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema )
values ( 850, 'OPERADOR ARMAZENAMENTO', 'ARMAZ', upper( md5( 'ARMAZ#ARMAZ#MD5' ) ), 1, false );

insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito, dh_ultimo_login )
values ( 850, 850, current_timestamp );

insert into wms.tb_setor ( cd_setor, nm_setor, sg_setor, cd_deposito )
values ( 850, 'SETOR ARMAZENAMENTO', 'A', 850 ),
       ( 851, 'SETOR TROCAS ARMAZ', 'T', 851 );

-- Storage types: pallet rack (goods kept on pallets) and shelf (goods kept in the cell).
insert into wms.tb_tipo_armazenamento ( cd_tipo_armazenamento, nm_tipo_armazenamento, is_palete, is_caixa,
                                        tp_expedicao_armazenagem, tp_sistema_armazenagem, is_sistema )
values ( 850, 'PALETE ARMAZ', true, false, 0, 1, false ),
       ( 851, 'PRATELEIRA ARMAZ', false, true, 0, 1, false );

insert into wms.tb_deposito_tipo_armazenamento ( cd_deposito, cd_tipo_armazenamento )
values ( 850, 850 ), ( 850, 851 );

-- Products, no expiry control: 8501 and 8504 kept on shelves, 8502 and 8503 on pallets.
insert into produto.tb_unidade_compra ( tp_unidade_compra, ds_unidade_compra, tp_unitario, qt_conversao )
values ( 'CX', 'CAIXA', 1, 1 )
on conflict do nothing;

insert into produto.tb_produto ( cd_produto, nr_produto, nm_produto, tp_embalagem, qt_palet_fabricante, qt_display, qt_embalagem )
values ( 8501, 8501, 'ARROZ ARMAZ 5KG', 'CX', 100, 1, 12 ),
       ( 8502, 8502, 'FEIJAO ARMAZ 1KG', 'CX', 100, 1, 6 ),
       ( 8503, 8503, 'ACUCAR ARMAZ 1KG', 'CX', 4, 1, 12 ),
       ( 8504, 8504, 'CAFE ARMAZ 500G', 'CX', 100, 1, 10 );

insert into produto.tb_produto_codbarra ( cd_codbarra, cd_produto, is_caixa )
values ( '7890000085011', 8501, 'N' ),
       ( '7890000085028', 8502, 'N' ),
       ( '7890000085035', 8503, 'N' ),
       ( '7890000085042', 8504, 'N' );

insert into wms.tb_produto_deposito ( cd_deposito, nr_produto, tp_manuseio, cd_setor, tp_nivel_controle_lote_deposito,
                                      tp_classificacao_giro, cd_tipo_armazenamento )
values ( 850, 8501, 1, 850, 0, 0, 851 ),
       ( 850, 8502, 1, 850, 0, 0, 850 ),
       ( 850, 8503, 1, 850, 0, 0, 850 ),
       ( 850, 8504, 1, 850, 0, 0, 851 );

-- Cells (street 85, right side, level 1; on the route the shelf 8500007 comes before the pallet cell 8500004):
--   8500001 pallet cell reserved for the closed pallet 8500101;   8500002 pallet cell, free (the wrong cell);
--   8500004 pallet cell with no pallet, reserved for the box of the mixed pallet 8500102;
--   8500005 pallet cell holding the stored pallet 8500103;        8500006 pallet cell, free (J6 destination);
--   8500007 shelf keeping 8501, reserved for the loose 8501 of the mixed pallet;
--   8500008 shelf keeping 8504 and the box 8500202 (J7 origin);   8500009 shelf, empty (J7 destination);
--   8500010 shelf of the exchange depot 851 (street 86), empty (J7 "para trocas" destination).
insert into wms.tb_celula ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, nr_rua, tp_lado, nr_nivel, nr_coluna,
                            cd_setor, cd_tipo_armazenamento, tp_classificacao_giro, nr_ordem_rota, nr_maximo_paletes, is_cheia )
values ( 8500001, 0, 0, 850, 85, 'D', 1, 1, 850, 850, 0, 1, 1, false ),
       ( 8500002, 0, 0, 850, 85, 'D', 1, 2, 850, 850, 0, 4, 1, false ),
       ( 8500004, 0, 0, 850, 85, 'D', 1, 4, 850, 850, 0, 10, 1, false ),
       ( 8500005, 0, 0, 850, 85, 'D', 1, 5, 850, 850, 0, 5, 1, true ),
       ( 8500006, 0, 0, 850, 85, 'D', 1, 6, 850, 850, 0, 6, 1, false ),
       ( 8500007, 0, 0, 850, 85, 'D', 1, 7, 850, 851, 0, 7, 0, false ),
       ( 8500008, 0, 0, 850, 85, 'D', 1, 8, 850, 851, 0, 8, 0, false ),
       ( 8500009, 0, 0, 850, 85, 'D', 1, 9, 850, 851, 0, 9, 0, false ),
       ( 8500010, 0, 0, 851, 86, 'D', 1, 1, 851, 851, 0, 1, 0, false );

-- Pallets: 8500101 closed and 8500102 mixed, received and waiting to be stored (2); 8500103 stored (3) in 8500005;
-- 8500104-8500106 empty and free (0); 8500107 still in addressing (1), not received; 8500108 in the open transfer 850 (8).
insert into wms.tb_palete ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, cd_posicao_deposito_superior,
                            is_palete_fechado, cd_transferencia_posicao, cd_usuario_deposito )
values ( 8500101, 1, 2, 850, null, true, null, 850 ),
       ( 8500102, 1, 2, 850, null, false, null, 850 ),
       ( 8500103, 1, 3, 850, 8500005, true, null, 850 ),
       ( 8500104, 1, 0, 850, null, false, null, null ),
       ( 8500105, 1, 0, 850, null, false, null, null ),
       ( 8500106, 1, 0, 850, null, false, null, null ),
       ( 8500107, 1, 1, 850, null, false, null, 850 ),
       ( 8500108, 1, 8, 850, null, false, 850, 850 );

-- Boxes: 8500201 on the mixed pallet (2, waiting with it); 8500202 stored (3) in the shelf 8500008.
insert into wms.tb_caixa ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, cd_posicao_deposito_superior, cd_usuario_deposito )
values ( 8500201, 2, 2, 850, 8500102, 850 ),
       ( 8500202, 2, 3, 850, 8500008, 850 );

insert into wms.tb_transferencia_posicao ( cd_transferencia_posicao, tp_transferencia, cd_deposito, tp_situacao, cd_usuario_deposito )
values ( 850, 0, 850, 0, 850 );

-- Stock, in the lot receiving gives products without expiry control (wms.fn_get_cd_lote_deposito_add).
insert into wms.tb_saldo_deposito ( cd_deposito, cd_posicao_deposito, dt_validade, nr_produto, qt_unitario, cd_lote_deposito, cd_celula_reservada )
select 850, x.cd_posicao_deposito, date '3000-01-01', x.nr_produto, x.qt_unitario,
       wms.fn_get_cd_lote_deposito_add( date '3000-01-01', null ), x.cd_celula_reservada
from ( values ( 8500101, 8503, 48, 8500001 ),
              ( 8500102, 8501, 24, 8500007 ),
              ( 8500201, 8502, 6, 8500004 ),
              ( 8500103, 8503, 48, null ),
              ( 8500007, 8501, 36, null ),
              ( 8500008, 8504, 30, null ),
              ( 8500202, 8504, 10, null ),
              ( 8500107, 8501, 12, null ),
              ( 8500108, 8504, 5, null ) ) as x ( cd_posicao_deposito, nr_produto, qt_unitario, cd_celula_reservada );

update wms.tb_celula set cd_palete_reservado = 8500101 where cd_posicao_deposito = 8500001;
update wms.tb_celula set cd_palete_reservado = 8500102 where cd_posicao_deposito in ( 8500004, 8500007 );
