-- Data of the App.Tests (PelneVex collector, jobs P1-P5), on top of database/09_data.sql
-- (store 1, depot 1, user 1 ADMIN/ADMIN). Codes 9xx are the tests' own; AppDbFixture removes them.
insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria )
values ( 901, 'DEPÓSITO TESTE 901', 1, false );

-- OPERADOR1 / SENHA1: a plain user (not a system user) with two depots, depot 1 last used.
-- SEMDEPOSITO / SENHA2: a plain user with no depot.
insert into sistema.tb_sys_usuario ( cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema )
values ( 901, 'OPERADOR UM', 'OPERADOR1', upper( md5( 'OPERADOR1#SENHA1#MD5' ) ), 1, false ),
       ( 902, 'SEM DEPOSITO', 'SEMDEPOSITO', upper( md5( 'SEMDEPOSITO#SENHA2#MD5' ) ), 1, false );

insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito, dh_ultimo_login )
values ( 901, 1, current_timestamp - interval '1 hour' ),
       ( 901, 901, current_timestamp - interval '2 hours' );

-- A sixth entry under the top level would not show; so the level with more than five entries is
-- a test submenu (under Manutenção, cd_menu 4) holding six entries.
insert into sistema.tb_menu ( cd_menu, nm_menu, ds_form, cd_menu_pai, nr_ordem, nm_menu_reduzido_favorito, ds_tags_pesquisa,
                              tp_icone, tp_icone_favorito, tp_modulo_sistema, is_separador_acima, is_indisponivel, ds_link_help, is_uso_sistema )
values ( 990, 'TESTE NIVEL', '', 4, 90, 'TESTE NIVEL', '', 0, 0, 5, false, false, '', false ),
       ( 991, 'TESTE 1', 'PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula', 990, 1, 'TESTE 1', '', 0, 0, 5, false, false, '', false ),
       ( 992, 'TESTE 2', 'PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula', 990, 2, 'TESTE 2', '', 0, 0, 5, false, false, '', false ),
       ( 993, 'TESTE 3', 'PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula', 990, 3, 'TESTE 3', '', 0, 0, 5, false, false, '', false ),
       ( 994, 'TESTE 4', 'PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula', 990, 4, 'TESTE 4', '', 0, 0, 5, false, false, '', false ),
       ( 995, 'TESTE 5', 'PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula', 990, 5, 'TESTE 5', '', 0, 0, 5, false, false, '', false ),
       ( 996, 'TESTE 6', 'PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula', 990, 6, 'TESTE 6', '', 0, 0, 5, false, false, '', false );
