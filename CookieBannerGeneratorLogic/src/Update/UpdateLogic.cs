/*
 * Decides whether a newer release exists, downloads the release description, and starts a setup
 * file from the temp folder.
 */
namespace CookieBannerGeneratorLogic.Update
{
    using System.Diagnostics;
    using System.IO;

    public class UpdateLogic
    {
        public const string FILENAME = "update_setup.exe";

        /// <summary>
        /// Compares major, then minor, then bugfix, and a lower part counts only when the higher
        /// parts are not older. Local 1.0.2 against remote 1.1.0 returns true through the minor
        /// check. Local 2.0.5 against remote 1.9.9 returns false, because every check needs a
        /// remote major of at least 2.
        /// </summary>
        public bool UpdateNeeded(UpdaterData local, RemoteUpdateData remote)
        {
            if (remote.MajorVersion > local.MajorVersion)
            {
                return true;
            }

            if ((remote.MinorVersion > local.MinorVersion) && (remote.MajorVersion >= local.MajorVersion))
            {
                return true;
            }

            if (
                (remote.BugfixVersion > local.BugfixVersion) &&
                (remote.MinorVersion >= local.MinorVersion) &&
                (remote.MajorVersion >= local.MajorVersion))
            {
                return true;
            }

            return false;
        }

        public void StartUpdateSetup()
        {
            _ = Process.Start(Path.Combine(Path.GetTempPath(), FILENAME));
        }

        public RemoteUpdateData LoadRemoteData(string url)
        {
            var result = new RemoteUpdateData();
            var wDownloader = new WebDownloader(url);
            var remoteXML = wDownloader.DownloadAsText();

            if (string.IsNullOrEmpty(remoteXML))
            {
                return result;
            }

            result.ReadFromXml(remoteXML);

            return result;
        }
    }
}
