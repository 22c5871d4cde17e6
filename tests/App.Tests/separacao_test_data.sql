-- Data of the SeparacaoTests (jobs J9 separação para palete misto, J19 separação de palete fechado, J10
-- ressuprimento), on top of database/09_data.sql. Codes 53xx are these tests' own: store 53 with depot 5301, user 5301
-- SEPARADOR / SENHA53, positions 5301xx (cells), 5302xx (pallets), 5303xx (boxes). Run before each test: the first
-- part removes what an earlier run left (SeparacaoTests runs it alone at the end).
delete from wms.tb_ressuprimento_palete where cd_deposito = 5301;
delete from wms.tb_separacao_item_reserva where cd_separacao in ( select cd_separacao from wms.tb_separacao where cd_deposito = 5301 );
delete from wms.tb_separacao_item where cd_separacao in ( select cd_separacao from wms.tb_separacao where cd_deposito = 5301 );
delete from wms.tb_separacao_solicitada_item where cd_separacao_solicitada between 5301 and 5399;
delete from wms.tb_separacao_solicitada where cd_separacao_solicitada between 5301 and 5399;
delete from wms.tb_separacao where cd_deposito = 5301;
delete from wms.tb_saldo_deposito where cd_deposito = 5301 or cd_posicao_deposito between 530100 and 530399;
delete from wms.tb_posicao_deposito where cd_posicao_deposito between 530100 and 530399;
delete from wms.tb_produto_area_armazenamento where cd_deposito = 5301;
delete from wms.tb_celula_area_armazenamento where cd_area_armazenamento = 5301;
delete from wms.tb_area_armazenamento where cd_area_armazenamento = 5301;
delete from wms.tb_produto_deposito where cd_deposito = 5301;
delete from produto.tb_produto_codbarra where cd_produto between 5301 and 5399;
delete from produto.tb_produto where cd_produto between 5301 and 5399;
delete from wms.tb_lote_deposito where cd_lote_deposito between 5301 and 5399;
delete from wms.tb_tipo_armazenamento where cd_tipo_armazenamento in ( 5301, 5302 );
delete from wms.tb_setor where cd_setor = 5301;
delete from wms.tb_usuario_deposito where cd_usuario = 5301 or cd_deposito = 5301;
delete from sistema.tb_sys_usuario where cd_usuario = 5301;
delete from wms.tb_deposito where cd_deposito = 5301;
delete from cadastro.tb_cliente where cd_base_cliente = 5301;
delete from cadastro.tb_base where cd_base = 5301;
delete from cadastro.tb_loja where cd_loja = 53;
-- ===== fim da limpeza =====

insert into cadastro.tb_loja ( cd_loja, nr_loja, nm_loja, ds_sigla ) values ( 53, 53, 'LOJA TESTE 53', 'L53' );
insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria ) values ( 5301, 'DEPÓSITO TESTE 5301', 53, false );

-- The picker: a plain user whose only depot is 5301.
insert into sistema.tb_sys_usuario ( cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema )
values ( 5301, 'SEPARADOR TESTE', 'SEPARADOR', upper( md5( 'SEPARADOR#SENHA53#MD5' ) ), 53, false );
insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito, dh_ultimo_login ) values ( 5301, 5301, current_timestamp );

-- Destination of the separations: a client.
insert into cadastro.tb_base ( cd_base, nm_base ) values ( 5301, 'CLIENTE TESTE 53' );
insert into cadastro.tb_cliente ( cd_base_cliente ) values ( 5301 );

insert into wms.tb_setor ( cd_setor, nm_setor, sg_setor, cd_deposito ) values ( 5301, 'SETOR TESTE 53', 'S', 5301 );
insert into wms.tb_tipo_armazenamento ( cd_tipo_armazenamento, nm_tipo_armazenamento, is_palete, is_caixa, tp_expedicao_armazenagem, tp_sistema_armazenagem )
values ( 5301, 'PORTA-PALETE TESTE 53', true, false, 0, 0 ),
       ( 5302, 'PRATELEIRA TESTE 53', false, true, 0, 0 );

