-- Data of the Library.Tests (jobs D1-D10 of the libraries), on top of database/09_data.sql
-- (store 1, depot 1, user 1 ADMIN/ADMIN, the collector menu). Codes 8xx and logins/names starting
-- with TLIB are the tests' own; LibraryDbFixture removes them before and after the run.
insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria )
values ( 801, 'TLIB DEPÓSITO 801', 1, false );

insert into wms.tb_setor ( cd_setor, nm_setor, sg_setor, cd_deposito )
values ( 801, 'TLIB SETOR 801', 'T', 801 );

insert into wms.tb_area_armazenamento ( cd_area_armazenamento, nm_area_armazenamento, cd_deposito, cd_setor, is_picking )
values ( 801, 'TLIB ÁREA 801', 801, 801, false );

insert into sistema.tb_grupo ( cd_grupo, nm_grupo )
values ( 801, 'TLIB GRUPO 801' );

-- A user in group 801, for the user search's groups tab.
insert into sistema.tb_sys_usuario ( cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema )
values ( 801, 'TLIB USUÁRIO DO GRUPO', 'TLIBGRUPO', upper( md5( 'TLIBGRUPO#SENHA#MD5' ) ), 1, false );
insert into sistema.tb_usuario_grupo ( cd_usuario, cd_grupo ) values ( 801, 801 );

-- A collector menu entry (under Cadastros, which has three) with two permission types, for the
-- group permission tree (sistema.fn_get_menus_permissao).
insert into sistema.tb_menu ( cd_menu, nm_menu, ds_form, cd_menu_pai, nr_ordem, nm_menu_reduzido_favorito, ds_tags_pesquisa,
                              tp_icone, tp_icone_favorito, tp_modulo_sistema, is_separador_acima, is_indisponivel, ds_link_help, is_uso_sistema )
values ( 801, 'TLIB MENU', 'PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula', 42, 9, 'TLIB MENU', '', 0, 0, 5, false, false, '', false );

insert into sistema.tb_menu_permissao_tipo ( cd_menu, tp_permissao )
values ( 801, 1 ), ( 801, 3 );

-- One department, so the product-category filter (005 ucFiltroEM) of the stock searches has a list.
insert into produto.tb_depto ( cd_depto, nr_depto, nm_depto )
values ( 801, 801, 'TLIB DEPTO' );

-- An inventory and a cell of depot 801, for the searches whose inventory and cell filters are required.
insert into wms.tb_inventario ( cd_inventario, cd_deposito, cd_setor, tp_inventario, tp_situacao )
values ( 801, 801, 801, 0, 0 );

insert into wms.tb_celula ( cd_posicao_deposito, tp_posicao_deposito, tp_situacao, cd_deposito, nr_rua, tp_lado, nr_nivel, nr_coluna,
                            cd_setor, cd_tipo_armazenamento, tp_classificacao_giro )
values ( 801, 0, 0, 801, 99, 'A', 1, 1, 801, 801, 0 );

-- Two stores without depots, for the WMS start-up rules (wms.fn_ini_sistema_wms & co.).
insert into cadastro.tb_loja ( cd_loja, nr_loja, nm_loja, ds_sigla, tp_loja )
values ( 801, 801, 'TLIB LOJA 801', 'T81', 'F' ), ( 802, 802, 'TLIB LOJA 802', 'T82', 'F' );

-- The merchandise structure 801 › 1 › 1 › 1, an NCM figure, an asset account and a cost centre, for an asset (patrimonial.tb_bem).
insert into produto.tb_depto_secao ( cd_depto, cd_depto_secao, nr_depto_secao, nm_depto_secao ) values ( 801, 801, 1, 'TLIB SEÇÃO' );
insert into produto.tb_depto_grupo ( cd_depto_secao, cd_depto_grupo, nr_depto_grupo, nm_depto_grupo, cd_depto ) values ( 801, 801, 1, 'TLIB GRUPO', 801 );
insert into produto.tb_depto_subgrupo ( cd_depto_grupo, cd_depto_subgrupo, nr_depto_subgrupo, nm_depto_subgrupo, cd_depto, cd_depto_secao )
values ( 801, 801, 1, 'TLIB SUBGRUPO', 801, 801 );
insert into produto.tb_ncm_figura_mva ( cd_ncm_figura_mva, nr_ncm, ds_ncm_figura_mva ) values ( 801, '84713012', 'TLIB FIGURA' );
insert into patrimonial.tb_plano_conta_patrimonial ( cd_plano_conta_patrimonial, ds_plano_conta_patrimonial ) values ( 801, 'TLIB MÁQUINAS' );
insert into contabilidade.tb_centro_custo ( cd_centro_custo, nm_centro_custo, cd_depto ) values ( 801, 'TLIB CENTRO', 801 );

