/*
 * Opens the collector screen for each warehouse step and returns that screen's RetornoFrmColetor.
 * The steps are registration, blind conference, cross-docking, addressing, storage, picking,
 * replenishment, loading, inventory, transfer and ERP movements. Each method fills a parameter
 * object and passes it to one of FormUtils.Collector's Show, ShowCadastro, ShowConsulta or
 * ShowCapturaCdBarraNivel calls. ShowCadastro calls carry the record in DadoCadastro with Tipo set
 * to Incluir or Alterar, and most ShowConsulta calls carry the parent record in DadoMestre.
 * Capture calls describe one or two header levels, each with a sigla, a display text and the
 * level's object, plus any extra context in Obj. The class holds no state; the only shared state
 * it reads is UsuarioLogado.Value, for the logged-in user's code and deposit.
 */
using System.Windows.Forms;
using Market.Lib;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Functions;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Entity.WMS.Ressuprimento;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Entity.WMS.Expedicao;
using PelneVex.View.Manutencao.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Recebimento.ConferenciaCega;
using PelneVex.View.Recebimento.ConferenciaCega;
using Market.Model.Entity.WMS.Recebimento.CrossDocking;
using PelneVex.View.Recebimento.Crossdocking;
using PelneVex.View.Recebimento.Enderecamento;
using Market.Model.Entity.WMS.Recebimento.Enderecamento;
using PelneVex.View.Armazenamento;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using PelneVex.View.Manutencao.MovimentoERP;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using PelneVex.View.Armazenamento.Transferencia;
using PelneVex.View.Saldo;
using PelneVex.View.Separacao;
using PelneVex.View.Ressuprimento;
using PelneVex.View.Expedicao;

namespace PelneVex.Controller
{
  /// <summary>
  /// Has no fields or constructor, so every instance behaves the same. Methods return the collector
  /// screen's RetornoFrmColetor directly, except the two PosicaoDeposito switches, which return a
  /// default instance when no case matches.
  /// </summary>
  public class ShowFrm
  {
    /// <summary>
    /// Cadastro de Produto Deposito
    /// </summary>
    /// <param name="produtoDeposito"></param>
    /// <param name="cdBarraCapturado"></param>
    /// <returns></returns>
    public RetornoFrmColetor CadastroProdutoDeposito(ProdutoDeposito produtoDeposito, string cdBarraCapturado)
    {
      // Opens the product-deposit registration in insert mode. The "PR" header text is the
      // captured barcode string, not a field of produtoDeposito, so the header shows exactly what
      // was scanned. This uses the non-generic ParamsCadastroColetor, so no query form is tied to
      // the level, unlike CadastroCelula below.
      return FormUtils.Collector.ShowCadastro<frmCadastroProdutoDeposito>(
        new ParamsCadastroColetor()
        {
          DadoCadastro = produtoDeposito,
          Nivel1Sigla = "PR",
          Nivel1Descricao = cdBarraCapturado,
          Tipo = TipoEstadoCadastro.Incluir
        });
    }
    
    #region Celula
    /// <summary>
    /// Cadastro de celula
    /// </summary>
    /// <param name="celula"></param>
    /// <returns></returns>
    public RetornoFrmColetor CadastroCelula(Celula celula)
    {
      // Opens an existing cell in edit mode (Alterar). celula is dereferenced for
      // DescricaoEndereco before the call, so a null argument fails here rather than in the form.
      // The type argument ties frmConsultaCelulaItens to the "CE" level; the storage and picking
      // captures also use it for their "CE" levels.
      return FormUtils.Collector.ShowCadastro<frmCadastroCelula>(new ParamsCadastroColetor<PelneVex.View.Armazenamento.frmConsultaCelulaItens>()
        {
          DadoCadastro = celula,
          Nivel1Sigla = "CE",
          Nivel1Descricao = celula.DescricaoEndereco,
          Tipo = TipoEstadoCadastro.Alterar
        });
    }
    #endregion

    #region Palete
    /// <summary>
    /// Informacao do Palete
    /// </summary>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor InformacaoPalete(Palete palete)
    {
      // Plain Show with only Obj set: there is no header level, mode or master record, and the
      // palete is the screen's whole input.
      return FormUtils.Collector.Show<PelneVex.View.Saldo.frmInformacaoPalete>(
        new ParamsFrmColetor()
        {
          Obj = palete
        });
    }
    #endregion    

    #region Caixa
    /// <summary>
    /// Informacao de Caixa
    /// </summary>
    /// <param name="caixa"></param>
    /// <returns></returns>
    public RetornoFrmColetor InformacaoCaixa(Caixa caixa)
    {
      // Same shape as InformacaoPalete: the caixa is the only input, passed as Obj to the box
      // information screen.
      return FormUtils.Collector.Show<PelneVex.View.Saldo.frmInformacaoCaixa>(
        new ParamsFrmColetor()
        {
          Obj = caixa
        });
    }    
    #endregion

    #region Carga Saida

