/*
 * Tests drive the INCM agent's SendItem against an AnuncioService hosted in the same process, at
 * the address that the agent's client endpoint uses. Each test writes NovoActo or GetAnuncio XML
 * into an outbox item and sends it to one recipient whose INCMOperation field picks the call. It
 * then checks the single delivery report and the announcement stored under the item's internal
 * reference. The host, its acts and the announcement store live for the whole test class. So each
 * test uses its own reference and reads act ids back instead of assuming them.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService;
using INCMService;
using NextWay.Entities.Marketplace.TenderingSupport;
using Xunit;
using Agent = Fenlalio.Communication.Library.INCMDispatcherAgent.INCMDispatcherAgent;

namespace INCMDispatcherAgent.Tests
{
    // Hosts the stand-in INCM service at the client endpoint's address in App.config.
    public sealed class StandInService : IDisposable
    {
        private readonly ServiceHost host;

        public StandInService()
        {
            // Only the first client endpoint is read, so App.config must define at least one;
            // opening the service at that same address is what lets the agent's configured client
            // reach it.
            ClientSection client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            Address = client.Endpoints[0].Address.ToString();
            // Opened once for the test class and closed in Dispose; if opening fails, no test in
            // the class runs.
            host = AnuncioService.Open(client.Endpoints[0].Address);
        }

        public string Address { get; }

        public void Dispose()
        {
            host.Close();
        }
    }

    /// <summary>
    /// xUnit builds one StandInService before the first test of this class, passes it to every test
    /// instance and disposes it after the last.
    /// </summary>
    public class INCMDispatcherAgentTests : IClassFixture<StandInService>
    {
        private readonly string address;

        public INCMDispatcherAgentTests(StandInService service)
        {
            address = service.Address;
        }

        /// <summary>
        /// When an item is given, xml is ignored and that item is sent, so a test can inspect the
        /// EventType, InternalId and ExternalId that SendItem writes on it; ToArray enumerates the
        /// reports once so they can be counted and indexed.
        /// </summary>
        private static DeliveryReport[] Send(string operation, string xml, OutboxItem item = null)
        {
            CommunicationAddress recipient = new CommunicationAddress();
            recipient.Fields.Add(new CommunicationAddressField { Name = AddressFieldNameEnum.INCMOperation, Value = operation });
            return new Agent().SendItem(item ?? new OutboxItem { ContentData = xml }, new[] { recipient }, false).ToArray();
        }

        /// <summary>
        /// Utilizador carries the Base64 of the UTF-8 bytes of "joão.silva", and the new-act test
        /// expects INCMUser decoded back to that text. idElement is inserted raw to add IdActo or
        /// IdActoOriginal, and retorno is appended to the return link so each test's form link is
        /// distinct.
        /// </summary>
        private static string Act(string reference, string idElement = "", string retorno = "")
        {
            return "<NovoActo><NifEntidade>501234567</NifEntidade><Utilizador>" + Convert.ToBase64String(Encoding.UTF8.GetBytes("joão.silva"))
                + "</Utilizador><IdTipoActo>1</IdTipoActo><LinkGravar>http://market/save</LinkGravar><LinkRetorno>http://market/" + retorno
                + "</LinkRetorno><Description>Office paper</Description><CompanyRefCode>C1</CompanyRefCode><UserRefCode>U1</UserRefCode>"
                + "<InternalReference>" + reference + "</InternalReference>" + idElement + "</NovoActo>";
        }

        /// <summary>
        /// The default method is the one the agent accepts; any other value gives the error checked
        /// in the last test.
        /// </summary>
        private static string GetAnuncio(string id, string method = "GetAndUpdateInternalAnnouncement")
        {
            return "<GetAnuncio><Method>" + method + "</Method><AnnouncementID>" + id + "</AnnouncementID></GetAnuncio>";
        }

        /// <summary>
        /// Single fails on zero or several matches, so every test's internal reference must be
        /// unique within the class, because the store is shared.
        /// </summary>
        private static Announcement Stored(string reference)
        {
            return AnnouncementGenerated.Repository.GetAnnouncementByInternalReference(
                new GetAnnouncementByInternalReferenceQueryParameters { InternalReference = reference }).Single();
        }

        /// <summary>
        /// Assert.Single also fails unless exactly one report came back for the one recipient.
        /// </summary>
        private static void AssertSuccess(DeliveryReport[] reports)
        {
            Assert.Equal(AcknowledgeTypeEnum.Success, Assert.Single(reports).AcknowledgeType);
        }

        /// <summary>
        /// Act ids come from a counter shared by all tests in the class (count of acts plus one),
        /// so the id depends on test order and is read from the stored announcement.
        /// </summary>
        private static string NewAct(string reference)
        {
            AssertSuccess(Send("1", Act(reference)));
            return Stored(reference).ExternalIdentifier;
        }

        [Fact]
        public void AnInvalidOperationGetsAnErrorReportAndTheItemIsAnINCMEvent()
        {
            OutboxItem item = new OutboxItem { ContentData = Act("invalid") };

            // "7" selects no operation the agent knows.
            DeliveryReport report = Assert.Single(Send("7", null, item));

            Assert.Equal(AcknowledgeTypeEnum.Error, report.AcknowledgeType);
            Assert.Equal("INCM operation '7' is not valid.", report.ErrorMessage);
            // The item is marked as an INCM event even though the operation is rejected.
            Assert.Equal(PETEventTypeEnum.INCM, item.EventType);
        }

        [Fact]
        public void ANewActIsStoredAsATemporarySavedAnnouncement()
        {
            OutboxItem item = new OutboxItem { ContentData = Act("new") };

            AssertSuccess(Send("1", null, item));

            Announcement announcement = Stored("new");
            Assert.Equal(AnnouncementStateEnum.TemporarySaved, announcement.State);
            Assert.StartsWith(address + "/form/" + announcement.ExternalIdentifier + "?", announcement.Link);
            Assert.Equal("joão.silva", announcement.INCMUser);
            Assert.Equal("501234567", announcement.INCMCompanyVAT);
            Assert.Equal("C1", announcement.Company.Code);
            Assert.Equal("U1", announcement.User.Code);
            // IdTipoActo 1 in the XML maps to the enum member whose value is 1.
            Assert.Equal(AnnouncementTypeEnum.ProcedureNotice, announcement.Type);
            Assert.Equal("Office paper", announcement.Description);
            // The item takes InternalReference from the XML as InternalId and the service's new
            // act id as ExternalId.
            Assert.Equal("new", item.InternalId);
            Assert.Equal(announcement.ExternalIdentifier, item.ExternalId);
        }

        [Fact]
        public void ARectificationGivesTheStoredAnnouncementTheNewActAndLink()
        {
            string original = NewAct("rectified");
            // IdActoOriginal must name an act the service knows, and retorno "rectified" makes the
            // new link differ from the original one.
            OutboxItem item = new OutboxItem { ContentData = Act("rectified", "<IdActoOriginal>" + original + "</IdActoOriginal>", "rectified") };

            AssertSuccess(Send("2", null, item));

            Announcement announcement = Stored("rectified");
            // A rectification opens a new act, so the announcement under the same reference now
            // holds a different id.
            Assert.NotEqual(original, announcement.ExternalIdentifier);
            Assert.Equal(address + "/form/" + announcement.ExternalIdentifier + "?retorno=http%3A%2F%2Fmarket%2Frectified", announcement.Link);
            Assert.Equal(announcement.ExternalIdentifier, item.ExternalId);
        }

        [Fact]
        public void ContinuingAnActUpdatesTheStoredLink()
        {
            string id = NewAct("continued");

            AssertSuccess(Send("3", Act("continued", "<IdActo>" + id + "</IdActo>", "continued")));

            Announcement announcement = Stored("continued");
            // Continuing keeps the act id and changes only the link, which now carries the new
            // return path.
            Assert.Equal(id, announcement.ExternalIdentifier);
            Assert.Equal(address + "/form/" + id + "?retorno=http%3A%2F%2Fmarket%2Fcontinued", announcement.Link);
        }

        [Fact]
        public void GettingAPublishedAnnouncementMakesItActiveWithItsPublication()
        {
            string id = NewAct("published");
            OutboxItem item = new OutboxItem { ContentData = GetAnuncio(id) };

            AssertSuccess(Send("0", null, item));

            Announcement announcement = Stored("published");
            Assert.Equal(AnnouncementStateEnum.Active, announcement.State);
            // The service publishes in series "2" dated the day the act was opened, so DRcode is
            // the series, a slash and that year.
            Assert.Equal("2/" + DateTime.Today.Year, announcement.DRcode);
            // DRnumber is the day of the year of the opening day: an act opened on day 45 gives
            // "45".
            Assert.Equal(DateTime.Today.DayOfYear.ToString(), announcement.DRnumber);
            // The date string "yyyy-MM-dd" parses to midnight, which matches DateTime.Today.
            Assert.Equal(DateTime.Today, announcement.PublicationDate);
            Assert.Equal(address + "/pdf/" + id + ".pdf", announcement.LinkPDF);
            Assert.Equal("published", item.InternalId);
            Assert.Equal(id, item.ExternalId);
        }

        [Theory]
        [InlineData("0")]
        [InlineData("2")]
        [InlineData("3")]
        public void AnUnknownActGetsTheServiceErrorInTheReport(string operation)
        {
            // Act "999" is assumed never opened. The act XML carries both IdActo and
            // IdActoOriginal, so one document serves the continue call, which reads IdActo, and
            // the rectification, which reads IdActoOriginal.
            string xml = operation == "0" ? GetAnuncio("999") : Act("unknown", "<IdActo>999</IdActo><IdActoOriginal>999</IdActoOriginal>");

            DeliveryReport report = Assert.Single(Send(operation, xml));

            Assert.Equal(AcknowledgeTypeEnum.Error, report.AcknowledgeType);
            // The agent builds the text as "INCM Error: ", the service's ErrorCode, " - " and its
            // Descricao.
            Assert.Equal("INCM Error: 1 - Act '999' does not exist.", report.ErrorMessage);
        }

        [Fact]
        public void AnExceptionInsideTheCallGetsAnErrorReportWithItsText()
        {
            string id;
            // The act is opened straight through the service client, so no announcement is stored
            // for it.
            using (AnuncioServiceClient client = new AnuncioServiceClient())
            {
                id = client.NovoActo("501234567", "joão.silva", "1", "http://market/save", "http://market/").IdActo;
            }

            // GetAnuncio then succeeds at the service, but the agent finds no announcement to
            // update.
            DeliveryReport report = Assert.Single(Send("0", GetAnuncio(id)));

            Assert.Equal(AcknowledgeTypeEnum.Error, report.AcknowledgeType);
            // The exception's text becomes the report's message, beginning with the exception
            // type's full name.
            Assert.StartsWith(typeof(NullReferenceException).FullName, report.ErrorMessage);
        }

        [Fact]
        public void AnotherGetAnuncioMethodGetsAnErrorReport()
        {
            // The act exists, so the error comes only from the method name.
            DeliveryReport report = Assert.Single(Send("0", GetAnuncio(NewAct("other method"), "Other")));

            Assert.Equal(AcknowledgeTypeEnum.Error, report.AcknowledgeType);
            Assert.Equal("INCM GetAnuncio method 'Other' is not valid.", report.ErrorMessage);
        }
    }
}
