// Stand-in for the marketplace's entities: announcements stored in memory by Persist (a copy, as a
// database row would be) and found again by their queries, and company and user references by code.
using System;
using System.Collections.Generic;
using System.Linq;
using NextWay.Entities.Marketplace.References;

namespace NextWay.Entities.Marketplace.TenderingSupport
{
    public enum AnnouncementStateEnum { TemporarySaved, Active }

    public enum AnnouncementTypeEnum { ProcedureNotice = 1, PrequalificationNotice = 2, RectificationNotice = 3, DeadlineExtensionNotice = 4 }

    public class Announcement
    {
        private Guid id;

        public string ExternalIdentifier { get; set; }
        public string InternalReference { get; set; }
        public string Description { get; set; }
        public CompanyRef Company { get; set; }
        public UserRef User { get; set; }
        public string INCMUser { get; set; }
        public string INCMCompanyVAT { get; set; }
        public AnnouncementTypeEnum Type { get; set; }
        public string Link { get; set; }
        public AnnouncementStateEnum State { get; set; }
        public string DRcode { get; set; }
        public string DRnumber { get; set; }
        public DateTime PublicationDate { get; set; }
        public string LinkPDF { get; set; }

        public void Persist()
        {
            if (id == Guid.Empty)
            {
                id = Guid.NewGuid();
            }
            AnnouncementGenerated.Repository.Stored[id] = Copy();
        }

        internal Announcement Copy()
        {
            return (Announcement)MemberwiseClone();
        }
    }

    public class GetAnnouncementByExternalIdentifierQueryParameters
    {
        public string ExternalIdentifier { get; set; }
    }

    public class GetAnnouncementByInternalReferenceQueryParameters
    {
        public string InternalReference { get; set; }
    }

    public static class AnnouncementGenerated
    {
        public static class Repository
        {
            internal static readonly Dictionary<Guid, Announcement> Stored = new Dictionary<Guid, Announcement>();

            public static IEnumerable<Announcement> GetAnnouncementByExternalIdentifier(GetAnnouncementByExternalIdentifierQueryParameters parameters)
            {
                return Find(announcement => announcement.ExternalIdentifier == parameters.ExternalIdentifier);
            }

            public static IEnumerable<Announcement> GetAnnouncementByInternalReference(GetAnnouncementByInternalReferenceQueryParameters parameters)
            {
                return Find(announcement => announcement.InternalReference == parameters.InternalReference);
            }

            private static IEnumerable<Announcement> Find(Func<Announcement, bool> match)
            {
                return Stored.Values.Where(match).Select(announcement => announcement.Copy()).ToList();
            }
        }
    }
}

namespace NextWay.Entities.Marketplace.References
{
    public class CompanyRef
    {
        public string Code { get; set; }
    }

    public class UserRef
    {
        public string Code { get; set; }
    }

    public static class CompanyRefGenerated
    {
        public static class Repository
        {
            public static CompanyRef GetCompanyRefByCode(string code)
            {
                return new CompanyRef { Code = code };
            }
        }
    }

    public static class UserRefGenerated
    {
        public static class Repository
        {
            public static UserRef GetUserRefByCode(string code)
            {
                return new UserRef { Code = code };
            }
        }
    }
}
