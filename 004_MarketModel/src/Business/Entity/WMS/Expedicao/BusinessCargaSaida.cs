/*
 * Holds the business rules for outbound loads: closing embarkation, keeping the embarkation order
 * of destinations contiguous, checking whether a destination is in use, and merging expedition
 * pallets. OrdenarDestinos renumbers the destinations 1..n. Insert and Update call it before the
 * base save, and AlterarOrdemEmbarqueDestino builds on it to move one destination while shifting
 * the others. Validate requires at least one destination and drops a vehicle reference that has no
 * code. The other operations hand the real work to database functions and read back one value.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo;
using System;
using System.Data;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Expedicao;
using System.Linq;

namespace Market.Model.Business.Entity.WMS.Expedicao
{
    public class BusinessCargaSaida : BaseBusinessEntity
    {
        /// <summary>
        /// Returns the boolean that the database function reports after it closes embarkation of
        /// the load for the given depot user.
        /// </summary>
        public static bool EncerrarEmbarqueCarga(CargaSaida carga, Market.Model.Entity.Sistema.Acesso.Usuario usuarioDeposito)
        {
            using (DataTable dataTable = executeDataTable("select wms.fn_set_encerrar_embarque_carga (" + carga.Codigo.ToString()+ "  , " + usuarioDeposito.Codigo.ToString() + ") as is_embarcado"))
                return dataTable.GetBool("is_embarcado");
        }

        public static void OrdenarDestinos(CargaSaida carga)
        {
            // Sorts by current order, ascending. List.Sort is not stable, so destinations with
            // equal orders may end up in either relative position.
            carga.Destinos.Sort((m, m2) => m.OrdemEmbarque < m2.OrdemEmbarque ? -1 : (m.OrdemEmbarque == m2.OrdemEmbarque) ? 0 : 1);
            // Renumbering from 1 removes gaps and duplicates. For example, orders 2, 5, 5 become
            // 1, 2, 3.
            short novaOrdem = 1;
            foreach (DestinoCarga destino in carga.Destinos)
            {
                destino.OrdemEmbarque = novaOrdem;
                ++novaOrdem;
            }
        }

        public static void AlterarOrdemEmbarqueDestino(CargaSaida carga, int cdDestino, short novaOrdem)
        {
            // Normalizing first means the shift arithmetic below works on consecutive positions.
            OrdenarDestinos(carga);
            DestinoCarga movido = carga.Destinos.FirstOrDefault(d => d.Destino.Codigo == cdDestino);
            foreach (DestinoCarga m in carga.Destinos)
            {
                if (movido != null && m != movido)
                {
                    // Example with four destinations at 1..4. Moving the one at 2 to position 4
                    // lowers those at 3 and 4 to 2 and 3. Moving the one at 4 to position 2
                    // instead raises those at 2 and 3 to 3 and 4. Destinations outside the moved
                    // range keep their order.
                    if (movido.OrdemEmbarque < novaOrdem && m.OrdemEmbarque > movido.OrdemEmbarque && m.OrdemEmbarque <= novaOrdem)
                        m.OrdemEmbarque -= 1;
                    else if (novaOrdem < movido.OrdemEmbarque && m.OrdemEmbarque >= novaOrdem && m.OrdemEmbarque < movido.OrdemEmbarque)
                        m.OrdemEmbarque += 1;
                }
            }

            // Only the first destination with the code receives the new position. If no
            // destination matches, the shifts above were skipped and this loop changes nothing.
            foreach (DestinoCarga m in carga.Destinos)
            {
                if (m.Destino.Codigo == cdDestino)
                {
                    m.OrdemEmbarque = novaOrdem;
                    break;
                }
            }

            // This final renumbering closes any gap left when novaOrdem lies outside 1..n. For
            // example, moving destination 1 of three to 9 gives 1, 2, 9, which becomes 1, 2, 3.
            OrdenarDestinos(carga);
        }

        /// <summary>
        /// The result is true when at least one item of the load already references the
        /// destination.
        /// </summary>
        public static bool DestinoCargaUtilizado(int cdCarga, int cdDestino)
        {
            string sqlWhere = @"select cd_base_destino
                                                            from wms.tb_carga_destino_item where cd_base_destino = " + cdDestino.ToString() + " and cd_carga = " + cdCarga.ToString() + " limit 1";

            using (DataTable dataTable = executeDataTable(sqlWhere))
                return !dataTable.Vazio();
        }

        public static bool MesclarPaletesExpedicao(Market.Model.Entity.WMS.Cadastro.Palete paleteOrigem, Market.Model.Entity.WMS.Cadastro.Palete paleteDestino, Market.Model.Entity.Sistema.Acesso.Usuario usuario)
        {
            // Both pallets must be in expedition and share the same separation, sector and depot
            // before the merge function runs. The first check that fails throws.
            if (paleteOrigem.Situacao != SituacaoPosicaoDeposito.Expedicao)
                throw new BusinessException("O palete " + paleteOrigem.Descricao + " não está em situação de 'Expedição'.");

            if(paleteDestino.Situacao != SituacaoPosicaoDeposito.Expedicao)
                throw new BusinessException("O palete " + paleteDestino.Descricao + " não está em situação de 'Expedição'.");

            if (paleteOrigem.Separacao == null)
                throw new BusinessException("O palete " + paleteOrigem.Descricao + " não possui separação vinculada.");

            if (paleteDestino.Separacao == null)
                throw new BusinessException("O palete " + paleteDestino.Descricao + " não possui separação vinculada.");

            if (paleteOrigem.Separacao.Codigo != paleteDestino.Separacao.Codigo)
                throw new BusinessException("O palete " + paleteDestino.Descricao + " está vinculado a separação " + paleteDestino.Separacao.Codigo + ", diferente da separação " + paleteOrigem.Separacao.Codigo + " do palete " + paleteOrigem.Codigo + ".");

            if (paleteOrigem.Setor.Codigo != paleteDestino.Setor.Codigo)
                throw new BusinessException("O palete " + paleteDestino.Descricao + " tem como setor " + paleteDestino.Setor.Nome + ", diferente do setor " + paleteOrigem.Setor.Nome + " do palete " + paleteOrigem.Codigo + ".");

            if (paleteOrigem.Deposito.Codigo != paleteDestino.Deposito.Codigo)
                throw new BusinessException("O palete " + paleteDestino.Descricao + " tem como depósito " + paleteDestino.Deposito.Nome + ", diferente do depósito " + paleteOrigem.Deposito.Nome + " do palete " + paleteOrigem.Codigo + ".");

            // The database function merges the origin pallet into the destination pallet for the
            // user and returns whether the merge happened.
            using (DataTable dataTable = executeDataTable("select wms.fn_set_mesclar_paletes_expedicao (" + paleteOrigem.Codigo.Value + "," + paleteDestino.Codigo.Value + ", " + usuario.Codigo.Value + ") as is_mesclou"))
                return dataTable.GetBool("is_mesclou");
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            CargaSaida cargaSaida = (CargaSaida)dado;
            if (cargaSaida.Destinos == null || cargaSaida.Destinos.Count == 0)
                throw new BusinessException("INFORME", "Informe um ou mais destinos para a carga.", "");

            if (cargaSaida.Veiculo != null)
            {
                // A vehicle object without a code is treated as no vehicle, so an empty selection
                // is saved as null.
                if (!cargaSaida.Veiculo.Codigo.HasValue)
                    cargaSaida.Veiculo = null;
            }    

            base.Validate(dado, typeChange, connection);
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Renumbering before the base save keeps the stored orders contiguous. Insert does the
            // same.
            OrdenarDestinos((CargaSaida)dado);
            return base.Update(dado, connection, useTransaction, pars);
        }

        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            OrdenarDestinos((CargaSaida)dado);
            return base.Insert(dado, connection, useTransaction, pars);
        }
    }
}
