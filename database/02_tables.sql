-- Tables of every [Table]/[Field] mapping in 004_MarketModel/src and of every table that raw SQL in 004/005/008 names.
-- Types follow the Dm* domain classes (003 Map/MarketLipraryPersistenceDatabase_Domains.cs, DomainTypes.cs):
-- DmBooleano = boolean, DmBoolean = char(1) holding S/N, decimal domains = numeric.
-- AutoIncrement keys (read back by INSERT ... RETURNING) are serial/bigserial.
-- BaseDadoUsuarioDataHora entities carry dh_inc, cd_usuario_gravacao, dh_alt, cd_usuario_alteracao; the tables of
-- BaseDadosUsuarioData (sistema.tb_sys_usuario, cadastro.tb_base, cadastro.tb_cidade) and BaseDadoUsuario (produto.tb_depto*) too.

-- Every depot position (cell, pallet, box) shares one code: wms.tb_celula, wms.tb_palete and wms.tb_caixa inherit
-- this table (its columns and its bigserial default), so LookupPosicaoDeposito and ConsultaPosicaoDeposito read all
-- positions here. nr_digito_verificador is set by trigger (05_triggers_wms.sql).
create table if not exists wms.tb_posicao_deposito (
    cd_posicao_deposito bigserial not null,
    nr_digito_verificador smallint not null,
    tp_posicao_deposito smallint not null,
    tp_situacao smallint not null,
    cd_deposito integer not null,
    cd_posicao_deposito_superior bigint,
    is_cheio boolean,
    primary key (cd_posicao_deposito)
);

-- is_cheio (read as p.is_cheio through wms.tb_posicao_deposito by ConsultaPosicaoDeposito) is the mapped is_cheia of the cell.
create table if not exists wms.tb_celula (
    nr_rua smallint not null,
    tp_lado char(1) not null,
    nr_nivel smallint not null,
    nr_coluna smallint not null,
    cd_setor integer not null,
    cd_tipo_armazenamento integer not null,
    tp_classificacao_giro smallint not null,
    nr_ordem_rota integer,
    is_cheia boolean,
    is_celula_alcance_maos boolean,
    nr_maximo_paletes integer,
    vl_altura integer,
    vl_largura integer,
    vl_profundidade integer,
    dh_inc timestamp default current_timestamp,
    dh_alt timestamp,
    cd_usuario_gravacao integer,
    cd_usuario_alteracao integer,
    cd_palete_reservado bigint,
    is_congelada boolean not null default false,
    is_cheio boolean generated always as (is_cheia) stored,
    primary key (cd_posicao_deposito)
) inherits (wms.tb_posicao_deposito);

create table if not exists wms.tb_palete (
    cd_usuario_deposito integer,
    dh_alteracao timestamp,
    is_palete_fechado boolean,
    cd_setor integer,
    cd_separacao integer,
    cd_transferencia_posicao integer,
    cd_carga integer,
    cd_base_destino integer,
    primary key (cd_posicao_deposito)
) inherits (wms.tb_posicao_deposito);

create table if not exists wms.tb_caixa (
    cd_usuario_deposito integer,
    dh_alteracao timestamp,
    primary key (cd_posicao_deposito)
) inherits (wms.tb_posicao_deposito);

create table if not exists cadastro.tb_base (
    cd_base serial not null,
    nm_base varchar(50) not null,
    cd_cidade integer,
    nr_cpf_cnpj varchar(18),
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_base)
);

create table if not exists cadastro.tb_cidade (
    cd_cidade serial not null,
    nm_cidade varchar(40) not null,
    cd_uf char(2) not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_cidade)
);

create table if not exists cadastro.tb_cliente (
    cd_base_cliente integer,
    primary key (cd_base_cliente)
);

create table if not exists cadastro.tb_fornecedor (
    cd_base_fornecedor integer,
    primary key (cd_base_fornecedor)
);

create table if not exists cadastro.tb_loja (
    cd_loja integer not null,
    nr_loja integer,
    nm_loja varchar(50),
    ds_sigla varchar(3),
    tp_loja char(1),
    primary key (cd_loja)
);

create table if not exists cadastro.tb_uf (
    cd_uf char(2) not null,
    nm_uf varchar(40) not null,
    primary key (cd_uf)
);

create table if not exists contabilidade.tb_centro_custo (
    cd_centro_custo serial not null,
    nm_centro_custo varchar(50) not null,
    cd_depto integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_centro_custo)
);

