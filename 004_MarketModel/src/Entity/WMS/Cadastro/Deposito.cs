/*
 * Models a depot in wms.tb_deposito bound to a store (Loja), with a flag for exchanges and damaged
 * goods and a detail list of accepted storage types. Codigo is an auto-increment key whose view
 * names ConsultaDeposito as its search type. Each DepositoTipoArmazenamento row in
 * TiposArmazenamento points back to its depot through its own Deposito key.
 */
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.Cadastro.Loja;

namespace Market.Model.Entity.WMS.Cadastro
{
    [Table("wms", "tb_deposito", "Depósito")]
    public class Deposito : BaseDadoUsuarioDataHora
    {
        private int? codigo;
        private string nome = string.Empty;
        private LookupNrLoja loja;
        private List<DepositoTipoArmazenamento> tiposArmazenamento;
        private bool trocasAvarias;


        /// <summary>
        /// Unlike Carga's key, no NotNull is set here; TypeConsulta names ConsultaDeposito as the
        /// search type for this field in the view.
        /// </summary>
        [Field(Name = "cd_deposito", Description = "Código do depósito", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Depósito", TypeConsulta = typeof(Market.Model.Search.WMS.Cadastro.ConsultaDeposito))]
        public int? Codigo
        {
            get
            {
                return codigo;
            }
            set
            {
                SetPropertyValue<int?>(ref codigo, value, "Codigo");
            }
        }

        [Field(Name = "nm_deposito", Description = "Nome do depósito", NotNull = true, Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Depósito")]
        public string Nome
        {
            get
            {
                return nome;
            }
            set
            {
                SetPropertyValue<string>(ref nome, value, "Nome");
            }
        }

        [Field(Name = "nr_loja", Description = "Loja na qual o depósito pertence", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Loja")]
        public LookupNrLoja Loja
        {
            get
            {
                return loja;
            }
            set
            {
                SetPropertyValue<LookupNrLoja>(ref loja, value, "Loja");
            }
        }

        /// <summary>
        /// Non-nullable bool, so a new depot starts as false until set.
        /// </summary>
        [Field(Name = "is_troca_avaria", Description = "Indica se o depósito é de trocas e de produtos com avarias", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Trocas/Avarias")]
        public bool TrocasAvarias
        {
            get
            {
                return trocasAvarias;
            }
            set
            {
                SetPropertyValue<bool>(ref trocasAvarias, value, "TrocasAvarias");
            }
        }

        #region Detail
        /// <summary>
        /// Detail rows are DepositoTipoArmazenamento link records. The list is not initialized in
        /// this class, so it is null until loaded or assigned.
        /// </summary>
        [FieldDetail]
        [FieldView(DisplayText = "Tp.Armazenamentos")]
        public List<DepositoTipoArmazenamento> TiposArmazenamento
        {
            get
            {
                return tiposArmazenamento;
            }
            set
            {
                SetPropertyValue<List<DepositoTipoArmazenamento>>(ref tiposArmazenamento, value, "TiposArmazenamento");
            }
        }
        #endregion


    }
}
