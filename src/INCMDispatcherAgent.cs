/*
 * Sends an outbox item to a remote announcement service, chosen by a numeric operation field on
 * the first recipient address, and records the outcome as delivery reports. SendItem parses the
 * operation code and passes the item's ContentData XML to one of four private handlers. Each
 * handler reads its parameters from that XML and calls AnuncioServiceClient. When the service
 * returns ErrorCode "0", the handler creates or updates a local Announcement and copies its
 * references onto the item. The reports list and the item are shared by all handlers. NovoActo
 * stores the InternalReference that ContinuarActo and RectificacaoActo later look up, and
 * GetAnuncio finds the announcement by the external identifier those calls set.
 */
using Fenlalio.Communication.Library.DispatcherAgent;
using Fenlalio.CommonLibrary.Common;
using System;
using System.Linq;
using Fenlalio.CommonLibrary.Entities.Communications;
using System.Xml;
using Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService;
using System.Collections.Generic;
using System.Text;
using NextWay.Entities.Marketplace.References;
using NextWay.Entities.Marketplace.TenderingSupport;

namespace Fenlalio.Communication.Library.INCMDispatcherAgent
{
    public class INCMDispatcherAgent : DispatcherAgentBase
    {
        /// <summary>
        /// A handler's try block only guards the service call and persistence. Exceptions raised
        /// before it propagate out of SendItem instead of becoming reports: a missing or duplicated
        /// operation field, a non-numeric code, malformed XML, a missing element or bad Base64.
        /// </summary>
        public override IEnumerable<DeliveryReport> SendItem(OutboxItem item, IEnumerable<CommunicationAddress> targetRecipients, bool isAsyncCall)
        {
            // The event type is set on the item before the operation is even parsed, so it is
            // changed whatever the outcome.
            item.EventType = PETEventTypeEnum.INCM;
            List<DeliveryReport> reports = new List<DeliveryReport>();
            // Only the first recipient is served, so the returned list holds at most one report.
            // If targetRecipients is empty, FirstOrDefault returns null and the read of its Fields
            // below throws before any report is built.
            CommunicationAddress targetRecipient = targetRecipients.FirstOrDefault();
            // Single throws if the address has no INCMOperation field or has more than one.
            string operation = targetRecipient.Fields.Single(field => field.Name == AddressFieldNameEnum.INCMOperation).Value;
            // Int32.Parse accepts surrounding whitespace and leading zeros, so " 02" selects case
            // 2; non-numeric text throws FormatException.
            int operationCode = Int32.Parse(operation);
            // Codes map as 0 to GetAnuncio, 1 to NovoActo, 2 to RectificacaoActo and 3 to
            // ContinuarActo.
            switch (operationCode)
            {
                case 0:
                    GetAnuncio(reports, targetRecipient, item.ContentData, item);
                    break;

                case 1:
                    NovoActo(reports, targetRecipient, item.ContentData, item);
                    break;

                case 2:
                    RectificacaoActo(reports, targetRecipient, item.ContentData, item);
                    break;

                case 3:
                    ContinuarActo(reports, targetRecipient, item.ContentData, item);
                    break;

                default:
                    // For example, an operation value of "7" yields the report text "INCM
                    // operation '7' is not valid."
                    string errorMessage = "INCM operation '" + operationCode + "' is not valid.";

                    this.AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                    break;
            }

            // Every branch that finishes normally has called exactly one report helper for the
            // single target recipient.
            return reports;
        }

        /// <summary>
        /// Expects a root element named GetAnuncio with Method and AnnouncementID children; a
        /// missing element makes the indexer return null and throws outside the try block.
        /// </summary>
        private void GetAnuncio(List<DeliveryReport> reports, CommunicationAddress targetRecipient, string xmlData, OutboxItem item)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlData);

