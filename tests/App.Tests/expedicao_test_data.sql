-- Data of the shipping jobs of the collector (J11 carga de saída e embarque, J12 destinos pendentes, J13 mesclar
-- paletes), on top of database/09_data.sql (the menu). Codes 54x (positions 54001xx/54002xx, bases 54xx) are these
-- tests' own; ExpedicaoTests removes them before each test and after the run.
-- Operator EXPED / EXPED works in its own depot 540, of its own store 540 (the loads it makes are of store 540).
-- The pallets ready to ship are in the state picking leaves them (wms.fn_set_encerrar_separacao_palete_misto,
-- wms.fn_set_separacao_item_palete): situation 5 Expedição, out of any cell, with the separation, its destination and
-- the sector; their boxes in 5 as well; the separations concluded (2).

insert into cadastro.tb_base ( cd_base, nm_base )
values ( 540, 'LOJA EXPEDICAO' ),
       ( 5401, 'LOJA DESTINO A' ),
       ( 5402, 'CLIENTE DESTINO B' ),
       ( 5403, 'CLIENTE DESTINO C' );

insert into cadastro.tb_loja ( cd_loja, nr_loja, nm_loja, ds_sigla )
values ( 540, 540, 'LOJA EXPEDICAO', 'L54' ),
       ( 5401, 541, 'LOJA DESTINO A', 'LDA' );

insert into cadastro.tb_cliente ( cd_base_cliente )
values ( 5402 ), ( 5403 );

insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria )
values ( 540, 'DEPÓSITO EXPEDIÇÃO', 540, false );

insert into sistema.tb_sys_usuario ( cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema )
values ( 540, 'OPERADOR EXPEDICAO', 'EXPED', upper( md5( 'EXPED#EXPED#MD5' ) ), 540, false );

insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito, dh_ultimo_login )
values ( 540, 540, current_timestamp );

insert into wms.tb_setor ( cd_setor, nm_setor, sg_setor, cd_deposito )
values ( 540, 'SETOR EXPEDICAO', 'E', 540 );

insert into wms.tb_tipo_armazenamento ( cd_tipo_armazenamento, nm_tipo_armazenamento, is_palete, is_caixa,
                                        tp_expedicao_armazenagem, tp_sistema_armazenagem, is_sistema )
values ( 540, 'PALETE EXPED', true, false, 0, 1, false );

insert into produto.tb_unidade_compra ( tp_unidade_compra, ds_unidade_compra, tp_unitario, qt_conversao )
values ( 'CX', 'CAIXA', 1, 1 )
on conflict do nothing;

insert into produto.tb_produto ( cd_produto, nr_produto, nm_produto, tp_embalagem, qt_palet_fabricante, qt_display, qt_embalagem )
values ( 5401, 5401, 'ARROZ EXPED 5KG', 'CX', 100, 1, 12 ),
       ( 5402, 5402, 'FEIJAO EXPED 1KG', 'CX', 100, 1, 6 );

insert into produto.tb_produto_codbarra ( cd_codbarra, cd_produto, is_caixa )
values ( '7890000054017', 5401, 'N' ),
       ( '7890000054024', 5402, 'N' );

insert into wms.tb_produto_deposito ( cd_deposito, nr_produto, tp_manuseio, cd_setor, tp_nivel_controle_lote_deposito,
                                      tp_classificacao_giro, cd_tipo_armazenamento )
values ( 540, 5401, 1, 540, 0, 0, 540 ),
       ( 540, 5402, 1, 540, 0, 0, 540 );

-- Concluded separations, one a destination: 540 for A (5401), 541 for B (5402), 542 for C (5403).
insert into wms.tb_separacao ( cd_separacao, ds_separacao, cd_deposito, tp_situacao, tp_origem, cd_base_destino, cd_usuario_gravacao )
values ( 540, 'SEPARACAO EXPED A', 540, 2, 0, 5401, 540 ),
       ( 541, 'SEPARACAO EXPED B', 540, 2, 0, 5402, 540 ),
       ( 542, 'SEPARACAO EXPED C', 540, 2, 0, 5403, 540 );

-- Shipping pallets: 5400101 and 5400102 for A; 5400103 for B; 5400104, 5400105 and 5400106 for C (5400105 carries the
-- box 5400201). 5400107 is empty and free (0).
insert into wms.tb_palete ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, cd_posicao_deposito_superior,
                            is_palete_fechado, cd_setor, cd_separacao, cd_base_destino, cd_usuario_deposito, dh_alteracao )
values ( 5400101, 1, 5, 540, null, false, 540, 540, 5401, 540, current_timestamp ),
       ( 5400102, 1, 5, 540, null, false, 540, 540, 5401, 540, current_timestamp ),
       ( 5400103, 1, 5, 540, null, false, 540, 541, 5402, 540, current_timestamp ),
       ( 5400104, 1, 5, 540, null, false, 540, 542, 5403, 540, current_timestamp ),
       ( 5400105, 1, 5, 540, null, false, 540, 542, 5403, 540, current_timestamp ),
       ( 5400106, 1, 5, 540, null, false, 540, 542, 5403, 540, current_timestamp ),
       ( 5400107, 1, 0, 540, null, false, null, null, null, null, null );

insert into wms.tb_caixa ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, cd_posicao_deposito_superior, cd_usuario_deposito )
values ( 5400201, 2, 5, 540, 5400105, 540 );

insert into wms.tb_saldo_deposito ( cd_deposito, cd_posicao_deposito, dt_validade, nr_produto, qt_unitario, cd_lote_deposito )
select 540, x.cd_posicao_deposito, date '3000-01-01', x.nr_produto, x.qt_unitario,
       wms.fn_get_cd_lote_deposito_add( date '3000-01-01', null )
from ( values ( 5400101, 5401, 12 ),
              ( 5400102, 5402, 6 ),
              ( 5400103, 5401, 24 ),
              ( 5400104, 5402, 12 ),
              ( 5400105, 5401, 10 ),
              ( 5400201, 5402, 6 ),
              ( 5400106, 5401, 5 ) ) as x ( cd_posicao_deposito, nr_produto, qt_unitario );

insert into wms.tb_veiculo ( cd_veiculo, ds_placa, is_ativo )
values ( 540, 'EXP5400', true );
