using System;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions.Forms;

namespace Market.Base.Forms.ViewCollector
{
    /// <summary>
    /// Mensagem do coletor: título e ícone conforme o TipoMsg, o texto da mensagem e um botão
    /// para cada opção informada (Opcao1 a Opcao3). O botão escolhido fica em OpcaoRetorno; Esc
    /// fecha sem opção (Nenhuma).
    /// </summary>
    public class frmBaseMsgCollector : frmBaseCollector
    {
        private const int ALTURA_BOTAO = 27;
        private const int ESPACO = 4;

        protected Panel pnlTopo;
        protected PictureBox picIcone;
        protected Label lblTitulo;
        protected Label lblMensagem;
        protected MButton btnOpcao1;
        protected MButton btnOpcao2;
        protected MButton btnOpcao3;

        public RetornoMsgCollector OpcaoRetorno { get; protected set; }

        public frmBaseMsgCollector()
        {
            OpcaoRetorno = RetornoMsgCollector.Nenhuma;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;

            pnlTopo = new Panel();
            pnlTopo.Dock = DockStyle.Top;
            pnlTopo.Height = 40;
            pnlTopo.BackColor = Color.FromArgb(192, 255, 255);

            picIcone = new PictureBox();
            picIcone.Location = new Point(ESPACO, ESPACO);
            picIcone.Size = new Size(32, 32);
            picIcone.SizeMode = PictureBoxSizeMode.StretchImage;

            lblTitulo = new Label();
            lblTitulo.Location = new Point(40, 0);
            lblTitulo.Size = new Size(195, 40);
            lblTitulo.TextAlign = ContentAlignment.MiddleLeft;
            lblTitulo.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            lblTitulo.Name = "lblTitulo";

            pnlTopo.Controls.Add(picIcone);
            pnlTopo.Controls.Add(lblTitulo);

            lblMensagem = new Label();
            lblMensagem.Location = new Point(ESPACO, 44);
            lblMensagem.Size = new Size(231, 100);
            lblMensagem.TextAlign = ContentAlignment.MiddleCenter;
            lblMensagem.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblMensagem.Name = "lblMensagem";

            btnOpcao1 = criarBotao("btnOpcao1", RetornoMsgCollector.Opcao1);
            btnOpcao2 = criarBotao("btnOpcao2", RetornoMsgCollector.Opcao2);
            btnOpcao3 = criarBotao("btnOpcao3", RetornoMsgCollector.Opcao3);

            Controls.Add(lblMensagem);
            Controls.Add(pnlTopo);
            KeyDown += frmBaseMsgCollector_KeyDown;
        }

        private MButton criarBotao(string nome, RetornoMsgCollector opcao)
        {
            MButton btn = new MButton();
            btn.Name = nome;
            btn.Visible = false;
            btn.ImageAlign = ContentAlignment.MiddleLeft;
            btn.Click += (s, e) =>
            {
                OpcaoRetorno = opcao;
                Close();
            };
            Controls.Add(btn);
            return btn;
        }

        public virtual void SetParamsForm(ParamsMsgColetor param)
        {
            ParamsForm = param;
            Text = param.Titulo;
            lblTitulo.Text = param.Titulo;
            lblMensagem.Text = param.Mensagem;
            picIcone.Image = getIcone(param.Tipo).ToBitmap();

            // Os botões ficam empilhados no rodapé, na ordem das opções, e a mensagem ocupa o
            // espaço que sobra entre o título e eles.
            MButton[] botoes = { btnOpcao1, btnOpcao2, btnOpcao3 };
            string[] textos = { param.Opcao1, param.Opcao2, param.Opcao3 };
            RepositoryMButton.TipoBtn[] tipos = { param.TipoOpcao1, param.TipoOpcao2, param.TipoOpcao3 };

            for (int i = 0; i < botoes.Length; i++)
                botoes[i].Visible = !string.IsNullOrEmpty(textos[i]);

            for (int i = 0; i < botoes.Length; i++)
            {
                if (string.IsNullOrEmpty(textos[i])) continue;
                botoes[i].SELRANEXButton.Tipo = tipos[i];
                botoes[i].Text = textos[i];
                botoes[i].TabIndex = i;
            }
            posicionarBotoes();
            ActiveControl = !string.IsNullOrEmpty(textos[0]) ? btnOpcao1 : null;
        }

        /// <summary>
        /// Runs again once the collector base has given the window its size on Load (under Mono the
        /// client area is still the auto-scaled one when SetParamsForm runs).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            posicionarBotoes();
        }

        private void posicionarBotoes()
        {
            MButton[] botoes = { btnOpcao1, btnOpcao2, btnOpcao3 };
            int visiveis = Array.FindAll(botoes, b => b.Visible).Length;
            int top = ClientSize.Height - visiveis * (ALTURA_BOTAO + ESPACO);
            foreach (MButton botao in botoes)
            {
                if (!botao.Visible) continue;
                botao.Bounds = new Rectangle(ESPACO, top, ClientSize.Width - 2 * ESPACO, ALTURA_BOTAO);
                top += ALTURA_BOTAO + ESPACO;
            }
            lblMensagem.Height = ClientSize.Height - visiveis * (ALTURA_BOTAO + ESPACO) - lblMensagem.Top - ESPACO;
        }

        private static Icon getIcone(TipoMsg tipo)
        {
            switch (tipo)
            {
                case TipoMsg.Confirmacao: return SystemIcons.Question;
                case TipoMsg.Alerta: return SystemIcons.Warning;
                case TipoMsg.Erro: return SystemIcons.Error;
                default: return SystemIcons.Information;
            }
        }

        private void frmBaseMsgCollector_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.Handled = true;
            }
        }
    }
}
