-- Product functions called by 004 (DBFunctions/Estoque, DBFunctions/Patrimonial, Search/Fiscal).

-- Called by 004 QueryBem.IsFiguraNCMValidaParaCadastro (LookupFiguraNCM) and ConsultaFiguraNCM: 'S' when the NCM figure
-- may be given to a new product: it exists, has its NCM and a federal (PIS/COFINS) vigência in force today; else 'N'.
create or replace function produto.fn_is_figura_ncm_valida_cad_produto ( p_cd_ncm_figura_mva integer )
returns varchar
language sql
stable
as $$
    select cast( case when exists ( select 1
                                    from produto.tb_ncm_figura_mva f
                                    inner join produto.tb_ncm_figura_vigencia_federal ff on ( ff.cd_ncm_figura_mva = f.cd_ncm_figura_mva )
                                    where f.cd_ncm_figura_mva = p_cd_ncm_figura_mva
                                      and coalesce( trim( f.nr_ncm ), '' ) <> ''
                                      and ff.dt_vigencia <= current_date )
                      then 'S' else 'N' end as varchar );
$$;

-- Called by 004 QueryProduto.GetNovoProdutoSimplesTeste (test data): a new simple product (produto.tb_produto, one unit,
-- its own movement product) with the given name, or "PRODUTO TESTE <number>" for an empty name, in the first merchandise
-- subgroup and the first NCM figure (QueryProduto.GetCdFiguraNCMPadraoTeste's), when there are any. Returns its cd_produto.
create or replace function produto.fn_get_cd_produto_simples_teste ( p_nm_produto varchar )
returns integer
language plpgsql
as $$
declare
    v_cd_produto integer;
    v_nr_produto integer;
    v_nm_produto varchar;
    v_cd_depto integer;
    v_cd_depto_secao integer;
    v_cd_depto_grupo integer;
    v_cd_depto_subgrupo integer;
    v_cd_ncm_figura_mva integer;
begin
    select s.cd_depto, s.cd_depto_secao, s.cd_depto_grupo, s.cd_depto_subgrupo
      into v_cd_depto, v_cd_depto_secao, v_cd_depto_grupo, v_cd_depto_subgrupo
    from produto.tb_depto_subgrupo s
    order by s.cd_depto_subgrupo
    limit 1;

    select f.cd_ncm_figura_mva into v_cd_ncm_figura_mva from produto.vw_ncm_figura_mva f order by f.cd_ncm_figura_mva limit 1;

    perform pg_advisory_xact_lock( hashtext( 'produto.tb_produto.nr_produto' ) );
    select coalesce( max( nr_produto ), 0 ) + 1 into v_nr_produto from produto.tb_produto;

    v_nm_produto := left( upper( coalesce( nullif( trim( p_nm_produto ), '' ), 'PRODUTO TESTE ' || v_nr_produto ) ), 50 );

    insert into produto.tb_produto ( nr_produto, nm_produto, tp_embalagem, qt_palet_fabricante, qt_display, qt_embalagem,
                                     cd_depto, cd_depto_secao, cd_depto_grupo, cd_depto_subgrupo,
                                     cd_ncm_figura_mva, is_excluido, is_isolado, nm_produto_reduzido )
    values ( v_nr_produto, v_nm_produto, 'UN', 1, 1, 1,
             v_cd_depto, v_cd_depto_secao, v_cd_depto_grupo, v_cd_depto_subgrupo,
             v_cd_ncm_figura_mva, 'N', 'N', v_nm_produto )
    returning cd_produto into v_cd_produto;

    update produto.tb_produto set cd_produto_movimento = v_cd_produto where cd_produto = v_cd_produto;

    return v_cd_produto;
end;
$$;
