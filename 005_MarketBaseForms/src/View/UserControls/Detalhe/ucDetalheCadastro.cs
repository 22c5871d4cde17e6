/*
 * Shows the detail rows of the current header record in an embedded grid and lets the user add,
 * edit or delete them. IniciarUC must run first: it chains bdsDetalhe to the header source through
 * the detail attribute and starts the grid. The buttons call inserir, alterar and excluir. These
 * open a dialog of the configured form type, or delete after a confirmation, and then update the
 * list. Each action raises a Before and an After event that carry the current header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Functions.Grid;
using Market.Lib.Forms.Functions;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.Sistema;

namespace Market.Base.Forms.View.UserControls.Detalhe {
	[System.ComponentModel.ToolboxItem(true)]
	public class ucDetalheCadastro : UserControl {
		private System.ComponentModel.IContainer components = null;

		private BindingSource bdsCabecalho;
		public BindingSource bdsDetalhe;

		/// <summary>
		/// Name of the header property that holds the detail list; it is used as the binding
		/// DataMember, the grid's member and the key for LoadDetails.
		/// </summary>
		private string atributoDetalhe;
		private bool somenteLeitura;

		private Type typeFrmCadastroDetalhe;

		private Market.Base.Forms.View.UserControls.Grid.ucConsulta ucConsulta;
		protected FlowLayoutPanel pnlOpcoes;
		private Market.Base.Forms.Componentes.Button.MButton btnExcluirDetalhe;
		private Market.Base.Forms.Componentes.Button.MButton btnAlterarDetalhe;
		private Market.Base.Forms.Componentes.Button.MButton btnNovoDetalhe;

		/// <summary>
		/// Returns the header source's current item, or null when that source has no items; it is
		/// read on every call, so it follows the header position.
		/// </summary>
		private IBaseDado getObjCabecalho() {
		 return (IBaseDado) this.bdsCabecalho.Current;
		}

		/// <summary>
		/// Visibility doubles as permission: inserir, alterar and excluir return at once when their
		/// button is hidden.
		/// </summary>
		public bool HabilitarInserir {
			get { return this.btnNovoDetalhe.Visible; }
			set { this.btnNovoDetalhe.Visible = value; }
		}


		public bool HabilitarAlterar {
			get { return this.btnAlterarDetalhe.Visible; }
			set { this.btnAlterarDetalhe.Visible = value; }
		}


		public bool HabilitarExcluir {
			get { return this.btnExcluirDetalhe.Visible; }
			set { this.btnExcluirDetalhe.Visible = value; }
		}

		/// <summary>
		/// When true, all three actions return at once while the buttons stay visible.
		/// </summary>
		public bool SomenteLeitura { 
			get { return this.somenteLeitura; }
			set { this.somenteLeitura = value; }
		}

		/// <summary>
		/// Must name a frmBaseCadastro subclass with a public parameterless constructor, since it
		/// is built by Activator.CreateInstance and cast; when it is null, no dialog opens.
		/// </summary>
		public Type TypeFrmCadastroDetalhe {
			get { return this.typeFrmCadastroDetalhe; }
			set { this.typeFrmCadastroDetalhe = value; }
		}

		public event BeforeInsertDetailEvent BeforeInsertDetail;
		public event AfterInsertDetailEvent AfterInsertDetail;
		public event BeforeUpdateDetailEvent BeforeUpdateDetail;
		public event AfterUpdateDetailEvent AfterUpdateDetail;
		public event BeforeDeleteDetailEvent BeforeDeleteDetail;
		public event AfterDeleteDetailEvent AfterDeleteDetail;
		

		public ucDetalheCadastro() {
			InitializeComponent();
		}

		/// <summary>
		/// Must run before any action, because until then bdsCabecalho is null. T is the row type
		/// handed to the grid.
		/// </summary>
		public void IniciarUC<T>(BindingSource bdsCabecalho, string atributoDetalhe, Type typeFrmCadastroDetalhe, Market.Model.Entity.Sistema.Menu menuForm) where T : class, IBaseDado, new() {
			this.bdsCabecalho = bdsCabecalho;
			this.atributoDetalhe = atributoDetalhe;
			this.TypeFrmCadastroDetalhe = typeFrmCadastroDetalhe;

			// A header without rows loads a null list; the child source needs a List<T> to bind (Mono).
			IBaseDado cabecalho = bdsCabecalho.Current as IBaseDado;
			if (cabecalho != null && Market.Lib.Functions.Reflection.GetMemberValue(cabecalho, atributoDetalhe) == null) {
				bool modificado = cabecalho.Modified;
				Market.Lib.Functions.Reflection.SetMemberValue(cabecalho, atributoDetalhe, new List<T>());
				cabecalho.Modified = modificado;
			}

			// The child source takes the atributoDetalhe list of the header's current item and
			// follows it when the header position changes.
			this.bdsDetalhe.DataMember = atributoDetalhe;
			this.bdsDetalhe.DataSource = bdsCabecalho;

			this.ucConsulta.IniciarUC<T>(bdsDetalhe, menuForm, atributoDetalhe, false);
			this.ucConsulta.VisivelLimiteRetorno = false;
			this.ucConsulta.VisivelOcultarDetalhes = false;
			this.ucConsulta.DescricaoCabecalho = string.Empty;

			if (this.getObjCabecalho() != null) {
				this.ucConsulta.DescricaoCabecalho = getObjCabecalho().Description();
			}

			// Every call shows all three buttons again, so hiding one must come after IniciarUC.
			this.HabilitarInserir = true;
			this.HabilitarAlterar = true;
			this.HabilitarExcluir = true;
		}

		public void EncerrarUC() {
			this.ucConsulta.EncerrarUC();
		}

		/// <summary>
		/// Detaches the detail source, which stays unbound until IniciarUC sets DataSource again.
		/// </summary>
		public void LimparConsulta() {
			this.ucConsulta.LimparConsulta();
			this.bdsDetalhe.DataSource = null;
		}

		public void FocarGridConsulta() {
			this.ucConsulta.FocarGridConsulta();
		}

		/// <summary>
		/// Marks the new form as a detail form; it returns null when no type is set, and the
		/// callers then skip the dialog.
		/// </summary>
		private frmBaseCadastro criarInstanciaCadastroDetalhe() {
			frmBaseCadastro frmBaseCadastroDet = null;
			if (this.TypeFrmCadastroDetalhe != null) {
				frmBaseCadastroDet = (frmBaseCadastro)Activator.CreateInstance(this.TypeFrmCadastroDetalhe);
				frmBaseCadastroDet.FormularioDetalhe = true;
			}
			return frmBaseCadastroDet;
		}

		protected virtual void inserir() {
			if (!this.HabilitarInserir || this.SomenteLeitura) {
				return;
			}
			// With no detail rows yet, the header is persisted before the dialog opens; if that
			// fails, the error is shown and nothing else happens, not even the Before event.
			if (this.bdsDetalhe.Count == 0) {
				try {
					this.getObjCabecalho().Persist();
				} catch (Exception e) {
					Msg.Erro(e);
					return;
				}
			}
			try {
				// Raised with a null detail because the new row does not exist yet; it fires even
				// when no form type is set.
				this.notify_BeforeInsertDetail(null);
				frmBaseCadastro frmBaseCadastroDet = this.criarInstanciaCadastroDetalhe();
				if (frmBaseCadastroDet != null) {
					frmBaseCadastroDet.DetalheBindingSource = this.bdsDetalhe;
					frmBaseCadastroDet.ObjCabecalho = this.getObjCabecalho();
					frmBaseCadastroDet.CarregarMenuFormPadrao();
					try {
						frmBaseCadastroDet.ShowDialog();
						// Only a dialog that reports changes reloads the header's detail list,
						// refocuses the grid and raises the After event with the form's GetDado
						// result; a dialog without changes is just disposed.
						if (frmBaseCadastroDet.ExistemAlteracoes) {
							getObjCabecalho().LoadDetails(atributoDetalhe);
							this.bdsCabecalho.ResetBindings(false); // the detail source takes the reloaded list (Mono)
							this.FocarGridConsulta();
							this.notify_AfterInsertDetail(frmBaseCadastroDet.GetDado());
						}
					} finally {
						frmBaseCadastroDet.Dispose();
					}
				}
			} catch (Exception e2) {
				Msg.Erro(e2);
			}
		}

		protected virtual void alterar() {
			if (!this.HabilitarAlterar || this.SomenteLeitura) {
				return;
			}
			try {
				// Null when no row is selected, and then nothing happens and no event fires.
				IBaseDado objSelecionado = this.ucConsulta.GetDadoSelecionado();
				if (objSelecionado == null) {
					return;
				}
				this.notify_BeforeUpdateDetail(objSelecionado);

				frmBaseCadastro frmBaseCadastroDet = this.criarInstanciaCadastroDetalhe();
				if (frmBaseCadastroDet != null) {
					frmBaseCadastroDet.DetalheBindingSource = this.bdsDetalhe;
					frmBaseCadastroDet.ObjCabecalho = this.getObjCabecalho();
					frmBaseCadastroDet.CarregarMenuFormPadrao();
					frmBaseCadastroDet.SetDadoAlteracao(objSelecionado, true );
					try {
						frmBaseCadastroDet.ShowDialog();
						if (frmBaseCadastroDet.ExistemAlteracoes) {
							getObjCabecalho().LoadDetails(atributoDetalhe);
							this.bdsCabecalho.ResetBindings(false); // the detail source takes the reloaded list (Mono)
							this.FocarGridConsulta();
							this.notify_AfterUpdateDetail(frmBaseCadastroDet.GetDado());
						}
					} finally {
						frmBaseCadastroDet.Dispose();
					}
				}
			} catch (Exception e) {
				Msg.Erro(e);
			}
		}

		protected virtual void excluir() {
			if (!this.HabilitarExcluir || this.SomenteLeitura) {
				return;
			}
			try {
				IBaseDado objSelecionado = this.ucConsulta.GetDadoSelecionado();
				if (objSelecionado == null) {
					return;
				}
				// Declining the confirmation ends the action without raising any event.
				if (Msg.Confirmar("Excluir o registro '" + objSelecionado.Description() + "' ?", true)) {
					try {
						// Order: Before event, database delete, then removal from the grid's list.
						// A throw from the handler or from Delete leaves the row listed, shows the
						// 'not removed' message and skips the After event.
						this.notify_BeforeDeleteDetail(objSelecionado);
						objSelecionado.Delete();
						
						// The row is removed from the local list, not reloaded through LoadDetails
						// as insert and update do.
						this.bdsDetalhe.Remove(objSelecionado);
						this.FocarGridConsulta();
						// The deleted row is gone, so handlers get a null detail.
						this.notify_AfterDeleteDetail(null);
					} catch (Exception ex) {
						Msg.Erro("O registro não foi removido.", ex);
					}
				}
			} catch (Exception ex) {
				Msg.Erro(ex);
			}
		}

		/// <summary>
		/// The buttons only delegate, so overriding inserir, alterar or excluir changes what they
		/// do.
		/// </summary>
		private void btnAlterarDetalhe_Click(object sender, EventArgs e) {
			this.alterar();
		}

		private void btnNovoDetalhe_Click(object sender, EventArgs e) {
			this.inserir();
		}

		private void btnExcluirDetalhe_Click(object sender, EventArgs e) {
			this.excluir();
		}

		#region Eventos
		private void notify_BeforeInsertDetail(IBaseDado objDetalhe) {
			// Copying the event to a local keeps a handler that is removed after the null check
			// from causing a null call; the arguments take the header that is current when the
			// event is raised.
			BeforeInsertDetailEvent handler = this.BeforeInsertDetail;
			if (handler != null) {
				DetailEventArgs arg = new DetailEventArgs(getObjCabecalho(), objDetalhe);
				handler(this, arg);
			}
		}

		private void notify_AfterInsertDetail(IBaseDado objDetalhe) {
			AfterInsertDetailEvent handler = this.AfterInsertDetail;
			if (handler != null) {
				DetailEventArgs arg = new DetailEventArgs(getObjCabecalho(), objDetalhe);
				handler(this, arg);
			}
		}

		private void notify_BeforeUpdateDetail(IBaseDado objDetalhe) {
			BeforeUpdateDetailEvent handler = this.BeforeUpdateDetail;
			if (handler != null) {
				DetailEventArgs arg = new DetailEventArgs(getObjCabecalho(), objDetalhe);
				handler(this, arg);
			}
		}

		private void notify_AfterUpdateDetail(IBaseDado objDetalhe) {
			AfterUpdateDetailEvent handler = this.AfterUpdateDetail;
			if (handler != null) {
				DetailEventArgs arg = new DetailEventArgs(getObjCabecalho(), objDetalhe);
				handler(this, arg);
			}
		}

		private void notify_BeforeDeleteDetail(IBaseDado objDetalhe) {
			BeforeDeleteDetailEvent handler = this.BeforeDeleteDetail;
			if (handler != null) {
				DetailEventArgs arg = new DetailEventArgs(getObjCabecalho(), objDetalhe);
				handler(this, arg);
			}
		}

		private void notify_AfterDeleteDetail(IBaseDado objDetalhe) {
			AfterDeleteDetailEvent handler = this.AfterDeleteDetail;
			if (handler != null) {
				DetailEventArgs arg = new DetailEventArgs(getObjCabecalho(), objDetalhe);
				handler(this, arg);
			}
		}
		#endregion

		/// <summary> 
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// base.Dispose also disposes the child controls, including the grid and the buttons.
			base.Dispose(disposing);
		}

		#region Código gerado pelo Windows Form Designer

		/// <summary> 
		/// Método necessário para suporte do Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDetalheCadastro));
			this.bdsDetalhe = new System.Windows.Forms.BindingSource();
			this.pnlOpcoes = new System.Windows.Forms.FlowLayoutPanel();
			this.btnExcluirDetalhe = new Market.Base.Forms.Componentes.Button.MButton();
			this.btnAlterarDetalhe = new Market.Base.Forms.Componentes.Button.MButton();
			this.btnNovoDetalhe = new Market.Base.Forms.Componentes.Button.MButton();
			this.ucConsulta = new Market.Base.Forms.View.UserControls.Grid.ucConsulta();
			((System.ComponentModel.ISupportInitialize)(this.bdsDetalhe)).BeginInit();
			this.pnlOpcoes.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlOpcoes
			// 
			this.pnlOpcoes.Controls.Add(this.btnNovoDetalhe);
			this.pnlOpcoes.Controls.Add(this.btnAlterarDetalhe);
			this.pnlOpcoes.Controls.Add(this.btnExcluirDetalhe);
			this.pnlOpcoes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlOpcoes.Location = new System.Drawing.Point(0, 184);
			this.pnlOpcoes.Margin = new System.Windows.Forms.Padding(0);
			this.pnlOpcoes.Name = "pnlOpcoes";
			this.pnlOpcoes.Size = new System.Drawing.Size(555, 33);
			this.pnlOpcoes.TabIndex = 5;
			// 
			// btnExcluirDetalhe
			// 
			this.btnExcluirDetalhe.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirDetalhe.Image")));
			this.btnExcluirDetalhe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExcluirDetalhe.Location = new System.Drawing.Point(194, 3);
			this.btnExcluirDetalhe.SELRANEXButton.DesabilitaAutomatico = true;
			this.btnExcluirDetalhe.SELRANEXButton.ModoReduzido = false;
			this.btnExcluirDetalhe.SELRANEXButton.Selecionado = false;
			this.btnExcluirDetalhe.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
			this.btnExcluirDetalhe.Name = "btnExcluirDetalhe";
			this.btnExcluirDetalhe.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
			this.btnExcluirDetalhe.Size = new System.Drawing.Size(92, 27);
			this.btnExcluirDetalhe.TabIndex = 8;
			this.btnExcluirDetalhe.Text = "Excluir";
			this.btnExcluirDetalhe.UseVisualStyleBackColor = true;
			this.btnExcluirDetalhe.Click += new System.EventHandler(this.btnExcluirDetalhe_Click);
			// 
			// btnAlterarDetalhe
			// 
			this.btnAlterarDetalhe.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarDetalhe.Image")));
			this.btnAlterarDetalhe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAlterarDetalhe.Location = new System.Drawing.Point(101, 3);
			this.btnAlterarDetalhe.SELRANEXButton.DesabilitaAutomatico = true;
			this.btnAlterarDetalhe.SELRANEXButton.ModoReduzido = false;
			this.btnAlterarDetalhe.SELRANEXButton.Selecionado = false;
			this.btnAlterarDetalhe.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Alterar;
			this.btnAlterarDetalhe.Name = "btnAlterarDetalhe";
			this.btnAlterarDetalhe.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
			this.btnAlterarDetalhe.Size = new System.Drawing.Size(87, 27);
			this.btnAlterarDetalhe.TabIndex = 7;
			this.btnAlterarDetalhe.Text = "Alterar";
			this.btnAlterarDetalhe.UseVisualStyleBackColor = true;
			this.btnAlterarDetalhe.Click += new System.EventHandler(this.btnAlterarDetalhe_Click);
			// 
			// btnNovoDetalhe
			// 
			this.btnNovoDetalhe.Image = ((System.Drawing.Image)(resources.GetObject("btnNovoDetalhe.Image")));
			this.btnNovoDetalhe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNovoDetalhe.Location = new System.Drawing.Point(3, 3);
			this.btnNovoDetalhe.SELRANEXButton.DesabilitaAutomatico = true;
			this.btnNovoDetalhe.SELRANEXButton.ModoReduzido = false;
			this.btnNovoDetalhe.SELRANEXButton.Selecionado = false;
			this.btnNovoDetalhe.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Novo;
			this.btnNovoDetalhe.Name = "btnNovoDetalhe";
			this.btnNovoDetalhe.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
			this.btnNovoDetalhe.Size = new System.Drawing.Size(92, 27);
			this.btnNovoDetalhe.TabIndex = 6;
			this.btnNovoDetalhe.Text = "Novo";
			this.btnNovoDetalhe.UseVisualStyleBackColor = true;
			this.btnNovoDetalhe.Click += new System.EventHandler(this.btnNovoDetalhe_Click);
			// 
			// ucConsulta
			// 
			this.ucConsulta.CdUltimoPadraoConsulta = null;
			this.ucConsulta.DescricaoCabecalho = "";
			this.ucConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsulta.FocarGridAposConsulta = false;
			this.ucConsulta.LimiteRetorno = 25;
			this.ucConsulta.Location = new System.Drawing.Point(0, 0);
			this.ucConsulta.MostrarMensagemNenhumResultado = false;
			this.ucConsulta.Name = "ucConsulta";
			this.ucConsulta.OcultarDetalhes = false;
			this.ucConsulta.Size = new System.Drawing.Size(555, 217);
			this.ucConsulta.TabIndex = 4;
			this.ucConsulta.VisivelLimiteRetorno = true;
			this.ucConsulta.VisivelOcultarDetalhes = true;
			// 
			// ucDetalheCadastro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlOpcoes);
			this.Controls.Add(this.ucConsulta);
			this.Name = "ucDetalheCadastro";
			this.Size = new System.Drawing.Size(555, 217);
			((System.ComponentModel.ISupportInitialize)(this.bdsDetalhe)).EndInit();
			this.pnlOpcoes.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
