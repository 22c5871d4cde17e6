-- Rows the program needs to start. Data for trying or testing the jobs lives with the tests.

-- ===================== collector module =====================
-- ModuloSistema.WMSColetor = 5. The collector sends its ProductVersion and the version's last part as the
-- script number (005 frmBaseCollectorLogin.getNumeroScriptBaseModuloSistema): 1.0.0.0 gives script 0.
insert into sistema.tb_modulo_sistema ( tp_modulo_sistema, nm_modulo_sistema, ds_versao, nr_script )
values ( 5, 'Market WMS-C', '1.0.0.0', 0 )
on conflict do nothing;

-- ===================== collector menu (tp_modulo_sistema = 5) =====================
-- At most five entries a level (buttons 1-5 of 005 frmBaseCollectorMain); a blank ds_form opens a submenu.
-- nr_ordem orders the entries of one level.
insert into sistema.tb_menu ( cd_menu, nm_menu, ds_form, cd_menu_pai, nr_ordem, nm_menu_reduzido_favorito, ds_tags_pesquisa,
                              tp_icone, tp_icone_favorito, tp_modulo_sistema, is_separador_acima, is_indisponivel, ds_link_help, is_uso_sistema )
values
    -- Recebimento
    (   1, 'Recebimento',          '',                                                                            null, 1, 'Recebimento',      '', 0, 0, 5, false, false, '', false ),
    (  11, 'Conferência cega',     'PelneVex.View.Recebimento.ConferenciaCega.frmConsultaCargaPendenteConferenciaCega', 1, 1, 'Conf. cega',  '', 0, 0, 5, false, false, '', false ),
    (  12, 'Endereçamento',        'PelneVex.View.Recebimento.Enderecamento.frmConsultaCargaPendenteEnderecamento',   1, 2, 'Endereçamento',    '', 0, 0, 5, false, false, '', false ),
    (  13, 'Meus endereçados',     'PelneVex.View.Recebimento.Enderecamento.frmConsultaEnderecados',                  1, 3, 'Endereçados',      '', 0, 0, 5, false, false, '', false ),
    (  14, 'Cross-docking',        'PelneVex.View.Recebimento.Crossdocking.frmConsultaCargaPendenteCrossDocking',     1, 4, 'Cross-docking',    '', 0, 0, 5, false, false, '', false ),
    -- Armazenamento
    (   2, 'Armazenamento',        '',                                                                            null, 2, 'Armazenamento',    '', 0, 0, 5, false, false, '', false ),
    (  21, 'Armazenar',            'PelneVex.View.Armazenamento.frmArmazenar',                                        2, 1, 'Armazenar',        '', 0, 0, 5, false, false, '', false ),
    (  22, 'Transf. palete fechado', '',                                                                              2, 2, 'Transf. fechado',  '', 0, 0, 5, false, false, '', false ),
    ( 221, 'Para endereço',        'PelneVex.View.Armazenamento.Transferencia.frmTransferirPaleteFechadoPEndereco',  22, 1, 'Fechado p/ end.',  '', 0, 0, 5, false, false, '', false ),
    ( 222, 'Para depósito',        'PelneVex.View.Armazenamento.Transferencia.frmTransferirPaleteFechadoPDeposito',  22, 2, 'Fechado p/ dep.',  '', 0, 0, 5, false, false, '', false ),
    (  23, 'Transf. palete misto', '',                                                                                2, 3, 'Transf. misto',    '', 0, 0, 5, false, false, '', false ),
    ( 231, 'Para endereço',        'PelneVex.View.Armazenamento.Transferencia.frmTransferirPaleteMistoPEndereco',    23, 1, 'Misto p/ end.',    '', 0, 0, 5, false, false, '', false ),
    ( 232, 'Para depósito',        'PelneVex.View.Armazenamento.Transferencia.frmTransferirPaleteMistoPDeposito',    23, 2, 'Misto p/ dep.',    '', 0, 0, 5, false, false, '', false ),
    ( 233, 'Para trocas',          'PelneVex.View.Armazenamento.Transferencia.frmTransferirPaleteMistoPTrocas',      23, 3, 'Misto p/ trocas',  '', 0, 0, 5, false, false, '', false ),
    (  24, 'Transf. pendentes',    'PelneVex.View.Armazenamento.Transferencia.frmConsultaTransferenciaPaletePendente', 2, 4, 'Transf. pend.',  '', 0, 0, 5, false, false, '', false ),
    (  25, 'Ressuprimento',        'PelneVex.View.Ressuprimento.frmRessuprir',                                        2, 5, 'Ressuprimento',    '', 0, 0, 5, false, false, '', false ),
    -- Separação / Expedição
    (   3, 'Separação/Expedição',  '',                                                                            null, 3, 'Separação/Exped.', '', 0, 0, 5, false, false, '', false ),
    (  31, 'Separar palete misto', 'PelneVex.View.Separacao.frmSepararPaleteMisto',                                   3, 1, 'Separar misto',    '', 0, 0, 5, false, false, '', false ),
    (  32, 'Separar palete fechado', 'PelneVex.View.Separacao.frmSepararPaleteFechado',                               3, 2, 'Separar fechado',  '', 0, 0, 5, false, false, '', false ),
    (  33, 'Carga de saída',       'PelneVex.View.Expedicao.frmConsultaCargaSaida',                                   3, 3, 'Carga de saída',   '', 0, 0, 5, false, false, '', false ),
    (  34, 'Destinos pendentes',   'PelneVex.View.Expedicao.frmConsultaDestinoPendente',                              3, 4, 'Destinos pend.',   '', 0, 0, 5, false, false, '', false ),
    (  35, 'Mesclar paletes',      'PelneVex.View.Expedicao.frmCapturaPaleteMesclarOrigem',                           3, 5, 'Mesclar paletes',  '', 0, 0, 5, false, false, '', false ),
    -- Manutenção
    (   4, 'Manutenção',           '',                                                                            null, 4, 'Manutenção',       '', 0, 0, 5, false, false, '', false ),
    (  41, 'Inventário de célula', 'PelneVex.View.Manutencao.Inventario.frmInventarioCelulaCaptura',                  4, 1, 'Inventário',       '', 0, 0, 5, false, false, '', false ),
    (  42, 'Cadastros',            '',                                                                                4, 2, 'Cadastros',        '', 0, 0, 5, false, false, '', false ),
    ( 421, 'Célula',               'PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula',                       42, 1, 'Cad. célula',      '', 0, 0, 5, false, false, '', false ),
    ( 422, 'Produto no depósito',  'PelneVex.View.WMS.Cadastro.frmAbrirCadastroProdutoDeposito',                     42, 2, 'Cad. produto',     '', 0, 0, 5, false, false, '', false ),
    ( 423, 'Rota das células',     'PelneVex.View.Manutencao.Cadastro.frmAlterarRotaCelula',                         42, 3, 'Rota células',     '', 0, 0, 5, false, false, '', false ),
    (  43, 'Movimentos ERP',       'PelneVex.View.Manutencao.MovimentoERP.frmConsultaMvtoERPPendente',                4, 3, 'Movimentos ERP',   '', 0, 0, 5, false, false, '', false ),
    (  44, 'Posição palete/caixa', 'PelneVex.View.Saldo.frmInformacaoPaleteCaixa',                                    4, 4, 'Palete/caixa',     '', 0, 0, 5, false, false, '', false )
