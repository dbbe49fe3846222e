/*
 * Stand-in for the host's project information type library (InteropigrMProjInfo412: ProjectInfo,
 * ProjectInfoClass), with the members its callers use. The site server is this machine.
 */
namespace InteropigrMProjInfo412
{
    public interface ProjectInfo
    {
        string SiteServerName { get; }
        void GetSiteServerInfo();
    }

    public class ProjectInfoClass : ProjectInfo
    {
        public string SiteServerName { get; private set; }

        public void GetSiteServerInfo()
        {
            SiteServerName = System.Environment.MachineName;
        }
    }
}