    /// <summary>
    /// ConsultaDestinosCargaSaida
    /// </summary>
    /// <param name="deposito"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaDestinosCargaSaida(Deposito deposito)
    {
      // The deposit code is shown as text under "DP", and the Deposito object itself goes in
      // DadoMestre for the query. Codigo is read before the call, so deposito must be non-null.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Expedicao.frmConsultaDepositoDestinoPendente>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "DP",
        Nivel1Descricao = deposito.Codigo.ToString(),
        DadoMestre = deposito
      });
    }

    #endregion

    #region Cadastro


    /// <summary>
    /// ConsultaVeiculo
    /// </summary>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaVeiculo()
    {
      // Sets no DadoMestre. The only input is the logged-in operator's code under "OP", read from
      // UsuarioLogado.Value.Codigo, so a user must be logged in before this is called.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Manutencao.Cadastro.frmConsultaVeiculo>(new ParamsConsultaColetor()
      {        
        Nivel1Sigla = "OP",
        Nivel1Descricao = UsuarioLogado.Value.Codigo.ToString()
      });
    }

    /// <summary>
    /// ConsultaSetor
    /// </summary>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaSetor()
    {
      // Scopes the sector query to the logged-in user's deposit. The deposit's code is the "DP"
      // header text, and UsuarioLogado.Value.Deposito.Value, the deposit object itself, is the
      // master record.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Manutencao.Cadastro.frmConsultaSetor>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "DP",
        Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.ToString(),
        DadoMestre = UsuarioLogado.Value.Deposito.Value
      });
    }


    /// <summary>
    /// ConsultaTipoArmazenamento
    /// </summary>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaTipoArmazenamento()
    {
      // Built exactly like ConsultaSetor, with the user's deposit as both header and master, but
      // it opens the storage-type query instead.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Manutencao.Cadastro.frmConsultaTipoArmazenamento>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "DP",
        Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.ToString(),
        DadoMestre = UsuarioLogado.Value.Deposito.Value
      });
    }


    /// <summary>
    /// ConsultaAreaArmazenamento
    /// </summary>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaAreaArmazenamento(Setor setor)
    {
      // The header still shows the user's deposit code under "DP", but DadoMestre is the setor
      // argument. The header text and the master record can therefore refer to different entities:
      // the deposit is displayed while the sector filters.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Manutencao.Cadastro.frmConsultaAreaArmazenamento>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "DP",
        Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.ToString(),
        DadoMestre = setor
      });
    }


    /// <summary>
    /// Consulta de UnidadeCompra
    /// </summary>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaUnidadeCompra()
    {

      // Like ConsultaVeiculo: keyed only by the logged-in operator's code under "OP", with no
      // DadoMestre, and it needs a user in UsuarioLogado.Value.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Manutencao.Cadastro.frmConsultaUnidadeCompra>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "OP",
        Nivel1Descricao = UsuarioLogado.Value.Codigo.ToString()
      });
    }

    #endregion

    #region ConferenciaCega
    /// <summary>
    /// ConferenciaCegaCapturaProduto
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConferenciaCegaCapturaProduto(CargaEntrada cargaEntrada)
    {
      // Single-level barcode capture for blind conference of an incoming load. The load's code is
      // the "CA" text and the load itself is Nivel1Obj. The type argument attaches
      // frmConsultaCargaConferenciaItens as the query form for that level.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmConferenciaCegaCapturaProduto>(
        new ParamsCapturaNivel1Coletor<frmConsultaCargaConferenciaItens>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = cargaEntrada.Codigo.ToString(),
          Nivel1Obj = cargaEntrada,
        });
    }

    /// <summary>
    /// ConferenciaCegaCapturaProdutoRecontagem
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConferenciaCegaCapturaProdutoRecontagem(CargaEntrada cargaEntrada)
    {
      // Builds the same parameters as ConferenciaCegaCapturaProduto; only the capture form
      // differs. A change to the header or query form for one usually belongs in both.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmConferenciaCegaCapturaProdutoRecontagem>(
        new ParamsCapturaNivel1Coletor<frmConsultaCargaConferenciaItens>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = cargaEntrada.Codigo.ToString(),
          Nivel1Obj = cargaEntrada,
        });
    }





    /// <summary>
    /// Opens the insert form for one blind-conference item. cdBarraCapturado is used twice, as the
    /// "PR" header text and as CdBarraCapturado, so the form gets the scan both for display and as
    /// data. cdBarraCaixa is forwarded unchanged.
    /// </summary>
    public RetornoFrmColetor CadastroConferenciaCegaItem(CargaEntradaConferenciaItem cargaEntradaConferenciaItem, string cdBarraCapturado, bool cdBarraCaixa)
    {
      // The item's CargaEntrada is both the master record and, after the cast to
      // Market.Model.Entity.WMS.Cadastro.Carga, the source of the "CA" header code. Codigo is
      // therefore looked up on the Carga type rather than on CargaEntrada.
      return FormUtils.Collector.ShowCadastro<frmConferenciaCegaCadastroProduto>(
        new ParamsCadastroItemColetor<frmConsultaCargaConferenciaItens>()
        {
          DadoMestreCadastro = cargaEntradaConferenciaItem.CargaEntrada,
          Nivel1Sigla = "CA",
          Nivel1Descricao = ((Market.Model.Entity.WMS.Cadastro.Carga)cargaEntradaConferenciaItem.CargaEntrada).Codigo.ToString(),
          Nivel2Sigla = "PR",
          Nivel2Descricao = cdBarraCapturado,
          CdBarraCapturado = cdBarraCapturado,
          CdBarraCaixa = cdBarraCaixa,
          DadoCadastro = cargaEntradaConferenciaItem,
          Tipo = TipoEstadoCadastro.Incluir,
        });
    }
    #endregion

    #region Recebimento Crossdocking

    /// <summary>
    /// ConsultaDestinoCargaPendenteCrossDocking
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaDestinoCargaPendenteCrossDocking(CargaEntrada cargaEntrada)
    {
      // Lists pending destinations of a cross-docking load. The header uses Codigo.Value, the load
      // is DadoMestre, and the generic argument attaches the cross-docking item query.
      return FormUtils.Collector.ShowConsulta<frmConsultaDestinoCargaPendenteCrossDocking>(
        new ParamsConsultaColetor<frmConsultaCargaCrossDockingItens>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = cargaEntrada.Codigo.Value.ToString(),
          DadoMestre = cargaEntrada,          
        });
    }


    /// <summary>
    /// CrossDockingCapturaPalete
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <param name="destino"></param>
    /// <returns></returns>
    public RetornoFrmColetor CrossDockingCapturaPalete(CargaEntrada cargaEntrada, Destino destino)
    {
      // Two levels: the load under "CA" and the destination under "DE", with the destination's
      // Descricao as text. This is the only capture here that sets Nivel2ComConsulta to false. The
      // second type argument is frmConsultaCargaEntradaItensEnderecamento.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmCrossDockingCapturaPalete>(
        new ParamsCapturaNivel2Coletor<frmConsultaCargaCrossDockingItens, frmConsultaCargaEntradaItensEnderecamento>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = cargaEntrada.Codigo.Value.ToString(),
          Nivel1Obj = cargaEntrada,
          Nivel2Sigla = "DE",
          Nivel2Descricao = destino.Descricao,
          Nivel2ComConsulta = false,
          Nivel2Obj = destino,
        });
    }

    /// <summary>
    /// CrossDockingCapturaProduto
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <param name="destino"></param>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor CrossDockingCapturaProduto(CargaEntrada cargaEntrada, Destino destino, Palete palete)
    {
      // Level 2 moves from the destination to the scanned palete, shown by Codigo under "PL". The
      // destino that was level 2 in CrossDockingCapturaPalete now travels in Obj. The
      // palete-balance query is attached to level 2.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmCrossDockingCapturaProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaCargaCrossDockingItens, frmConsultaSaldoPalete>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = cargaEntrada.Codigo.Value.ToString(),
          Nivel1Obj = cargaEntrada,
          Nivel2Sigla = "PL",
          Nivel2Descricao = palete.Codigo.ToString(),
          Nivel2Obj = palete,
          Obj = destino
        });
    }



    /// <summary>
    /// CadastroCrossDockingProduto
    /// </summary>
    /// <param name="crossDockingItem"></param>
    /// <param name="cdBarraCapturado"></param>
    /// <param name="cdBarraCaixa"></param>
    /// <returns></returns>
    public RetornoFrmColetor CadastroCrossDockingProduto(CrossDockingItem crossDockingItem, string cdBarraCapturado, bool cdBarraCaixa)
    {
      // Same construction as CadastroConferenciaCegaItem, but for a CrossDockingItem. The load is
      // cast to Carga for the header and is also the master record, the scanned barcode is both
      // "PR" text and CdBarraCapturado, and the mode is Incluir.
      return FormUtils.Collector.ShowCadastro<frmCadastroCrossDockingProduto>(
        new ParamsCadastroItemColetor<frmConsultaCargaCrossDockingItens>()
        {
          DadoMestreCadastro = crossDockingItem.CargaEntrada,
          Nivel1Sigla = "CA",
          Nivel1Descricao = ((Market.Model.Entity.WMS.Cadastro.Carga)crossDockingItem.CargaEntrada).Codigo.ToString(),
          Nivel2Sigla = "PR",
          Nivel2Descricao = cdBarraCapturado,
          CdBarraCapturado = cdBarraCapturado,
          CdBarraCaixa = cdBarraCaixa,
          DadoCadastro = crossDockingItem,
          Tipo = TipoEstadoCadastro.Incluir
        });
    }

    #endregion

    #region Enderecamento

    /// <summary>
    /// ConsultaPaleteItensEnderecamento
    /// </summary>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaPaleteItensEnderecamento(Palete palete)
    {
      // The palete is shown by CodigoBarra here, not by Codigo as in CrossDockingCapturaProduto.
      // The same palete object is the master of the addressing query.
      return FormUtils.Collector.ShowConsulta<frmConsultaPaleteItensEnderecamento>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "PL",
        Nivel1Descricao = palete.CodigoBarra,
        DadoMestre = palete
      });
    }

    /// <summary>
    /// ConsultaCargaEntradaItensEnderecamento
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaCargaEntradaItensEnderecamento(CargaEntrada cargaEntrada)
    {
      // Lists the load's items for addressing. The load's Codigo.Value is the "CA" text and the
      // load is the master record.
      return FormUtils.Collector.ShowConsulta<frmConsultaCargaEntradaItensEnderecamento>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "CA",
        Nivel1Descricao = cargaEntrada.Codigo.Value.ToString(),
        DadoMestre = cargaEntrada,
      });
    }


    /// <summary>
    /// ConsultaPaletesCargaEntrada
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaPaletesCargaEntrada(CargaEntrada cargaEntrada)
    {
      // Same parameters as ConsultaCargaEntradaItensEnderecamento: only the query form differs,
      // listing the load's paletes.
      return FormUtils.Collector.ShowConsulta<frmConsultaPaletesCargaEntrada>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "CA",
        Nivel1Descricao = cargaEntrada.Codigo.Value.ToString(),
        DadoMestre = cargaEntrada,
      });
    }

    /// <summary>
    /// EnderecarCapturaProduto
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor EnderecarCapturaProduto(CargaEntrada cargaEntrada, Palete palete)
    {
      // Level 1 is the load, level 2 the palete by barcode. The two type arguments follow the
      // level order: the load's addressing query for "CA" and the palete's addressing query for
      // "PL".
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmEnderecarCapturaProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaCargaEntradaItensEnderecamento, frmConsultaPaleteItensEnderecamento>()

        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = cargaEntrada.Codigo.Value.ToString(),
          Nivel1Obj = cargaEntrada,
          Nivel2Sigla = "PL",
          Nivel2Descricao = palete.CodigoBarra,
          Nivel2Obj = palete,
        });
    }

    /// <summary>
    /// EnderecarCapturaPalete
    /// </summary>    
    /// <param name="cargaEntrada"></param>
    /// <returns></returns>
    public RetornoFrmColetor EnderecarCapturaPalete(CargaEntrada cargaEntrada)
    {
      // Addressing capture with only the load known. EnderecarCapturaProduto and
      // EnderecarCapturaCaixa build the same "CA" level and add a palete as level 2.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmEnderecarCapturaPalete>(
        new ParamsCapturaNivel1Coletor<frmConsultaCargaEntradaItensEnderecamento>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = cargaEntrada.Codigo.Value.ToString(),
          Nivel1Obj = cargaEntrada,
        });
    }



    /// <summary>
    /// EnderecarProduto
    /// </summary>
    /// <param name="caixa"></param>
    /// <param name="saldoDepositoEnderecar"></param>
    /// <returns></returns>
    public RetornoFrmColetor EnderecarProduto(Caixa caixa, SaldoDepositoEnderecar saldoDepositoEnderecar, string cdBarraCapturado, bool cdBarraCaixa)
    {
      // Box overload: the box is DadoMestreCadastro and the "CX" level by barcode, and its query
      // form is the box addressing list. The SaldoDepositoEnderecar is DadoCadastro in insert
      // mode, and the scanned barcode is both "PR" text and CdBarraCapturado.
      return FormUtils.Collector.ShowCadastro<frmEnderecarProduto>(
        new ParamsCadastroItemColetor<frmConsultaCaixaEnderecamento>()
        {
          DadoCadastro = saldoDepositoEnderecar,
          DadoMestreCadastro = caixa,
          Nivel1Sigla = "CX",
          Nivel1Descricao = caixa.CodigoBarra,
          Nivel2Sigla = "PR",
          Nivel2Descricao = cdBarraCapturado,
          CdBarraCapturado = cdBarraCapturado,
          CdBarraCaixa = cdBarraCaixa,
          Tipo = TipoEstadoCadastro.Incluir
        });
    }


    /// <summary>
    /// EnderecarProduto
    /// </summary>
    /// <param name="palete"></param>
    /// <param name="saldoDepositoEnderecar"></param>
    /// <returns></returns>
    public RetornoFrmColetor EnderecarProduto(Palete palete, SaldoDepositoEnderecar saldoDepositoEnderecar, string cdBarraCapturado, bool cdBarraCaixa)
    {
      // Palete overload, identical to the box one except for the container, the "PL" sigla and the
      // query form type. C# picks between the two overloads by the static type of the first
      // argument, so a Caixa reaches the other overload and a Palete reaches this one.
      return FormUtils.Collector.ShowCadastro<frmEnderecarProduto>(
        new ParamsCadastroItemColetor<frmConsultaPaleteItensEnderecamento>()
        {
          DadoCadastro = saldoDepositoEnderecar,
          DadoMestreCadastro = palete,
          Nivel1Sigla = "PL",
          Nivel1Descricao = palete.CodigoBarra,
          Nivel2Sigla = "PR",
          Nivel2Descricao = cdBarraCapturado,
          CdBarraCapturado = cdBarraCapturado,
          CdBarraCaixa = cdBarraCaixa,
          Tipo = TipoEstadoCadastro.Incluir
        });
    }

    /// <summary>
    /// EnderecarCapturaCaixa
    /// </summary>
    /// <param name="cargaEntrada"></param>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor EnderecarCapturaCaixa(CargaEntrada cargaEntrada, Palete palete, object obj = null)
    {
      // obj defaults to null, and whatever the caller passes is forwarded as Obj. Levels and type
      // arguments match EnderecarCapturaProduto: the load under "CA" and the palete by barcode
      // under "PL".
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmEnderecarCapturaCaixa>(
        new ParamsCapturaNivel2Coletor<frmConsultaCargaEntradaItensEnderecamento, frmConsultaPaleteItensEnderecamento>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = cargaEntrada.Codigo.Value.ToString(),
          Nivel1Obj = cargaEntrada,
          Nivel2Sigla = "PL",
          Nivel2Descricao = palete.CodigoBarra,
          Nivel2Obj = palete,
          Obj = obj
        });
    }


    /// <summary>
    /// EnderecarCaixaProduto
    /// </summary>
    /// <param name="palete"></param>
    /// <param name="caixa"></param>
    /// <returns></returns>
    public RetornoFrmColetor EnderecarCaixaProduto(Palete palete, Caixa caixa)
    {
      // Goes one level deeper than the load-based captures: the palete becomes level 1 and the box
      // level 2, both shown by CodigoBarra. The box addressing query is attached to the box level.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmEnderecarCaixaProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensEnderecamento, frmConsultaCaixaEnderecamento>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = palete.CodigoBarra,
          Nivel1Obj = palete,
          Nivel2Sigla = "CX",
          Nivel2Descricao = caixa.CodigoBarra,
          Nivel2Obj = caixa,
        });
    }
    #endregion

    #region Armazenamento

    /// <summary>
    /// ConsultaPaleteItensArmazenamento
    /// </summary>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaPaleteItensArmazenamento(Palete palete)
    {
      // Storage-side palete query keyed by barcode. The storage captures below also use this form
      // as their first type argument for the "PL" level.
      return FormUtils.Collector.ShowConsulta<frmConsultaPaleteItensArmazenar>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "PL",
        Nivel1Descricao = palete.CodigoBarra,
        DadoMestre = palete
      });
    }


    /// <summary>
    /// ArmazenarPalete
    /// </summary>
    /// <param name="paleteArmazenar"></param>
    /// <returns></returns>
    public RetornoFrmColetor ArmazenarPalete(PaleteArmazenar paleteArmazenar)
    {
      // The header text and Nivel1Obj both come from paleteArmazenar.Palete, and the whole
      // PaleteArmazenar is passed as Obj. The form therefore receives the palete directly and the
      // storage record alongside it. paleteArmazenar.Palete is dereferenced, so it must be
      // non-null.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmArmazenarPaleteFechado>(
        new ParamsCapturaNivel1Coletor<frmConsultaPaleteItensArmazenar>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = paleteArmazenar.Palete.CodigoBarra,
          Nivel1Obj = paleteArmazenar.Palete,
          Obj = paleteArmazenar,
          
        });
    }

    /// <summary>
    /// Alterar Endereco de Armazenamento Palete
    /// </summary>
    /// <param name="paleteArmazenar"></param>
    /// <returns></returns>
    public RetornoFrmColetor AlterarEnderecoArmazenamentoPalete(PaleteArmazenar paleteArmazenar)
    {
      // Builds the same parameters as ArmazenarPalete: palete from paleteArmazenar as level 1 and
      // paleteArmazenar as Obj. Only the screen opened differs.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmAlterarEnderecoArmazenamentoPalete>(
        new ParamsCapturaNivel1Coletor<frmConsultaPaleteItensArmazenar>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = paleteArmazenar.Palete.CodigoBarra,
          Nivel1Obj = paleteArmazenar.Palete,
          Obj = paleteArmazenar,
        });
    }
    
    

    /// <summary>
    /// ArmazenarPaleteMisto
    /// </summary>
    /// <param name="palete"></param>
    /// <param name="celula"></param>
    /// <returns></returns>
    public RetornoFrmColetor ArmazenarPaleteMisto(Palete palete, Celula celula, PaleteArmazenar paleteArmazenar)
    {
      // palete and celula arrive as separate arguments next to paleteArmazenar, so the caller
      // chooses which cell appears as level 2 by DescricaoEndereco. paleteArmazenar is carried in
      // Obj.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmArmazenarPaleteMisto>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensArmazenar, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = palete.CodigoBarra,
          Nivel1Obj = palete,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = paleteArmazenar
        });
    }

    /// <summary>
    /// Alterar Endereco de Armazenamento Produto
    /// </summary>
    /// <param name="palete"></param>
    /// <param name="celula"></param>
    /// <param name="paleteArmazenar"></param>
    /// <returns></returns>
    public RetornoFrmColetor AlterarEnderecoArmazenamentoProduto(Palete palete, Celula celula, PaleteArmazenar paleteArmazenar)
    {
      // Identical parameters to ArmazenarPaleteMisto; only the screen differs.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmAlterarEnderecoArmazenamentoProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensArmazenar, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = palete.CodigoBarra,
          Nivel1Obj = palete,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = paleteArmazenar
        });
    }

    /// <summary>
    /// ArmazenarProduto
    /// </summary>
    /// <param name="palete"></param>
    /// <param name="celula"></param>
    /// <param name="itemArmazenamento"></param>
    /// <returns></returns>
    public RetornoFrmColetor ArmazenarProduto(Palete palete, Celula celula, PaleteArmazenarItensCelula itemArmazenamento)
    {
      // Product storage: the levels are the same palete and cell as ArmazenarPaleteMisto, but Obj
      // is the per-cell item PaleteArmazenarItensCelula instead of the whole PaleteArmazenar.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmArmazenarProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensArmazenar, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = palete.CodigoBarra,
          Nivel1Obj = palete,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = itemArmazenamento
        });
    }


    /// <summary>
    /// Confirmation step for ArmazenarProduto. It takes the same three arguments and builds the
    /// same levels and Obj, differing only in the screen it opens.
    /// </summary>
    public RetornoFrmColetor ArmazenarProdutoConfirmacao(Palete palete, Celula celula, PaleteArmazenarItensCelula itemArmazenamento)
    {
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmArmazenarProdutoConfirmacao>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensArmazenar, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = palete.CodigoBarra,
          Nivel1Obj = palete,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = itemArmazenamento
        });
    }

    /// <summary>
    /// ArmazenarCaixa
    /// </summary>
    /// <param name="palete"></param>
    /// <param name="celula"></param>
    /// <param name="itemArmazenamento"></param>
    /// <returns></returns>
    public RetornoFrmColetor ArmazenarCaixa(Palete palete, Celula celula, PaleteArmazenarItensCelula itemArmazenamento)
    {
      // Box storage builds the same parameters as the product-storage methods, still with the cell
      // query on level 2 and the per-cell item as Obj. Only the screen differs.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmArmazenarCaixa>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensArmazenar, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = palete.CodigoBarra,
          Nivel1Obj = palete,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = itemArmazenamento
        });
    }

    #endregion

    #region Separacao

    /// <summary>
    /// SepararPaleteFechado
    /// </summary>
    /// <param name="separacao"></param>
    /// <param name="separarPalete"></param>
    /// <returns></returns>
    public RetornoFrmColetor SepararPaleteFechado(Separacao separacao, SepararPalete separarPalete)
    {
      // SepararPalete carries only the cell code, so a Celula is built from CdCelula alone.
      Celula celula = new Celula() { Codigo = separarPalete.CdCelula };
      // Load(true) runs before the parameters are built because DescricaoEndereco is read from
      // this new object, which otherwise has only Codigo set.
      celula.Load(true);

      // Level 1 is the picking job by Codigo under "SE", level 2 the cell just loaded, and the
      // SepararPalete instruction rides in Obj.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmSepararPaleteConfirmacao>(
        new ParamsCapturaNivel2Coletor<frmConsultaSeparacaoItens, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "SE",
          Nivel1Descricao = separacao.Codigo.ToString(),
          Nivel1Obj = separacao,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = separarPalete
        });
    }

    /// <summary>
    /// SepararPaleteMisto
    /// </summary>
    /// <param name="separacao"></param>
    /// <returns></returns>
    public RetornoFrmColetor SepararPaleteMisto(Separacao separacao)
    {
      // Mixed-palete picking starts with only the picking job as level 1. No palete or cell is
      // known at this point, so there is no level 2.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmSelecionaPaleteMisto>(
        new ParamsCapturaNivel1Coletor<frmConsultaSeparacaoItens>()
        {
          Nivel1Sigla = "SE",
          Nivel1Descricao = separacao.Codigo.ToString(),
          Nivel1Obj = separacao,
        });
    }


    /// <summary>
    /// SepararPaleteMistoEnderecoItem
    /// </summary>
    /// <param name="paleteSeparacao"></param>
    /// <param name="separar"></param>
    /// <returns></returns>
    public RetornoFrmColetor SepararPaleteMistoEnderecoItem(Palete paleteSeparacao, Separar separar)
    {
      // Only SepararCaixa and SepararProduto pass this check; any other Separar type fails it. A
      // null separar fails both is checks as well, so it throws MException here rather than a null
      // reference at CdCelula.
      if (!(separar is SepararCaixa) &&
          !(separar is SepararProduto))
      {
        throw new MException("Tipo inválido do parâmetro 'separar'");
      }

      // The check comes first, so an invalid separar never triggers the cell load. The cell is
      // then rebuilt from its code and loaded, as in SepararPaleteFechado.
      Celula celula = new Celula() { Codigo = separar.CdCelula };
      celula.Load(true);

      // Level 1 is the picking palete shown by Descricao, level 2 the loaded cell, and the Separar
      // instruction of either subtype is Obj. The first type argument switches to the
      // palete-picking query.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmPaleteMistoEnderecoItem>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensSeparacao, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = paleteSeparacao.Descricao,
          Nivel1Obj = paleteSeparacao,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = separar
        });
    }

    /// <summary>
    /// SepararPaleteMistoItemCaixa
    /// </summary>
    /// <param name="paleteSeparacao"></param>
    /// <param name="caixa"></param>
    /// <param name="separarCaixa"></param>
    /// <returns></returns>
    public RetornoFrmColetor SepararPaleteMistoItemCaixa(Palete paleteSeparacao, Caixa caixa, SepararCaixa separarCaixa)
    {
      // Box variant: level 2 is the box itself, shown by Descricao under "CX", rather than a cell.
      // Its query form is the box-picking list, and SepararCaixa is Obj.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmSepararCaixa>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensSeparacao, frmConsultaCaixaItensSeparacao>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = paleteSeparacao.Descricao,
          Nivel1Obj = paleteSeparacao,
          Nivel2Sigla = "CX",
          Nivel2Descricao = caixa.Descricao,
          Nivel2Obj = caixa,
          Obj = separarCaixa
        });
    }


    /// <summary>
    /// SepararPaleteMistoItemProduto
    /// </summary>
    /// <param name="paleteSeparacao"></param>
    /// <param name="separarProduto"></param>
    /// <returns></returns>
    public RetornoFrmColetor SepararPaleteMistoItemProduto(Palete paleteSeparacao, SepararProduto separarProduto)
    {
      // Cell built from the instruction's code and loaded before use, as in the other picking
      // steps.
      Celula celula = new Celula() { Codigo = separarProduto.CdCelula };
      celula.Load(true);

      // Level 2 text here is celula.Descricao, whereas SepararPaleteMistoEnderecoItem shows
      // DescricaoEndereco for the same kind of loaded cell.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmSepararProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensSeparacao, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = paleteSeparacao.Descricao,
          Nivel1Obj = paleteSeparacao,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.Descricao,
          Nivel2Obj = celula,
          Obj = separarProduto
        });
    }

    /// <summary>
    /// ConsultaPaleteItensSeparacao
    /// </summary>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaPaleteItensSeparacao(Palete palete, Market.Model.Entity.Sistema.Menu menuForm)
    {
      // menuForm is forwarded as MenuForm; this is the only query in the class that sets one.
      return FormUtils.Collector.ShowConsulta<frmConsultaPaleteItensSeparacao>(new ParamsConsultaColetor()
        {
          DadoMestre = palete,
          Nivel1Descricao = palete.Descricao,
          Nivel1Sigla = "PL",
          MenuForm = menuForm,
        });
    }

    /// <summary>
    /// SepararPaleteMistoItemProdutoConfirmacao
    /// </summary>
    /// <param name="paleteSeparacao"></param>
    /// <param name="celula"></param>
    /// <param name="separarProduto"></param>
    /// <returns></returns>
    public RetornoFrmColetor SepararPaleteMistoItemProdutoConfirmacao(Palete paleteSeparacao, Celula celula, SepararProduto separarProduto)
    {
      // Confirmation counterpart of SepararPaleteMistoItemProduto. The caller supplies the Celula,
      // so no Load happens here, and the cell is shown by Descricao.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmSepararProdutoConfirmacao>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensSeparacao, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = paleteSeparacao.Descricao,
          Nivel1Obj = paleteSeparacao,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.Descricao,
          Nivel2Obj = celula,
          Obj = separarProduto
        });
    }

    /// <summary>
    /// SepararLocalizacaoCaixa
    /// </summary>
    /// <param name="paleteSeparacao"></param>
    /// <param name="celula"></param>
    /// <param name="caixa"></param>
    /// <returns></returns>
    public RetornoFrmColetor SepararLocalizacaoCaixa(Palete paleteSeparacao, Celula celula, Caixa caixa)
    {
      // Obj is the Caixa whose location is being confirmed. Levels are the picking palete and the
      // cell, both shown by Descricao.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmConfirmarLocalizacaoCaixa>(
        new ParamsCapturaNivel2Coletor<frmConsultaPaleteItensSeparacao, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = paleteSeparacao.Descricao,
          Nivel1Obj = paleteSeparacao,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.Descricao,
          Nivel2Obj = celula,
          Obj = caixa
        });
    }
    #endregion


    #region RESSUPRIMENTO

    /// <summary>
    /// RessuprirPalete
    /// </summary>
    /// <param name="ressuprirPalete"></param>
    /// <returns></returns>
    public RetornoFrmColetor RessuprirPalete(RessuprirPalete ressuprirPalete)
    {
      // Level 1 is the origin cell's deposit, with text "DP-" plus the deposit code: a deposit
      // whose Codigo.Value prints as 3 gives "DP-3" under "RE". Deposito.Value is the level
      // object, level 2 is the origin cell by address, and the whole RessuprirPalete is Obj.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmRessuprirEndereco>(
        new ParamsCapturaNivel2Coletor<frmConsultaRessuprirPendente, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "RE",
          Nivel1Descricao = "DP-" + ressuprirPalete.CelulaOrigem.Deposito.Codigo.Value.ToString(),
          Nivel1Obj = ressuprirPalete.CelulaOrigem.Deposito.Value,
          Nivel2Sigla = "CE",
          Nivel2Descricao = ressuprirPalete.CelulaOrigem.DescricaoEndereco,
          Nivel2Obj = ressuprirPalete.CelulaOrigem,
          Obj = ressuprirPalete
        });
    }


    /// <summary>
    /// RessuprirPaleteTransferir
    /// </summary>
    /// <param name="ressuprirPalete"></param>
    /// <returns></returns>
    public RetornoFrmColetor RessuprirPaleteTransferir(RessuprirPalete ressuprirPalete)
    {
      // Same parameters as RessuprirPalete, opening the transfer step instead of the address
      // capture.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmRessuprirTransferir>(
        new ParamsCapturaNivel2Coletor<frmConsultaRessuprirPendente, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "RE",
          Nivel1Descricao = "DP-" + ressuprirPalete.CelulaOrigem.Deposito.Codigo.Value.ToString(),
          Nivel1Obj = ressuprirPalete.CelulaOrigem.Deposito.Value,
          Nivel2Sigla = "CE",
          Nivel2Descricao = ressuprirPalete.CelulaOrigem.DescricaoEndereco,
          Nivel2Obj = ressuprirPalete.CelulaOrigem,
          Obj = ressuprirPalete
        });
    }

    #endregion

    #region EMBARQUE

    /// <summary>
    /// CadastroCargaSaida
    /// </summary>
    /// <param name="carga"></param>
    /// <returns></returns>
    public RetornoFrmColetor CadastroCargaSaida(CargaSaida carga)
    {
      // Starts in edit mode; the null check below is the only thing that switches to insert.
      TipoEstadoCadastro tipoEstadoCadastro = TipoEstadoCadastro.Alterar;

      // A null carga means a new load. The caller can pass null to create one and an existing
      // CargaSaida to edit it.
      if (carga == null)
      {
        // The null argument is replaced so that carga.Codigo can be read for the header without a
        // null reference.
        carga = new CargaSaida();
        tipoEstadoCadastro = TipoEstadoCadastro.Incluir;
      }

      // The header text is whatever the new or existing carga's Codigo prints, and the same object
      // is DadoCadastro.
      return FormUtils.Collector.ShowCadastro<frmCadastroCargaSaida>(new ParamsCadastroColetor()
      {
        DadoCadastro = carga,
        Nivel1Sigla = "CA",
        Nivel1Descricao = carga.Codigo.ToString(),
        Tipo = tipoEstadoCadastro
      });
    }

    /// <summary>
    /// DestinosCargaSaida
    /// </summary>
    /// <param name="carga"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaCargaDestino(CargaSaida carga)
    {
      // Destinations of an outgoing load. The load is both "CA" header and master record, and the
      // load's output-item query is attached through the type argument.
      return FormUtils.Collector.ShowConsulta<frmConsultaCargaDestino>(
        new ParamsConsultaColetor<frmConsultaCargaSaidaItens>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = carga.Codigo.ToString(),
          DadoMestre = carga
        });
    }

    /// <summary>
    /// ConsultaDestinoItensPendente
    /// </summary>
    /// <param name="destino"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaDestinoItensPendente(Destino destino)
    {
      // The destination is both the "DE" header text, by Descricao, and the master record of the
      // pending-items query.
      return FormUtils.Collector.ShowConsulta<frmConsultaDestinoItensPendentes>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "DE",
        Nivel1Descricao = destino.Descricao,
        DadoMestre = destino
      });
    }

    /// <summary>
    /// Boarding capture. Level 1 is the load; level 2 is the destination reached through
    /// cargaDestino.Destino, with Destino.Value as the level object. The DestinoCarga link itself
    /// is Obj, so cargaDestino.Destino must be set.
    /// </summary>
    public RetornoFrmColetor EmbarcarPaleteCarga(CargaSaida carga, DestinoCarga cargaDestino)
    {
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmEmbarcarPaleteCarga>(
        new ParamsCapturaNivel2Coletor<frmConsultaCargaSaidaItens, frmConsultaDestinoItensPendentes>()
        {
          Nivel1Sigla = "CA",
          Nivel1Descricao = carga.Codigo.ToString(),
          Nivel1Obj = carga,
          Nivel2Sigla = "DE",
          Nivel2Descricao = cargaDestino.Destino.Descricao,
          Nivel2Obj = cargaDestino.Destino.Value,
          Obj = cargaDestino
        });
    }

    #endregion

    #region INVENTÁRIO

    /// <summary>
    /// CadastroCelula
    /// </summary>
    /// <returns></returns>
    public RetornoFrmColetor CadastroCelula()
    {
      // Parameterless overload of CadastroCelula. It shows the cell-opening screen with an empty
      // ParamsFrmColetor, so there is no header, record or mode, unlike CadastroCelula(Celula).
      return FormUtils.Collector.Show<PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula>(new ParamsFrmColetor());
    }


    /// <summary>
    /// CapturaPaleteInventario
    /// </summary>
    /// <param name="inventarioWMS"></param>
    /// <param name="celula"></param>
    /// <returns></returns>
    public RetornoFrmColetor CapturaPaleteInventario(InventarioWMS inventarioWMS, Celula celula)
    {
      // Inventory capture of a palete in a cell. Level 1 is the inventory by Codigo under "IV",
      // level 2 the cell by address, and no Obj is set.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<PelneVex.View.Manutencao.Inventario.frmInventarioCelulaCapturaPalete>(
        new ParamsCapturaNivel2Coletor<PelneVex.View.Manutencao.Inventario.frmConsultaInventarioItens, PelneVex.View.Armazenamento.frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "IV",
          Nivel1Descricao = inventarioWMS.Codigo.ToString(),
          Nivel1Obj = inventarioWMS,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
        });
    }



    /// <summary>
    /// InventariarPaleteCelula
    /// </summary>
    /// <param name="inventarioWMS"></param>
    /// <param name="celula"></param>
    /// <param name="palete"></param>
    /// <param name="posicaoDeposito"></param>
    /// <returns></returns>
    public RetornoFrmColetor InventariarPaleteCelula(InventarioWMS inventarioWMS, Celula celula, Palete palete, PosicaoDeposito posicaoDeposito)
    {
      // Same screen as InventariarCelula, with the palete in Nivel2ObjAux and the counted position
      // in Obj. InventariarCelula instead passes the cell itself as Obj and leaves Nivel2ObjAux
      // unset, so the screen sees different inputs for the two cases.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<PelneVex.View.Manutencao.Inventario.frmInventarioCelula>(
        new ParamsCapturaNivel2Coletor<PelneVex.View.Manutencao.Inventario.frmConsultaInventarioItens, PelneVex.View.Armazenamento.frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "IV",
          Nivel1Descricao = inventarioWMS.Codigo.ToString(),
          Nivel1Obj = inventarioWMS,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Nivel2ObjAux = palete,
          Obj = posicaoDeposito,
        });
    }


    /// <summary>
    /// InventariarCelula
    /// </summary>
    /// <param name="inventarioWMS"></param>
    /// <param name="celula"></param>
    /// <returns></returns>
    public RetornoFrmColetor InventariarCelula(InventarioWMS inventarioWMS, Celula celula)
    {
      // The cell is both the level-2 object and Obj; the levels otherwise match
      // InventariarPaleteCelula.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<PelneVex.View.Manutencao.Inventario.frmInventarioCelula>(
        new ParamsCapturaNivel2Coletor<PelneVex.View.Manutencao.Inventario.frmConsultaInventarioItens, PelneVex.View.Armazenamento.frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "IV",
          Nivel1Descricao = inventarioWMS.Codigo.ToString(),
          Nivel1Obj = inventarioWMS,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = celula
        });
    }



    /// <summary>
    /// InventariarCaixaCelula
    /// </summary>
    /// <param name="inventarioWMS"></param>
    /// <param name="celula"></param>
    /// <param name="posicaoDeposito"></param>
    /// <returns></returns>
    public RetornoFrmColetor InventariarCaixaCelula(InventarioWMS inventarioWMS, Celula celula, PosicaoDeposito posicaoDeposito)
    {
      // The position goes in Nivel2ObjAux with Obj unset, the reverse of InventariarPaleteCelula,
      // which puts its position in Obj.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<PelneVex.View.Manutencao.Inventario.frmInventarioCelulaCapturaCaixa>(
        new ParamsCapturaNivel2Coletor<PelneVex.View.Manutencao.Inventario.frmConsultaInventarioItens, PelneVex.View.Armazenamento.frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "IV",
          Nivel1Descricao = inventarioWMS.Codigo.ToString(),
          Nivel1Obj = inventarioWMS,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Nivel2ObjAux = posicaoDeposito,
        });
    }


    /// <summary>
    /// InventariarProduto
    /// </summary>
    /// <param name="inventarioWMSCelulaContado"></param>
    /// <returns></returns>
    public RetornoFrmColetor InventariarProduto(InventarioWMSCelulaContado inventarioWMSCelulaContado, string cdBarraCapturado, bool cdBarraCaixa)
    {
      // The inventory is reached through the chain InventarioWMSCelula.InventarioWMS for both the
      // master record and the "IV" header code, so both links on the counted record must be set.
      // The scan is "PR" text and CdBarraCapturado, and the mode is Incluir.
      return FormUtils.Collector.ShowCadastro<PelneVex.View.Manutencao.Inventario.frmInventarioCelulaContarProduto>(
        new ParamsCadastroItemColetor<PelneVex.View.Manutencao.Inventario.frmConsultaInventarioItens>()
        {
          DadoCadastro = inventarioWMSCelulaContado,
          DadoMestreCadastro = inventarioWMSCelulaContado.InventarioWMSCelula.InventarioWMS,
          Nivel1Sigla = "IV",
          Nivel1Descricao = inventarioWMSCelulaContado.InventarioWMSCelula.InventarioWMS.Codigo.ToString(),
          Nivel2Sigla = "PR",
          Nivel2Descricao = cdBarraCapturado,
          CdBarraCapturado = cdBarraCapturado,
          CdBarraCaixa = cdBarraCaixa,
          Tipo = TipoEstadoCadastro.Incluir
        });
    }


    /// <summary>
    /// ConsultaInventarioItens
    /// </summary>
    /// <param name="inventario"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaInventarioItens(InventarioWMS inventario)
    {
      // Inventory item list keyed by the inventory's Codigo under "IV", with the inventory as
      // master.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Manutencao.Inventario.frmConsultaInventarioItens>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "IV",
        Nivel1Descricao = inventario.Codigo.ToString(),
        DadoMestre = inventario
      });
    }




    /// <summary>
    /// ConsultaInventarioCelulaItens
    /// </summary>
    /// <param name="inventarioWMSCelula"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaInventarioCelulaItens(InventarioWMSCelula inventarioWMSCelula)
    {
      // Cell-level inventory query. The header is the cell's address under "CE", but DadoMestre is
      // the InventarioWMSCelula record, not the Celula.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Manutencao.Inventario.frmConsultaInventarioCelulaItens>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "CE",
        Nivel1Descricao = inventarioWMSCelula.Celula.DescricaoEndereco,
        DadoMestre = inventarioWMSCelula,
      });
    }


    /// <summary>
    /// ConsultaInventarioCelula
    /// </summary>
    /// <param name="inventarioWMS"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaInventarioCelula(InventarioWMS inventarioWMS)
    {
      // Builds the same form with the same sigla, text and master as ConsultaInventarioItens, so
      // the two methods open identical screens as written.
      return FormUtils.Collector.ShowConsulta<PelneVex.View.Manutencao.Inventario.frmConsultaInventarioItens>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "IV",
        Nivel1Descricao = inventarioWMS.Codigo.ToString(),
        DadoMestre = inventarioWMS,
      });
    }
    #endregion

    #region Expedição

    /// <summary>
    /// CapturaPaleteMesclarDestino
    /// </summary>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor CapturaPaleteMesclarDestino(Palete palete)
    {
      // The palete is shown by Codigo rather than CodigoBarra, and the storage palete query is
      // attached to its level.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmCapturaPaleteMesclarDestino>(
        new ParamsCapturaNivel1Coletor<frmConsultaPaleteItensArmazenar>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = palete.Codigo.ToString(),
          Nivel1Obj = palete,
        });
    }

    #endregion


    #region TRANSFERENCIA

    /// <summary>
    /// ConfirmarTransferenciaPalete
    /// </summary>
    /// <param name="transferenciaPosicaoPalete"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConfirmarTransferenciaPalete(TransferenciaPosicaoPalete transferenciaPosicaoPalete)
    {
      // Transfer captures set Nivel1ComConsulta to false on the "TS" level, which shows the
      // transfer position's Codigo. The palete-balance query form is given for both levels, and
      // the palete is level 2 by Descricao.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteFechadoConfirmar>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaSaldoPalete>()
        {
          Nivel1Sigla = "TS",
          Nivel1Descricao = transferenciaPosicaoPalete.TransferenciaPosicao.Codigo.ToString(),
          Nivel1ComConsulta = false,
          Nivel1Obj = transferenciaPosicaoPalete,
          Nivel2Sigla = "PL",
          Nivel2Descricao = transferenciaPosicaoPalete.Palete.Descricao, 
          Nivel2Obj = transferenciaPosicaoPalete.Palete,
          Obj = transferenciaPosicaoPalete
        });
    }


    /// <summary>
    /// TransferenciaPaleteMistoOpcoes
    /// </summary>
    /// <param name="transferenciaPosicaoPaleteMisto"></param>
    /// <returns></returns>
    public RetornoFrmColetor TransferenciaPaleteMistoOpcoes(TransferenciaPosicaoPaleteMisto transferenciaPosicaoPaleteMisto)
    {
      // For mixed-palete transfers, Nivel1Obj is the TransferenciaPosicao, the palete is level 2
      // and the mixed-transfer record is Obj. The AddCaixa, TransCaixa and Produto methods below
      // build the same parameters with a different screen.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteMistoOpcoes>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaSaldoPalete>()
        {
          Nivel1Sigla = "TS",
          Nivel1Descricao = transferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.ToString(),
          Nivel1ComConsulta = false,
          Nivel1Obj = transferenciaPosicaoPaleteMisto.TransferenciaPosicao,
          Nivel2Sigla = "PL",
          Nivel2Descricao = transferenciaPosicaoPaleteMisto.Palete.Descricao,
          Nivel2Obj = transferenciaPosicaoPaleteMisto.Palete,
          Obj = transferenciaPosicaoPaleteMisto
        });
    }


    /// <summary>
    /// TransferenciaPaleteMistoAddCaixa
    /// </summary>
    /// <param name="transferenciaPosicaoPaleteMisto"></param>
    /// <returns></returns>
    public RetornoFrmColetor TransferenciaPaleteMistoAddCaixa(TransferenciaPosicaoPaleteMisto transferenciaPosicaoPaleteMisto)
    {
      // Same parameters as TransferenciaPaleteMistoOpcoes; opens the add-box screen.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteMistoAddCaixa>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaSaldoPalete>()
        {
          Nivel1Sigla = "TS",
          Nivel1Descricao = transferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.ToString(),
          Nivel1ComConsulta = false,
          Nivel1Obj = transferenciaPosicaoPaleteMisto.TransferenciaPosicao,
          Nivel2Sigla = "PL",
          Nivel2Descricao = transferenciaPosicaoPaleteMisto.Palete.Descricao,
          Nivel2Obj = transferenciaPosicaoPaleteMisto.Palete,
          Obj = transferenciaPosicaoPaleteMisto
        });
    }


    /// <summary>
    /// TransferenciaPaleteMistoTransCaixa
    /// </summary>
    /// <param name="transferenciaPosicaoPaleteMisto"></param>
    /// <returns></returns>
    public RetornoFrmColetor TransferenciaPaleteMistoTransCaixa(TransferenciaPosicaoPaleteMisto transferenciaPosicaoPaleteMisto)
    {
      // Same parameters as TransferenciaPaleteMistoOpcoes; opens the box-transfer screen.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteMistoTransCaixa>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaSaldoPalete>()
        {
          Nivel1Sigla = "TS",
          Nivel1Descricao = transferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.ToString(),
          Nivel1ComConsulta = false,
          Nivel1Obj = transferenciaPosicaoPaleteMisto.TransferenciaPosicao,
          Nivel2Sigla = "PL",
          Nivel2Descricao = transferenciaPosicaoPaleteMisto.Palete.Descricao,
          Nivel2Obj = transferenciaPosicaoPaleteMisto.Palete,
          Obj = transferenciaPosicaoPaleteMisto
        });
    }


    /// <summary>
    /// TransferenciaPaleteMistoAddCaixaConfirmar
    /// </summary>
    /// <param name="transferenciaPosicaoPaleteMisto"></param>
    /// <param name="celula"></param>
    /// <returns></returns>
    public RetornoFrmColetor TransferenciaPaleteMistoAddCaixaConfirmar(TransferenciaPosicaoPaleteMisto transferenciaPosicaoPaleteMisto, Celula celula)
    {
      // Drops the "TS" level: the palete becomes level 1 and the given cell becomes level 2 by
      // DescricaoEndereco, with the mixed-transfer record kept in Obj.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteMistoTransCaixaConfirmar>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = transferenciaPosicaoPaleteMisto.Palete.Descricao,
          Nivel1Obj = transferenciaPosicaoPaleteMisto.Palete,
          Nivel2Sigla = "CE",
          Nivel2Descricao = celula.DescricaoEndereco,
          Nivel2Obj = celula,
          Obj = transferenciaPosicaoPaleteMisto
        });
    }


    /// <summary>
    /// TransferenciaPaleteMistoProduto
    /// </summary>
    /// <param name="transferenciaPosicaoPaleteMisto"></param>
    /// <returns></returns>
    public RetornoFrmColetor TransferenciaPaleteMistoProduto(TransferenciaPosicaoPaleteMisto transferenciaPosicaoPaleteMisto)
    {
      // Same parameters as TransferenciaPaleteMistoOpcoes; opens the product-transfer screen.
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteMistoProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaSaldoPalete>()
        {
          Nivel1Sigla = "TS",
          Nivel1Descricao = transferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.ToString(),
          Nivel1ComConsulta = false,
          Nivel1Obj = transferenciaPosicaoPaleteMisto.TransferenciaPosicao,
          Nivel2Sigla = "PL",
          Nivel2Descricao = transferenciaPosicaoPaleteMisto.Palete.Descricao,
          Nivel2Obj = transferenciaPosicaoPaleteMisto.Palete,
          Obj = transferenciaPosicaoPaleteMisto
        });
    }


    /// <summary>
    /// TransferenciaPaleteMistoProdutoCaptura
    /// </summary>
    /// <param name="transferenciaPosicaoPaleteMisto"></param>
    /// <param name="posicaoDeposito"></param>
    /// <returns></returns>
    public RetornoFrmColetor TransferenciaPaleteMistoProdutoCaptura(TransferenciaPosicaoPaleteMisto transferenciaPosicaoPaleteMisto, PosicaoDeposito posicaoDeposito)
    {
      // The result is the capture screen's own; a Tipo other than Palete, Celula or Caixa shows
      // nothing and returns the default.
      RetornoFrmColetor retorno = new RetornoFrmColetor();

      // Branches on posicaoDeposito.Tipo. Each branch casts posicaoDeposito to the matching
      // subtype for Nivel2Obj and picks that subtype's sigla and query form. The explicit casts
      // need the runtime type to match Tipo, or they throw InvalidCastException.
      if (posicaoDeposito.Tipo == TipoPosicaoDeposito.Palete)
      {
        // Palete target: both levels use "PL", with the source palete at level 1 and the
        // destination palete at level 2.
        retorno = FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteMistoProdutoCaptura>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaSaldoPalete>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = transferenciaPosicaoPaleteMisto.Palete.Descricao,
          Nivel1Obj = transferenciaPosicaoPaleteMisto.Palete,
          Nivel2Sigla = "PL",
          Nivel2Descricao = posicaoDeposito.Descricao,
          Nivel2Obj = (Palete)posicaoDeposito,
          Obj = transferenciaPosicaoPaleteMisto
        });
      }
      else if (posicaoDeposito.Tipo == TipoPosicaoDeposito.Celula)
      {
        // Cell target: level 2 is "CE" with the cell-items query, shown by the position's
        // Descricao.
        retorno = FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteMistoProdutoCaptura>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = transferenciaPosicaoPaleteMisto.Palete.Descricao,
          Nivel1Obj = transferenciaPosicaoPaleteMisto.Palete,
          Nivel2Sigla = "CE",
          Nivel2Descricao = posicaoDeposito.Descricao,
          Nivel2Obj = (Celula)posicaoDeposito,
          Obj = transferenciaPosicaoPaleteMisto
        });
      }
      else if (posicaoDeposito.Tipo == TipoPosicaoDeposito.Caixa)
      {
        // Box target: level 2 is "CX" with the box-balance query.
        retorno = FormUtils.Collector.ShowCapturaCdBarraNivel<frmTransferirPaleteMistoProdutoCaptura>(
        new ParamsCapturaNivel2Coletor<frmConsultaSaldoPalete, frmConsultaSaldoCaixa>()
        {
          Nivel1Sigla = "PL",
          Nivel1Descricao = transferenciaPosicaoPaleteMisto.Palete.Descricao,
          Nivel1Obj = transferenciaPosicaoPaleteMisto.Palete,
          Nivel2Sigla = "CX",
          Nivel2Descricao = posicaoDeposito.Descricao,
          Nivel2Obj = (Caixa)posicaoDeposito,
          Obj = transferenciaPosicaoPaleteMisto
        });
      }

      return retorno;
    }


    /// <summary>
    /// TransferenciaPaleteMistoProdutoDados
    /// </summary>
    /// <param name="transferenciaPosicaoPaleteMistoItemPR"></param>
    /// <param name="cdBarraCapturado"></param>
    /// <param name="cdBarraCaixa"></param>
    /// <returns></returns>
    public RetornoFrmColetor TransferenciaPaleteMistoProdutoDados(TransferenciaPosicaoPaleteMistoItemPR transferenciaPosicaoPaleteMistoItemPR, string cdBarraCapturado, bool cdBarraCaixa)
    {
      // The header shows the source palete's barcode, reached through the item's
      // TransferenciaPosicaoPaleteMisto link; the same palete is the master record. The scan is
      // both "PR" text and CdBarraCapturado.
      return FormUtils.Collector.ShowCadastro<frmTransferirPaleteMistoProdutoDados>(
        new ParamsCadastroItemColetor<frmConsultaSaldoPalete>()
        {
          DadoCadastro = transferenciaPosicaoPaleteMistoItemPR,
          DadoMestreCadastro = transferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.Palete,
          Nivel1Sigla = "PL",
          Nivel1Descricao = transferenciaPosicaoPaleteMistoItemPR.TransferenciaPosicaoPaleteMisto.Palete.CodigoBarra,
          Nivel2Sigla = "PR",
          Nivel2Descricao = cdBarraCapturado,
          CdBarraCapturado = cdBarraCapturado,
          CdBarraCaixa = cdBarraCaixa,
          Tipo = TipoEstadoCadastro.Incluir
        });
    }
    #endregion

    #region Consultas de posições do Depósito

    /// <summary>
    /// ConsultaCaixaItens
    /// </summary>
    /// <param name="caixa"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaCaixaItens(Caixa caixa)
    {
      // Box balance query keyed by the box barcode, with the box as master record.
      return FormUtils.Collector.ShowConsulta<frmConsultaSaldoCaixa>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "CX",
        DadoMestre = caixa,
        Nivel1Descricao = caixa.CodigoBarra
      });
    }


    /// <summary>
    /// ConsultaPaleteItens
    /// </summary>
    /// <param name="palete"></param>
    /// <returns></returns>
    public RetornoFrmColetor ConsultaPaleteItens(Palete palete)
    {
      // Palete counterpart of ConsultaCaixaItens: barcode under "PL", palete as master.
      return FormUtils.Collector.ShowConsulta<frmConsultaSaldoPalete>(new ParamsConsultaColetor()
      {
        Nivel1Sigla = "PL",
        DadoMestre = palete,
        Nivel1Descricao = palete.CodigoBarra
      });
    }
    #endregion

    #region Monitoramento ERP - Processos
    /// <summary>
    /// Starts an ERP movement by capturing a position. The movement is the only level, shown by
    /// Codigo under "MV", with the movement item query attached.
    /// </summary>
    public RetornoFrmColetor CadastroMvtoERPCapturaEndereco(MvtoERP mvtoERP)
    {
      return FormUtils.Collector.ShowCapturaCdBarraNivel<frmCadastroMvtoERPCapturaEndereco>(
       new ParamsCapturaNivel1Coletor<frmConsultaMvtoERPItens>()
       {
         Nivel1Sigla = "MV",
         Nivel1Descricao = mvtoERP.Codigo.ToString(),
         Nivel1Obj = mvtoERP,
       });
    }

    /// <summary>
    /// CadastroMvtoERPCapturaProduto
    /// </summary>
    /// <param name="mvtoERP"></param>
    /// <param name="posicaoDeposito"></param>
    /// <returns></returns>
    public RetornoFrmColetor CadastroMvtoERPCapturaProduto(MvtoERP mvtoERP, PosicaoDeposito posicaoDeposito)
    {
      // Same Tipo switch as TransferenciaPaleteMistoProdutoCaptura. Palete, Celula and Caixa each
      // open the product capture with their own sigla and query form, and any other Tipo returns
      // this default without showing a screen.
      RetornoFrmColetor retorno = new RetornoFrmColetor();

      // Each branch casts posicaoDeposito to the subtype named by Tipo, so Tipo must agree with
      // the runtime type.
      if (posicaoDeposito.Tipo == TipoPosicaoDeposito.Palete)
      {
        retorno = FormUtils.Collector.ShowCapturaCdBarraNivel<frmCadastroMvtoERPCapturaProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaMvtoERPItens, frmConsultaSaldoPalete>()
        {
          Nivel1Sigla = "MV",
          Nivel1Descricao = mvtoERP.Codigo.ToString(),
          Nivel1Obj = mvtoERP,
          Nivel2Sigla = "PL",
          Nivel2Descricao = posicaoDeposito.Descricao,
          Nivel2Obj = (Palete)posicaoDeposito,
        });
      }
      else if (posicaoDeposito.Tipo == TipoPosicaoDeposito.Celula)
      {
        // Cell position: "CE" sigla with the cell-items query, text from the position's Descricao.
        retorno = FormUtils.Collector.ShowCapturaCdBarraNivel<frmCadastroMvtoERPCapturaProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaMvtoERPItens, frmConsultaCelulaItens>()
        {
          Nivel1Sigla = "MV",
          Nivel1Descricao = mvtoERP.Codigo.ToString(),
          Nivel1Obj = mvtoERP,
          Nivel2Sigla = "CE",
          Nivel2Descricao = posicaoDeposito.Descricao,
          Nivel2Obj = (Celula)posicaoDeposito,
        });
      }
      else if (posicaoDeposito.Tipo == TipoPosicaoDeposito.Caixa)
      {
        // Box position: "CX" sigla with the box-balance query.
        retorno = FormUtils.Collector.ShowCapturaCdBarraNivel<frmCadastroMvtoERPCapturaProduto>(
        new ParamsCapturaNivel2Coletor<frmConsultaMvtoERPItens, frmConsultaSaldoCaixa>()
        {
          Nivel1Sigla = "MV",
          Nivel1Descricao = mvtoERP.Codigo.ToString(),
          Nivel1Obj = mvtoERP,
          Nivel2Sigla = "CX",
          Nivel2Descricao = posicaoDeposito.Descricao,
          Nivel2Obj = (Caixa)posicaoDeposito,
        });
      }

      return retorno;
    }

    /// <summary>
    /// CadastroMvtoERPItem
    /// </summary>
    /// <param name="mvtoERPItem"></param>
    /// <param name="cdBarraCapturado"></param>
    /// <param name="cdBarraCaixa"></param>
    /// <returns></returns>
    public RetornoFrmColetor CadastroMvtoERPItem(MvtoERPItem mvtoERPItem, string cdBarraCapturado, bool cdBarraCaixa)
    {
      // Item insert for an ERP movement. The movement from mvtoERPItem.MvtoERP is both the master
      // record and the "MV" header code, and the scanned barcode appears under "PR" and as
      // CdBarraCapturado.
      return FormUtils.Collector.ShowCadastro<frmCadastroMvtoERPItem>(
        new ParamsCadastroItemColetor<frmConsultaMvtoERPItens>()
        {
          DadoCadastro = mvtoERPItem,
          DadoMestreCadastro = mvtoERPItem.MvtoERP,
          Nivel1Sigla = "MV",
          Nivel1Descricao = mvtoERPItem.MvtoERP.Codigo.ToString(),
          Nivel2Sigla = "PR",
          Nivel2Descricao = cdBarraCapturado,
          CdBarraCapturado = cdBarraCapturado,
          CdBarraCaixa = cdBarraCaixa,
          Tipo = TipoEstadoCadastro.Incluir
        });
    }
    #endregion
  }
}
