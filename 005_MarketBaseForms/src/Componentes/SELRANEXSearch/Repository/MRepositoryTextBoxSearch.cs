/*
 * Holds the settings that MTextBoxSearch.ExecutaConsulta reads when it first builds its search
 * form: the form type to instantiate (a null type makes the search throw), the field name passed
 * to HabilitaRetorno, and whether the query runs on opening. MTextBoxRepository points back to the
 * owning box, is set in that box's InitializeComponent, and is hidden from designer serialization.
 */
using System;
using System.ComponentModel;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.SELRANEXSearch.Interface;

namespace Market.Base.Forms.Componentes.SELRANEXSearch.Repository
{
	public class MRepositoryTextBoxSearch : MRepository, IMKTSearchRepository
	{
		private MTextBoxSearch mTextBoxRepository;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MTextBoxSearch MTextBoxRepository
		{
			get { return mTextBoxRepository; }
			set { mTextBoxRepository = value; }
		}


		private Type typeFrmConsulta;

		/// <summary>
		/// Repassa o Type do Formulário que será acionado 
		/// </summary>
		[Description("Typo do form de consulta")]
		public Type TypeFrmConsulta
		{
			get { return typeFrmConsulta; }
			set { typeFrmConsulta = value; }
		}
		private string campoRetorno = string.Empty;

		/// <summary>
		/// Repassa O campo que será retornado para o objeto MTextBoxSearch;
		/// </summary>
		[Description("Campo de retorno da consulta")]
		public string CampoRetorno
		{
			get { return campoRetorno; }
			set { campoRetorno = value; }
		}

		private bool consultarAutomaticamente = false;

		/// <summary>
		/// Se true inicia a consulta ao acionar o formulário.
		/// </summary>
		[Description("Se deve executar a consulta ao abrir a tela")]
		public bool ConsultarAutomaticamente
		{
			get { return consultarAutomaticamente; }
			set { consultarAutomaticamente = value; }
		}
	}
}