create table if not exists contabilidade.tb_plano_conta_contabil (
    cd_plano_conta_contabil serial not null,
    ds_plano_conta_contabil varchar(200) not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_plano_conta_contabil)
);

create table if not exists contabilidade.tb_plano_historico (
    cd_plano_historico serial not null,
    ds_plano_historico varchar(200) not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_plano_historico)
);

create table if not exists fiscal.tb_origem_mercadoria (
    nr_origem_mercadoria integer not null,
    ds_origem_mercadoria varchar(200),
    primary key (nr_origem_mercadoria)
);

-- cd_loja and cd_base_fornecedor hold the integer keys of LookupCdLoja/LookupFornecedor (mapped DmVarchar50) and join
-- cadastro.tb_loja.cd_loja, so they are integer.
create table if not exists movimento.tb_entrada (
    cd_entrada integer not null,
    cd_loja integer not null,
    cd_base_fornecedor integer not null,
    nr_nota_fiscal integer,
    nr_serie_nota_fiscal char(3),
    dt_nota_fiscal date,
    nr_modelo char(2),
    ds_chave_acesso varchar(50),
    dt_confirmacao date,
    vl_nota_fiscal numeric,
    vl_icms numeric,
    vl_icms_substituicao numeric,
    vl_ipi numeric,
    vl_encargo_financeiro numeric,
    vl_frete numeric,
    vl_seguro numeric,
    vl_despesas_acessorias numeric,
    vl_desconto numeric,
    vl_vendor numeric,
    cd_entrada_anulacao integer,
    primary key (cd_entrada)
);

create table if not exists movimento.tb_entrada_item (
    cd_entrada integer,
    cd_movimento_tipo integer,
    cd_produto integer,
    is_aprov_cred_icms_zero char(1),
    is_nao_limitar_cred_icms_trib_saida char(1),
    is_st_via_gnre char(1),
    nr_cfop varchar(4),
    nr_cfop_entrada varchar(4),
    nr_csosn varchar(3),
    nr_cst varchar(3),
    nr_item integer,
    nr_ncm varchar(10),
    per_base_reducao1 numeric,
    per_credito_icms numeric,
    pr_carga_media numeric,
    pr_credito_sobre_st numeric,
    qt_embalagem integer,
    qt_fracionado numeric,
    qt_item numeric,
    qt_unitario numeric,
    tp_credito_icms varchar(2),
    tp_embalagem char(2),
    vl_bonificacao_unitario numeric,
    vl_carga_media numeric,
    vl_cred_icms_frete_unitario numeric,
    vl_credito_icms_unitario numeric,
    vl_credito_sobre_st numeric,
    vl_custo_entrada numeric,
    vl_custo_faturado numeric,
    vl_desc_liquido_unitario numeric,
    vl_desp_ass_unitario numeric,
    vl_difal numeric,
    vl_frete_unitario numeric,
    vl_gmt numeric,
    vl_icms_st_final_unitario numeric,
    vl_ipi_unitario numeric,
    vl_seguro_unitario numeric,
    vl_vendor_unitario numeric,
    cd_tipo_destino integer,
    primary key (cd_entrada, nr_item)
);

create table if not exists movimento.tb_entrada_pagar (
    cd_base_fornecedor integer,
    cd_entrada integer,
    cd_entrada_pagar_boleto integer,
    ds_obs varchar(200),
    dt_emissao date,
    dt_vencimento date,
    is_gnre_paga_pelo_fornecedor boolean,
    nr_dias integer,
    nr_digito integer,
    nr_dre_reduzido varchar(20),
    nr_titulo integer,
    nr_titulo_carteira varchar(20),
    nr_titulo_portador varchar(20),
    nr_titulo_tipo varchar(20),
    tp_titulo smallint,
    vl_adicional numeric,
    vl_titulo numeric
);

create table if not exists movimento.tb_entrada_pagar_boleto (
    cd_entrada_pagar_boleto integer,
    nr_documento varchar(50),
    vl_boleto numeric
);

create table if not exists movimento.tb_entrada_pagar_desconto (
    cd_entrada integer,
    nr_digito integer,
    nr_titulo integer,
    vl_desconto numeric
);

-- ERP movements listed by wms.vw_mvto_erp (ConsultaMvtoERPPendente).
create table if not exists movimento.tb_movimento (
    cd_movimento serial not null,
    nr_loja integer not null,
    cd_movimento_tipo integer not null,
    dt_emissao_nota_fiscal date,
    cd_usuario_gravacao integer,
    dh_inc timestamp default current_timestamp,
    primary key (cd_movimento)
);

