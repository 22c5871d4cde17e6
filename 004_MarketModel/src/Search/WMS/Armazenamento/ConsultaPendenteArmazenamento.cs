/*
 * Lists the pallets of one depot that are waiting to be stored, read from
 * wms.vw_palete_armazenamento with their target street, side, level and column plus counts of
 * units and boxes. Rows are ordered by street, then column, then level. The result class turns the
 * four address parts into a display address.
 */
using System;
using Market.Model.Search.WMS.Base;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Functions;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Search.WMS.Armazenamento
{
    public class ConsultaPendenteArmazenamento : BaseConsultaObj<ConsultaPendenteArmazenamentoRetorno>
    {
        /// <summary>
        /// This value is concatenated into the where clause, so set it before calling GetSQL.
        /// </summary>
        public int CdDeposito { get; set; }
    
        public override string GetSQL()
        {
            // Column comes before level in the ordering, so street 1 column 2 level 3 is listed
            // before street 1 column 3 level 1.
            return @"SELECT 
                                  p.nr_rua,
                                  p.tp_lado,
                                  p.nr_nivel,
                                  p.nr_coluna,
                                  p.cd_palete,
                                  p.nr_digito_verificador,
                                  p.qt_unidades,
                                  p.qt_caixas
                        FROM wms.vw_palete_armazenamento p
                        where p.cd_deposito = " + CdDeposito.ToString() + @" order by p.nr_rua, p.nr_coluna, p.nr_nivel";
        }

        public override string GetDescricaoConteudo()
        {
            return "Paletes armazenamento";
        }

    }

    public class ConsultaPendenteArmazenamentoRetorno : ConsultaBasePaletePendenteRetorno
    {
        [Field(Name = "nr_rua",
            Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Rua")]
        public Int16 Rua { get; set; }

        [Field(Name = "tp_lado",
            Domain = typeof(DmChar))]
        [FieldView(DisplayText = "Lado")]
        public LadoRuaDeposito Lado { get; set; }

        [Field(Name = "nr_nivel",
            Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Nível")]
        public Int16 Nivel { get; set; }

        [Field(Name = "nr_coluna",
            Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Coluna")]
        public Int16 Coluna { get; set; }

        [FieldView(DisplayText = "Endereço",
            Domain = typeof(DmVarchar20))]
        public string DsEndereco
        {
            get
            {
                // Unlike the pallet-items result, these address parts are not nullable, so the
                // address is built for every row and there is no empty-string case.
                return Celula.GetDescricaoEndereco(Rua, Lado, Nivel, Coluna);
            }
        }
    }
}
