/*
 * Defines the pallet record of the warehouse module, stored in table tb_palete of schema wms. It
 * extends PosicaoDeposito, which supplies the code, check digit, barcode, type, status, warehouse
 * and parent position, and it adds the responsible operator, the last-change timestamp, a closed
 * flag and links to a sector, a separation, a position transfer, a load and a destination. Each
 * property keeps its value in a private field and writes it only through SetPropertyValue, which
 * receives the field by reference and the property's own name as a string. No property here
 * depends on another, so they can be set in any order.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.WMS.Separacao;
using Market.Model.Lookup.WMS.Armazenamento.Transferencia;
using Market.Model.Lookup.Cadastro;

namespace Market.Model.Entity.WMS.Cadastro
{
        /// <summary>
        /// Pallet armazenado no depósito
        /// </summary>
        [Table("wms", "tb_palete", "Palete do depósito", false)]
        public class Palete : PosicaoDeposito
        {
                /// <summary>
                /// Operador do depósito responsável pelo palete.
                /// </summary>
                [Field(Name = "cd_usuario_deposito", Description = "Operador do depósito responsável pelo palete", Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Operador")]
                public LookupUsuario UsuarioDeposito
                {
                        // Setters pass the literal "UsuarioDeposito" to SetPropertyValue, so
                        // renaming the property also means changing that string.
                        get { return usuarioDeposito; }
                        set { SetPropertyValue<LookupUsuario>(ref usuarioDeposito, value, "UsuarioDeposito"); }
                }
                /// <summary>
                /// Null on a new pallet until an operator lookup is assigned.
                /// </summary>
                private LookupUsuario usuarioDeposito;

                /// <summary>
                /// Data da última alteração no palete
                /// </summary>
                [Field(Name = "dh_alteracao", Description = "Data e hora da última alteração no palete", Domain = typeof(DmDataHora))]
                [FieldView(DisplayText = "Dh.Alteração")]
                public DateTime DataUltimaAlteracao
                {
                        // DateTime is not nullable, so a new Palete returns DateTime.MinValue here
                        // until a value is set; nothing in this class refreshes it when other
                        // properties change.
                        get { return dataUltimaAlteracao; }
                        set { SetPropertyValue<DateTime>(ref dataUltimaAlteracao, value, "DataUltimaAlteracao"); }
                }
                private DateTime dataUltimaAlteracao;

                /// <summary>
                /// Indica se o Palete é fechado
                /// </summary>
                [Field(Name = "is_palete_fechado", Description = "Indica se é um palete fechado", Domain = typeof(DmBooleano))]
                [FieldView(DisplayText = "PL.Fechado")]
                public bool PaleteFechado
                {
                        get { return paleteFechado; }
                        set { SetPropertyValue<bool>(ref paleteFechado, value, "PaleteFechado"); }
                }
                /// <summary>
                /// Starts false, so every new pallet counts as not closed until this is set.
                /// </summary>
                private bool paleteFechado;

                /// <summary>
                /// Código do Setor que o palete esta restrito a trabalhar.
                /// </summary>
                [Field(Name = "cd_setor", Description = "Código do setor que o palete está restrito a trabalhar.", Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Setor")]
                public LookupSetor Setor
                {
                        // Restricts the pallet to one sector; null means no sector lookup has been
                        // assigned.
                        get { return setor; }
                        set { SetPropertyValue<LookupSetor>(ref setor, value, "Setor"); }
                }
                private LookupSetor setor;

                /// <summary>
                /// Código da Separação que o palete esta sendo utilizado.
                /// </summary>
                [Field(Name = "cd_separacao", Description = "Código da separação que o palete está sendo utilizado.", Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Separação")]
                public LookupSeparacao Separacao
                {
                        // Separation, transfer and load are separate references, each null until
                        // set. This class does not check whether they agree with each other or
                        // with Situacao.
                        get { return separacao; }
                        set { SetPropertyValue<LookupSeparacao>(ref separacao, value, "Separacao"); }
                }
                private LookupSeparacao separacao;

                /// <summary>
                /// Código da Transferência que o palete esta sendo utilizado.
                /// </summary>
                [Field(Name = "cd_transferencia_posicao", Description = "Código da transferência que o palete está sendo utilizado.", Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Transferência")]
                public LookupTransferenciaPosicao TransferenciaPosicao
                {
                        get { return transferenciaPosicao; }
                        set { SetPropertyValue<LookupTransferenciaPosicao>(ref transferenciaPosicao, value, "TransferenciaPosicao"); }
                }
                private LookupTransferenciaPosicao transferenciaPosicao;

                /// <summary>
                /// Código da carga que o palete esta vinculado.
                /// </summary>
                [Field(Name = "cd_carga", Description = "Código da carga que o palete está vinculado.", Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Carga")]
                public LookupCarga Carga
                {
                        get { return carga; }
                        set { SetPropertyValue<LookupCarga>(ref carga, value, "Carga"); }
                }
                private LookupCarga carga;

                /// <summary>
                /// Destino do palete informado diretamente.
                /// </summary>
                [Field(Name = "cd_base_destino", Description = "Destino do palete informado diretamente", Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Destino")]
                public LookupDestino Destino
                {
                        // Set on its own, apart from Carga; nothing here derives the destination
                        // from the load or the reverse.
                        get { return destino; }
                        set { SetPropertyValue<LookupDestino>(ref destino, value, "Destino"); }
                }
                private LookupDestino destino;

                /// <summary>
                /// Construtor padrão
                /// </summary>
                public Palete()
                {
                }
        }
}
