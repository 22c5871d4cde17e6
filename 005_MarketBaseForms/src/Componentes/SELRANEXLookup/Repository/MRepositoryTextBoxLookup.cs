using System;
using System.ComponentModel;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.SELRANEXLookup;
using Market.Lib.Forms.Functions;
using Market.Model.Entity;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup;

namespace Market.Base.Forms.Componentes.SELRANEXLookup.Repository
{
    /// <summary>
    /// Keeps the key found by the last lookup and drives the description text of the owning
    /// MTextBoxLookup, which must be assigned before any member that touches LookupTexto or
    /// WidthLookup is used.
    /// </summary>
    public class MRepositoryTextBoxLookup : MRepository, IMKTLookupRepository
    {
        /// <summary>
        /// Aramazena o valor da chave estrageira do lookup por ser
        /// uma propriedade que pode ser salva no objeto vinculado
        /// utiliza-se o "IAuxFields.AddFieldAux()"
        /// </summary>
        private string valorLookup = string.Empty;

        /// <summary>
        /// Mantém a largura do campo com o nome privado
        /// </summary>
        private int widthLookup = 300;

        /// <summary>
        /// Retorna o componente de TextBox pessoalizado.
        /// </summary>
        private MTextBoxLookup mTextBoxRepository;

        /// <summary>
        /// Indica quando esta executando o lookup
        /// </summary>
        private bool executandoLookup = false;

        /// <summary>
        /// Construtor necessário para suporte ao Windows Forms Designer
        /// </summary>
        public MRepositoryTextBoxLookup()
        {
        }

        /// <summary>
        /// Retorna o controle de TextBox do repositório.
        /// Não exibe a proprieadade no Properties.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MTextBoxLookup MTextBoxLookupRepository
        {
            get { return mTextBoxRepository; }
            set { mTextBoxRepository = value; }
        }

        /// <summary>
        /// Retorna a chave estrageira do lookup
        /// </summary>
        public string ValorLookup
        {
            get { return this.valorLookup; }
        }

        /// <summary>
        /// Conteúdo da descrição do lookup
        /// </summary>
        [Description("Conteúdo da descrição do lookup")]
        public string LookupTexto
        {
            get { return MTextBoxLookupRepository.LookupTexto; }
            set { MTextBoxLookupRepository.LookupTexto = value; }
        }

        /// <summary>
        /// Retorna se o conteúdo do lookup é valido 
        /// true -> vazio ou valido
        /// false -> Não Localizado
        /// </summary>
        [Description("Retorna se o conteúdo do lookup é valido")]
        public bool Valido
        {
            // True for an empty description or any text other than the not-found marker.
            get { return (this.LookupTexto == string.Empty || this.LookupTexto != "(NÃO LOCALIZADO)"); }
        }

        /// <summary>
        /// Largura do componente que mostra a descrição do lookup
        /// </summary>
        [Description("Largura do componente que mostra a descrição do lookup")]
        public int WidthLookup
        {
            set { 
                this.widthLookup = value;
                // Setting the width before MTextBoxLookupRepository is assigned would throw here.
                this.MTextBoxLookupRepository.RefreshWidthDsLookup();
            }
            get { return this.widthLookup; }
        }