create table if not exists movimento.tb_movimento_tipo (
    cd_movimento_tipo serial not null,
    nm_movimento_tipo varchar(50) not null,
    primary key (cd_movimento_tipo)
);

create table if not exists movimento.tb_nota_fiscal (
    cd_nota_fiscal integer not null,
    nr_nota_fiscal integer not null,
    cd_base_cliente integer,
    dt_emissao date,
    nr_chave_acesso_nfe varchar(44),
    nr_serie varchar(3),
    primary key (cd_nota_fiscal)
);

create table if not exists patrimonial.tb_bem (
    cd_bem integer not null,
    nm_bem varchar(50) not null,
    cd_depto integer not null,
    cd_depto_secao integer not null,
    cd_depto_grupo integer not null,
    cd_depto_subgrupo integer not null,
    cd_ncm_figura_mva integer not null,
    cd_plano_conta_patrimonial integer not null,
    cd_centro_custo integer not null,
    tp_bem integer not null,
    tp_classificacao integer not null,
    cd_bem_agregado integer,
    ds_funcao varchar(200) not null,
    is_deprecia boolean not null default false,
    is_deprecicao_total_ini_mes boolean not null default false,
    pr_taxa_depreciacao_fiscal numeric not null,
    is_deprecia_soc boolean not null default false,
    is_deprecicao_total_ini_mes_soc boolean not null default false,
    pr_taxa_depreciacao_soc numeric not null,
    tp_calculo_base_credito integer,
    nr_base_credito_pis_cofins char(2),
    tp_especie char(2),
    tp_utilizacao integer,
    nr_meses_periodo_calculo integer,
    nr_cst_pis_cofins char(2),
    tp_vinculo_credito integer,
    ds_complementar varchar(200),
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_bem)
);

create table if not exists patrimonial.tb_bem_baixa (
    cd_bem_controle integer not null,
    cd_nota_fiscal integer not null,
    tp_baixa integer not null,
    dt_baixa date not null,
    primary key (cd_bem_controle)
);

create table if not exists patrimonial.tb_bem_controle (
    cd_bem_controle serial not null,
    cd_bem integer not null,
    cd_entrada integer not null,
    nr_loja integer not null,
    cd_plano_conta_patrimonial integer not null,
    cd_centro_custo integer not null,
    tp_bem integer not null,
    tp_classificacao integer not null,
    cd_bem_agregado integer,
    ds_funcao varchar(200) not null,
    cd_base_fornecedor integer,
    nr_nota_fiscal integer,
    nr_serie_nota_fiscal varchar(3),
    dt_emissao date,
    nr_modelo varchar(2),
    ds_chave_acesso varchar(44),
    dt_aquisicao date not null,
    vl_aquisicao numeric not null,
    pr_cred_icms numeric,
    vl_cred_icms numeric,
    vl_st numeric,
    vl_cred_icms_frete numeric,
    vl_icms_diferencial_aliquota numeric,
    is_deprecia boolean not null default false,
    is_deprecicao_total_ini_mes boolean not null default false,
    dt_inicio_depreciacao date not null,
    vl_residual_fiscal numeric not null,
    pr_taxa_depreciacao_fiscal numeric not null,
    is_deprecia_soc boolean not null default false,
    is_deprecicao_total_ini_mes_soc boolean not null default false,
    dt_inicio_depreciacao_soc date not null,
    vl_residual_soc numeric not null,
    pr_taxa_depreciacao_soc numeric not null,
    tp_calculo_base_credito integer,
    nr_origem_mercadoria integer,
    nr_base_credito_pis_cofins char(2),
    tp_especie char(2),
    tp_utilizacao integer,
    nr_meses_periodo_calculo integer,
    nr_cst_pis_cofins char(2),
    tp_vinculo_credito integer,
    ds_complementar varchar(200),
    vl_depreciado_soc numeric,
    vl_depreciado numeric,
    vl_creditado numeric,
    nr_ultima_parcela integer,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_bem_controle)
);

create table if not exists patrimonial.tb_bem_credito_icms (
    cd_bem_controle integer not null,
    nr_mes integer not null,
    nr_ano integer not null,
    pr_fator numeric not null,
    pr_fator_isento numeric not null,
    nr_parcela integer not null,
    vl_credito_icms numeric not null,
    vl_creditado numeric not null,
    vl_credito_icms_apropriar numeric not null,
    vl_nao_creditavel_acumulado numeric not null,
    vl_nao_creditavel numeric not null,
    vl_credito_icms_restante numeric not null,
    vl_credito_icms_baixa numeric not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_bem_controle, nr_mes, nr_ano)
);

