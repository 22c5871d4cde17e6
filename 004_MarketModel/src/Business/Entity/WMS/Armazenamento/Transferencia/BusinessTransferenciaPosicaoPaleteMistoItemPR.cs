/*
 * Builds and saves the items of a mixed-pallet transfer between depot positions, always by calling
 * database functions rather than writing table rows directly.
 * CreateTransferenciaPosicaoPaleteMistoItemPR fills a new item from the product's row in
 * wms.vw_produto_wms and attaches the transfer and both positions. Insert, Update and Persist all
 * go through gravar. gravar runs Validate first, then calls either the add or the set function
 * depending on the parent transfer's TipoProcesso, and returns the change count that function
 * reports. Load and Delete always throw.
 */
using System.Collections.Generic;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using System.Data;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Model.Business.Entity.WMS.Armazenamento.Transferencia
{
    public class BusinessTransferenciaPosicaoPaleteMistoItemPR : BaseBusinessEntity
    {       
        /// <summary>
        /// Reads the product by number from wms.vw_produto_wms and copies it into a new item. The
        /// transfer and positions passed in are attached as given; neither position is checked
        /// here.
        /// </summary>
        public static TransferenciaPosicaoPaleteMistoItemPR CreateTransferenciaPosicaoPaleteMistoItemPR ( TransferenciaPosicaoPaleteMisto transferenciaPosicaoPaleteMisto, 
                                                                                                          int cdProdutoDeposito,
                                                                                                          Model.Entity.WMS.Cadastro.PosicaoDeposito posicaoDepositoOrigem, 
                                                                                                          Model.Entity.WMS.Cadastro.PosicaoDeposito posicaoDepositoDestino )
        {
            // The DataTable is disposed when this block ends, after the item has been filled from
            // it and returned.
            using ( DataTable dt = BaseBusiness.executeDataTable( "SELECT * FROM wms.vw_produto_wms where nr_produto = " + cdProdutoDeposito.ToString() ) )
            {
                TransferenciaPosicaoPaleteMistoItemPR res = new TransferenciaPosicaoPaleteMistoItemPR();

                // Only row 0 is read, so one product number is expected to match one row of the
                // view.
                BaseBusiness.loadDB_DataTable( dt, res, 0, null, null );

                // These assignments run after the row is loaded, so they replace anything
                // loadDB_DataTable may have put in the same properties.
                res.TransferenciaPosicaoPaleteMisto = transferenciaPosicaoPaleteMisto;

                res.PosicaoDepositoOrigem = posicaoDepositoOrigem;

                res.PosicaoDepositoDestino = posicaoDepositoDestino;

                return res;
            }
        }

        /// <summary>
        /// Checks run in a fixed order: parent transfer, its TransferenciaPosicao and that
        /// transfer's Codigo, the pallet and its Codigo, the product code, the expiry date, a
        /// positive unit quantity, and the depot user. The first failure throws BusinessException,
        /// so later checks are not reached and the message names only the first missing attribute.
        /// </summary>
        public override void Validate( Market.Model.Entity.IBaseDado dado, Model.Business.TypeChange typeChange = TypeChange.None, Lib.Persistence.Database.SGDB.IConnection connection = null )
        {
            TransferenciaPosicaoPaleteMistoItemPR oTransferenciaPosicaoPaleteMistoItemPR = ( TransferenciaPosicaoPaleteMistoItemPR )dado;

            if ( oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto == null )
            {
                throw new BusinessException( "Atributo TransferenciaPosicaoPaleteMisto não foi informado." );
            }

            // This runs only after the parent is known to be non-null, so the chained access
            // cannot throw NullReferenceException; moving it above the previous check would break
            // that.
            if ( oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao == null )
            {
                throw new BusinessException( "Atributo TransferenciaPosicao não foi informado." );
            }

            if ( !oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.HasValue )
            {
                throw new BusinessException( "Atributo TransferenciaPosicao.Codigo não foi informado." );
            }

            if ( oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.Palete == null )
            {
                throw new BusinessException( "Atributo Palete não foi informado." );
            }

            if ( !oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.Palete.Codigo.HasValue )
            {
                throw new BusinessException( "Atributo Palete.Codigo não foi informado." );
            }

            if ( !oTransferenciaPosicaoPaleteMistoItemPR.CdProdutoDeposito.HasValue )
            {
                throw new BusinessException( "Atributo CdProdutoDeposito não foi informado." );
            }

            if ( !oTransferenciaPosicaoPaleteMistoItemPR.DtValidade.HasValue )
            {
                throw new BusinessException( "Atributo DtValidade não foi informado." );
            }

            // GetValueOrDefault turns a missing quantity into zero, so a null quantity and a
            // non-positive one fail with the same message.
            if ( oTransferenciaPosicaoPaleteMistoItemPR.QtUnitario.GetValueOrDefault() <= 0)
            {
                throw new BusinessException( "Quantidade unitária deve ser maior que zero." );
            }

            // The user code is read from the TransferenciaPosicao, not from the item, and both
            // database functions receive it as their last argument.
            if (!oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.CdUsuarioDeposito.HasValue)
            {
                throw new BusinessException("Atributo CdUsuarioDeposito não foi informado.");
            }
        }
                
        /// <summary>
        /// Picks one database function by the parent's TipoProcesso. AdicionandoItem calls
        /// wms.fn_add_produto_transferencia_palete_misto with the origin position; any other value
        /// calls wms.fn_set_transferencia_palete_misto_produto with the destination position. Both
        /// resolve the lot through wms.fn_get_cd_lote_deposito_add inside the same statement. The
        /// method returns the nr_alteracoes column of the result.
        /// </summary>
        public int gravar( Market.Model.Entity.IBaseDado dado, Lib.Persistence.Database.SGDB.IConnection connection = null, bool useTransaction = true, Lib.Persistence.Database.Engine.PersistParams pars = null )
        {
            // Validation comes first so that the .Value reads on the transfer, pallet, product,
            // quantity and user codes below cannot throw InvalidOperationException.
            this.Validate( dado, TypeChange.None );

            TransferenciaPosicaoPaleteMistoItemPR oTransferenciaPosicaoPaleteMistoItemPR = ( TransferenciaPosicaoPaleteMistoItemPR )dado;            

            int nr_alteracoes;

            // TransferindoItem, and any other value, takes the else branch.
            if (oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.TipoProcesso == TipoProcessoTransferencia.AdicionandoItem)
            {
                // Only the add path needs an origin; the set path uses the destination position
                // instead.
                if (oTransferenciaPosicaoPaleteMistoItemPR.PosicaoDepositoOrigem == null)
                {
                    throw new BusinessException("O atributo CdPosicaoDepositoOrigem é necessário para adicionar o item a transferência.");
                }

                // Argument order is transfer code, origin cast to public.dm_bigint, product, lot
                // code, quantity, pallet cast to public.dm_bigint, user. The lot comes from the
                // expiry date and the supplier lot text quoted by StringHelper.QuotedStr. Example:
                // transfer 12, origin 340, product 77, pallet 9 and user 3 give "select
                // wms.fn_add_produto_transferencia_palete_misto( 12,cast( 340 as
                // public.dm_bigint),77, wms.fn_get_cd_lote_deposito_add (date,lot) ,qty,cast( 9 as
                // public.dm_bigint),3 ) as nr_alteracoes".
                using (DataTable dt = BaseBusiness.executeDataTable(
                    "select wms.fn_add_produto_transferencia_palete_misto( " +
                    oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.Value.ToString() +
                    ",cast( " + oTransferenciaPosicaoPaleteMistoItemPR.PosicaoDepositoOrigem.Codigo.Value.ToString() + " as public.dm_bigint)," +
                    oTransferenciaPosicaoPaleteMistoItemPR.CdProdutoDeposito.Value.ToString() +
                    ", wms.fn_get_cd_lote_deposito_add (" +
                    ( !oTransferenciaPosicaoPaleteMistoItemPR.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted( oTransferenciaPosicaoPaleteMistoItemPR.DtValidade.Value ) )
                             + "," + StringHelper.QuotedStr( oTransferenciaPosicaoPaleteMistoItemPR.LoteFornecedor ) + ") ," +
                            DecimalHelper.FormatoValorBD( oTransferenciaPosicaoPaleteMistoItemPR.QtUnitario.Value ) +
                           ",cast( " + oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.Palete.Codigo.Value.ToString() + " as public.dm_bigint)," +
                           oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.CdUsuarioDeposito.Value.ToString() +
                           " ) as nr_alteracoes ",
                    connection
                    ))
                {
                   // This count is what Insert, Update and Persist hand back to their callers.
                   nr_alteracoes = DataTableHelper.GetInt( dt, "nr_alteracoes" );
                }
            }
            else
            {
                if (oTransferenciaPosicaoPaleteMistoItemPR.PosicaoDepositoDestino == null)
                {
                    throw new BusinessException("O atributo CdPosicaoDepositoDestino é necessário para transferir o item.");
                }

                // The set path uses a different argument order: transfer, pallet without a cast,
                // product, lot, quantity, destination position, user.
                using (DataTable dt = BaseBusiness.executeDataTable(
                    "select wms.fn_set_transferencia_palete_misto_produto( " +
                    oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.Value.ToString() + "," +
                    oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.Palete.Codigo.Value.ToString() + ", " +
                    oTransferenciaPosicaoPaleteMistoItemPR.CdProdutoDeposito.Value.ToString() +
                    ", wms.fn_get_cd_lote_deposito_add (" +
                    ( !oTransferenciaPosicaoPaleteMistoItemPR.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted( oTransferenciaPosicaoPaleteMistoItemPR.DtValidade.Value ) )
                             + ", " + StringHelper.QuotedStr( oTransferenciaPosicaoPaleteMistoItemPR.LoteFornecedor ) + ") , " +
                            DecimalHelper.FormatoValorBD( oTransferenciaPosicaoPaleteMistoItemPR.QtUnitario.Value ) + ", " +
                           oTransferenciaPosicaoPaleteMistoItemPR.PosicaoDepositoDestino.Codigo.Value.ToString() + ", " +
                           oTransferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.CdUsuarioDeposito.Value.ToString() +
                           " ) as nr_alteracoes ",
                    connection
                    ))
                {
                    nr_alteracoes = DataTableHelper.GetInt( dt, "nr_alteracoes" );
                }
            }

            return nr_alteracoes;
        }

        /// <summary>
        /// Insert and Update both call gravar, so whether an item is added or set depends on
        /// TipoProcesso, not on which of the two methods is called.
        /// </summary>
        public override int Insert( Market.Model.Entity.IBaseDado dado, Lib.Persistence.Database.SGDB.IConnection connection = null, bool useTransaction = true, Lib.Persistence.Database.Engine.PersistParams pars = null )
        {
            return this.gravar( dado, connection, useTransaction, pars);
        }        

        public override int Update( Market.Model.Entity.IBaseDado dado, Lib.Persistence.Database.SGDB.IConnection connection = null, bool useTransaction = true, Lib.Persistence.Database.Engine.PersistParams pars = null )
        {
            return this.gravar( dado, connection, useTransaction, pars);
        }

        /// <summary>
        /// Persist takes the same path as Insert and Update.
        /// </summary>
        public override int Persist(Market.Model.Entity.IBaseDado dado, Lib.Persistence.Database.SGDB.IConnection connection = null, bool useTransaction = true, Market.Model.Entity.IBaseDado oldDado = null, Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            return this.gravar(dado, connection, useTransaction, pars);
        }        

        /// <summary>
        /// Always throws, so these items cannot be read back through the generic entity load.
        /// </summary>
        public override bool Load( Market.Model.Entity.IBaseDado dado, Lib.Persistence.Database.SGDB.IConnection connection = null, bool filterOnlyPK = true, Lib.Persistence.Database.Engine.LoaderParams pars = null )
        {
            throw new BusinessException( "AÇÃO NÃO PERMITIDA");
        }

        /// <summary>
        /// Always throws; this class offers no way to delete an item.
        /// </summary>
        public override int Delete( Market.Model.Entity.IBaseDado dado, Lib.Persistence.Database.SGDB.IConnection connection = null, bool useTransaction = true, Lib.Persistence.Database.Engine.PersistParams pars = null )
        {
            throw new BusinessException( "AÇÃO NÃO PERMITIDA" );
        }
    }
}
