-- Data of the receiving jobs of the collector (J1 conferência cega, J2 endereçamento, J3 meus endereçados, J4
-- crossdocking, J16 produto no depósito), on top of database/09_data.sql (the menu). Codes 7xx (positions 70001xx
-- cells, 70002xx pallets, 70003xx boxes; products 7001-7005; loads 701-706) are these tests' own; RecebimentoTests runs
-- this file before each test: its first part removes what an earlier run left.
-- Operator RECEB / RECEB works in its own depot 700, of its own store 70.
delete from wms.tb_carga_crossdocking where cd_carga between 701 and 799;
delete from wms.tb_separacao_solicitada_item where cd_separacao_solicitada between 701 and 799;
delete from wms.tb_separacao_solicitada where cd_separacao_solicitada between 701 and 799;
delete from wms.tb_saldo_deposito where cd_deposito = 700;
update wms.tb_celula set cd_palete_reservado = null where cd_palete_reservado in ( select cd_posicao_deposito from wms.tb_palete where cd_deposito = 700 );
delete from wms.tb_caixa where cd_deposito = 700;
delete from wms.tb_palete where cd_deposito = 700 or cd_carga between 701 and 799;
delete from wms.tb_celula where cd_deposito = 700;
delete from wms.tb_carga_conferencia_item where cd_carga between 701 and 799;
delete from wms.tb_carga_entrada where cd_carga between 701 and 799;
delete from wms.tb_carga where cd_carga between 701 and 799 or nr_loja = 70;
delete from movimento.tb_entrada_item where cd_entrada between 701 and 799;
delete from movimento.tb_entrada where cd_entrada between 701 and 799;
delete from wms.tb_produto_area_armazenamento where cd_deposito = 700;
delete from wms.tb_produto_deposito where cd_deposito = 700 or nr_produto between 7001 and 7099;
delete from produto.tb_produto_codbarra where cd_produto between 7001 and 7099;
delete from produto.tb_produto where cd_produto between 7001 and 7099;
delete from wms.tb_area_armazenamento where cd_deposito = 700;
delete from wms.tb_deposito_tipo_armazenamento where cd_deposito = 700;
delete from wms.tb_tipo_armazenamento where cd_tipo_armazenamento between 700 and 799;
delete from wms.tb_setor where cd_deposito = 700;
delete from wms.tb_usuario_deposito where cd_usuario = 700;
delete from sistema.tb_sys_usuario where cd_usuario = 700;
delete from wms.tb_deposito where cd_deposito = 700;
delete from cadastro.tb_loja where cd_loja in ( 70, 71 );
delete from cadastro.tb_base where cd_base in ( 70, 71 );

-- Store 70 (the operator's) and store 71, a destination of cross-docking (a base with a store, wms.vw_destino).
insert into cadastro.tb_base ( cd_base, nm_base ) values ( 70, 'LOJA RECEBIMENTO' ), ( 71, 'LOJA DESTINO' );
insert into cadastro.tb_loja ( cd_loja, nr_loja, nm_loja, ds_sigla, is_wms_ativo )
values ( 70, 70, 'LOJA RECEBIMENTO', 'L70', true ), ( 71, 71, 'LOJA DESTINO', 'L71', true );

insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria )
values ( 700, 'DEPÓSITO RECEBIMENTO', 70, false );

insert into sistema.tb_sys_usuario ( cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema )
values ( 700, 'OPERADOR RECEBIMENTO', 'RECEB', upper( md5( 'RECEB#RECEB#MD5' ) ), 70, false );

insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito, dh_ultimo_login )
values ( 700, 700, current_timestamp );

insert into wms.tb_setor ( cd_setor, nm_setor, sg_setor, cd_deposito )
values ( 700, 'SETOR SECOS', 'S', 700 ), ( 701, 'SETOR FRIOS', 'F', 700 );

insert into wms.tb_tipo_armazenamento ( cd_tipo_armazenamento, nm_tipo_armazenamento, is_palete, is_caixa,
                                        tp_expedicao_armazenagem, tp_sistema_armazenagem, is_sistema )
values ( 700, 'PORTA-PALETE RECEB', true, false, 0, 1, false ),
       ( 701, 'PRATELEIRA RECEB', false, true, 0, 1, false );

insert into wms.tb_deposito_tipo_armazenamento ( cd_deposito, cd_tipo_armazenamento )
values ( 700, 700 ), ( 700, 701 );

insert into wms.tb_area_armazenamento ( cd_area_armazenamento, nm_area_armazenamento, cd_deposito, cd_setor )
values ( 700, 'AREA SECOS A', 700, 700 ), ( 701, 'AREA SECOS B', 700, 700 );

-- Products (boxes of QE units):
--   7001 ARROZ: EAN and DUN, in the depot with no lot control (pallet storage);
--   7002 FEIJAO: EAN, in the depot with expiry control per box (tp_nivel_controle_lote_deposito 4);
--   7003 ACUCAR: EAN, not yet set up in the depot (J16);
--   7004 OLEO: EAN, in the depot, asked by store 71 (cross-docking).
insert into produto.tb_unidade_compra ( tp_unidade_compra, ds_unidade_compra, tp_unitario, qt_conversao )
values ( 'CX', 'CAIXA', 1, 1 ), ( 'UN', 'UNIDADE', 0, 1 )
on conflict do nothing;