        /// <summary>
        /// Executa a consulta do lookup
        /// </summary>
        public void ExecutaLookup(ILookup lookup, string valorDigitado)
        {
            if (lookup == null)
                return;

            try
            {
                // While this flag is set, external AtualizaDsLookup calls are ignored so they
                // cannot overwrite the description mid-lookup; finally always clears it, even on
                // exceptions.
                this.executandoLookup = true; //indica que esta sendo executado o lookup
                bool modified = false;

                this.MTextBoxLookupRepository.RegistraEventoLookup(lookup);

                // Previous key and description are captured for the LookupChanged notification.
                String lookupValorAnterior = this.valorLookup;
                string lookupTextoAnterior = this.LookupTexto;

                //Campo branco/vazio
                if (valorDigitado == string.Empty)
                {
                    ((IMappedLookup)lookup).NotifyBeforeLookupChanged(valorDigitado, false);
                    
                    ((IMappedLookup)lookup).Limpar(); //Zera o lookup
                    
                    this.LookupTexto = string.Empty; //Zera a descrição do lookup.

                    ((IMappedLookup)lookup).NotifyLookupChanged(lookupValorAnterior, lookupTextoAnterior, false);
                }
                else if(!this.valorLookup.Equals(valorDigitado))
                {
                    ((IMappedLookup)lookup).NotifyBeforeLookupChanged(valorDigitado, false);

                    // Lookup runs only when the typed value differs from the stored key; the same
                    // code again triggers no load and no change events.
                    bool cancel = false;

                    //Permite ao desenvolvedor escolher o valor do lookup no override do Lookup da tabela.
                    LookupChangingEventArgs result = this.MTextBoxLookupRepository.OnLookupChangingEvent(lookup, valorDigitado);
                    if (result != null)
                    {
                        // Listeners may replace the lookup object; everything after this uses the
                        // replacement.
                        lookup = result.LookupObj;
                        cancel = result.Cancel;
                        if (cancel)
                        {
                            if (((IMappedLookup)lookup).Vazio)
                                this.LookupTexto = "(NÃO LOCALIZADO)";
                            else
                                this.LookupTexto = lookup.DsLookup;
                        }
                    }
                    
                    if (!cancel)
                    {
                        bool canExecuteLookup = true;
                        // SetLookup can veto loading via canExecuteLookup, leaving the description
                        // as it was.
                        lookup.SetLookup(this, valorDigitado, ref canExecuteLookup);
                    
                        if (canExecuteLookup)
                        {
                            // A failed Load clears the lookup and shows the not-found marker.
                            if (lookup.Load())
                                this.LookupTexto = lookup.DsLookup;
                            else
                            {
                                ((IMappedLookup)lookup).Limpar(); //Zera o lookup
                                this.LookupTexto = "(NÃO LOCALIZADO)";
                            }
                        }
                    }

                    modified = true;
                }

                //atualiza o valor da chave estrageira
                this.valorLookup = lookup.ToString();

                // zerando o campo quando o valor eh vazio
                if (lookup.ToString().Equals(string.Empty))
                {
                    // The key always mirrors the lookup, so an empty lookup also clears the
                    // description.
                    this.LookupTexto = string.Empty;
                }

                // Any typed text with no description is marked not found, even when the value did
                // not change.
                if (this.MTextBoxLookupRepository.Text != string.Empty)
                {
                    //codigo digitado nao existe no banco
                    if ((lookup.DsLookup ?? string.Empty) == string.Empty)
                        this.LookupTexto = "(NÃO LOCALIZADO)";
                }

                // Only a changed value notifies here; the empty branch already notified above.
                if (modified)
                {
                    ((IMappedLookup)lookup).NotifyLookupChanged(lookupValorAnterior, lookupTextoAnterior, false);
                }
                
            }
            finally
            {
                //Indica que foi executado o Lookup.
                this.executandoLookup = false; 
            }

        }

        /// <summary>
        /// Atualiza a descrição do Lookup, conforme o conteúdo da Lookup, sendo este da chave estrageira ou da descrição
        /// </summary>
        public void AtualizaDsLookup(ILookup lookup, bool processoInterno = false)
        {
            // Internal calls from onLookupChangedEvent pass processoInterno so they get through
            // during a lookup.
            if ((this.executandoLookup) && (!processoInterno))
                return;

            if ((lookup == null) || (lookup.ToString() == string.Empty))
            {
                this.valorLookup = string.Empty;
                this.LookupTexto = string.Empty;

                if (this.MTextBoxLookupRepository.Text != string.Empty)
                {
                    this.LookupTexto = "(NÃO LOCALIZADO)";
                    // Return keeps the marker from being cleared; the key is already empty.
                    return;
                }
            }
            
            //Se digitar manualmente no dbgrid atualiza a chave estrageira
            //Para manter tudo no mesmo codigo da o List e manda a lookup o codigo de barras.
            else  
            {
                // Adopts the lookup's key only when nothing is stored and the lookup has both key
                // and description, such as a value set directly in a grid.
                if ((this.valorLookup == string.Empty) && (this.LookupTexto == string.Empty) && (lookup.ToString() != string.Empty) && (lookup.DsLookup != string.Empty))
                    this.valorLookup = lookup.ToString(); 

                this.LookupTexto = lookup.DsLookup;

                if (this.MTextBoxLookupRepository.Text != string.Empty)
                {
                    //codigo digitado nao existe no banco
                    if ((lookup.DsLookup ?? string.Empty) == string.Empty)
                        this.LookupTexto = "(NÃO LOCALIZADO)";
                }
            }
        }
    }
}