-- Store 803 with one asset under control and its March 2025 sales (750 taxed, 250 exempt), for the patrimonial month
-- closing (004 EncerrarMvtoPatrimonial): bought on 10/02/2025 for 12000 with 960 of ICMS credit and no ST; fiscal
-- depreciation 12% a year from 10/02/2025 with 240 residual, corporate 20% a year from 11/03/2025 with no residual;
-- PIS/COFINS credit on the depreciation charges (tp_calculo_base_credito 0).
insert into cadastro.tb_loja ( cd_loja, nr_loja, nm_loja, ds_sigla, tp_loja )
values ( 803, 803, 'TLIB LOJA 803', 'T83', 'F' );
insert into patrimonial.tb_bem ( cd_bem, nm_bem, cd_depto, cd_depto_secao, cd_depto_grupo, cd_depto_subgrupo, cd_ncm_figura_mva,
                                 cd_plano_conta_patrimonial, cd_centro_custo, tp_bem, tp_classificacao, ds_funcao,
                                 is_deprecia, pr_taxa_depreciacao_fiscal, is_deprecia_soc, pr_taxa_depreciacao_soc,
                                 tp_calculo_base_credito, nr_meses_periodo_calculo, nr_cst_pis_cofins )
values ( 899, 'TLIB EMPILHADEIRA', 801, 801, 801, 801, 801, 801, 801, 0, 0, 'TLIB', true, 12, true, 20, 0, 12, '50' );
insert into patrimonial.tb_bem_controle ( cd_bem_controle, cd_bem, cd_entrada, nr_loja, cd_plano_conta_patrimonial, cd_centro_custo,
                                          tp_bem, tp_classificacao, ds_funcao, dt_aquisicao, vl_aquisicao, pr_cred_icms, vl_cred_icms,
                                          vl_st, vl_cred_icms_frete, vl_icms_diferencial_aliquota,
                                          is_deprecia, dt_inicio_depreciacao, vl_residual_fiscal, pr_taxa_depreciacao_fiscal,
                                          is_deprecia_soc, dt_inicio_depreciacao_soc, vl_residual_soc, pr_taxa_depreciacao_soc,
                                          tp_calculo_base_credito, nr_meses_periodo_calculo, nr_cst_pis_cofins )
values ( 801, 899, 0, 803, 801, 801, 0, 0, 'TLIB', '2025-02-10', 12000, 8, 960, 0, 0, 0,
         true, '2025-02-10', 240, 12, true, '2025-03-11', 0, 20, 0, 12, '50' );
insert into venda.tb_venda ( nr_loja, dt_venda, tp_tributacao, vl_venda )
values ( 803, '2025-03-05', 0, 750 ), ( 803, '2025-03-05', 1, 250 );

-- Two receipts of store 803 this month, for the receipts search's product filter: 801 holds product 801, 802 product 802.
insert into produto.tb_produto ( cd_produto, nr_produto, nm_produto, tp_embalagem, qt_palet_fabricante, qt_display )
values ( 801, 801, 'TLIB PRODUTO 801', 'CX', 1, 1 ), ( 802, 802, 'TLIB PRODUTO 802', 'CX', 1, 1 );
insert into movimento.tb_entrada ( cd_entrada, cd_loja, cd_base_fornecedor, nr_nota_fiscal, dt_nota_fiscal )
values ( 801, 803, 1, 801, current_date ), ( 802, 803, 1, 802, current_date );
insert into movimento.tb_entrada_item ( cd_entrada, nr_item, cd_produto, qt_unitario ) values ( 801, 1, 801, 1 ), ( 802, 1, 802, 1 );
