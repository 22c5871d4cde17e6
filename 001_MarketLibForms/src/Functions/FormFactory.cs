/*
 * Finds an open form by its type, or creates and shows one; the string overloads first resolve a
 * form type from its full name. Show looks for an open instance before creating a new one, so
 * repeated Show calls for a type bring back the same open window.
 */
using Market.Lib.Functions;
using System;
using System.Windows.Forms;

namespace Market.Lib.Forms.Functions
{
    public static class FormFactory
    {
        /// <summary>
        /// Localiza uma instancia de um form aberto pelo SO.
        /// </summary>
        /// <param name="frmType">A classe do formulário a ser verificado.</param>
        /// <returns>Retorna uma instancia caso o mesmo esteja aberto.</returns>
        public static Form GetInstance(Type frmType)
        {            
            // Matches the exact type only, so an open subclass of frmType is not found, and a null
            // frmType matches nothing and yields null.
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.GetType().Equals(frmType))
                {
                    return fm;
                }
            }

            return null;
        }

        /// <summary>
        /// Verifica se um formulário esta aberto no sistema.
        /// </summary>
        /// <param name="fullName">O nome completo do formulário.</param>
        /// <returns>Caso o formulário esteja aberto retorna a sua instancia.</returns>
        public static Form GetInstance(string fullName)
        {
            // The type that Reflection.GetType returns is passed on unchanged; if it is null, the
            // result is null.
            return GetInstance(Reflection.GetType<Form>(fullName));
        }

        /// <summary>
        /// Cria e exibe um formulário.
        /// </summary>
        /// <param name="frmType">A classe do formulário que deseja exibir.</param>
        /// <param name="mdiParent">O formulário parente que estará contendo o formulário que será exibido.</param>
        /// <returns></returns>
        public static Form Show(Type frmType, Form mdiParent = null, bool dialog = false)
        {
            if(frmType == null)
            {
                return null;
            }

            // An already open instance keeps its existing MdiParent; mdiParent applies only to a
            // newly created form.
            Form fm = FormFactory.GetInstance(frmType);
            if(fm == null || (dialog && fm.Visible))
            {
                // frmType needs a public parameterless constructor, or Activator throws.
                fm = (Form)Activator.CreateInstance(frmType);
                fm.MdiParent = mdiParent;                 //Configura para o form fica dentro do form pai selecionado.
            }

            if(dialog)
            {
                // Blocks until the form closes, then returns the closed form.
                fm.ShowDialog();                          //Exibe do formulário como dialog.
            }
            else
            {
                fm.Show();                                //Exibe do formulário.
                fm.BringToFront();                        //Apresenta formulario para frente de todos.
            }
          
            return fm;
        }

        public static Form Show(string fullName, Form mdiParent = null)
        {
            // dialog stays false, so this overload always shows the form modelessly.
            return Show(Reflection.GetType<Form>(fullName), mdiParent);
        }

        public static Form ShowDialog(string fullName)
        {
            return Show(Reflection.GetType<Form>(fullName), null, true);
        }

        public static MdiClient GetMdiClientWindow(Form form)
        {
            // Looks only at the form's direct controls and returns the first MdiClient, or null
            // when the form is not an MDI container.
            foreach (Control obj in form.Controls)
            {
                if (obj is MdiClient)
                {
                    return (MdiClient)obj;
                }
            }

            return null;
        }
    }
}
