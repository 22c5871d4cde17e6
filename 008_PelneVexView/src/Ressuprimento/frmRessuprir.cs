using System;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Ressuprimento;
using Market.Model.Business.Entity.WMS.Ressuprimento;
using Market.Base.Forms.Functions;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Business;
using Market.Model.Entity;
using PelneVex.Controller;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions.Forms;

namespace PelneVex.View.Ressuprimento
{
    public partial class frmRessuprir : frmBaseCollector
    {
        /// <summary>
        /// Guards against running the loop twice if Load fires again while the child screens are
        /// open.
        /// </summary>
        bool iniciadoRessuprimento = false;

        public frmRessuprir()
        {
            InitializeComponent();          
        }

        private void frmRessuprir_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                ressuprir();
            }

        }

        /// <summary>
        /// Asks the server for the operator's next pallet, one at a time, and shows each one. The
        /// loop keeps going while each pallet screen returns Concluir. It stops when the server has no
        /// pallet left or the operator leaves a screen any other way. This form always closes
        /// afterwards.
        /// </summary>
        private void ressuprir()
        {
            if(iniciadoRessuprimento)
            {
                return;
            }

            iniciadoRessuprimento = true;

            RessuprirPalete rPalete = null;

            do
            {
                rPalete = BusinessRessuprirPalete.GetRessuprirPaleteOperador(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value, ((Usuario)Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value).Codigo.Value, this.getDefaultConnection());

                // A null result means no pallet is left for this operator in this depot.
                if (rPalete == null)
                {
                    MsgC.Informa("CONCLUÍDO", "Todos os paletes do ressuprimento foram coletados");
                    break;
                }

                this.RetornoForm = MWMS.ShowFrm.RessuprirPalete(rPalete);

            } while (RetornoForm.Tipo == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Concluir);

            this.Close();

        }
    }
}
