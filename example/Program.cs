// Does the communications dispatcher's part: each argument pair, an INCM operation number and an
// XML file, becomes an outbox item for a recipient with that INCMOperation field, handed to the
// agent's SendItem; prints the delivery reports, the item's ids and the stored announcement.
using System;
using System.IO;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Communications;
using NextWay.Entities.Marketplace.TenderingSupport;
using Agent = Fenlalio.Communication.Library.INCMDispatcherAgent.INCMDispatcherAgent;

namespace INCMExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                OutboxItem item = new OutboxItem { ContentData = File.ReadAllText(args[i + 1]) };
                CommunicationAddress recipient = new CommunicationAddress();
                recipient.Fields.Add(new CommunicationAddressField { Name = AddressFieldNameEnum.INCMOperation, Value = args[i] });

                Console.WriteLine("INCM operation " + args[i] + " with " + args[i + 1]);
                foreach (DeliveryReport report in new Agent().SendItem(item, new[] { recipient }, false))
                {
                    Console.WriteLine("  report: " + report.AcknowledgeType + " " + report.ErrorMessage);
                }
                Console.WriteLine("  item: InternalId=" + item.InternalId + " ExternalId=" + item.ExternalId);

                GetAnnouncementByInternalReferenceQueryParameters query = new GetAnnouncementByInternalReferenceQueryParameters { InternalReference = item.InternalId };
                foreach (Announcement announcement in AnnouncementGenerated.Repository.GetAnnouncementByInternalReference(query))
                {
                    Console.WriteLine("  announcement: ExternalIdentifier=" + announcement.ExternalIdentifier + " State=" + announcement.State
                        + " Link=" + announcement.Link + " DRcode=" + announcement.DRcode + " DRnumber=" + announcement.DRnumber
                        + " PublicationDate=" + announcement.PublicationDate.ToString("yyyy-MM-dd") + " LinkPDF=" + announcement.LinkPDF);
                }
            }
        }
    }
}
