/*
 * Lists the pallets of a chosen depot that are tied to a position transfer, with the transfer's
 * type and the responsible depot user, whose name a database function supplies. GetSQL joins
 * wms.tb_palete to wms.tb_transferencia_posicao on the transfer code, so a pallet whose code
 * matches no transfer row is left out. It then appends the inherited filter built from the
 * Deposito lookup. Rows map into a result class that stores values through SetPropertyValue and
 * builds a barcode string from the pallet code and check digit.
 */
using Market.Lib;
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Lookup.WMS.Cadastro;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Market.Model.Search.WMS.Armazenamento.Transferencia
{
    public class ConsultaTransferenciaPosicaoPaletePendente : BaseConsultaObj<ConsultaTransferenciaPosicaoPaletePendenteRetorno>
    {
        /// <summary>
        /// This filter is marked mandatory and shown by default. Its value is picked through
        /// LookupDeposito and compared as an integer with the pallet's depot column.
        /// </summary>
        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Depósito",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>(){ 
                new BaseConsultaFields()
                {
                    // The alias p ties the filter column to wms.tb_palete within the joined query.
                    Table = "p",
                    Field = "cd_deposito",
                    Type = TypeField.tfInt
                } 
            },
            Lookup = new LookupDeposito(),
        };

        public override string GetSQL()
        {
            // No order by is given, so the row order is left to the database.
            return @"SELECT p.cd_posicao_deposito,
                            p.nr_digito_verificador,
                            p.cd_transferencia_posicao,
                            t.tp_transferencia,
                            t.cd_usuario_deposito,
                            sistema.fn_get_nm_usuario(t.cd_usuario_deposito) as nm_usuario_deposito
                    FROM wms.tb_palete p
                         inner join wms.tb_transferencia_posicao t on (t.cd_transferencia_posicao = p.cd_transferencia_posicao)
                    " + GetFiltroCompletoWhere();
        }

        public override string GetDescricaoConteudo()
        {
            return "Paletes em transferência";
        }
    }

    public class ConsultaTransferenciaPosicaoPaletePendenteRetorno : BaseDado
    {
        Int64? codigo;
        /// <summary>
        /// This nullable column holds the pallet's position code and serves as the primary key of
        /// the result row.
        /// </summary>
        [Field(Name = "cd_posicao_deposito", Description = "Código do palete", IsPK = true, Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Código")]
        public Int64? Codigo
        {
            get { return codigo; }
            // The name passed to SetPropertyValue matches the property, here and in the setters
            // below, so renaming a property means changing this string too.
            set { SetPropertyValue(ref codigo, value, "Codigo"); }
        }

        Int16 digito;
        [Field(Name = "nr_digito_verificador", Description = "Dígito verificador do código de barra da posição no estoque.", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Dígito")]
        public Int16 Digito
        {
            get { return digito; }
            set { SetPropertyValue(ref digito, value, "Digito"); }
        }

        /// <summary>
        /// The barcode is built by plain concatenation: code 1234 with digit 5 gives 12345, and a
        /// null code yields 0 followed by the digit.
        /// </summary>
        [FieldView(DisplayText = "Cód.Barras", Description = "Código de barra utilizado nas etiquetas do depósito.", ReadOnly = true)]
        public string CodigoBarra { get { return Codigo.GetValueOrDefault().ToString() + Digito.ToString(); } }

        int cdTransferenciaPosicao;
        [Field(Name = "cd_transferencia_posicao", Description = "Código da transferência", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Transferência")]
        public int CdTransferenciaPosicao
        {
            get { return cdTransferenciaPosicao; }
            set { SetPropertyValue(ref cdTransferenciaPosicao, value, "CdTransferenciaPosicao"); }
        }

        TipoTransferenciaPosicao tipo;
        [Field(Name = "tp_transferencia", Description = "Tipo da transferência.", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoTransferenciaPosicao Tipo
        {
            get { return tipo; }
            set { SetPropertyValue(ref tipo, value, "Tipo"); }
        }

        int cdUsuarioDeposito;
        [Field(Name = "cd_usuario_deposito", Description = "Usuário responsável", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Usuário")]
        public int CdUsuarioDeposito
        {
            get { return cdUsuarioDeposito; }
            set { SetPropertyValue(ref cdUsuarioDeposito, value, "CdUsuarioDeposito"); }
        }

        string nmUsuarioDeposito;
        [Field(Name = "nm_usuario_deposito", Description = "Nome Usuário responsável", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Usuário")]
        public string NmUsuarioDeposito
        {
            get { return nmUsuarioDeposito; }
            set { SetPropertyValue(ref nmUsuarioDeposito, value, "NmUsuarioDeposito"); }
        }
    }
}