create table if not exists patrimonial.tb_bem_credito_pis_cofins (
    cd_bem_controle integer not null,
    nr_mes integer not null,
    nr_ano integer not null,
    tp_calculo_base_credito integer,
    vl_aquisicao numeric not null,
    vl_depreciacao numeric not null,
    nr_parcela integer,
    pr_pis numeric not null,
    vl_pis numeric not null,
    pr_cofins numeric not null,
    vl_cofins numeric not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_bem_controle, nr_mes, nr_ano)
);

create table if not exists patrimonial.tb_bem_depreciacao (
    cd_bem_controle integer not null,
    tp_depreciacao integer not null,
    nr_mes integer not null,
    nr_ano integer not null,
    vl_residual numeric not null,
    vl_bc numeric not null,
    pr_taxa_anual numeric not null,
    vl_depreciacao_acumulada numeric not null,
    vl_depreciacao numeric not null,
    vl_depreciacao_restante numeric not null,
    vl_depreciacao_baixa numeric not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_bem_controle, tp_depreciacao, nr_mes, nr_ano)
);

create table if not exists patrimonial.tb_mes_mvto_patrimonial_encerrado (
    nr_loja integer not null,
    nr_mes integer not null,
    nr_ano integer not null,
    ds_obs varchar(60),
    vl_saida_tributada numeric not null,
    vl_saida_isenta numeric not null,
    nr_fracao_mensal integer not null,
    vl_saldo_acumulado_bc_credito numeric not null,
    vl_depreciacao_fiscal numeric not null,
    vl_depreciacao_societaria numeric not null,
    vl_credito_icms numeric not null,
    pr_coeficiente numeric not null,
    pr_coeficiente_isento numeric not null,
    vl_credito_icms_apropriar numeric not null,
    vl_credito_pis numeric not null,
    vl_credito_cofins numeric not null,
    vl_baixa_bem numeric not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (nr_loja, nr_mes, nr_ano)
);

create table if not exists patrimonial.tb_plano_conta_patrimonial (
    cd_plano_conta_patrimonial serial not null,
    ds_plano_conta_patrimonial varchar(200) not null,
    pr_taxa_depreciacao_fiscal numeric,
    cd_plano_conta_contabil_bem integer,
    cd_plano_conta_contabil_depr_acumulada_bem integer,
    cd_plano_conta_contabil_depr_periodo integer,
    cd_plano_historico_padrao integer,
    cd_plano_conta_contabil_caixa integer,
    cd_plano_conta_contabil_receita integer,
    cd_plano_historico_receita integer,
    cd_plano_historico_depr_acumulada integer,
    cd_plano_conta_contabil_custo_alienacao integer,
    cd_plano_historico_custo_alienacao integer,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_plano_conta_patrimonial)
);

create table if not exists produto.tb_base_credito_pis_cofins (
    nr_base_credito_pis_cofins char(2) not null,
    ds_base_credito_pis_cofins varchar(200) not null,
    primary key (nr_base_credito_pis_cofins)
);

create table if not exists produto.tb_cst_pis_cofins (
    nr_cst_pis_cofins char(2) not null,
    ds_cst_pis_cofins varchar(200) not null,
    tp_pis_cofins char(2) not null,
    is_presumido char(1) not null,
    primary key (nr_cst_pis_cofins)
);

create table if not exists produto.tb_depto (
    cd_depto serial not null,
    nr_depto integer not null,
    nm_depto varchar(50) not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_depto, nr_depto)
);

create table if not exists produto.tb_depto_grupo (
    cd_depto_secao integer not null,
    cd_depto_grupo serial not null,
    nr_depto_grupo integer not null,
    nm_depto_grupo varchar(50) not null,
    cd_depto integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_depto_grupo)
);

create table if not exists produto.tb_depto_secao (
    cd_depto integer not null,
    cd_depto_secao serial not null,
    nr_depto_secao integer not null,
    nm_depto_secao varchar(50) not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_depto_secao)
);

create table if not exists produto.tb_depto_subgrupo (
    cd_depto_grupo integer not null,
    cd_depto_subgrupo serial not null,
    nr_depto_subgrupo integer not null,
    nm_depto_subgrupo varchar(50) not null,
    cd_depto integer not null,
    cd_depto_secao integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_depto_subgrupo)
);

