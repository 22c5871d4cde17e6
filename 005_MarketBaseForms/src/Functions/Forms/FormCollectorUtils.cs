/*
 * Opens modal forms, picking the form class from a type parameter or, for the start form, from a
 * menu path, and gives each form its parameter object before showing it. Each generic method
 * creates the form through Activator, assigns its parameters, blocks in ShowDialog until the form
 * closes, then reads the result and disposes the form. The class keeps no state, so its methods
 * can be called in any order.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.Sistema;
using Market.Lib.Functions;
using System.Drawing;

namespace Market.Base.Forms.Functions.Forms
{
    public class FormCollectorUtils
    {
        public RetornoFrmColetor ShowCapturaCdBarraNivel<T>(ParamsCapturaNivel1Coletor param) where T : frmBaseCollectorCapturaCdBarraNivel1
        {
            RetornoFrmColetor Ret = null;
            // Activator needs a public parameterless constructor on T, and there is no new()
            // constraint, so a missing constructor only fails at run time.
            using (T frm = (T)Activator.CreateInstance(typeof(T)))
            {
                frm.SetParamsForm(param);
                frm.ShowDialog();
                // The result is read inside the using block, before the form is disposed.
                Ret = frm.RetornoForm;
            }
            return Ret;
        }

        public RetornoFrmColetor ShowCadastro<T>(ParamsCadastroColetor param) where T : frmBaseCollectorCadastro
        {
            RetornoFrmColetor Ret = null;
            using (T frm = (T)Activator.CreateInstance(typeof(T)))
            {
                frm.ParamsForm = param;
                frm.ShowDialog();
                Ret = frm.RetornoForm;
            }
            return Ret;
        }

        public RetornoFrmColetor ShowConsulta<T>(ParamsConsultaColetor param) where T : frmBaseCollectorConsulta
        {
            RetornoFrmColetor Ret = null;
            using (T frm = (T)Activator.CreateInstance(typeof(T)))
            {
                frm.ParamsForm = param;
                frm.ShowDialog();
                Ret = frm.RetornoForm;
            }
            return Ret;
        }

        public RetornoFrmColetor Show<T>(ParamsFrmColetor param) where T : frmBaseCollector
        {
            RetornoFrmColetor Ret = null;
            using (T frm = (T)Activator.CreateInstance(typeof(T)))
            {
                frm.ParamsForm = param;
                frm.ShowDialog();
                Ret = frm.RetornoForm;
            }
            return Ret;
        }

        public void ShowFormInicial(ParamsFrmColetor param)
        {
            // Trim makes a whitespace-only path count as empty and reach the exception below; a
            // null MenuForm or a null Form throws before this check.
            if (!param.MenuForm.Form.Trim().Equals(string.Empty))
            {
                Type type = Reflection.GetType<frmBaseCollector>(param.MenuForm.Form);
                if (type == null)
                {
                    throw new Exception("Não foi possível obter o Type do formulário " + param.MenuForm.Form);
                }
                else
                {
                    frmBaseCollector frm = (frmBaseCollector)Activator.CreateInstance(type);
                    if (frm == null)
                    {
                        throw new Exception("Não foi possível criar o formulário " + param.MenuForm.Form);
                    }
                    try
                    {
                        frm.ParamsForm = param;
                        // Unlike Show, this path also sets MenuForm on the form itself.
                        frm.MenuForm = param.MenuForm;
                        frm.ShowDialog();
                    }
                    finally { frm.Dispose(); }
                }
            }
            else
            {
                throw new Exception("Caminho do menu não informado.");
            }
        }

        public RetornoMsgCollector ShowMsg<T>(ParamsMsgColetor param) where T : frmBaseMsgCollector
        {
            // Nenhuma is only the starting value and is replaced by the option the dialog reports
            // once it closes.
            RetornoMsgCollector Ret = RetornoMsgCollector.Nenhuma;
            using (T frm = (T)Activator.CreateInstance(typeof(T)))
            {
                frm.SetParamsForm(param);
                frm.ShowDialog();
                Ret = frm.OpcaoRetorno;
            }
            return Ret;
        }

        public void FormataLabelDescricao(Label lblDescricao)
        {
            // Longer text gets a smaller size: over 28 characters gives 8 pt, 23 to 28 gives 10,
            // 19 to 22 gives 12, and anything shorter gives 14. A 25-character text gets 10.
            float p = lblDescricao.Text.Length > 28 ? 8 : lblDescricao.Text.Length > 22 ? 10 : lblDescricao.Text.Length > 18 ? 12 : 14;
            lblDescricao.Font = new System.Drawing.Font("Tahoma", p, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
