/*
 * Offers a context menu of quick dates and period presets for a date-range input. Each item click
 * becomes one call on the IMKTComponentDateFinal the menu was built with. The menu computes no
 * dates itself; what each preset sets is decided by the target's Set methods and by Limpar.
 * InitializeComponent builds the items and wires every handler, and Dispose releases all of them,
 * including those held only inside submenus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXDate.Interface;

namespace Market.Base.Forms.Componentes.SELRANEXDate
{
	[ToolboxItem(false)]
	public class MMenuTextBoxDateFinal : ContextMenuStrip
	{
        /// <summary>
        /// The target of every handler; it is set once in the constructor and never replaced, so
        /// one menu serves one target.
        /// </summary>
        private IMKTComponentDateFinal mTextBoxDateFinal;

        private ToolStripMenuItem ontemToolStripMenuItem;
        private ToolStripMenuItem hojeToolStripMenuItem;
        private ToolStripMenuItem amanhaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem inicioDaSemanaAteHojeToolStripMenuItem;
        private ToolStripMenuItem inicioDoMesAteHojeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem InicioDoAnoAteHojeToolStripMenuItem;
        /// <summary>
        /// The Semana, Mês and Ano items only open submenus and have no click handler; their three
        /// children carry the actions.
        /// </summary>
        private ToolStripMenuItem semanaToolStripMenuItem;
        private ToolStripMenuItem semanaPassadaToolStripMenuItem;
        private ToolStripMenuItem semanaAtualToolStripMenuItem;
        private ToolStripMenuItem semanaProximaToolStripMenuItem;
        private ToolStripMenuItem mesToolStripMenuItem;
        private ToolStripMenuItem mesPassadoToolStripMenuItem;
        private ToolStripMenuItem mesAtualToolStripMenuItem;
        private ToolStripMenuItem mesProximoToolStripMenuItem;
        private ToolStripMenuItem anoToolStripMenuItem;
        private ToolStripMenuItem anoPassadoToolStripMenuItem;
        private ToolStripMenuItem anoAtualToolStripMenuItem;
        private ToolStripMenuItem anoProximoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem limparPeriodoToolStripMenuItem;

		/// <summary>
		/// InitializeComponent runs before the target is stored, which does no harm because
		/// handlers fire only on later clicks.
		/// </summary>
		public MMenuTextBoxDateFinal(IMKTComponentDateFinal mTextBoxDateFinal)
		{
			InitializeComponent();
			this.mTextBoxDateFinal = mTextBoxDateFinal;
		}

		/// <summary>
		/// Each handler ignores sender and event data and forwards to exactly one target method,
		/// with no arguments.
		/// </summary>
		private void ontemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mTextBoxDateFinal.SetOntem();
		}

		private void hojeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mTextBoxDateFinal.SetHoje();
		}

		private void amanhaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mTextBoxDateFinal.SetAmanha();
		}

		private void inicioDaSemanaAteHojeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mTextBoxDateFinal.SetInicioSemanaAteHoje();
		}

		private void inicioDoMesAteHojeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mTextBoxDateFinal.SetInicioMesAteHoje();
		}

		private void InicioDoAnoAteHojeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mTextBoxDateFinal.SetInicioAnoAteHoje();
		}

		private void semanaPassadaToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetSemanaPassada();
        }

		private void semanaAtualToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetSemanaAtual();
        }

		private void semanaProximaToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetSemanaProxima();
        }

		private void mesPassadoToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetMesPassado();
        }

		private void mesAtualToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetMesAtual();
        }

		private void mesProximoToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetMesProximo();
        }

		private void anoPassadoToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetAnoPassado();
        }

		private void anoAtualToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetAnoAtual();
        }

		private void anoProximoToolStripMenuItem_Click(object sender, EventArgs e)
		{
            mTextBoxDateFinal.SetAnoProximo();
        }

        private void limparPeriodoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mTextBoxDateFinal.Limpar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Listed one by one because the week, month and year sub-items sit in submenu
                // DropDownItems, not in this strip's Items. Null entries are skipped, so a partly
                // built menu can still be disposed.
                ToolStripItem[] itens = new ToolStripItem[]
                {
                    ontemToolStripMenuItem, hojeToolStripMenuItem, amanhaToolStripMenuItem, toolStripSeparator1,
                    inicioDaSemanaAteHojeToolStripMenuItem, inicioDoMesAteHojeToolStripMenuItem, toolStripSeparator2,
                    InicioDoAnoAteHojeToolStripMenuItem, semanaToolStripMenuItem, semanaPassadaToolStripMenuItem,
                    semanaAtualToolStripMenuItem, semanaProximaToolStripMenuItem, mesToolStripMenuItem,
                    mesPassadoToolStripMenuItem, mesAtualToolStripMenuItem, mesProximoToolStripMenuItem,
                    anoToolStripMenuItem, anoPassadoToolStripMenuItem, anoAtualToolStripMenuItem,
                    anoProximoToolStripMenuItem, toolStripSeparator4, limparPeriodoToolStripMenuItem
                };
                foreach (ToolStripItem item in itens)
                    if (item != null)
                        item.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top level holds Ontem, Hoje and Amanhã, a separator, the three to-date ranges, a
        /// separator, the Semana, Mês and Ano submenus, and a last separator before Limpar período.
        /// In Items, the year-to-date entry comes before toolStripSeparator2, unlike the field
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            ontemToolStripMenuItem = new ToolStripMenuItem();
            hojeToolStripMenuItem = new ToolStripMenuItem();
            amanhaToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            inicioDaSemanaAteHojeToolStripMenuItem = new ToolStripMenuItem();
            inicioDoMesAteHojeToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            InicioDoAnoAteHojeToolStripMenuItem = new ToolStripMenuItem();
            semanaToolStripMenuItem = new ToolStripMenuItem();
            semanaPassadaToolStripMenuItem = new ToolStripMenuItem();
            semanaAtualToolStripMenuItem = new ToolStripMenuItem();
            semanaProximaToolStripMenuItem = new ToolStripMenuItem();
            mesToolStripMenuItem = new ToolStripMenuItem();
            mesPassadoToolStripMenuItem = new ToolStripMenuItem();
            mesAtualToolStripMenuItem = new ToolStripMenuItem();
            mesProximoToolStripMenuItem = new ToolStripMenuItem();
            anoToolStripMenuItem = new ToolStripMenuItem();
            anoPassadoToolStripMenuItem = new ToolStripMenuItem();
            anoAtualToolStripMenuItem = new ToolStripMenuItem();
            anoProximoToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            limparPeriodoToolStripMenuItem = new ToolStripMenuItem();
            SuspendLayout();

            Items.AddRange(new ToolStripItem[] {
                ontemToolStripMenuItem,
                hojeToolStripMenuItem,
                amanhaToolStripMenuItem,
                toolStripSeparator1,
                inicioDaSemanaAteHojeToolStripMenuItem,
                inicioDoMesAteHojeToolStripMenuItem,
                InicioDoAnoAteHojeToolStripMenuItem,
                toolStripSeparator2,
                semanaToolStripMenuItem,
                mesToolStripMenuItem,
                anoToolStripMenuItem,
                toolStripSeparator4,
                limparPeriodoToolStripMenuItem });

            ontemToolStripMenuItem.Text = "Ontem";
            ontemToolStripMenuItem.Click += new EventHandler(ontemToolStripMenuItem_Click);

            hojeToolStripMenuItem.Text = "Hoje";
            hojeToolStripMenuItem.Click += new EventHandler(hojeToolStripMenuItem_Click);

            amanhaToolStripMenuItem.Text = "Amanhã";
            amanhaToolStripMenuItem.Click += new EventHandler(amanhaToolStripMenuItem_Click);

            inicioDaSemanaAteHojeToolStripMenuItem.Text = "Início da semana até hoje";
            inicioDaSemanaAteHojeToolStripMenuItem.Click += new EventHandler(inicioDaSemanaAteHojeToolStripMenuItem_Click);

            inicioDoMesAteHojeToolStripMenuItem.Text = "Início do mês até hoje";
            inicioDoMesAteHojeToolStripMenuItem.Click += new EventHandler(inicioDoMesAteHojeToolStripMenuItem_Click);

            InicioDoAnoAteHojeToolStripMenuItem.Text = "Início do ano até hoje";
            InicioDoAnoAteHojeToolStripMenuItem.Click += new EventHandler(InicioDoAnoAteHojeToolStripMenuItem_Click);

            semanaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                semanaPassadaToolStripMenuItem,
                semanaAtualToolStripMenuItem,
                semanaProximaToolStripMenuItem });
            semanaToolStripMenuItem.Text = "Semana";

            semanaPassadaToolStripMenuItem.Text = "Passada";
            semanaPassadaToolStripMenuItem.Click += new EventHandler(semanaPassadaToolStripMenuItem_Click);

            semanaAtualToolStripMenuItem.Text = "Atual";
            semanaAtualToolStripMenuItem.Click += new EventHandler(semanaAtualToolStripMenuItem_Click);

            semanaProximaToolStripMenuItem.Text = "Próxima";
            semanaProximaToolStripMenuItem.Click += new EventHandler(semanaProximaToolStripMenuItem_Click);

            mesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                mesPassadoToolStripMenuItem,
                mesAtualToolStripMenuItem,
                mesProximoToolStripMenuItem });
            mesToolStripMenuItem.Text = "Mês";

            mesPassadoToolStripMenuItem.Text = "Passado";
            mesPassadoToolStripMenuItem.Click += new EventHandler(mesPassadoToolStripMenuItem_Click);

            mesAtualToolStripMenuItem.Text = "Atual";
            mesAtualToolStripMenuItem.Click += new EventHandler(mesAtualToolStripMenuItem_Click);

            mesProximoToolStripMenuItem.Text = "Próximo";
            mesProximoToolStripMenuItem.Click += new EventHandler(mesProximoToolStripMenuItem_Click);

            anoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                anoPassadoToolStripMenuItem,
                anoAtualToolStripMenuItem,
                anoProximoToolStripMenuItem });
            anoToolStripMenuItem.Text = "Ano";

            anoPassadoToolStripMenuItem.Text = "Passado";
            anoPassadoToolStripMenuItem.Click += new EventHandler(anoPassadoToolStripMenuItem_Click);

            anoAtualToolStripMenuItem.Text = "Atual";
            anoAtualToolStripMenuItem.Click += new EventHandler(anoAtualToolStripMenuItem_Click);

            anoProximoToolStripMenuItem.Text = "Próximo";
            anoProximoToolStripMenuItem.Click += new EventHandler(anoProximoToolStripMenuItem_Click);

            limparPeriodoToolStripMenuItem.Text = "Limpar período";
            limparPeriodoToolStripMenuItem.Click += new EventHandler(limparPeriodoToolStripMenuItem_Click);

            ResumeLayout(false);
        }

    }
}
