/*
 * Builds the pieces of a query screen: filter input controls tied to filter objects, grid columns
 * built from a data dictionary, a row of persisted field values, and per-cell colors.
 * AddConsultaFiltro picks a user control by the filter's runtime type, binds it to the filter's
 * properties, adds it to the container, and applies the title and default value. It then stores
 * the control in filtro.Frame and sets Ativo; DesativaFiltro undoes both. CriarColunasConsulta
 * rebuilds the grid's columns from the dictionary and tags lookup and enum columns with ColumnInfo
 * copies. SetEstiloCelulaConsulta takes CellFormatting arguments and copies the chosen style into
 * the cell itself.
 */
using Market.Base.Forms.Componentes.SELRANEXGrid;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Functions.Grid;
using Market.Base.Forms.View.UserControls.Filtro;
using Market.Base.Forms.View.UserControls.Filtro.Personalizado;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Market.Base.Forms.Functions
{
    /// <summary>
    /// Every member is static, and no instance state is kept. The only shared value is the title
    /// length limit below.
    /// </summary>
    public class ConsultaUtil
    {
        /// <summary>
        /// Longest filter title shown on a control; a longer title is cut with Substring(0, 20), so
        /// a 25-character title keeps only its first 20 characters. Every branch except check and
        /// EM applies it, and a null Titulo there throws on Length.
        /// </summary>
        private const int MAX_LENGTH_TITULO = 20;

        /// <summary>
        /// Adiciona filtro as UserControls na janela de consulta    
        /// </summary>
        /// <param name="filtro"></param>
        public static void AddConsultaFiltro(Control control, IBaseConsultaFiltro filtro, bool confereAtivos = true)
        {
            // Se o filtro nao é valido ou nao esta desativado
            if ((filtro == null) || (confereAtivos && filtro.Ativo))
            {
                // A null filter is ignored. When confereAtivos is true, a filter already marked
                // Ativo is also skipped, so a repeated call adds no second control. Passing false
                // builds a new control even for an active filter, replacing Frame.
                return;
            }

            // The type tests run in order and each matching branch returns, so a filter that
            // passes more than one test gets the earlier branch. Every branch ends by storing the
            // control in filtro.Frame and setting Ativo, which DesativaFiltro relies on. A filter
            // matching no test is left unchanged.
            if (filtro is BaseConsultaFiltroCheck)
            {
                // The checkbox's Checked is bound both ways to Selecionado and, with
                // OnPropertyChanged, is pushed to the filter on every change rather than on
                // validation.
                View.UserControls.Filtro.ucFiltroCheck ucFiltroCheck = new View.UserControls.Filtro.ucFiltroCheck();
                ucFiltroCheck.Obrigatorio = filtro.Obrigatorio;
                // Bind's
                ucFiltroCheck.chkFiltro.DataBindings.Add(@"Checked", filtro, @"Selecionado", true, DataSourceUpdateMode.OnPropertyChanged);                

                ucFiltroCheck.chkFiltro.SELRANEX.Hint = filtro.Descricao;
                ucFiltroCheck.chkFiltro.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;

                // The control is added to the container before its text and default are set. The
                // default is written to the checkbox, not to the filter, so it reaches Selecionado
                // only through the binding above.
                control.Controls.Add(ucFiltroCheck);
                ucFiltroCheck.chkFiltro.Text = filtro.Titulo;

                if (filtro.ValorPadrao != null)
                {
                    // ValorPadrao must hold a boxed bool here; any other type makes the unboxing
                    // cast throw InvalidCastException.
                    ucFiltroCheck.chkFiltro.Checked = ((bool)filtro.ValorPadrao);
                }

                filtro.Frame = ucFiltroCheck;
                filtro.Ativo = true;
                return;
            }
            if (filtro is BaseConsultaFiltroPeriodo)
            {
                // Two date boxes are bound to DtInicial and DtFinal. Both get the same hint and
                // read-only flag, but only the initial box receives the title.
                View.UserControls.Filtro.ucFiltroPeriodo ucFiltroPeriodo = new View.UserControls.Filtro.ucFiltroPeriodo();
                ucFiltroPeriodo.Obrigatorio = filtro.Obrigatorio;
                ucFiltroPeriodo.mTextBoxDateInicial.DataBindings.Add(@"Text", filtro, @"DtInicial", true, DataSourceUpdateMode.OnPropertyChanged);
                ucFiltroPeriodo.mTextBoxDateFinal.DataBindings.Add(@"Text", filtro, @"DtFinal", true, DataSourceUpdateMode.OnPropertyChanged);

                ucFiltroPeriodo.mTextBoxDateInicial.SELRANEX.Hint = filtro.Descricao;
                ucFiltroPeriodo.mTextBoxDateFinal.SELRANEX.Hint = filtro.Descricao;
                ucFiltroPeriodo.mTextBoxDateInicial.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;
                ucFiltroPeriodo.mTextBoxDateFinal.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;

                control.Controls.Add(ucFiltroPeriodo);
                if (filtro.Titulo.Length > MAX_LENGTH_TITULO)
                {
                    ucFiltroPeriodo.mTextBoxDateInicial.SELRANEX.Titulo = filtro.Titulo.Substring(0, MAX_LENGTH_TITULO);
                }
                else
                {
                    ucFiltroPeriodo.mTextBoxDateInicial.SELRANEX.Titulo = filtro.Titulo;
                }

                if (filtro.ValorPadrao != null)
                {
                    // One default fills both ends, so the period starts and ends on the same date.
                    // Convert.ToDateTime throws when the value cannot be converted.
                    ucFiltroPeriodo.mTextBoxDateInicial.SELRANEX.Date = Convert.ToDateTime(filtro.ValorPadrao);
                    ucFiltroPeriodo.mTextBoxDateFinal.SELRANEX.Date = Convert.ToDateTime(filtro.ValorPadrao);
                }

                filtro.Frame = ucFiltroPeriodo;
                filtro.Ativo = true;
                return;
            }
            if (filtro is BaseConsultaFiltroPesquisa)
            {
                // The text binding for Pesquisa uses the overload without formatting or an update
                // mode, so the value reaches the filter under the binding's default update rule
                // rather than on each keystroke.
                View.UserControls.Filtro.ucFiltroContem ucFiltroPesquisa = new View.UserControls.Filtro.ucFiltroContem();
                ucFiltroPesquisa.Obrigatorio = filtro.Obrigatorio;
                if (filtro.Titulo.Length > MAX_LENGTH_TITULO)
                {
                    ucFiltroPesquisa.txtPesquisa.SELRANEX.Titulo = filtro.Titulo.Substring(0, MAX_LENGTH_TITULO);
                }
                else
                {
                    ucFiltroPesquisa.txtPesquisa.SELRANEX.Titulo = filtro.Titulo;
                }
                ucFiltroPesquisa.txtPesquisa.DataBindings.Add(@"Text", filtro, @"Pesquisa");
                ucFiltroPesquisa.txtPesquisa.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;

                // Casing is reset to Normal first, so only Upper or Lower from the filter changes
                // it; any other FieldCharCase value leaves Normal.
                ucFiltroPesquisa.txtPesquisa.SELRANEX.CharacterCasing = CharacterCasing.Normal;

                // The as cast cannot give null here, because the type test above has already
                // passed.
                if ((filtro as BaseConsultaFiltroPesquisa).CharacterCasing == FieldCharCase.Upper)
                {
                    ucFiltroPesquisa.txtPesquisa.SELRANEX.CharacterCasing = CharacterCasing.Upper;
                }
                else if ((filtro as BaseConsultaFiltroPesquisa).CharacterCasing == FieldCharCase.Lower)
                {
                    ucFiltroPesquisa.txtPesquisa.SELRANEX.CharacterCasing = CharacterCasing.Lower;
                }

                ucFiltroPesquisa.txtPesquisa.SELRANEX.Hint = filtro.Descricao;
                control.Controls.Add(ucFiltroPesquisa);

                if (filtro.ValorPadrao != null)
                {
                    // The default is set as plain text after the control is in the container and
                    // reaches Pesquisa through the binding.
                    ucFiltroPesquisa.txtPesquisa.Text = Convert.ToString(filtro.ValorPadrao);
                }

                filtro.Frame = ucFiltroPesquisa;
                filtro.Ativo = true;
                return;
            }
            if (filtro is BaseConsultaFiltroLista)
            {
                View.UserControls.Filtro.ucFiltroLista ucFiltroLista = new View.UserControls.Filtro.ucFiltroLista();
                ucFiltroLista.Obrigatorio = filtro.Obrigatorio;

                // Without EnumType, the combo lists the filter's Data, shows the DisplayAtribute
                // member, and binds its Text to Item.
                if (((BaseConsultaFiltroLista)filtro).EnumType == null)
                {
                    ucFiltroLista.cbxFiltro.DataSource = ((BaseConsultaFiltroLista)filtro).Data;
                    ucFiltroLista.cbxFiltro.DisplayMember = ((BaseConsultaFiltroLista)filtro).DisplayAtribute;
                    ucFiltroLista.cbxFiltro.DataBindings.Add(@"Text", filtro, @"Item", true);
                }
                else
                {
                    // With EnumType, PopulateComboEnum fills the combo and binds it to Item. The
                    // filter's DisplayAtribute and ValueAtribute are then overwritten with
                    // "DisplayText" and "ValueEnum", so values set by the caller are replaced for
                    // enum lists.
                    ucFiltroLista.cbxFiltro.SELRANEX.PopulateComboEnum(filtro, @"Item", ((BaseConsultaFiltroLista)filtro).EnumType);
                    ((BaseConsultaFiltroLista)filtro).DisplayAtribute = "DisplayText";
                    ((BaseConsultaFiltroLista)filtro).ValueAtribute = "ValueEnum";
                }

                ucFiltroLista.cbxFiltro.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;
                ucFiltroLista.cbxFiltro.SELRANEX.Hint = filtro.Descricao;
                control.Controls.Add(ucFiltroLista);
                if (filtro.Titulo.Length > MAX_LENGTH_TITULO)
                {
                    ucFiltroLista.cbxFiltro.SELRANEX.Titulo = filtro.Titulo.Substring(0, MAX_LENGTH_TITULO);
                }
                else
                {
                    ucFiltroLista.cbxFiltro.SELRANEX.Titulo = filtro.Titulo;
                }

                // The list branch applies no ValorPadrao; the initial selection comes only from
                // the binding to Item.
                filtro.Frame = ucFiltroLista;
                filtro.Ativo = true;
                return;
            }
            if (filtro is BaseConsultaFiltroValor)
            {
                View.UserControls.Filtro.ucFiltroValor ucFiltroValor = new View.UserControls.Filtro.ucFiltroValor();
                ucFiltroValor.Obrigatorio = filtro.Obrigatorio;
                // The operator combo is filled from TypeOperator and bound to TipoOperador. The
                // value box is bound to Valor with formatting, and the title is placed on the
                // combo rather than on the value box.
                ucFiltroValor.mComboBoxOperacao.SELRANEX.PopulateComboEnum(filtro, @"TipoOperador", typeof(TypeOperator));
                ucFiltroValor.txtValor.DataBindings.Add(@"Text", filtro, @"Valor", true);

                ucFiltroValor.mComboBoxOperacao.SELRANEX.Hint = filtro.Descricao;
                ucFiltroValor.txtValor.SELRANEX.Hint = filtro.Descricao;
                ucFiltroValor.mComboBoxOperacao.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;
                ucFiltroValor.txtValor.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;

                control.Controls.Add(ucFiltroValor);
                if (filtro.Titulo.Length > MAX_LENGTH_TITULO)
                {
                    ucFiltroValor.mComboBoxOperacao.SELRANEX.Titulo = filtro.Titulo.Substring(0, MAX_LENGTH_TITULO);
                }
                else
                {
                    ucFiltroValor.mComboBoxOperacao.SELRANEX.Titulo = filtro.Titulo;
                }

                if (filtro.ValorPadrao != null)
                {
                    // The default goes through Convert.ToDecimal into SELRANEX.Valor; a value that
                    // cannot be converted throws.
                    ucFiltroValor.txtValor.SELRANEX.Valor = Convert.ToDecimal(filtro.ValorPadrao);
                }

                filtro.Frame = ucFiltroValor;
                filtro.Ativo = true;
                return;
            }
            if (filtro is BaseConsultaFiltroLookup)
            {
                View.UserControls.Filtro.ucFiltroLookup ucFiltroLookup = new View.UserControls.Filtro.ucFiltroLookup();
                ucFiltroLookup.Obrigatorio = filtro.Obrigatorio;
                // The lookup text is bound to the Lookup property of the filter.
                ucFiltroLookup.mTextBoxLookup.DataBindings.Add(@"Text", (BaseConsultaFiltroLookup)filtro, @"Lookup", true);

                if (filtro.Titulo.Length > MAX_LENGTH_TITULO)
                {
                    ucFiltroLookup.mTextBoxLookup.SELRANEX.Titulo = filtro.Titulo.Substring(0, MAX_LENGTH_TITULO);
                }
                else
                {
                    ucFiltroLookup.mTextBoxLookup.SELRANEX.Titulo = filtro.Titulo;
                }

                // SomenteNumero selects the box's data type: Numerico when true, Texto otherwise.
                ucFiltroLookup.mTextBoxLookup.SELRANEX.Tipo = ((BaseConsultaFiltroLookup)filtro).SomenteNumero ? MRepository.TipoDado.Numerico : MRepository.TipoDado.Texto;
                ucFiltroLookup.mTextBoxLookup.SELRANEX.Hint = filtro.Descricao;
                ucFiltroLookup.mTextBoxLookup.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;

                control.Controls.Add(ucFiltroLookup);

                if (filtro.ValorPadrao != null)
                {
                    // The default is passed as its ToString() text through SetValorLookup, after
                    // the control has been added.
                    ucFiltroLookup.mTextBoxLookup.SetValorLookup(filtro.ValorPadrao.ToString());
                }

                filtro.Frame = ucFiltroLookup;
                filtro.Ativo = true;
                return;
            }
            if (filtro is BaseConsultaFiltroData)
            {
                View.UserControls.Filtro.ucFiltroData ucFiltroData = new View.UserControls.Filtro.ucFiltroData();
                ucFiltroData.Obrigatorio = filtro.Obrigatorio;
                if (filtro.Titulo.Length > MAX_LENGTH_TITULO)
                {
                    ucFiltroData.txtData.SELRANEX.Titulo = filtro.Titulo.Substring(0, MAX_LENGTH_TITULO);
                }
                else
                {
                    ucFiltroData.txtData.SELRANEX.Titulo = filtro.Titulo;
                }
                // Same operator combo as the value branch, bound to TipoOperador. Here only the
                // date box receives the hint.
                ucFiltroData.mComboBoxOperacao.SELRANEX.PopulateComboEnum(filtro, @"TipoOperador", typeof(TypeOperator));
                ucFiltroData.txtData.DataBindings.Add(@"Text", filtro, @"Valor", true);


                ucFiltroData.txtData.SELRANEX.Hint = filtro.Descricao;
                ucFiltroData.mComboBoxOperacao.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;
                ucFiltroData.txtData.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;
                control.Controls.Add(ucFiltroData);

                if (filtro.ValorPadrao != null)
                {
                    // The default is converted with Convert.ToDateTime into the box's Date, which
                    // can throw for unconvertible values.
                    ucFiltroData.txtData.SELRANEX.Date = Convert.ToDateTime(filtro.ValorPadrao);
                }

                filtro.Frame = ucFiltroData;
                filtro.Ativo = true;
                return;
            }
            if (filtro is BaseConsultaFiltroNumero)
            {
                View.UserControls.Filtro.ucFiltroNumero ucFiltroNumero = new View.UserControls.Filtro.ucFiltroNumero();
                ucFiltroNumero.Obrigatorio = filtro.Obrigatorio;
                if (filtro.Titulo.Length > MAX_LENGTH_TITULO)
                {
                    ucFiltroNumero.txtNumero.SELRANEX.Titulo = filtro.Titulo.Substring(0, MAX_LENGTH_TITULO);
                }
                else
                {
                    ucFiltroNumero.txtNumero.SELRANEX.Titulo = filtro.Titulo;
                }
                
                // The range comes from ValorMaximo and ValorMinimo through decimal casts, and both
                // are assigned before Valor is bound.
                ucFiltroNumero.txtNumero.Maximum = (decimal)((filtro as BaseConsultaFiltroNumero).ValorMaximo);
                ucFiltroNumero.txtNumero.Minimum = (decimal)((filtro as BaseConsultaFiltroNumero).ValorMinimo);
                ucFiltroNumero.txtNumero.DataBindings.Add(@"Text", filtro, @"Valor");
                ucFiltroNumero.txtNumero.SELRANEX.Hint = filtro.Descricao;
                ucFiltroNumero.txtNumero.SELRANEX.SomenteLeitura = filtro.SomenteLeitura;
                control.Controls.Add(ucFiltroNumero);

                // This default is written to the filter's Valor through Convert.ToInt32, not to
                // the control. It reaches the box only through the binding to Valor, unlike the
                // other branches that write to the control.
                if (filtro.ValorPadrao != null)
                {
                    (filtro as BaseConsultaFiltroNumero).Valor = Convert.ToInt32(filtro.ValorPadrao);
                }

                filtro.Frame = ucFiltroNumero;
                filtro.Ativo = true;
                return;
            }            
            if (filtro is ConsultaFiltroEM)
            {
                // The EM control receives the filter object itself. IniciaFiltroEM runs only after
                // the control is in the container, and no bindings, title or hint are set here.
                ucFiltroEM ucFiltroEM = new ucFiltroEM();
                ucFiltroEM.Obrigatorio = filtro.Obrigatorio;
                ucFiltroEM.FiltroEM = filtro as ConsultaFiltroEM;
                control.Controls.Add(ucFiltroEM);
                ucFiltroEM.IniciaFiltroEM();
                filtro.Frame = ucFiltroEM;
                filtro.Ativo = true;
            }
        }

        /// <summary>
        /// Disposing the control also removes it from its parent's Controls collection. Frame is
        /// then cleared and Ativo reset, so a later AddConsultaFiltro rebuilds the control. A
        /// filter without Frame is left as is, including its Ativo flag. Frame must be a Control or
        /// the cast throws.
        /// </summary>
        public static void DesativaFiltro(IBaseConsultaFiltro filtro)
        {
            if(filtro.Frame == null)
            {
                return;
            }

            ((Control)filtro.Frame).Dispose();

            filtro.Frame = null;
            filtro.Ativo = false;
        }

        /// <summary>
        /// Cria as colunas para a consulta de acordo com a model de consulta e o dicionario retornado pela somente primeira vez no sistema
        /// </summary>
        /// <param name="gridConsulta">Grid onde será colocado as colunas</param>
        /// <param name="typeObjRetornoConsulta">Tipo do objeto de retorno da consulta</param>
        /// <param name="dicionario">Dicionario que será utilizado para criar as colunas</param>
        /// <param name="colunasAtivas">NomeColuna que devem estar visiveis (caso seja null serão pegas todas)</param>
        public static void CriarColunasConsulta(MGrid gridConsulta, Type typeObjRetornoConsulta, DataDictionary dicionario, string[] colunasAtivas = null, bool ignorarAtributoSelecionar = false, bool padraoImpressao = false)
        {
            // The instance is used only to ask BaseDadoHelper whether an attribute is a lookup or
            // an enum and to test for IRetornoSelecionavel. The type needs a public parameterless
            // constructor and must implement IBaseDado, or creation or the cast throws.
            IBaseDado objRetornoConsulta = (IBaseDado)Activator.CreateInstance(typeObjRetornoConsulta);

            // Defini as colunas que serão criadas
            gridConsulta.AutoGenerateColumns = false;
            // Automatic generation is turned off and existing columns are removed, so each call
            // rebuilds the grid's columns from the dictionary alone.
            gridConsulta.Columns.Clear();
            // Starting at true means every dictionary column is created when colunasAtivas is
            // null.
            bool boCriarColuna = true;

            foreach (ColumnInfo coluna in dicionario)
            {
                #region BLOCO DE CRIAÇÃO DAS COLUNAS
                if (colunasAtivas != null)
                {
                    boCriarColuna = false;
                    foreach (string str in colunasAtivas)
                    {
                        // The match is exact and case-sensitive, and the loop stops at the first
                        // hit. With {"Codigo","Nome"} and column "Nome", the result is false and
                        // then true, so the column is created. An empty array creates no columns.
                        boCriarColuna = str.Equals(coluna.AtributoObjOrigem);
                        if (boCriarColuna)
                        {
                            break;
                        }
                    }
                }
                if (boCriarColuna)
                {
                    // padraoImpressao selects the print header DisplayTextImp instead of
                    // DisplayText.
                    string header = padraoImpressao ? coluna.DisplayTextImp : coluna.DisplayText;

                    // Cria as colunas lookup
                    if (BaseDadoHelper.AtributeLookup(objRetornoConsulta, coluna.AtributoObjOrigem))
                    {
                        // COLUNA COM O VALOR IGUAL AO DICIONÁRIO
                        ColumnInfo ccNaoDs = new ColumnInfo(coluna.FieldName, header, coluna.ToolTip, coluna.DataType, coluna.DisplayTextImp, coluna.DisplayFormat, coluna.TypeObjOrigem);
                        ccNaoDs.AtributoObjOrigem = coluna.AtributoObjOrigem;
                        // Each lookup attribute yields two columns bound to the same property,
                        // told apart by the Tag's TypeValue: None for the raw value and DsLookup
                        // for the description.
                        ccNaoDs.TypeValue = ColumnInfo.TypeValueColumn.None;

                        DataGridViewTextBoxColumn colNaoDs = new DataGridViewTextBoxColumn();
                        colNaoDs.HeaderText = ccNaoDs.DisplayText.Trim();
                        colNaoDs.Name = "gridColumn" + ccNaoDs.AtributoObjOrigem;
                        colNaoDs.DataPropertyName = ccNaoDs.AtributoObjOrigem;
                        colNaoDs.Visible = true;
                        colNaoDs.Tag = ccNaoDs;
                        colNaoDs.SortMode = DataGridViewColumnSortMode.Automatic;
                        colNaoDs.ReadOnly = true;

                        // ESTILO
                        colNaoDs.DefaultCellStyle = getNewCellStyle(DataType.Integer, string.Empty, FieldDisplayTextAlign.Right);

                        gridConsulta.Columns.AddRange(new DataGridViewColumn[] { colNaoDs });

                        // COLUNA COM A DESCRIÇÃO DO VALOR DO DICIONÁRIO
                        ColumnInfo ccDs = new ColumnInfo(coluna.FieldName, header, coluna.ToolTip, coluna.DataType, coluna.DisplayTextImp, coluna.DisplayFormat, coluna.TypeObjOrigem);
                        ccDs.AtributoObjOrigem = coluna.AtributoObjOrigem;
                        ccDs.TypeValue = ColumnInfo.TypeValueColumn.DsLookup;

                        DataGridViewTextBoxColumn colDs = new DataGridViewTextBoxColumn();
                        // For attribute "Cliente" with display text "Cliente", this yields
                        // "gridColumnCliente" headed "Cliente" and "gridColumnDsCliente" headed
                        // "Ds.Cliente", both bound to Cliente.
                        colDs.HeaderText = "Ds." + ccDs.DisplayText.Trim();
                        colDs.DataPropertyName = ccDs.AtributoObjOrigem;
                        colDs.Name = "gridColumnDs" + ccDs.AtributoObjOrigem;
                        colDs.Visible = true;
                        colDs.Tag = ccDs;
                        colDs.SortMode = DataGridViewColumnSortMode.Automatic;
                        colDs.ReadOnly = true;

                        // ESTILO
                        colDs.DefaultCellStyle = getNewCellStyle(DataType.Char, string.Empty, FieldDisplayTextAlign.Left);

                        gridConsulta.Columns.AddRange(new DataGridViewColumn[] { colDs });
                    }
                    else
                    {
                        // Caso exista o atributo selecionar na model cria a coluna somente com Checkbox
                        if (objRetornoConsulta is IRetornoSelecionavel && Market.Lib.Functions.Reflection.GetMemberName(() => ((IRetornoSelecionavel)objRetornoConsulta).Selecionado).Equals(coluna.AtributoObjOrigem))
                        {
                            // When ignorarAtributoSelecionar is true, the Selecionado attribute
                            // gets no column at all, not even a plain one.
                            if (!ignorarAtributoSelecionar)
                            {
                                // This is the only editable column. DisplayIndex 0 shows it first,
                                // and no SortMode is set for it.
                                DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                                col.ReadOnly = false;
                                col.HeaderText = header.Trim();
                                col.DataPropertyName = coluna.AtributoObjOrigem;
                                col.Name = "gridColumn" + coluna.AtributoObjOrigem;
                                col.Visible = true;
                                col.DisplayIndex = 0;

                                // ESTILO
                                col.DefaultCellStyle = getNewCellStyle(coluna.DataType, string.Empty, FieldDisplayTextAlign.Center);

                                gridConsulta.Columns.AddRange(new DataGridViewColumn[] { col });
                                // Mono throws when a column in no grid is (un)selected.
                                col.Selected = false;
                            }
                        }
                        else if (coluna.DataType == DataType.Boolean)
                        {
                            // Other Boolean attributes become read-only checkboxes.
                            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                            col.ReadOnly = true;
                            col.HeaderText = header.Trim();
                            col.DataPropertyName = coluna.AtributoObjOrigem;
                            col.Name = "gridColumn" + coluna.AtributoObjOrigem;
                            col.Visible = true;

                            // ESTILO
                            col.DefaultCellStyle = getNewCellStyle(coluna.DataType, string.Empty, FieldDisplayTextAlign.Center);

                            gridConsulta.Columns.AddRange(new DataGridViewColumn[] { col });
                        }
                        else
                        {
                            // Cria as colunas normalmente
                            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                            col.HeaderText = header.Trim();
                            col.DataPropertyName = coluna.AtributoObjOrigem;
                            col.Name = "gridColumn" + coluna.AtributoObjOrigem;
                            col.Visible = true;
                            col.SortMode = DataGridViewColumnSortMode.Automatic;
                            // Plain text columns are read-only and sortable. Their style uses the
                            // dictionary's DisplayFormat and DisplayTextAlign.
                            col.ReadOnly = true;                            

                            // ESTILO
                            col.DefaultCellStyle = getNewCellStyle(coluna.DataType, coluna.DisplayFormat, coluna.DisplayTextAlign);

                            // Only enum attributes get a Tag, a ColumnInfo copy marked TypeValue
                            // Enum. Other plain text columns keep a null Tag.
                            if (BaseDadoHelper.AtributeEnum(objRetornoConsulta, coluna.AtributoObjOrigem))
                            {
                                ColumnInfo ccAux = new ColumnInfo(coluna.FieldName, header, coluna.ToolTip, coluna.DataType, coluna.DisplayTextImp, coluna.DisplayFormat, coluna.TypeObjOrigem);
                                ccAux.TypeValue = ColumnInfo.TypeValueColumn.Enum;
                                col.Tag = ccAux;
                            }

                            gridConsulta.Columns.AddRange(new DataGridViewColumn[] { col });
                        }
                    }
                }
                #endregion
            }
            
            if (colunasAtivas != null)
            {
                // When a list was given, the columns are reordered against it after all of them
                // have been added.
                gridConsulta.OrdenarColunasVisiveis(colunasAtivas);
            }
        }

        /// <summary>
        /// Numeric types are always right-aligned with the given format, and empty cells show "0",
        /// whatever displayTextAlign says. Other types start left-aligned and take Center or Right
        /// from displayTextAlign. For example, Char with format "" and Center gives MiddleCenter
        /// with no format. format must not be null on the non-numeric path, since Equals is called
        /// on it.
        /// </summary>
        private static DataGridViewCellStyle getNewCellStyle(DataType dataType, string format, FieldDisplayTextAlign displayTextAlign)
        {
            DataGridViewCellStyle ret = new DataGridViewCellStyle();
            if (dataType == DataType.Integer || dataType == DataType.Decimal || dataType == DataType.BigInt || dataType == DataType.Integer || dataType == DataType.Double)
            {
                ret.Alignment = DataGridViewContentAlignment.MiddleRight;
                ret.Format = format;
                ret.NullValue = "0";
            }
            else
            {
                ret.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if(displayTextAlign == FieldDisplayTextAlign.Center)
                {
                    ret.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else if (displayTextAlign == FieldDisplayTextAlign.Right)
                {
                    ret.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                // A non-empty format also makes empty non-numeric cells show "0".
                if (!format.Equals(string.Empty))
                {
                    ret.Format = format;
                    ret.NullValue = "0";
                }
            }

            return ret;
        }

        /// <summary>
        /// Gera uma linha de retorno de valores combinando as colunas da chave e as de valor dentro de uma estrutura unica
        /// </summary>
        /// <param name="dado">Objeto de onde são lidos os campos</param>
        /// <param name="defaultConnection">Conexão padrão usada para os valores padrão</param>
        /// <returns>Retorno de uma linha com os campos do objeto, ou null caso a chave não esteja preenchida</returns>
        public static LinhaRetornoConsulta GetCabecalhoEmLinhaConsulta(IBaseDado dado, IConnection defaultConnection)
        {
            // Each persisted field becomes a RetornoConsulta holding its name, its value and the
            // source object. defaultConnection is dereferenced, so it must not be null.
            LinhaRetornoConsulta retorno = null;
            bool hasPk = false;

                // Faz a unificacao das colunas de retorno com o retorno dos campos de valores principais diferenciando
                Dictionary<Field, object> fieldsPersist = DatabaseUtils.GetFieldsToPersist(dado, defaultConnection.DefaultValues, null);
                if (fieldsPersist != null)
                {
                    retorno = new LinhaRetornoConsulta();
                    foreach (KeyValuePair<Field, object> field in fieldsPersist)
                    {
                        retorno.Add(new RetornoConsulta(field.Key.Name, field.Value, dado));
                        // hasPk becomes true at the first key field with a non-null value and then
                        // stays true. With a composite key A=null, B=5, A gives false and B gives
                        // true, so the row is kept.
                        if (!hasPk && field.Key.IsPK)
                        {
                            hasPk = (field.Value != null);
                        }
                    }
                }
            if (!hasPk)
            {
                // The row is dropped when no fields were returned, when there is no key field, or
                // when every key value is null.
                retorno = null;
            }

            return retorno;
        }

        /// <summary>
        /// Faz os estilos das celulas
        /// </summary>
        /// <param name="gridConsulta"></param>
        /// <param name="tipo"></param>
        /// <param name="e"></param>
        public static void SetEstiloCelulaConsulta(MGrid gridConsulta, TipoEstiloConsulta tipo, DataGridViewCellFormattingEventArgs e)
        {
            // Each case changes only the properties it lists on e.CellStyle. A style value without
            // a case leaves the formatting style as it arrived. A new Font object is created on
            // every call for the Link and Atencao cases.
            switch (tipo)
            {
                case TipoEstiloConsulta.Link:
                    e.CellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                    e.CellStyle.ForeColor = System.Drawing.Color.Blue;
                    break;

                case TipoEstiloConsulta.LetraVermelha:
                    e.CellStyle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
                    break;

                case TipoEstiloConsulta.Desabilitado:
                    e.CellStyle.ForeColor = System.Drawing.Color.FromArgb(115, 115, 115);
                    break;

                case TipoEstiloConsulta.LetraVerde:
                    e.CellStyle.ForeColor = System.Drawing.Color.DarkGreen;
                    break;

                case TipoEstiloConsulta.AzulPadrao1:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
                    break;

                case TipoEstiloConsulta.AzulPadrao2:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(130, 216, 240);
                    break;

                case TipoEstiloConsulta.AzulPadrao3:
                    e.CellStyle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                    break;

                case TipoEstiloConsulta.Verde:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(183, 249, 194);
                    break;

                case TipoEstiloConsulta.Cinza:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
                    break;

                case TipoEstiloConsulta.Amarelo1:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(244, 240, 215);
                    break;

                case TipoEstiloConsulta.Amarelo2:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    break;

                case TipoEstiloConsulta.Vermelho:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
                    break;

                case TipoEstiloConsulta.Roxo:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(217, 193, 230);
                    break;

                case TipoEstiloConsulta.Marrom:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(207, 193, 180);
                    break;

                case TipoEstiloConsulta.Laranja:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(252, 214, 171);
                    break;

                // Both Atencao styles share Amarelo2's background and bold Tahoma; they differ
                // only in text color.
                case TipoEstiloConsulta.AtencaoVermelho:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    e.CellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
                    e.CellStyle.ForeColor = System.Drawing.Color.Red;
                    break;

                case TipoEstiloConsulta.AtencaoAzul:
                    e.CellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    e.CellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
                    e.CellStyle.ForeColor = System.Drawing.Color.Blue;
                    break;
            }

            // The resulting font and colors are copied into the cell's own Style so they stay set
            // beyond this formatting event. RowIndex and ColumnIndex must be non-negative because
            // they index Rows and Cells directly.
            gridConsulta.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = e.CellStyle.Font;
            gridConsulta.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = e.CellStyle.ForeColor;
            gridConsulta.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = e.CellStyle.BackColor;
        }
    }
}
