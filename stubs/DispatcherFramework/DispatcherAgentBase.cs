// Stand-in for the communications dispatcher's agent framework, the host that loads this plug-in:
// the base class of its agents and the two helpers that add a delivery report for a recipient.
using System.Collections.Generic;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Communications;

namespace Fenlalio.Communication.Library.DispatcherAgent
{
    public abstract class DispatcherAgentBase
    {
        public abstract IEnumerable<DeliveryReport> SendItem(OutboxItem item, IEnumerable<CommunicationAddress> targetRecipients, bool isAsyncCall);

        protected void AddErrorsToDeliveryReportList(List<DeliveryReport> reports, CommunicationAddress recipient, string errorMessage)
        {
            reports.Add(new DeliveryReport(recipient, AcknowledgeTypeEnum.Error, errorMessage));
        }

        protected void AddSuccessToDeliveryReportList(List<DeliveryReport> reports, CommunicationAddress recipient, AcknowledgeTypeEnum acknowledgeType)
        {
            reports.Add(new DeliveryReport(recipient, acknowledgeType, null));
        }
    }
}
