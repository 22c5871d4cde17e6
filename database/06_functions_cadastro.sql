-- Read-only lookups of the registers that the search queries and business classes of 004 call inside their SQL
-- (names, codes, barcodes). The wms.fn_* functions of the jobs are written with the jobs.

create or replace function produto.fn_get_cd_produto ( p_nr_produto integer )
returns integer
language sql
stable
as $$
    select cd_produto from produto.tb_produto where nr_produto = p_nr_produto;
$$;

create or replace function produto.fn_get_nm_produto ( p_nr_produto integer )
returns varchar
language sql
stable
as $$
    select nm_produto from produto.tb_produto where nr_produto = p_nr_produto;
$$;

-- Default barcode of a product: its first unit barcode (is_caixa 'N'), else its first barcode.
create or replace function produto.fn_get_codbarra_padrao ( p_nr_produto integer )
returns varchar
language sql
stable
as $$
    select b.cd_codbarra
    from produto.tb_produto_codbarra b
    inner join produto.tb_produto p on ( p.cd_produto = b.cd_produto )
    where p.nr_produto = p_nr_produto
    order by ( coalesce( b.is_caixa, 'N' ) = 'S' ), b.cd_codbarra
    limit 1;
$$;

-- Product of a barcode, any product (derived ones included) ...
create or replace function produto.fn_get_cd_produto_from_cd_codbarra ( p_cd_codbarra varchar )
returns integer
language sql
stable
as $$
    select cd_produto from produto.tb_produto_codbarra where cd_codbarra = p_cd_codbarra;
$$;

create or replace function produto.fn_get_nr_produto_from_cd_codbarra ( p_cd_codbarra varchar )
returns integer
language sql
stable
as $$
    select p.nr_produto
    from produto.tb_produto_codbarra b
    inner join produto.tb_produto p on ( p.cd_produto = b.cd_produto )
    where b.cd_codbarra = p_cd_codbarra;
$$;

-- ... or only products that are not derived from another one (produto.vw_produto_codbarra_sem_derivado).
create or replace function produto.fn_get_cd_produto_from_cd_codbarra_sem_derivados ( p_cd_codbarra varchar )
returns integer
language sql
stable
as $$
    select cd_produto from produto.vw_produto_codbarra_sem_derivado where cd_codbarra = p_cd_codbarra;
$$;

create or replace function produto.fn_get_nr_produto_from_cd_codbarra_sem_derivados ( p_cd_codbarra varchar )
returns integer
language sql
stable
as $$
    select p.nr_produto
    from produto.vw_produto_codbarra_sem_derivado b
    inner join produto.tb_produto p on ( p.cd_produto = b.cd_produto )
    where b.cd_codbarra = p_cd_codbarra;
$$;

create or replace function produto.fn_get_nm_depto ( p_cd_depto integer )
returns varchar
language sql
stable
as $$
    select nm_depto from produto.tb_depto where cd_depto = p_cd_depto;
$$;

create or replace function produto.fn_get_nr_depto ( p_cd_depto integer )
returns integer
language sql
stable
as $$
    select nr_depto from produto.tb_depto where cd_depto = p_cd_depto;
$$;

create or replace function contabilidade.fn_get_ds_plano_conta_contabil ( p_cd_plano_conta_contabil integer )
returns varchar
language sql
stable
as $$
    select ds_plano_conta_contabil from contabilidade.tb_plano_conta_contabil where cd_plano_conta_contabil = p_cd_plano_conta_contabil;
$$;

create or replace function contabilidade.fn_get_ds_plano_historico ( p_cd_plano_historico integer )
returns varchar
language sql
stable
as $$
    select ds_plano_historico from contabilidade.tb_plano_historico where cd_plano_historico = p_cd_plano_historico;
$$;

create or replace function patrimonial.fn_get_nm_bem ( p_cd_bem integer )
returns varchar
language sql
stable
as $$
    select nm_bem from patrimonial.tb_bem where cd_bem = p_cd_bem;
$$;

-- Store number of an asset control row.
create or replace function patrimonial.fn_get_loja_bem_controle ( p_cd_bem_controle integer )
returns integer
language sql
stable
as $$
    select nr_loja from patrimonial.tb_bem_controle where cd_bem_controle = p_cd_bem_controle;
$$;

-- State of a store (cd_loja): the state of the city of the store's base.
create or replace function cadastro.fn_get_uf_loja ( p_cd_loja integer )
returns char(2)
language sql
stable
as $$
    select c.cd_uf
    from cadastro.tb_base b
    inner join cadastro.tb_cidade c on ( c.cd_cidade = b.cd_cidade )
    where b.cd_base = p_cd_loja;
$$;
