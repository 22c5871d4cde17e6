/*
 * Holds the business rules for boxes. It creates a new box through a database function, and its
 * validation rejects a box that is not available unless the box sits inside an upper position.
 */
using System.Data;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup;
using Market.Model.Entity.WMS.Processo;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.WMS.Cadastro
{
    public class BusinessCaixa : BaseBusinessEntity
    {
        /// <summary>
        /// Função traz uma nova caixa recem criada no banco de dados.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static Caixa getNovaCaixa(IConnection connection)
        {
            Caixa caixa = new Caixa();
            // The database function creates the box and returns its code. The box is then loaded
            // by that code, so the returned object carries the stored fields.
            using (DataTable dataTable = executeDataTable(string.Concat("select wms.fn_get_nova_caixa() as cd_caixa"), connection))
            {
                caixa.Codigo = dataTable.GetInt64("cd_caixa");
                caixa.Load();
            }
            return caixa;
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            Caixa caixa = (Caixa)dado;
            // A missing parent and a parent without a code both count as having no upper position.
            // Availability is checked only in that case, so a box that has a coded parent always
            // passes.
            if (caixa.PosicaoDepositoSuperior == null || !caixa.PosicaoDepositoSuperior.Codigo.HasValue)
            {
                if (!caixa.Disponivel)
                    throw new BusinessException("Uma caixa deve estar dentro de um palete ou caixa quando não estiver vazia.", "Vincule a caixa com um Palete ou Célula.", "Caixa:" + caixa.Codigo.Value.ToString() + " Situação: " + caixa.Situacao.ToString());
            }
        }
    }
}