insert into produto.tb_produto ( cd_produto, nr_produto, nm_produto, tp_embalagem, qt_palet_fabricante, qt_display, qt_embalagem )
values ( 7001, 7001, 'ARROZ RECEB 5KG', 'CX', 50, 1, 6 ),
       ( 7002, 7002, 'FEIJAO RECEB 1KG', 'CX', 50, 1, 10 ),
       ( 7003, 7003, 'ACUCAR RECEB 1KG', 'CX', 50, 1, 12 ),
       ( 7004, 7004, 'OLEO RECEB 900ML', 'CX', 50, 1, 20 );

insert into produto.tb_produto_codbarra ( cd_codbarra, cd_produto, is_caixa )
values ( '7890000070017', 7001, 'N' ),
       ( '17890000070014', 7001, 'S' ),
       ( '7890000070024', 7002, 'N' ),
       ( '7890000070031', 7003, 'N' ),
       ( '7890000070048', 7004, 'N' );

insert into wms.tb_produto_deposito ( cd_deposito, nr_produto, tp_manuseio, cd_setor, tp_nivel_controle_lote_deposito,
                                      tp_classificacao_giro, cd_tipo_armazenamento )
values ( 700, 7001, 1, 700, 0, 0, 700 ),
       ( 700, 7002, 1, 700, 4, 0, 700 ),
       ( 700, 7004, 1, 700, 0, 0, 700 );

-- Incoming loads of store 70 (tp_carga 0), each with one invoice (movimento.tb_entrada):
--   701 in conference: 12 ARROZ, 10 FEIJAO (J1);
--   702 conference closed, free for addressing: counted 12 ARROZ, 20 FEIJAO (J2, J3);
--   703 conference closed with cross-docking: counted 40 OLEO, store 71 asks 20 (J4);
--   704 the same, counted 20 OLEO: nothing left for it once 703 has served store 71's request (J4).
insert into wms.tb_carga ( cd_carga, ds_carga, nr_loja, tp_carga, tp_situacao, tp_situacao_crossdocking )
values ( 701, 'CARGA CONFERENCIA 701', 70, 0, 0, 0 ),
       ( 702, 'CARGA ENDERECAMENTO 702', 70, 0, 2, 0 ),
       ( 703, 'CARGA CROSSDOCKING 703', 70, 0, 2, 1 ),
       ( 704, 'CARGA CROSSDOCKING 704', 70, 0, 2, 1 );

insert into movimento.tb_entrada ( cd_entrada, cd_loja, cd_base_fornecedor, nr_nota_fiscal, dt_nota_fiscal )
values ( 701, 70, 70, 70101, current_date ),
       ( 702, 70, 70, 70201, current_date ),
       ( 703, 70, 70, 70301, current_date ),
       ( 704, 70, 70, 70401, current_date );

insert into movimento.tb_entrada_item ( cd_entrada, nr_item, cd_produto, qt_unitario )
values ( 701, 1, 7001, 12 ), ( 701, 2, 7002, 10 ),
       ( 702, 1, 7001, 12 ), ( 702, 2, 7002, 20 ),
       ( 703, 1, 7004, 40 ), ( 704, 1, 7004, 20 );

insert into wms.tb_carga_entrada ( cd_entrada, cd_carga ) values ( 701, 701 ), ( 702, 702 ), ( 703, 703 ), ( 704, 704 );

insert into wms.tb_carga_conferencia_item ( cd_carga, nr_produto, nm_produto, tp_embalagem, qt_palete, qt_display, tp_uc,
                                            qt_embalagem, is_derivado, qt_unitario, dt_menor_validade )
values ( 702, 7001, 'ARROZ RECEB 5KG', 'CX', 50, 1, 1, 6, false, 12, null ),
       ( 702, 7002, 'FEIJAO RECEB 1KG', 'CX', 50, 1, 1, 10, false, 20, current_date + 200 ),
       ( 703, 7004, 'OLEO RECEB 900ML', 'CX', 50, 1, 1, 20, false, 40, null ),
       ( 704, 7004, 'OLEO RECEB 900ML', 'CX', 50, 1, 1, 20, false, 20, null );

insert into wms.tb_separacao_solicitada ( cd_separacao_solicitada, tp_origem, cd_registro, nr_loja_origem, cd_base_destino )
values ( 701, 0, 701, 70, 71 );
insert into wms.tb_separacao_solicitada_item ( cd_separacao_solicitada, nr_produto, qt_solicitacao )
values ( 701, 7004, 20 );

-- Free pallets 7000201-7000203 and boxes 7000301-7000302 of the depot (barcode = code + check digit).
insert into wms.tb_palete ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, is_palete_fechado )
values ( 7000201, 1, 0, 700, false ), ( 7000202, 1, 0, 700, false ), ( 7000203, 1, 0, 700, false );
insert into wms.tb_caixa ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito )
values ( 7000301, 2, 0, 700 ), ( 7000302, 2, 0, 700 );
