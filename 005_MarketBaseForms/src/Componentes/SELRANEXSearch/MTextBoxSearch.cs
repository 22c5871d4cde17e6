/*
 * Lookup box whose button or numeric-keypad plus key opens a modal search form and puts the chosen
 * value in its text. On the first call, ExecutaConsulta creates the form from
 * SELRANEXCons.TypeFrmConsulta, sets its mode, record, return field and auto-query flag, and raises
 * BeforeMSearch. The form is then kept and reused, so this setup and the event happen only once
 * per box. After the dialog closes, a non-null result sets Text and raises AfterReturnMSearch
 * through aposRetornoConsulta, which subclasses can override.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXSearch.Interface;
using Market.Base.Forms.Componentes.SELRANEXSearch.Repository;
using Market.Base.Forms.Functions;
using Market.Base.Forms.View;
using Market.Model.Entity;
using Market.Model.Search;
using Market.Base.Forms.Componentes.SELRANEX;


namespace Market.Base.Forms.Componentes.SELRANEXSearch
{
	[ToolboxItem(true)]
	public class MTextBoxSearch : MTextBoxButton, IMKTConsComponent<MRepositoryTextBoxSearch>
	{

		[Description("Evento executado antes de abrir a consulta")]
		public event BeforeMSearchEvent BeforeMSearch;

		[Description("Evento executado após retornar um conteúdo da consulta")]
		public event AfterReturnMSearchEvent AfterReturnMSearch;

		private frmBaseConsulta frmConsulta;
		protected internal MRepositoryTextBoxSearch selranexCons;

		public MTextBoxSearch()
			: base()
		{
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MRepositoryTextBoxSearch SELRANEXCons
		{
			get { return selranexCons; }
		}

		protected override MButtonTextBox.TypeButtonTextBox GetTypeButtonTextBox()
		{
			return MButtonTextBox.TypeButtonTextBox.Search;
		}

		/// <summary>
		/// Passes the binding field name as Atributo. Overrides that skip the base call also skip
		/// AfterReturnMSearch.
		/// </summary>
		protected virtual void aposRetornoConsulta(IBaseConsulta objConsulta,
											RetornoConsulta retorno,
											LinhaRetornoConsulta linhaRetorno,
											IBaseDado baseDado)
		{
			notifyAfterReturnMSearch(baseDado, objConsulta, SELRANEX.BindingField, retorno, linhaRetorno);
		}

		protected override void ButtonTextBoxClick()
		{
			if (SELRANEX.SomenteLeitura)
				return;

			ExecutaConsulta();

		}

		protected override void OnKeyDown(KeyEventArgs e)
		{

			// Keys.Add is the plus key on the numeric keypad. The read-only check happens inside
			// ExecutaConsulta.
			if (e.KeyCode == Keys.Add)
			{
				ExecutaConsulta();
				e.Handled = true;
			}

			base.OnKeyDown(e);
		}

		public void ExecutaConsulta()
		{

			if (SELRANEX.SomenteLeitura)
				return;

			// Fails when no form type is configured, before anything is created.
			if (SELRANEXCons.TypeFrmConsulta == null)
				throw new Exception(@"ERRO INTERNO: Nome do formulário não foi informado.");

			IBaseDado baseDado = null;

			if (SELRANEX.CurrentObject != null)
				baseDado = (IBaseDado)SELRANEX.CurrentObject;

			if (frmConsulta == null)
			{

				// The type must derive from frmBaseConsulta and have a public parameterless
				// constructor, otherwise creation or the cast throws.
				frmConsulta = (frmBaseConsulta)Activator.CreateInstance(SELRANEXCons.TypeFrmConsulta);

				if (SELRANEX.PKey)
					frmConsulta.SetModoConsulta(ModoConsulta.OrigemLookupPKey);
				else
					frmConsulta.SetModoConsulta(ModoConsulta.OrigemLookup);

				frmConsulta.SetDado(baseDado);
				frmConsulta.CarregarMenuFormPadrao();
				frmConsulta.HabilitaRetorno(SELRANEXCons.CampoRetorno, SELRANEX.PKey);
				frmConsulta.HabilitaConsultaAutomatica(SELRANEXCons.ConsultarAutomaticamente);

				if (BeforeMSearch != null)
				{
					// Handlers may swap the query object or the record. The query is written back
					// to the form, and the record is what later reaches AfterReturnMSearch.
					MSearchEventArgs a = new MSearchEventArgs(frmConsulta.ObjConsulta, baseDado);
					BeforeMSearch(this, a);
					frmConsulta.ObjConsulta = a.ObjConsulta;
					baseDado = a.BaseDado;

				}
			}

			frmConsulta.ShowDialog();

			// A null result leaves Text unchanged and raises no event.
			if (frmConsulta.GetRetorno() != null)
			{
				RetornoConsulta retornoConsulta = frmConsulta.GetRetorno();

				// A result with no value empties the box instead of keeping the old text.
				if (retornoConsulta.ValorCampoRetorno != null)
					Text = retornoConsulta.ValorCampoRetorno.ToString();
				else
					Text = string.Empty;

				// Focus and selection return to the box, so the user can keep typing or overwrite
				// the value.
				Focus();
				SelectAll();

				aposRetornoConsulta(frmConsulta.ObjConsulta, retornoConsulta, frmConsulta.GetLinhaRetorno(), baseDado);
			}
		}


		private void notifyAfterReturnMSearch(IBaseDado baseDado,
												IBaseConsulta objConsulta,
												string atributo,
												RetornoConsulta retornoConsulta,
												LinhaRetornoConsulta linhaRetornoConsulta
												)
		{
			if (AfterReturnMSearch != null)
			{
				ReturnMSearchEventArgs a = new ReturnMSearchEventArgs(baseDado, objConsulta, atributo, retornoConsulta, linhaRetornoConsulta);
				AfterReturnMSearch(this, a);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && selranexCons != null)
				selranexCons.Dispose();

			if (disposing && frmConsulta != null)
				frmConsulta.Dispose();

			frmConsulta = null;

			base.Dispose(disposing);
		}

		#region Código gerado pelo Windows Forms

		private void InitializeComponent()
		{
			selranexCons = new MRepositoryTextBoxSearch();
			selranexCons.MTextBoxRepository = this;
			frmConsulta = null;

		}

		#endregion
	}
}
