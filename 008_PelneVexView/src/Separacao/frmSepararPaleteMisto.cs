/*
 * Lists separations in the logged-in operator's depot that have mixed-pallet items, and opens the
 * mixed-pallet picking form for the separation chosen. The footer shows the last pallet code
 * returned for the operator. Clicking that code shows the pallet's items, and the button closes
 * that pallet. atualizaSituacaoInfoUltimoPL reloads that code into cdPaleteSeparacaoOperador. It
 * runs on opening, after each picking session and after a pallet is closed, so the button is
 * enabled only while a code exists.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Entity.WMS;
using Market.Model.Business.Entity;
using Market.Model.Business.Entity.WMS.Separacao;
using Market.Model.Lookup;
using Market.Model.Lookup.Cadastro;
using Market.Model.Lookup.WMS;
using Market.Model.Lookup.Sistema.Acesso;
using PelneVex.Controller;

namespace PelneVex.View.Separacao
{    
	public  partial class frmSepararPaleteMisto : frmBaseCollectorConsulta
	{
		/// <summary>
		/// Null when the operator has no last pallet; both footer handlers check it before loading
		/// anything.
		/// </summary>
		private long? cdPaleteSeparacaoOperador;
		
		public frmSepararPaleteMisto()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Separações do depósito do operador com itens para palete misto.
		/// </summary>
		protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
		{
			Market.Model.Search.WMS.Separacao.ConsultaSeparacao consulta = new Market.Model.Search.WMS.Separacao.ConsultaSeparacao();
			consulta.Deposito.SetLookup(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value);
			consulta.TipoPalete.Item = Market.Model.Business.Entity.WMS.Separacao.TipoItemSeparacao.PaleteMisto;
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
			// The level-one header shows the operator's depot code under the sigla "DP".
			ParamsForm = new ParamsConsultaColetor() {MenuForm = MenuForm, Nivel1Sigla = "DP", 
				Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.Value.ToString()};
			
			this.Text = "Separar palete misto";
			atualizaSituacaoInfoUltimoPL();
			
			base.aposAbrirConsulta();
		}
		
		private void atualizaSituacaoInfoUltimoPL()
		{
			// Disabled and cleared first, so a null lookup leaves the label empty and the button
			// off.
			btnEncerrarSeparacaoPL.Enabled = false;
			lblUltimoPalete.Text = string.Empty;
			cdPaleteSeparacaoOperador = BusinessSeparar.GetUltimoCdPaleteSeparacao(UsuarioLogado.Value.Codigo.Value);
			if (cdPaleteSeparacaoOperador.HasValue)
			{
				btnEncerrarSeparacaoPL.Enabled = true;
				lblUltimoPalete.Text = cdPaleteSeparacaoOperador.ToString();
			}
		}
		
		protected override void selecionar(IBaseDado dadoSelec)
		{
			var separacao = (Market.Model.Entity.WMS.Separacao.Separacao)dadoSelec;
			
			// With nothing pending for this user, the list is restarted so the finished separation
			// can drop out, and no picking form opens.
			if (!BusinessSeparar.SeparacaoPaleteMistoPendente(separacao.Codigo.Value, UsuarioLogado.Value.Codigo.Value)) 
			{ 
				MsgC.Informa( "Concluído", "Nenhum item da separação '" + separacao.Codigo.Value.ToString() + "' está pendente para o seu usuário separar.");
				reiniciarConsulta();
				return;
			}
			
			// The finally block refreshes the list and the footer even if the picking form throws,
			// because picking can create or change the operator's last pallet.
			try 
			{
				MWMS.ShowFrm.SepararPaleteMisto(separacao);
			}
			finally
			{
				reiniciarConsulta();
				atualizaSituacaoInfoUltimoPL();
			}
		}
		
		private void btnEncerrarSeparacaoPL_Click(object sender, EventArgs e)
		{
			if (!cdPaleteSeparacaoOperador.HasValue) { return; }
			
			// Disabled to block a second click while closing runs. It is enabled again only if
			// closing reports failure. If the load fails it stays off until the next refresh.
			btnEncerrarSeparacaoPL.Enabled = false;
			var palete = new Palete() { Codigo = cdPaleteSeparacaoOperador };
			// Child objects are loaded because palete.Separacao.Value is read next.
			if (palete.Load(buscarObjFilhos: true))
			{
				if (SeparacaoFrmUtil.EncerrarPaleteSeparacao (palete, palete.Separacao.Value))
				{
					reiniciarConsulta();
					atualizaSituacaoInfoUltimoPL();
				}
				else { btnEncerrarSeparacaoPL.Enabled = true; }
			}
		}

		private void lblUltimoPalete_Click(object sender, EventArgs e)
		{
			if (cdPaleteSeparacaoOperador.HasValue)
			{
				var palete = new Palete() { Codigo = cdPaleteSeparacaoOperador };
				if (palete.Load(buscarObjFilhos: true))
				{
					MWMS.ShowFrm.ConsultaPaleteItensSeparacao(palete, this.MenuForm);
				}
			}
		}
	}
}