            // Any Method value other than this one is answered with an error report.
            if (doc["GetAnuncio"]["Method"].InnerXml == "GetAndUpdateInternalAnnouncement")
            {
                GetActoResult response = null;
                var announcementID = doc["GetAnuncio"]["AnnouncementID"].InnerXml;

                try
                {
                    // The using block disposes the service client even when the call or
                    // persistence throws.
                    using (AnuncioServiceClient client = new AnuncioServiceClient())
                    {
                        response = client.GetAnuncio(announcementID);
                        // The comparison is an exact string match, so a code such as "00" or a
                        // null ErrorCode takes the error branch.
                        if (response.ErrorCode == "0")
                        {
                            // The local announcement is the one whose ExternalIdentifier equals
                            // the id sent to the service, the value NovoActo or RectificacaoActo
                            // stored.
                            var announcement = AnnouncementGenerated.Repository.GetAnnouncementByExternalIdentifier(
                            new GetAnnouncementByExternalIdentifierQueryParameters
                            {
                                ExternalIdentifier = announcementID
                            }).FirstOrDefault();



                            // DRcode joins Diario, a slash and the four-digit year of Data, so
                            // Diario "2" with a Data in year Y gives "2/Y". Convert.ToDateTime
                            // parses Data with the current culture.
                            announcement.DRcode = response.Publicacao.Diario + "/" + Convert.ToDateTime(response.Publicacao.Data).Year;
                            announcement.DRnumber = response.Publicacao.Numero;
                            announcement.PublicationDate = Convert.ToDateTime(response.Publicacao.Data);
                            announcement.LinkPDF = response.Publicacao.Link;
                            // Receiving publication details moves the announcement from the
                            // TemporarySaved state set by NovoActo to Active.
                            announcement.State = AnnouncementStateEnum.Active;

                            // The announcement is saved before the item. If item.Persist throws,
                            // the announcement changes remain and the catch adds an error report.
                            announcement.Persist();

                            item.InternalId = announcement.InternalReference;
                            item.ExternalId = announcement.ExternalIdentifier;
                            item.Persist();

                            // Success is reported only after both the announcement and the item
                            // are persisted.
                            this.AddSuccessToDeliveryReportList(reports, targetRecipient, AcknowledgeTypeEnum.Success);
                        }
                        else
                        {
                            // For example, ErrorCode "12" with Descricao "x" gives "INCM Error: 12
                            // - x".
                            string errorMessage = "INCM Error: " + response.ErrorCode + " - " + response.Descricao;

                            this.AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // ex.ToString() includes the exception type, message and stack trace in the
                    // report text.
                    this.AddErrorsToDeliveryReportList(reports, targetRecipient, ex.ToString());
                }
            }
            else
            {
                string errorMessage = "INCM GetAnuncio method '" + doc["GetAnuncio"]["Method"].InnerXml + "' is not valid.";

                this.AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
            }
        }


        /// <summary>
        /// Reads every parameter from a root element named NovoActo before the try block, then
        /// creates a local announcement only when the service accepts the request.
        /// </summary>
        private void NovoActo(List<DeliveryReport> reports, CommunicationAddress targetRecipient, string xmlData, OutboxItem item)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlData);
            NovoActoResult response = null;
            string nifEntity = doc["NovoActo"]["NifEntidade"].InnerXml;
            string utilizador = doc["NovoActo"]["Utilizador"].InnerXml;
            string linkGravar = doc["NovoActo"]["LinkGravar"].InnerXml;
            string linkRetorno = doc["NovoActo"]["LinkRetorno"].InnerXml;
            // Utilizador arrives as Base64 of UTF-8 text. The decoded value is both sent to the
            // service and stored as INCMUser.
            utilizador = Encoding.UTF8.GetString(Convert.FromBase64String(utilizador));
            string type = doc["NovoActo"]["IdTipoActo"].InnerXml;
            string description = doc["NovoActo"]["Description"].InnerXml;
            string companyRefCode = doc["NovoActo"]["CompanyRefCode"].InnerXml;
            string userRefCode = doc["NovoActo"]["UserRefCode"].InnerXml;
            string internalReference = doc["NovoActo"]["InternalReference"].InnerXml;
            // Enum.Parse accepts a member name or a numeric string and is case-sensitive. ToString
            // turns a number into its member name, so the service always receives a name when the
            // value is defined.
            string typeValue = Enum.Parse(typeof(AnnouncementTypeEnum), type).ToString();