-- Products A-H (nr 5301-5308), sold by unit, with one EAN each.
insert into produto.tb_produto ( cd_produto, nr_produto, nm_produto, tp_embalagem, qt_palet_fabricante, qt_display, qt_embalagem )
select 5300 + n, 5300 + n, 'PRODUTO SEPARACAO ' || chr( 64 + n ), 'UN', 100, 1, 1 from generate_series( 1, 8 ) n;
insert into produto.tb_produto_codbarra ( cd_codbarra, cd_produto, is_caixa )
select '78953000000' || lpad( n::text, 2, '0' ), 5300 + n, 'N' from generate_series( 1, 8 ) n;
insert into wms.tb_produto_deposito ( cd_deposito, nr_produto, tp_manuseio, cd_setor, tp_nivel_controle_lote_deposito, tp_classificacao_giro, cd_tipo_armazenamento )
select 5301, 5300 + n, 0, 5301, 0, 0, 5302 from generate_series( 1, 8 ) n;

-- One lot a stock row (expiry, supplier lot as wms.fn_get_cd_lote_deposito_add keeps it: upper case).
insert into wms.tb_lote_deposito ( cd_lote_deposito, dt_validade, nr_lote_fornecedor )
values ( 5301, date '2027-03-31', 'SEP53A' ), ( 5302, date '2027-03-31', 'SEP53B' ), ( 5303, date '2027-03-31', 'SEP53C' ),
       ( 5304, date '2027-01-31', 'SEP53D1' ), ( 5305, date '2027-06-30', 'SEP53D2' ), ( 5306, date '2027-03-31', 'SEP53E' ),
       ( 5307, date '2027-03-31', 'SEP53F' ), ( 5308, date '2027-03-31', 'SEP53G' ), ( 5309, date '2027-03-31', 'SEP53H' );

-- Cells of street 53, in route order: 530101-530105 shelves (goods lie in the cell or in boxes in it), 530106-530111
-- pallet cells (one pallet each). 530109 is the picking cell of product G (picking area 5301).
insert into wms.tb_celula ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, nr_rua, tp_lado, nr_nivel, nr_coluna,
                            cd_setor, cd_tipo_armazenamento, tp_classificacao_giro, nr_ordem_rota, nr_maximo_paletes, is_cheia )
values ( 530101, 0, 0, 5301, 53, 'D', 1, 1, 5301, 5302, 0, 1, 1, false ),
       ( 530102, 0, 0, 5301, 53, 'D', 1, 2, 5301, 5302, 0, 2, 1, false ),
       ( 530103, 0, 0, 5301, 53, 'D', 1, 3, 5301, 5302, 0, 3, 1, false ),
       ( 530104, 0, 0, 5301, 53, 'D', 1, 4, 5301, 5302, 0, 4, 1, false ),
       ( 530105, 0, 0, 5301, 53, 'D', 1, 5, 5301, 5302, 0, 5, 1, false ),
       ( 530106, 0, 0, 5301, 53, 'E', 1, 6, 5301, 5301, 0, 6, 1, true ),
       ( 530107, 0, 0, 5301, 53, 'E', 3, 7, 5301, 5301, 0, 7, 1, true ),
       ( 530108, 0, 0, 5301, 53, 'E', 4, 8, 5301, 5301, 0, 8, 1, true ),
       ( 530109, 0, 0, 5301, 53, 'E', 1, 9, 5301, 5301, 0, 9, 1, false ),
       ( 530110, 0, 0, 5301, 53, 'E', 2, 10, 5301, 5301, 0, 10, 1, true ),
       ( 530111, 0, 0, 5301, 53, 'E', 1, 11, 5301, 5301, 0, 11, 1, true );

insert into wms.tb_area_armazenamento ( cd_area_armazenamento, nm_area_armazenamento, cd_deposito, cd_setor, is_picking )
values ( 5301, 'PICKING TESTE 53', 5301, 5301, true );
insert into wms.tb_celula_area_armazenamento ( cd_posicao_deposito, cd_area_armazenamento ) values ( 530109, 5301 );
insert into wms.tb_produto_area_armazenamento ( cd_area_armazenamento, cd_deposito, nr_produto ) values ( 5301, 5301, 5307 );

