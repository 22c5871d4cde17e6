-- Check digit of the depot positions (cells, pallets, boxes). 004 BusinessCelula.carregarDigito: "O valor do
-- digito é gerado por trigger no BD"; the ORM leaves nr_digito_verificador out of the INSERT when it is empty.
-- The barcode of a position is its code followed by this digit (005 frmBaseCollectorCapturaCdBarra.Codigo drops it).
-- Digit: modulo 10 with weights 3,1,3,... from the rightmost figure of the code (as the EAN check digit).
create or replace function wms.tg_posicao_deposito_digito ()
returns trigger
language plpgsql
as $$
declare
    v_codigo text := new.cd_posicao_deposito::text;
    v_soma integer := 0;
    i integer;
begin
    if new.nr_digito_verificador is null then
        for i in 1 .. length( v_codigo ) loop
            v_soma := v_soma + substr( v_codigo, length( v_codigo ) - i + 1, 1 )::integer * case when i % 2 = 1 then 3 else 1 end;
        end loop;
        new.nr_digito_verificador := ( 10 - v_soma % 10 ) % 10;
    end if;
    return new;
end;
$$;

drop trigger if exists tg_posicao_deposito_digito on wms.tb_posicao_deposito;
create trigger tg_posicao_deposito_digito before insert on wms.tb_posicao_deposito
    for each row execute function wms.tg_posicao_deposito_digito();

drop trigger if exists tg_celula_digito on wms.tb_celula;
create trigger tg_celula_digito before insert on wms.tb_celula
    for each row execute function wms.tg_posicao_deposito_digito();

drop trigger if exists tg_palete_digito on wms.tb_palete;
create trigger tg_palete_digito before insert on wms.tb_palete
    for each row execute function wms.tg_posicao_deposito_digito();

drop trigger if exists tg_caixa_digito on wms.tb_caixa;
create trigger tg_caixa_digito before insert on wms.tb_caixa
    for each row execute function wms.tg_posicao_deposito_digito();