on conflict do nothing;

do $$ begin perform setval( pg_get_serial_sequence( 'sistema.tb_menu', 'cd_menu' ), greatest( ( select max( cd_menu ) from sistema.tb_menu ), 1 ) ); end $$;

-- ===================== first user =====================
-- The login needs a store (cd_loja of the user) and, for the collector, a default depot
-- (wms.tb_usuario_deposito; 008 frmCollectorLogin.login): one store and one depot, nothing more.
insert into cadastro.tb_loja ( cd_loja, nr_loja, nm_loja, ds_sigla )
values ( 1, 1, 'LOJA 1', 'L01' )
on conflict do nothing;

insert into wms.tb_deposito ( cd_deposito, nm_deposito, nr_loja, is_troca_avaria )
values ( 1, 'DEPÓSITO 1', 1, false )
on conflict do nothing;

do $$ begin perform setval( pg_get_serial_sequence( 'wms.tb_deposito', 'cd_deposito' ), greatest( ( select max( cd_deposito ) from wms.tb_deposito ), 1 ) ); end $$;

-- Login ADMIN (or code 1), password admin. The login screen turns both fields to upper case, and
-- 004 Usuario.SenhaIgual compares upper( md5( upper(login) || '#' || upper(senha) || '#MD5' ) ) with ds_senha.
-- is_sistema = true: a system user logs in with permission checks off (005 frmBaseCollectorLogin).
insert into sistema.tb_sys_usuario ( cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema )
values ( 1, 'ADMINISTRADOR', 'ADMIN', upper( md5( 'ADMIN' || '#' || 'ADMIN' || '#MD5' ) ), 1, true )
on conflict do nothing;

do $$ begin perform setval( pg_get_serial_sequence( 'sistema.tb_sys_usuario', 'cd_usuario' ), greatest( ( select max( cd_usuario ) from sistema.tb_sys_usuario ), 1 ) ); end $$;

insert into wms.tb_usuario_deposito ( cd_usuario, cd_deposito )
values ( 1, 1 )
on conflict do nothing;