create table if not exists produto.tb_ncm_figura_mva (
    cd_ncm_figura_mva integer not null,
    nr_ncm varchar(50) not null,
    ds_ncm_figura_mva varchar(50) not null,
    dt_vigencia_federal date,
    nr_ex_ipi varchar(3),
    primary key (cd_ncm_figura_mva)
);

create table if not exists produto.tb_ncm_figura_vigencia_federal (
    cd_cst_pis_cofins_credito_presumido char(2),
    cd_ncm_figura_mva integer,
    dt_vigencia date,
    nr_base_credito_pis_cofins char(2),
    nr_cont_social_apurada_pis_cofins integer,
    nr_cst_pis_cofins_entrada char(2),
    nr_cst_pis_cofins_saida char(2),
    nr_natureza_receita_pis_cofins integer,
    nr_tipo_credito_pis_cofins integer,
    nr_vinculo_credito_pis_cofins integer
);

-- State rates of an NCM figure by start date, read through produto.vw_ncm_figura_vigencia_uf.
create table if not exists produto.tb_ncm_figura_vigencia_uf (
    cd_ncm_figura_mva integer not null,
    cd_uf char(2) not null,
    dt_vigencia date not null,
    pr_mva numeric,
    pr_aliquota_interna numeric,
    pr_red_icms_st numeric,
    primary key (cd_ncm_figura_mva, cd_uf, dt_vigencia)
);

-- qt_palet_fabricante is also read as qt_palete through wms.vw_produto_wms / wms.vw_produto_deposito.
-- The packaging measures (vl_*, qt_embalagem_lastro) are the product data that wms.vw_produto_deposito shows per depot.
create table if not exists produto.tb_produto (
    cd_produto serial not null,
    nr_produto integer not null,
    nm_produto varchar(50) not null,
    tp_embalagem char(2) not null,
    qt_palet_fabricante integer not null,
    qt_display integer not null,
    qt_embalagem numeric,
    cd_produto_movimento integer,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    cd_depto integer,
    cd_depto_grupo integer,
    cd_depto_secao integer,
    cd_depto_subgrupo integer,
    cd_ncm_figura_mva integer,
    is_excluido char(1),
    is_isolado char(1),
    nm_produto_reduzido varchar(50),
    nr_dias_minimo_validade_aceita integer,
    nr_dias_validade_critica integer,
    tp_nivel_controle_lote integer,
    vl_altura_embalagem integer,
    vl_largura_embalagem integer,
    vl_profundidade_embalagem integer,
    vl_altura_display integer,
    vl_largura_display integer,
    vl_profundidade_display integer,
    vl_altura_unidade integer,
    vl_largura_unidade integer,
    vl_profundidade_unidade integer,
    qt_embalagem_lastro integer,
    vl_peso_liquido_unidade integer,
    vl_peso_bruto_embalagem integer,
    primary key (cd_produto)
);

-- is_caixa holds 'S'/'N' as BusinessProdutoDeposito writes it; produto.vw_produto_codbarra_sem_derivado gives it as boolean.
create table if not exists produto.tb_produto_codbarra (
    cd_codbarra varchar(14),
    cd_produto integer,
    cd_usuario_gravacao integer,
    is_caixa char(1),
    primary key (cd_codbarra)
);

create table if not exists produto.tb_produto_loja (
    cd_loja integer,
    cd_produto integer,
    primary key (cd_produto, cd_loja)
);

create table if not exists produto.tb_unidade_compra (
    tp_unidade_compra char(2) not null,
    ds_unidade_compra varchar(25) not null,
    tp_unitario integer not null,
    qt_conversao numeric,
    tp_unidade_compra_acima varchar(2),
    primary key (tp_unidade_compra)
);

create table if not exists saldo.tb_mvto_loja_dia (
    dt_mvto date,
    qt_mvto numeric
);

-- ERP stock per store and product, compared by wms.vw_saldo_wms_vs_erp.
create table if not exists saldo.tb_saldo_produto_loja (
    nr_loja integer not null,
    cd_produto integer not null,
    qt_saldo numeric,
    qt_saldo_troca numeric,
    primary key (nr_loja, cd_produto)
);

create table if not exists sistema.tb_grupo (
    nm_grupo varchar(50) not null,
    cd_grupo serial not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_grupo)
);

create table if not exists sistema.tb_grupo_permissao (
    cd_grupo integer not null references sistema.tb_grupo on delete cascade,
    cd_menu integer not null,
    tp_permissao integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_grupo, cd_menu, tp_permissao)
);

