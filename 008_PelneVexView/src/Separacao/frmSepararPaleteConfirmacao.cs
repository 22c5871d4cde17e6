/*
 * Confirms on the collector that the operator picked the right pallet, then saves the separation
 * with the operator's user code. The separation comes from ParamsFormNivel2.Obj and the cell from
 * ParamsFormNivel2.Nivel2Obj, so the caller must fill both before showing the form. The caller
 * learns the outcome from RetornoForm.Tipo: Concluir after a save that affects rows, NaoLocalizado
 * when the operator reports the pallet missing, and Nenhum otherwise.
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
using Market.Model.Business;
using Market.Model.Business.Entity;
using Market.Model.Lookup;
using Market.Model.Lookup.Cadastro;
using Market.Model.Lookup.WMS;
using Market.Model.Lookup.Sistema.Acesso;

namespace PelneVex.View.Separacao
{    
	public  partial class frmSepararPaleteConfirmacao : frmBaseCollectorCapturaCdBarraNivel2
	{				
		private SepararPalete getSepararPalete()
		{
			return (SepararPalete)ParamsFormNivel2.Obj;
		}
		private Celula getCelula()
		{
			return (Celula)ParamsFormNivel2.Nivel2Obj;
		}
			
		public frmSepararPaleteConfirmacao()
		{
			InitializeComponent();
		}
		
		protected override void depoisDeCapturar()
		{
			// Reset first, so that a wrong scan, a declined prompt, a failed save or a zero-row
			// save all leave Nenhum.
			RetornoForm.Tipo = TipoRetornoColetor.Nenhum;
			// On a barcode mismatch the method returns without closing, so the operator can scan
			// again.
			if (!((PosicaoDeposito)getSepararPalete().Palete).ComparaCodigoBarras(CodigoBarras))
			{
				MsgC.Erro( "PALETE INCORRETO", "Confira o local de armazenamento indicado.");
				return;
			}
			if (!MsgC.Confirmar( "PALETE CORRETO", "TRANSPORTE o palete até a área de expedição com destino a '" + getSepararPalete().Separacao.Destino.Descricao + "'. Concluir a separação?"))
			{
				return;
			}
			
			getSepararPalete().CdUsuarioDeposito = UsuarioLogado.Value.Codigo.Value;
			
			try 
			{
				// Only a positive persist count counts as success; any other count still closes
				// the form below, with Nenhum.
				if (Market.Model.Entity.BaseDadoHelper.Persist(getSepararPalete(), (IConnection)null, true, (IBaseDado)null, (PersistParams)null) > 0)
				{
					RetornoForm.Tipo = TipoRetornoColetor.Concluir;
				}
			} 
			catch (BusinessException ex)
			{
				MsgC.Erro( ex);
			}
			catch (Exception ex)
			{
				MsgC.Erro( "ERRO", ex.Message);
			} 
			
			// Reached after the save attempt whether it succeeded or threw, so the error message
			// is shown and then the form closes.
			this.Close();
		}
		
		protected override void depoisDeIniciarFormulario()
		{
			ucEnderecoPalete.SetEnderecoCelula(getSepararPalete().Rua, getSepararPalete().Nivel, getSepararPalete().Coluna, getSepararPalete().Lado);
		}
		
		private void btnNaoEncontrou_Click(object sender, EventArgs e)
		{
			if (!MsgC.Confirmar( "Não encontrou?", "Confirma que não foi possível encontrar o palete solicitado em " + getCelula().DescricaoEndereco + "?"))
			{
				return;
			}
				
			// The separation is flagged as not found before the form reports NaoLocalizado to the
			// caller.
			SeparacaoFrmUtil.SeparacaoNaoEncontrada(getSepararPalete());
			RetornoForm.Tipo = TipoRetornoColetor.NaoLocalizado;
			this.Close();
		}
	}
}
