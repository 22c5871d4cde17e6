using System;
using System.Collections.Generic;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Separacao;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Search;
using Market.Model.Search.WMS.Separacao;
using PelneVex.Controller;

namespace PelneVex.View.Separacao
{
    /// <summary>
    /// Lista as separações do depósito do operador que têm paletes fechados a separar; escolhida
    /// uma, apresenta os seus paletes fechados pendentes, um a um, para confirmação
    /// (ShowFrm.SepararPaleteFechado).
    /// </summary>
    public partial class frmSepararPaleteFechado : frmBaseCollectorConsulta
    {
        public frmSepararPaleteFechado()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            ConsultaSeparacao consulta = new ConsultaSeparacao();
            consulta.Deposito.SetLookup(UsuarioLogado.Value.Deposito.Codigo.Value);
            consulta.TipoPalete.Item = TipoItemSeparacao.PaleteFechado;
            return consulta;
        }

        protected override String[] getColunasAtivas()
        {
            var attr = new Market.Model.Entity.WMS.Separacao.Separacao();
            return new string[]
                        {
                            Market.Lib.Functions.Reflection.GetMemberName(() => attr.Codigo)
                            , Market.Lib.Functions.Reflection.GetMemberName(() => attr.Descricao)
                            , Market.Lib.Functions.Reflection.GetMemberName(() => attr.Destino)
                        };
        }

        protected override void aposAbrirConsulta()
        {
            ParamsForm = new ParamsConsultaColetor() { MenuForm = MenuForm, Nivel1Sigla = "DP",
                Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.Value.ToString() };

            this.Text = "Separar palete fechado";

            base.aposAbrirConsulta();
        }

        /// <summary>
        /// Busca o próximo palete fechado pendente da separação até não restar nenhum ou o operador
        /// voltar da confirmação.
        /// </summary>
        protected override void selecionar(IBaseDado dadoSelec)
        {
            var separacao = (Market.Model.Entity.WMS.Separacao.Separacao)dadoSelec;

            try
            {
                int cdSetor = -1;

                while (true)
                {
                    List<Separar> lstSeparar = BusinessSeparar.GetListSeparar(separacao, cdSetor, UsuarioLogado.Value.Codigo.Value, TipoItemSeparacao.PaleteFechado, 1, getDefaultConnection());

                    SepararPalete separarPalete = (lstSeparar == null) ? null : lstSeparar[0] as SepararPalete;
                    if (separarPalete == null)
                    {
                        MsgC.Informa("CONCLUÍDO", "Nenhum palete fechado da separação '" + separacao.Codigo.Value.ToString() + "' está pendente para o seu usuário separar.");
                        break;
                    }

                    cdSetor = separarPalete.CdSetor;

                    RetornoFrmColetor retorno = MWMS.ShowFrm.SepararPaleteFechado(separacao, separarPalete);

                    // Voltar, ou uma confirmação que não gravou, encerra a sequência.
                    if (retorno.Tipo == TipoRetornoColetor.Voltar ||
                        retorno.Tipo == TipoRetornoColetor.Cancelar ||
                        retorno.Tipo == TipoRetornoColetor.Nenhum)
                    {
                        break;
                    }
                }
            }
            finally
            {
                reiniciarConsulta();
            }
        }
    }
}