            try
            {
                using (AnuncioServiceClient client = new AnuncioServiceClient())
                {
                    response = client.NovoActo(nifEntity, utilizador, typeValue, linkGravar, linkRetorno);
                    if (response.ErrorCode == "0")
                    {
                        Announcement newAnn = new Announcement();
                        newAnn.ExternalIdentifier = response.IdActo;
                        newAnn.Description = description;
                        // Company and user are resolved by the reference codes carried in the XML,
                        // not by anything the service returns.
                        newAnn.Company = CompanyRefGenerated.Repository.GetCompanyRefByCode(companyRefCode);
                        newAnn.User = UserRefGenerated.Repository.GetUserRefByCode(userRefCode);
                        newAnn.INCMUser = utilizador;
                        newAnn.INCMCompanyVAT = nifEntity;
                        newAnn.Type = (AnnouncementTypeEnum)Enum.Parse(typeof(AnnouncementTypeEnum), type);
                        newAnn.Link = response.LinkForm;
                        // The new announcement starts as TemporarySaved; GetAnuncio later sets it
                        // to Active.
                        newAnn.State = AnnouncementStateEnum.TemporarySaved;
                        // This InternalReference is the key that ContinuarActo and
                        // RectificacaoActo use to find the announcement again.
                        newAnn.InternalReference = internalReference;

                        newAnn.Persist();

                        item.InternalId = newAnn.InternalReference;
                        item.ExternalId = newAnn.ExternalIdentifier;
                        item.Persist();

                        this.AddSuccessToDeliveryReportList(reports, targetRecipient, AcknowledgeTypeEnum.Success);
                    }
                    else
                    {
                        string errorMessage = "INCM Error: " + response.ErrorCode + " - " + response.Descricao;

                        this.AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                    }
                }

            }
            catch (Exception ex)
            {
                this.AddErrorsToDeliveryReportList(reports, targetRecipient, ex.ToString());
            }
        }


        /// <summary>
        /// The payload uses the same NovoActo root element as a new request and adds IdActo, which
        /// identifies the existing act at the service.
        /// </summary>
        private void ContinuarActo(List<DeliveryReport> reports, CommunicationAddress targetRecipient, string xmlData, OutboxItem item)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlData);
            ContinuarActoResult response = null;
            string nifEntity = doc["NovoActo"]["NifEntidade"].InnerXml;
            string utilizador = doc["NovoActo"]["Utilizador"].InnerXml;
            string idActo = doc["NovoActo"]["IdActo"].InnerXml;
            string linkGravar = doc["NovoActo"]["LinkGravar"].InnerXml;
            string linkRetorno = doc["NovoActo"]["LinkRetorno"].InnerXml;
            utilizador = Encoding.UTF8.GetString(Convert.FromBase64String(utilizador));
            string internalReference = doc["NovoActo"]["InternalReference"].InnerXml;            

            try
            {
                using (AnuncioServiceClient client = new AnuncioServiceClient())
                {
                    response = client.ContinuarActo(nifEntity, utilizador, idActo, linkGravar, linkRetorno);
                    if (response.ErrorCode == "0")
                    {
                        // The announcement is found by the InternalReference from the payload, not
                        // by IdActo.
                        Announcement announcement = AnnouncementGenerated.Repository.GetAnnouncementByInternalReference(
                        new GetAnnouncementByInternalReferenceQueryParameters
                        {
                            InternalReference = internalReference
                        }).FirstOrDefault();

                        // Only the form link changes here; the external identifier is kept.
                        announcement.Link = response.LinkForm;
                        announcement.Persist();

                        item.InternalId = announcement.InternalReference;
                        item.ExternalId = announcement.ExternalIdentifier;
                        item.Persist();

                        this.AddSuccessToDeliveryReportList(reports, targetRecipient, AcknowledgeTypeEnum.Success);
                    }
                    else
                    {
                        string errorMessage = "INCM Error: " + response.ErrorCode + " - " + response.Descricao;

                        this.AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                    }
                }

            }
            catch (Exception ex)
            {
                this.AddErrorsToDeliveryReportList(reports, targetRecipient, ex.ToString());
            }
        }

        /// <summary>
        /// Reads the NovoActo root like ContinuarActo but takes the act id from IdActoOriginal.
        /// </summary>
        private void RectificacaoActo(List<DeliveryReport> reports, CommunicationAddress targetRecipient, string xmlData, OutboxItem item)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlData);
            RectificacaoActoResult response = null;
            string nifEntity = doc["NovoActo"]["NifEntidade"].InnerXml;
            string utilizador = doc["NovoActo"]["Utilizador"].InnerXml;
            string idActo = doc["NovoActo"]["IdActoOriginal"].InnerXml;
            string linkGravar = doc["NovoActo"]["LinkGravar"].InnerXml;
            string linkRetorno = doc["NovoActo"]["LinkRetorno"].InnerXml;
            utilizador = Encoding.UTF8.GetString(Convert.FromBase64String(utilizador));
            string internalReference = doc["NovoActo"]["InternalReference"].InnerXml;

            try
            {
                using (AnuncioServiceClient client = new AnuncioServiceClient())
                {
                    response = client.RectificacaoActo(nifEntity, utilizador, idActo, linkGravar, linkRetorno);
                    if (response.ErrorCode == "0")
                    {
                        Announcement announcement = AnnouncementGenerated.Repository.GetAnnouncementByInternalReference(
                        new GetAnnouncementByInternalReferenceQueryParameters
                        {
                            InternalReference = internalReference
                        }).FirstOrDefault();
                        
                        // The service returns a new act id that replaces the stored external
                        // identifier. Later GetAnuncio calls therefore must use this new id to
                        // find the announcement.
                        announcement.ExternalIdentifier = response.IdActo;
                        announcement.Link = response.LinkForm;
                        
                        announcement.Persist();

                        item.InternalId = announcement.InternalReference;
                        // The item records the new external identifier, not the IdActoOriginal
                        // sent in the payload.
                        item.ExternalId = announcement.ExternalIdentifier;
                        item.Persist();
                        this.AddSuccessToDeliveryReportList(reports, targetRecipient, AcknowledgeTypeEnum.Success);
                    }
                    else
                    {
                        string errorMessage = "INCM Error: " + response.ErrorCode + " - " + response.Descricao;

                        this.AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                    }
                }

            }
            catch (Exception ex)
            {
                this.AddErrorsToDeliveryReportList(reports, targetRecipient, ex.ToString());
            }
        }
    }
}
