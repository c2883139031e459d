/*
 * Builds fixed ABRASF error replies as XML strings in the nfse.xsd namespace, each with a single
 * MensagemRetorno, so that a plug-in can return one where a city reply would go.
 */
namespace nfsecomum
{
    /// <summary>
    /// Respostas ABRASF comuns a todos os plug-ins.
    /// </summary>
    public static class Rotinas
    {
        public static string LoteNaoProcessado()
        {
            // Situacao 2 is the ABRASF state for a lote that has been received but not yet
            // processed, which matches the E92 message.
            return "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                   "<Situacao>2</Situacao>" +
                   "<ListaMensagemRetorno><MensagemRetorno>" +
                   "<Codigo>E92</Codigo>" +
                   "<Mensagem>Lote ainda não processado pela prefeitura.</Mensagem>" +
                   "<Correcao>Consultar o lote novamente mais tarde.</Correcao>" +
                   "</MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
        }

        public static string OperacaoNaoImplementada(string operacao)
        {
            // The operacao value is used as it stands, with no escaping, both in the root element
            // name and in the message text. For example, "ConsultarNfse" gives a
            // ConsultarNfseResposta root whose Mensagem names that operation.
            return "<" + operacao + "Resposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                   "<ListaMensagemRetorno><MensagemRetorno>" +
                   "<Codigo>E999</Codigo>" +
                   "<Mensagem>Operação " + operacao + " não implementada para este município.</Mensagem>" +
                   "<Correcao>Realizar a operação no portal da prefeitura.</Correcao>" +
                   "</MensagemRetorno></ListaMensagemRetorno></" + operacao + "Resposta>";
        }
    }
}
