/*
 * Gives every application window per-user, per-menu memory of its size and position, along with
 * permission checks, help pages and automatic setup of data-bound input fields. Assigning MenuForm
 * or loading the form restores the saved state from an XML file keyed by menu code and user login,
 * and closing the form writes it back. Permission checks consult the logged-in user only when a
 * menu is set, the form is not a detail form and permissions are not switched off.
 * carregarPropriedadeDBS walks every control and copies key, required, casing, length, type,
 * format, search and combo settings from the Field and FieldView attributes of the bound item's
 * type.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.SELRANEXCombo.Interface;
using Market.Base.Forms.Componentes.SELRANEXSearch.Interface;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Model.Entity;
using Market.Lib.Attributes;
using Market.Lib.Forms.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.XML;
using Market.Lib.Functions;
using Market.Model.DataBase.Sistema;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Lookup;
using Menu = Market.Model.Entity.Sistema.Menu;

#endregion

namespace Market.Base.Forms.View
{
    [Declare("Formulario", "Base para formulários")]
    public class frmBase : Form
    {
        /// <summary>
        /// When true, both restoring and saving the window state return at once, so the window
        /// keeps its designer size and position.
        /// </summary>
        protected bool inativarRestauracaoEstadoTela;
        private Market.Model.Entity.Sistema.Menu menuForm;
        /// <summary>
        /// Built by restaurarEstadoForm and null until then; salvarEstadoForm skips saving while it
        /// is null, so a window with neither a menu nor being the main window saves nothing.
        /// </summary>
        private WindowState estadoForm;
        /// <summary>Between this window's Activated and its Deactivate.</summary>
        private bool ativa;
        private bool formularioDetalhe;
        /// <summary>
        /// Largest right edge (X plus width) seen by carregarPropriedadeDBS among header-bound
        /// input controls and group boxes. It only grows and is never reset here.
        /// </summary>
        protected int aprovLadoDireito;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Toolbar button linked to this window: light blue while the window is active and back to
        /// the control colour when it is deactivated. When null, both handlers do nothing.
        /// </summary>
        protected ToolStripButton BtnMenuTelaAtiva { get; set; }

        public Market.Model.Entity.Sistema.Menu MenuForm
        {
            get { return menuForm; }
            // Goes through setMenuForm, so assigning a menu also restores that menu's saved window
            // state.
            set { setMenuForm(value); }
        }

        public WindowState EstadoForm
        {
            get { return estadoForm; }
            set { estadoForm = value; }
        }

        /// <summary>
        /// Stores the menu, then restores the window state for it. A null menu is stored without
        /// restoring. Because Load also restores, a menu set before showing the form has its state
        /// applied twice.
        /// </summary>
        protected virtual void setMenuForm(Market.Model.Entity.Sistema.Menu menuForm)
        {
            this.menuForm = menuForm;
            if (MenuForm != null)
            {
                restaurarEstadoForm();
            }
        }

        public bool FormularioDetalhe
        {
            get { return formularioDetalhe; }
            set { formularioDetalhe = value; }
        }

        /// <summary>
        /// These two flags let a subclass keep the saved size or position from being applied. The
        /// values are still saved on close.
        /// </summary>
        protected bool restaurarTamanhoTela = true;
        protected bool restaurarPosicaoTela = true;

        public frmBase()
        {
            InitializeComponent();
        }

        private void frmBase_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so design-time hosting never reads the user's saved state
            // files.
            if (!DesignMode)
            {
                restaurarEstadoForm();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Mono centres the window on its owner here (after Load) without keeping it inside the
            // screen's working area, as .NET does.
            if (StartPosition == FormStartPosition.CenterParent && TopLevel)
            {
                Rectangle area = Screen.FromControl(this).WorkingArea;
                Location = new Point(Math.Max(area.X, Math.Min(Left, area.Right - Width)), Math.Max(area.Y, Math.Min(Top, area.Bottom - Height)));
            }
        }

        protected IConnection getDefaultConnection()
        {
            // Returns null instead of failing when no connection holder is set. getNewConnection
            // has no such check.
            if (DBConnection.Value == null) return null;
            return DBConnection.Value.DefaultConnection;
        }

        protected virtual IConnection getNewConnection()
        {
            return DBConnection.Value.GetNewConnection();
        }

        public virtual void CarregarMenuFormPadrao()
        {
            // Looks up the menu registered for this form's full type name in the user's current
            // module. Only a code above zero counts as found; otherwise, including a null code,
            // MenuForm is left unchanged.
            Market.Model.Entity.Sistema.Menu menu = DBSistema.Menu.GetMenuPadraoForm(GetType().FullName, UsuarioLogado.Value.ModuloSistema);
            if (menu.Codigo > 0)
            {
                MenuForm = menu;
            }
        }

        public void ShowHelpForm(string linkHelp = "")
        {
            // An explicit link wins. With the default empty argument, the menu's LinkHelp is used,
            // and nothing opens when both are empty. Either link is passed as an argument to
            // Internet Explorer.
            if (linkHelp != string.Empty)
            {
                Process.Start("IExplore.exe", linkHelp);
                return;
            }

            if (MenuForm != null && !MenuForm.LinkHelp.Equals(string.Empty))
            {
                Process.Start("IExplore.exe", MenuForm.LinkHelp);
            }
        }

        /// <summary>
        /// When verificaPermissoes says checks don't apply (no menu, a detail form, or permissions
        /// off for the user), every permission is granted. Otherwise the user is asked about this
        /// menu's code.
        /// </summary>
        protected bool Permite(PermissaoMenu permissao)
        {
            if (verificaPermissoes())
            {
                return UsuarioLogado.Value.Permite(MenuForm.Codigo.Value, permissao);
            }
            return true;
        }

        protected virtual bool verificaPermissoes()
        {
            return MenuForm != null && !FormularioDetalhe && !UsuarioLogado.Value.DesativarPermissoes;
        }

        /// <summary>
        /// Unlike Permite, this only asks whether the menu defines a permission of that type, not
        /// whether the user holds it. System users always pass, and a missing menu or permission
        /// list gives false.
        /// </summary>
        protected virtual bool PossuiPermissaoTipo(PermissaoMenu permissao)
        {
            if ((UsuarioLogado.Value as Usuario).Sistema)
            {
                return true;
            }

            if (MenuForm == null || MenuForm.Permissoes == null)
            {
                return false;
            }

            return MenuForm.Permissoes.Exists(element => element.Tipo == permissao);
        }

        protected virtual void restaurarEstadoForm()
        {
            if (inativarRestauracaoEstadoTela)
            {
                return;
            }

            // Picks the state file key. The main window with no menu uses the negated module
            // number, e.g. module 3 gives -3, which keeps it apart from menu codes;
            // CarregarMenuFormPadrao only accepts codes above zero.
            int metaDado=0;
            if (MenuForm == null && this is frmBaseMain && UsuarioLogado.Value != null)
            {
                metaDado = (int)(UsuarioLogado.Value.ModuloSistema) * -1;
            }
            else if (MenuForm != null)
            {
                metaDado = MenuForm.Codigo.Value;
            }else
            {
                return;
            }

            // A fresh state carrying the ID and login is built first because GetFile works out the
            // file path from it. When that file exists, the deserialized object replaces it.
            EstadoForm = new WindowState();
            EstadoForm.ID = metaDado;
            EstadoForm.User = (UsuarioLogado.Value as Usuario).Login;

            if (File.Exists(EstadoForm.GetFile()))
            {
                estadoForm = XMLSerializer.Deserialize<WindowState>(EstadoForm.GetFile());
                // Negative coordinates are clamped to zero, so a window saved off the top or left
                // edge (such as a minimized one) reopens on screen. For example, a saved X of -8
                // becomes 0. After the clamp, the >= 0 test below always holds.
                if (EstadoForm.X < 0) EstadoForm.X = 0;
                if (EstadoForm.Y < 0) EstadoForm.Y = 0;
                if (restaurarPosicaoTela && EstadoForm.X >= 0 && EstadoForm.Y >= 0)
                {
                    Location = new Point(EstadoForm.X, EstadoForm.Y);
                }

                // A width or height of -1 is taken as no saved size, and the designer size stays.
                if (restaurarTamanhoTela && EstadoForm.Width != -1 && EstadoForm.Height != -1)
                {
                    Size = new Size(EstadoForm.Width, EstadoForm.Height);
                }
            }
            else
            {
                // No saved file yet, so the window opens centred on its parent. It gets its first
                // file when it closes.
                StartPosition = FormStartPosition.CenterParent;
            }
        }

        protected virtual void salvarEstadoForm()
        {
            if (inativarRestauracaoEstadoTela || EstadoForm == null)
            {
                return;
            }

            EstadoForm.X = Location.X;
            EstadoForm.Y = Location.Y;
            // A maximized or minimized window saves its RestoreBounds size, so the next opening
            // gets the normal size rather than the maximized one. The position is still taken from
            // Location as it stands.
            if (WindowState == FormWindowState.Normal)
            {
                EstadoForm.Width = Size.Width;
                EstadoForm.Height = Size.Height;
            }
            else
            {
                EstadoForm.Width = RestoreBounds.Size.Width;
                EstadoForm.Height = RestoreBounds.Size.Height;
            }
            // Overwrites the file for this ID and login. The same path is read back in
            // restaurarEstadoForm.
            XMLSerializer.Serialize(EstadoForm, EstadoForm.GetFile());
        }

        /// <summary>
        /// carregarPropriedadeDBS walks the list returned here; the overload below does the same
        /// for any container.
        /// </summary>
        protected List<Control> BaseControls()
        {
            return Controles.GetControles(this);
        }

        protected List<Control> BaseControls(Control containerControl)
        {
            return Controles.GetControles(containerControl);
        }

        protected Control GetNextBaseControl(Control containerControl, int tabIndex)
        {
            return Controles.GetNextControl(containerControl, tabIndex);
        }

        private void frmBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F12 shows the menu code, form name and the menu's Form entry, but only when a
            // menu is set. The form's own KeyDown only sees keys typed in child controls when
            // KeyPreview is on, and it is not set here.
            if (e.KeyCode == Keys.F12 && e.Alt && menuForm != null)
            {
                Msg.Informa("Código Menu: " + menuForm.Codigo + " \nNome Form.: " + this.Name + " \nDiretório: " + menuForm.Form, "", "");
            }
        }

        private void frmBase_Deactivate(object sender, EventArgs e)
        {
            ativa = false;
            if (BtnMenuTelaAtiva != null)
            {
                BtnMenuTelaAtiva.BackColor = SystemColors.Control;
            }
        }

        private void frmBase_Activated(object sender, EventArgs e)
        {
            ativa = true;
            if (BtnMenuTelaAtiva != null)
            {
                BtnMenuTelaAtiva.BackColor = Color.LightBlue;
            }
        }

        private void frmBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The only place the window state is saved, so a window that never closes normally
            // keeps its previous file.
            salvarEstadoForm();

            // The screen that opened this modal one is activated again when it closes. Mono drops the
            // deactivation of that screen (it is disabled while this one is up), so it stays marked
            // active and raises no Activated: it is raised here, once this window has returned.
            frmBase abridor = (Owner ?? Application.OpenForms.Cast<Form>().LastOrDefault(f => f != this && f.Visible)) as frmBase;
            if (Modal && abridor != null && abridor.ativa)
                abridor.BeginInvoke((MethodInvoker)(() => abridor.OnActivated(EventArgs.Empty)));
        }

        /// <summary>
        /// bds must have a current item: its runtime type supplies the Field and FieldView
        /// attributes, read once before the control loop.
        /// </summary>
        protected void carregarPropriedadeDBS(BindingSource bds, BindingSource bdsPrincipalCab)
        {
            List<Field> fields = DatabaseUtils.GetFields<Field>(bds.CurrencyManager.Current.GetType());
            List<FieldView> fieldViews = DatabaseUtils.GetFields<FieldView>(bds.CurrencyManager.Current.GetType());

            foreach (Control control in BaseControls())
            {
                // && binds tighter than ||, so every GroupBox widens aprovLadoDireito regardless
                // of binding, while other controls count only when bound to bdsPrincipalCab.
                if (isControlSELRANEX(control) && controlSELRANEX(control).DataBinding != null && controlSELRANEX(control).BindingSource == bdsPrincipalCab
                    || control is GroupBox)
                {
                    if (control.Location.X + control.Size.Width > aprovLadoDireito)
                    {
                        aprovLadoDireito = control.Location.X + control.Size.Width;
                    }
                }

                // Only controls bound to bds are configured. They are matched to attributes by
                // comparing the property name with the control's binding field.
                if (isControlSELRANEX(control) && controlSELRANEX(control).DataBinding != null && controlSELRANEX(control).BindingSource == bds)
                {
                    foreach (Field field in fields)
                    {
                        if (field.PropertyName.Equals(controlSELRANEX(control).DataBinding.BindingMemberInfo.BindingField))
                        {
                            controlSELRANEX(control).PKey = field.IsPK;
                            controlSELRANEX(control).Obrigatorio = field.NotNull || field.Required;
                            controlSELRANEX(control).SomenteNumeros = field.SomenteNumeros;
                            controlSELRANEX(control).Hint = field.Description;
                            // Casing is reset to Normal first, so a field without a casing rule
                            // clears any casing set in the designer.
                            controlSELRANEX(control).CharacterCasing = CharacterCasing.Normal;
                            if (field.CharCase == FieldCharCase.Upper)
                            {
                                controlSELRANEX(control).CharacterCasing = CharacterCasing.Upper;
                            }
                            else if (field.CharCase == FieldCharCase.Lower)
                            {
                                controlSELRANEX(control).CharacterCasing = CharacterCasing.Lower;
                            }

                            // Sets the input type and maximum length from the field's data type
                            // and size.
                            formatarControle(control, field.DataType, field.Size);

                            if (isControlSELRANEXCombo(control))
                            {
                                // Enum and nullable-enum properties fill the combo from the enum's
                                // own values.
                                if (Reflection.IsNullableEnum(field.PropertyType) ||
                                    Reflection.IsEnum(field.PropertyType, true))
                                {
                                    controleSELRANEXCombo(control).PopulateComboEnum(bds,
                                        controlSELRANEX(control).DataBinding.BindingMemberInfo.BindingField,
                                        field.PropertyType);
                                }
                            }
                        }
                    }

                    // The FieldView pass runs after the Field pass, so where both set the same
                    // property (such as Obrigatorio or Hint), the view's value wins or fills in.
                    foreach (FieldView fieldView in fieldViews)
                    {
                        if (fieldView.PropertyName.Equals(controlSELRANEX(control).DataBinding.BindingMemberInfo.BindingField))
                        {
                            controlSELRANEX(control).AtributoSomenteLeitura = fieldView.ReadOnly;

                            // Only a view with no underlying Field supplies type, size and
                            // required here; otherwise the Field pass has already set them.
                            if (fieldView.Field == null)
                            {
                                formatarControle(control, fieldView.DataType, fieldView.Size);
                                controlSELRANEX(control).Obrigatorio = fieldView.Required;
                            }

                            controlSELRANEX(control).DisplayFormat = fieldView.GetDisplayFormatDefault(fieldView.DataType,
                                fieldView.Domain);

                            if (isControlSELRANEXSearch(control))
                            {
                                // A query form already set on the control is kept. Only an empty
                                // one is filled from DicionarioConsultaPadrao by the view's
                                // TypeConsulta.
                                if (controlSELRANEXSearch(control).TypeFrmConsulta == null)
                                {
                                    controlSELRANEXSearch(control).TypeFrmConsulta =
                                        DicionarioConsultaPadrao.GetTypeFrmConsulta(fieldView.TypeConsulta);
                                }

                                // An explicit CampoRetorno wins. Without one, search controls that
                                // are not lookups return the Field's Name, and lookups keep their
                                // own setting.
                                if (fieldView.CampoRetorno != null && fieldView.CampoRetorno != string.Empty)
                                {
                                    controlSELRANEXSearch(control).CampoRetorno = fieldView.CampoRetorno;
                                }
                                else if (!isControlSELRANEXLookup(control) && fieldView.Field != null)
                                {
                                    controlSELRANEXSearch(control).CampoRetorno = fieldView.Field.Name;
                                }
                            }

                            if (isControlSELRANEXCombo(control) && fieldView.DataSourceCombo != null)
                            {
                                controleSELRANEXCombo(control).PopulateCombo(bds,
                                    controlSELRANEX(control).DataBinding.BindingMemberInfo.BindingField,
                                    fieldView.DataSourceCombo,
                                    dataSourceComboFiltro: fieldView.DataSourceComboFiltro,
                                    dataSourceComboOrder: fieldView.DataSourceComboOrder);
                            }

                            // A description taken from the Field pass is kept. The view's
                            // description only fills a hint that is still empty.
                            if (controlSELRANEX(control).Hint.Equals(string.Empty))
                            {
                                controlSELRANEX(control).Hint = fieldView.Description;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These wrappers only forward to Controles, letting subclasses test and cast controls
        /// without naming that class.
        /// </summary>
        protected bool isControlSELRANEX(Control control)
        {
            return Controles.IsControlSELRANEX(control);
        }

        protected bool isControlSELRANEXCombo(Control control)
        {
            return Controles.IsControlSELRANEXCombo(control);
        }

        protected bool isControlSELRANEXSearch(Control control)
        {
            return Controles.IsControlSELRANEXSearch(control);
        }

        protected bool isControlSELRANEXLookup(Control control)
        {
            return Controles.IsControlSELRANEXLookup(control);
        }

        protected bool isControlSELRANEXButton(Control control)
        {
            return Controles.IsControlSELRANEXButton(control);
        }

        protected IMKTComboRepository controleSELRANEXCombo(Control control)
        {
            return Controles.ControlSELRANEXCombo(control);
        }

        protected IMKTSearchRepository controlSELRANEXSearch(Control control)
        {
            return Controles.ControlSELRANEXSearch(control);
        }

        protected IMKTRepository controlSELRANEX(Control control)
        {
            return Controles.ControlSELRANEX(control);
        }

        protected IMKTLookupRepository controlSELRANEXLookup(Control control)
        {
            return Controles.ControlSELRANEXLookup(control);
        }

        /// <summary>
        /// Starts every control as text and sets MaxTextLength only for a positive size, so 0 keeps
        /// the current limit. Numeric, Decimal and Double become Decimal, and Int32, SmallInt and
        /// Int64 become Numerico; other types stay text. For example, Decimal with size 15 gives a
        /// Decimal control limited to 15 characters.
        /// </summary>
        protected void formatarControle(Control control, DataType dateType, int size)
        {
            controlSELRANEX(control).Tipo = MRepository.TipoDado.Texto;

            if (size > 0)
            {
                controlSELRANEX(control).MaxTextLength = size;
            }

            switch (dateType)
            {
                case DataType.Numeric:
                    controlSELRANEX(control).Tipo = MRepository.TipoDado.Decimal;
                    break;

                case DataType.Decimal:
                    controlSELRANEX(control).Tipo = MRepository.TipoDado.Decimal;
                    break;

                case DataType.Double:
                    controlSELRANEX(control).Tipo = MRepository.TipoDado.Decimal;
                    break;

                case DataType.Integer:
                    controlSELRANEX(control).Tipo = MRepository.TipoDado.Numerico;
                    break;

                case DataType.SmallInt:
                    controlSELRANEX(control).Tipo = MRepository.TipoDado.Numerico;
                    break;

                case DataType.BigInt:
                    controlSELRANEX(control).Tipo = MRepository.TipoDado.Numerico;
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 283);
            this.Name = "frmBase";
            this.Text = "frmBase";
            this.Activated += new System.EventHandler(this.frmBase_Activated);
            this.Deactivate += new System.EventHandler(this.frmBase_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBase_FormClosed);
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBase_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
