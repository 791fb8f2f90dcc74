/*
 * Fetches one URL as text with a fresh HttpClient, blocking on the result. Any failure, from
 * network errors to HTTP error codes, yields null, which LoadRemoteData treats as no data.
 */
namespace CookieBannerGeneratorLogic.Update
{
    using System.Net.Http;

    public class WebDownloader
    {
        private readonly string _url;

        public WebDownloader(string url)
        {
            _url = url;
        }

        public string DownloadAsText()
        {
            try
            {
                using var client = new HttpClient();
                return client.GetStringAsync(_url).Result;
            }
            catch
            {
                return null;
            }
        }
    }
}
