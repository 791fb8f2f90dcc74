/*
 * Local settings for the updater: the update address, the installed version, behaviour switches,
 * titles and an optional license check.
 */
namespace CookieBannerGeneratorLogic.Update
{
    using System;

    public class UpdaterData
    {
        public string UpdateURL { get; set; }

        public int MajorVersion { get; set; }

        public int MinorVersion { get; set; }

        public int BugfixVersion { get; set; }

        public bool AutoUpdate { get; set; }

        public bool AutoClose { get; set; }

        public bool TerminateApplicationOnUpdate { get; set; }

        public string UpdaterTitle { get; set; }

        public IUpdateLicenseCheck UpdateLicenseCheck { get; set; }

        public string AppTitle { get; set; }

        public UpdaterData()
        {
            UpdateURL = string.Empty;
            MajorVersion = 0;
            MinorVersion = 0;
            BugfixVersion = 0;
            AutoUpdate = false;
            // Starts true, unlike AutoUpdate and TerminateApplicationOnUpdate.
            AutoClose = true;
            TerminateApplicationOnUpdate = false;
            UpdaterTitle = "Update Client";
        }

        public void SetVersionString(string s)
        {
            var v = s.Split('.');

            if ((v.Length != 3) && (v.Length != 4))
            {
                throw new FormatException("Version String must be numeric x.x.x or x.x.x.x");
            }

            MajorVersion = Convert.ToInt16(v[0]);
            MinorVersion = Convert.ToInt16(v[1]);
            BugfixVersion = Convert.ToInt16(v[2]);
        }

        public string GetVersionString()
        {
            return MajorVersion.ToString() + "." + MinorVersion.ToString() + "." + BugfixVersion.ToString();
        }
    }
}
