// Stand-in for the common library: the outbox item, the recipient's address fields, the delivery
// report and the enums that the INCM agent uses. Persisted outbox items are kept in memory.
using System.Collections.Generic;
using Fenlalio.CommonLibrary.Common;

namespace Fenlalio.CommonLibrary.Common
{
    public enum PETEventTypeEnum { None, INCM }

    public enum AddressFieldNameEnum { INCMOperation }

    public enum AcknowledgeTypeEnum { Success, Error }
}

namespace Fenlalio.CommonLibrary.Entities.Communications
{
    public class OutboxItem
    {
        private static readonly List<OutboxItem> outbox = new List<OutboxItem>();

        public PETEventTypeEnum EventType { get; set; }
        public string ContentData { get; set; }
        public string InternalId { get; set; }
        public string ExternalId { get; set; }

        public void Persist()
        {
            if (!outbox.Contains(this))
            {
                outbox.Add(this);
            }
        }
    }

    public class CommunicationAddress
    {
        public List<CommunicationAddressField> Fields { get; } = new List<CommunicationAddressField>();
    }

    public class CommunicationAddressField
    {
        public AddressFieldNameEnum Name { get; set; }
        public string Value { get; set; }
    }

    public class DeliveryReport
    {
        public DeliveryReport(CommunicationAddress recipient, AcknowledgeTypeEnum acknowledgeType, string errorMessage)
        {
            Recipient = recipient;
            AcknowledgeType = acknowledgeType;
            ErrorMessage = errorMessage;
        }

        public CommunicationAddress Recipient { get; }
        public AcknowledgeTypeEnum AcknowledgeType { get; }
        public string ErrorMessage { get; }
    }
}