create table if not exists sistema.tb_menu (
    cd_menu serial not null,
    nm_menu varchar(50) not null,
    ds_form varchar(1000),
    cd_menu_pai integer,
    nr_ordem integer not null,
    nm_menu_reduzido_favorito varchar(18) not null,
    ds_tags_pesquisa varchar(500),
    tp_icone integer not null,
    tp_icone_favorito integer not null,
    tp_modulo_sistema integer not null,
    is_separador_acima boolean not null default false,
    is_indisponivel boolean not null default false,
    ds_link_help varchar(1000) not null,
    is_uso_sistema boolean not null default false,
    primary key (cd_menu)
);

create table if not exists sistema.tb_menu_favorito (
    cd_usuario integer not null,
    cd_menu integer not null,
    nm_grupo varchar(50) not null,
    tp_cor integer not null,
    nr_ordem integer not null,
    primary key (cd_usuario, cd_menu)
);

create table if not exists sistema.tb_menu_permissao_tipo (
    cd_menu integer not null,
    tp_permissao integer not null,
    primary key (cd_menu, tp_permissao)
);

-- Module versions the database accepts, one row per ModuloSistema (004 Entity/Sistema/ModuloSistema.cs): ds_versao is
-- the version the client reports (its ProductVersion), nr_script the last database script applied for the module (the
-- client sends the last part of its version). Read by sistema.fn_validar_modulo_sistema.
create table if not exists sistema.tb_modulo_sistema (
    tp_modulo_sistema integer not null,
    nm_modulo_sistema varchar(50) not null,
    ds_versao varchar(20) not null,
    nr_script integer not null,
    primary key (tp_modulo_sistema)
);

create table if not exists sistema.tb_padrao_consulta (
    cd_padrao_consulta serial not null,
    nm_padrao varchar(60) not null,
    cd_menu integer not null,
    tp_consulta integer not null,
    ds_identificador varchar(100) not null,
    cd_usuario integer,
    is_grupo_visivel boolean,
    tp_orientacao_impressao integer,
    is_rodape_visivel boolean,
    is_ocultar_detalhes boolean,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_padrao_consulta)
);

create table if not exists sistema.tb_padrao_consulta_item (
    cd_padrao_consulta integer not null,
    nr_indice integer not null,
    nm_coluna varchar(100) not null,
    tp_ordem integer not null,
    nr_largura integer not null,
    nr_indice_grupo integer not null,
    tp_conteudo_coluna integer not null,
    tp_total_grupo integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_padrao_consulta, nr_indice)
);

create table if not exists sistema.tb_padrao_consulta_item_total (
    cd_padrao_consulta integer not null,
    nr_indice integer not null,
    tp_total integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_padrao_consulta, nr_indice, tp_total)
);

create table if not exists sistema.tb_sys_usuario (
    cd_usuario serial not null,
    nm_usuario varchar(50) not null,
    ds_login varchar(15) not null,
    ds_senha varchar(35) not null,
    dt_validade_senha date,
    dt_suspensao date,
    dt_desativacao date,
    cd_loja integer not null,
    is_sistema boolean not null default false,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_usuario)
);

create table if not exists sistema.tb_usuario_grupo (
    cd_usuario integer not null,
    cd_grupo integer not null references sistema.tb_grupo on delete cascade,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_usuario, cd_grupo)
);

-- Sales per store, day and taxation, summed by venda.vw_venda_loja.
create table if not exists venda.tb_venda (
    nr_loja integer not null,
    dt_venda date not null,
    tp_tributacao smallint not null,
    vl_venda numeric,
    primary key (nr_loja, dt_venda, tp_tributacao)
);

create table if not exists wms.tb_area_armazenamento (
    cd_area_armazenamento serial not null,
    nm_area_armazenamento varchar(200) not null,
    cd_deposito integer not null,
    cd_setor integer not null,
    is_picking boolean,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_area_armazenamento)
);

create table if not exists wms.tb_carga (
    cd_carga serial not null,
    ds_carga varchar(50) not null,
    nr_loja integer not null,
    tp_carga smallint not null,
    tp_situacao smallint not null,
    tp_situacao_crossdocking smallint not null,
    cd_veiculo integer,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_carga)
);

