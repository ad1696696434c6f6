using System;
using System.Collections.Generic;
using AccpacCOMAPI;

namespace TaiRox.AccpacAPI
{
    public enum AccpacOrgType
    {
        System,
        Production,
    }

    public class AccpacOrg
    {
        public string OrgID { get; set; }
        public AccpacOrgType OrgType { get; set; }
    }

    public static class AccpacOrgs
    {
        /// <summary>
        /// Sage 300's organizations keyed by ID, read through a session that is initialised but
        /// not signed on; null when they cannot be read.
        /// </summary>
        public static Dictionary<string, AccpacOrg> GetOrgs()
        {
            try
            {
                var session = new AccpacSession();
                session.Init("", "XX", "XX9999", "56A");
                var orgs = new Dictionary<string, AccpacOrg>();
                AccpacOrganizations organizations = session.Organizations;
                for (int i = 0; i < organizations.Count; i++)
                {
                    AccpacOrganization org = organizations.Item(i);
                    orgs[org.ID.Trim()] = new AccpacOrg { OrgID = org.ID.Trim(), OrgType = (AccpacOrgType)Enum.Parse(typeof(AccpacOrgType), org.Type) };
                }
                return orgs;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