-- Pallets. Stored (3 Depositado, in their cells, as wms.fn_set_armazenar_palete leaves them): 530202 closed pallet of
-- E, 530203 of F, 530204 of G, 530207 of H, 530209 of G. Free and empty (0, as wms.fn_get_novo_palete leaves them):
-- 530201, 530205, 530206.
insert into wms.tb_palete ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, cd_posicao_deposito_superior, is_palete_fechado, cd_usuario_deposito, dh_alteracao )
values ( 530201, 1, 0, 5301, null, false, null, null ),
       ( 530202, 1, 3, 5301, 530106, true, 1, current_timestamp ),
       ( 530203, 1, 3, 5301, 530107, true, 1, current_timestamp ),
       ( 530204, 1, 3, 5301, 530108, true, 1, current_timestamp ),
       ( 530205, 1, 0, 5301, null, false, null, null ),
       ( 530206, 1, 0, 5301, null, false, null, null ),
       ( 530207, 1, 3, 5301, 530110, false, 1, current_timestamp ),
       ( 530209, 1, 3, 5301, 530111, true, 1, current_timestamp );

-- Boxes stored in shelf cells (3): 530301 (12 of A) in 530101, 530302 (20 of C) in 530103.
insert into wms.tb_caixa ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, cd_posicao_deposito_superior, cd_usuario_deposito, dh_alteracao )
values ( 530301, 2, 3, 5301, 530101, 1, current_timestamp ),
       ( 530302, 2, 3, 5301, 530103, 1, current_timestamp );

insert into wms.tb_saldo_deposito ( cd_deposito, cd_posicao_deposito, dt_validade, nr_produto, qt_unitario, cd_lote_deposito, cd_usuario_deposito, dh_alteracao )
select 5301, s.cd_posicao, l.dt_validade, s.nr_produto, s.qt, s.cd_lote, 1, current_timestamp
from ( values ( 530301::bigint, 5301, 12, 5301 ),   -- A: the box in 530101
              ( 530102, 5302, 10, 5302 ),           -- B: loose in 530102
              ( 530302, 5303, 20, 5303 ),           -- C: the box in 530103
              ( 530104, 5304, 10, 5304 ),           -- D: loose in 530104 (earlier expiry) ...
              ( 530105, 5304, 10, 5305 ),           --    ... and in 530105
              ( 530202, 5305, 30, 5306 ),           -- E: the closed pallet in 530106
              ( 530203, 5306, 40, 5307 ),           -- F: pallet in 530107
              ( 530204, 5307, 50, 5308 ),           -- G: pallet in 530108
              ( 530207, 5308, 10, 5309 ),           -- H: pallet in 530110
              ( 530209, 5307, 20, 5308 ) )          -- G: pallet in 530111
       as s ( cd_posicao, nr_produto, qt, cd_lote )
inner join wms.tb_lote_deposito l on ( l.cd_lote_deposito = s.cd_lote );

-- Separation requests (from the ERP), each turned into its own separation by wms.fn_get_nova_separacao_atendida, the
-- way 004 BusinessSeparar.GerarSeparacao does; the tests find a separation by its request (cd_registro = request).
--   5301 (J9):  A 12 (the whole box 530301), B 4 (of the 10 in 530102), C 5 (of the 20 in box 530302)
--   5302 (item not found): D 6 (reserved in 530104, the earlier expiry)
--   5303 (J19): E 30 (the whole closed pallet 530202)
--   5304 (one pallet a separation): B 2, of which the operator already picked 1 onto pallet 530205
insert into wms.tb_separacao_solicitada ( cd_separacao_solicitada, tp_origem, cd_registro, nr_loja_origem, cd_base_destino, cd_usuario_gravacao )
values ( 5301, 0, 5301, 53, 5301, 1 ), ( 5302, 0, 5302, 53, 5301, 1 ), ( 5303, 0, 5303, 53, 5301, 1 ), ( 5304, 0, 5304, 53, 5301, 1 );
insert into wms.tb_separacao_solicitada_item ( cd_separacao_solicitada, nr_produto, qt_solicitacao )
values ( 5301, 5301, 12 ), ( 5301, 5302, 4 ), ( 5301, 5303, 5 ), ( 5302, 5304, 6 ), ( 5303, 5305, 30 ), ( 5304, 5302, 2 );

select wms.fn_get_nova_separacao_atendida( array[ 5301 ], 1 );
select wms.fn_get_nova_separacao_atendida( array[ 5302 ], 1 );
select wms.fn_get_nova_separacao_atendida( array[ 5303 ], 1 );
select wms.fn_get_nova_separacao_atendida( array[ 5304 ], 1 );
select wms.fn_set_separacao_item_produto( ( select cd_separacao from wms.tb_separacao_solicitada where cd_separacao_solicitada = 5304 ),
                                          5302, 530102, 5302, 1, 530205, 5301 );