create table if not exists wms.tb_carga_conferencia_item (
    nm_produto varchar(50),
    tp_embalagem char(2),
    qt_palete integer,
    qt_display integer,
    dt_menor_validade date,
    nr_produto integer not null,
    tp_uc integer,
    qt_embalagem integer,
    is_derivado boolean,
    qt_unitario numeric,
    cd_carga integer not null,
    primary key (nr_produto, cd_carga)
);

-- Products of a receiving load sent to a destination on a pallet (wms.fn_set_crossdocking_produto).
create table if not exists wms.tb_carga_crossdocking (
    nm_produto varchar(50),
    tp_embalagem char(2),
    qt_palete integer,
    qt_display integer,
    nr_produto integer not null,
    tp_uc integer,
    qt_embalagem integer,
    is_derivado boolean,
    qt_unitario numeric,
    cd_carga integer not null,
    cd_base_destino integer not null,
    cd_palete bigint not null,
    cd_usuario_gravacao integer,
    dh_inc timestamp default current_timestamp,
    primary key (cd_carga, cd_base_destino, nr_produto, cd_palete)
);

create table if not exists wms.tb_carga_destino (
    cd_carga integer not null,
    cd_base_destino integer not null,
    nr_ordem_embarque smallint not null,
    is_embarcado boolean not null default false,
    primary key (cd_carga, cd_base_destino)
);

create table if not exists wms.tb_carga_destino_item (
    cd_base_destino integer,
    cd_carga integer,
    cd_palete bigint,
    primary key (cd_carga, cd_base_destino, cd_palete)
);

create table if not exists wms.tb_carga_entrada (
    cd_entrada integer not null,
    cd_carga integer not null,
    primary key (cd_entrada, cd_carga)
);

create table if not exists wms.tb_celula_area_armazenamento (
    cd_posicao_deposito bigint not null,
    cd_area_armazenamento integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_posicao_deposito, cd_area_armazenamento)
);

create table if not exists wms.tb_deposito (
    cd_deposito serial not null,
    nm_deposito varchar(50) not null,
    nr_loja integer not null,
    is_troca_avaria boolean not null default false,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_deposito)
);

create table if not exists wms.tb_deposito_tipo_armazenamento (
    cd_deposito integer not null,
    cd_tipo_armazenamento integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_deposito, cd_tipo_armazenamento)
);

create table if not exists wms.tb_inventario (
    cd_inventario serial not null,
    dh_inc timestamp default current_timestamp,
    cd_deposito integer not null,
    cd_setor integer,
    tp_inventario smallint not null,
    tp_situacao smallint not null,
    dh_finalizado timestamp,
    cd_usuario_deposito integer,
    primary key (cd_inventario)
);

create table if not exists wms.tb_inventario_celula (
    cd_celula bigint not null,
    tp_situacao_celula smallint not null,
    dh_congelado timestamp,
    dh_finalizado timestamp,
    cd_usuario_deposito integer,
    dh_inc timestamp default current_timestamp,
    cd_inventario integer not null,
    primary key (cd_celula, cd_inventario)
);

create table if not exists wms.tb_inventario_celula_contado (
    cd_celula bigint,
    cd_inventario integer,
    cd_lote_deposito integer,
    cd_posicao_deposito bigint,
    nr_produto integer,
    qt_unitario numeric,
    primary key (cd_inventario, cd_celula, cd_posicao_deposito, nr_produto, cd_lote_deposito)
);

create table if not exists wms.tb_lote_deposito (
    cd_lote_deposito serial not null,
    dt_validade date,
    nr_lote_fornecedor varchar(30),
    primary key (cd_lote_deposito)
);

create table if not exists wms.tb_mvto_erp_item (
    cd_deposito integer,
    cd_lote_deposito integer,
    cd_movimento integer,
    cd_posicao_deposito bigint,
    cd_usuario_deposito integer,
    dt_validade date,
    nr_produto integer,
    qt_unitario numeric,
    primary key (cd_movimento, cd_posicao_deposito, nr_produto, cd_lote_deposito)
);

create table if not exists wms.tb_produto_area_armazenamento (
    cd_area_armazenamento integer not null,
    cd_deposito integer not null,
    nr_produto integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_area_armazenamento, cd_deposito, nr_produto)
);

create table if not exists wms.tb_produto_deposito (
    cd_deposito integer not null,
    nr_produto integer not null,
    tp_manuseio smallint not null,
    cd_setor integer not null,
    tp_nivel_controle_lote_deposito smallint not null,
    tp_classificacao_giro smallint not null,
    cd_tipo_armazenamento integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_deposito, nr_produto)
);

