// Stand-in for the INCM announcement web service: serves the service reference's IAnuncioService
// over basicHttpBinding and keeps its acts in memory. Each new act gets the next id; its form link
// is built from this service's address, the act and the caller's return link, and its publication
// from the day it was opened.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService;

namespace INCMService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AnuncioService : IAnuncioService
    {
        // Public procurement notices are published in the gazette's second series.
        private const string Series = "2";

        private readonly string address;
        private readonly Dictionary<string, DateTime> actsOpened = new Dictionary<string, DateTime>();

        private AnuncioService(Uri address)
        {
            this.address = address.ToString().TrimEnd('/');
        }

        public static ServiceHost Open(Uri address)
        {
            ServiceHost host = new ServiceHost(new AnuncioService(address), address);
            host.AddServiceEndpoint(typeof(IAnuncioService), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        public NovoActoResult NovoActo(string nifEntidade, string utilizador, string idTipoActo, string linkGravar, string linkRetorno)
        {
            string idActo = OpenAct();
            return new NovoActoResult { ErrorCode = "0", IdActo = idActo, LinkForm = FormLink(idActo, linkRetorno) };
        }

        public RectificacaoActoResult RectificacaoActo(string nifEntidade, string utilizador, string idActoOriginal, string linkGravar, string linkRetorno)
        {
            if (!actsOpened.ContainsKey(idActoOriginal))
            {
                return new RectificacaoActoResult { ErrorCode = "1", Descricao = UnknownAct(idActoOriginal) };
            }
            string idActo = OpenAct();
            return new RectificacaoActoResult { ErrorCode = "0", IdActo = idActo, LinkForm = FormLink(idActo, linkRetorno) };
        }

        public ContinuarActoResult ContinuarActo(string nifEntidade, string utilizador, string idActo, string linkGravar, string linkRetorno)
        {
            if (!actsOpened.ContainsKey(idActo))
            {
                return new ContinuarActoResult { ErrorCode = "1", Descricao = UnknownAct(idActo) };
            }
            return new ContinuarActoResult { ErrorCode = "0", IdActo = idActo, LinkForm = FormLink(idActo, linkRetorno) };
        }

        public GetActoResult GetAnuncio(string idActo)
        {
            DateTime opened;
            if (!actsOpened.TryGetValue(idActo, out opened))
            {
                return new GetActoResult { ErrorCode = "1", Descricao = UnknownAct(idActo) };
            }
            Publicacao publicacao = new Publicacao
            {
                Diario = Series,
                Numero = opened.DayOfYear.ToString(),
                Data = opened.ToString("yyyy-MM-dd"),
                Link = address + "/pdf/" + idActo + ".pdf"
            };
            return new GetActoResult { ErrorCode = "0", IdActo = idActo, Publicacao = publicacao };
        }

        private string OpenAct()
        {
            string idActo = (actsOpened.Count + 1).ToString();
            actsOpened.Add(idActo, DateTime.Today);
            return idActo;
        }

        private string FormLink(string idActo, string linkRetorno)
        {
            return address + "/form/" + idActo + "?retorno=" + Uri.EscapeDataString(linkRetorno ?? "");
        }

        private static string UnknownAct(string idActo)
        {
            return "Act '" + idActo + "' does not exist.";
        }
    }
}
