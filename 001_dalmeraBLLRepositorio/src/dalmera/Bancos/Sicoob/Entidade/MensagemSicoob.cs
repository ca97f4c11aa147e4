namespace dalmera.Bancos.Sicoob.Entidade
{
    /// <summary>
    /// Mensagem (de erro ou de andamento) das respostas do Sicoob
    /// </summary>
    public class MensagemSicoob
    {
        public string mensagem { get; set; }
    }
}