create table if not exists wms.tb_ressuprimento_palete (
    cd_deposito integer,
    cd_palete bigint,
    cd_usuario_deposito_ressuprimento integer,
    dt_ressuprimento date,
    is_pendente boolean,
    tp_ressuprimento smallint
);

-- Stock: one row per position, product and lot (wms.tb_lote_deposito); dt_validade is kept with the row
-- (ConsultaSaldoCaixa reads it here); dh_suspeito marks stock to re-count (wms.vw_celula_pendente_inventario).
create table if not exists wms.tb_saldo_deposito (
    cd_deposito integer,
    cd_posicao_deposito bigint,
    dt_validade date,
    nr_produto integer,
    qt_unitario numeric,
    cd_lote_deposito integer not null,
    cd_usuario_deposito integer,
    dh_suspeito timestamp,
    dh_alteracao timestamp,
    cd_celula_reservada bigint,
    primary key (cd_posicao_deposito, nr_produto, cd_lote_deposito)
);

create table if not exists wms.tb_separacao (
    cd_separacao serial not null,
    ds_separacao varchar(50) not null,
    cd_deposito integer not null,
    tp_situacao smallint not null,
    tp_origem smallint not null,
    cd_base_destino integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_separacao)
);

create table if not exists wms.tb_separacao_item (
    cd_separacao integer not null,
    nr_produto integer not null,
    qt_unitario numeric,
    primary key (cd_separacao, nr_produto)
);

create table if not exists wms.tb_separacao_item_reserva (
    cd_lote_deposito integer,
    cd_posicao_deposito bigint,
    cd_separacao integer,
    cd_usuario_deposito_separacao integer,
    nr_produto integer,
    qt_reservada numeric,
    qt_separada numeric
);

-- Separation requests (TipoOrigemSeparacao tp_origem, source record cd_registro) still to be turned into a
-- separation (cd_separacao null): wms.vw_pendente_gerar_separacao(_item), wms.vw_carga_crossdocking.
create table if not exists wms.tb_separacao_solicitada (
    cd_separacao_solicitada serial not null,
    tp_origem smallint not null,
    cd_registro integer not null,
    nr_loja_origem integer,
    cd_base_destino integer,
    cd_separacao integer,
    cd_usuario_gravacao integer,
    dh_inc timestamp default current_timestamp,
    primary key (cd_separacao_solicitada)
);

create table if not exists wms.tb_separacao_solicitada_item (
    cd_separacao_solicitada integer not null,
    nr_produto integer not null,
    qt_solicitacao numeric not null,
    primary key (cd_separacao_solicitada, nr_produto)
);

create table if not exists wms.tb_setor (
    cd_setor serial not null,
    nm_setor varchar(200) not null,
    sg_setor char(1) not null,
    cd_deposito integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    primary key (cd_setor)
);

create table if not exists wms.tb_tipo_armazenamento (
    cd_tipo_armazenamento serial not null,
    nm_tipo_armazenamento varchar(200) not null,
    is_palete boolean not null default false,
    is_caixa boolean not null default false,
    tp_expedicao_armazenagem smallint not null,
    nr_loja_destino integer,
    tp_sistema_armazenagem integer not null,
    is_sistema boolean,
    ds_tipo_armazenamento varchar(200),
    primary key (cd_tipo_armazenamento)
);

create table if not exists wms.tb_transferencia_posicao (
    cd_transferencia_posicao serial not null,
    tp_transferencia smallint not null,
    cd_deposito integer not null,
    tp_situacao smallint not null,
    dh_finalizado timestamp,
    cd_usuario_deposito integer,
    dh_inc timestamp default current_timestamp,
    primary key (cd_transferencia_posicao)
);

create table if not exists wms.tb_usuario_area_armazenamento (
    cd_usuario integer not null,
    cd_deposito integer not null,
    cd_area_armazenamento integer not null,
    primary key (cd_usuario, cd_deposito, cd_area_armazenamento)
);

create table if not exists wms.tb_usuario_deposito (
    cd_usuario integer not null,
    cd_deposito integer not null,
    dh_inc timestamp default current_timestamp,
    cd_usuario_gravacao integer,
    dh_alt timestamp,
    cd_usuario_alteracao integer,
    dh_ultimo_login timestamp,
    primary key (cd_usuario, cd_deposito)
);

create table if not exists wms.tb_veiculo (
    cd_veiculo serial not null,
    ds_placa varchar(15) not null,
    is_ativo boolean not null default false,
    primary key (cd_veiculo)
);
