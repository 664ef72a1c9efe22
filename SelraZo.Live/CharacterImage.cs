using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace SelraZo.Live
{
    /// <summary>
    /// Allows to download a character image from the EVE image server.
    /// </summary>
    /// <remarks>
    /// This class uses a separate WebClient for image downloads and uses <see cref="EveApiConfiguration.DefaultUserAgent"/> as its user-agent.
    /// </remarks>
    [Obsolete("This class will be replaced by the ImageServer class which offers more kinds of image retrieval.")]
    public static class CharacterImage
    {
        /// <summary>
        /// Defines the size values the requested image is resized to.
        /// </summary>
        public enum Size
        {
            /// <summary>
            /// An undefined size.
            /// </summary>
            Undefined = 0,
            /// <summary>
            /// 64*64 ppi.
            /// </summary>
            Small = 64,
            /// <summary>
            /// 256*256 ppi.
            /// </summary>
            Large = 256
        }

        /// <summary>
        /// Query parameters are appended directly after the question mark.
        /// </summary>
        private static string baseUri;
        private static WebClient client;

        static CharacterImage()
        {
            baseUri = "http://img.eve.is/serv.asp?";

            // setup web client
            client = new WebClient();
            // The user agent is set once in the static constructor and reused for every download
            // through this one client.
            client.Headers.Add("user-agent", EveApiConfiguration.DefaultUserAgent);
        }

        /// <summary>
        /// Downloads an image from the EVE image server with the specified characters portrait.
        /// </summary>
        /// <param name="characterID">The <see cref="Character.CharacterID"/> of the character that profile image should be downloaded.</param>
        /// <param name="size">The size of the image to download.</param>
        /// <returns>Returns an instance of <see cref="Image"/> containing the image downloaded, <c>null</c> if the image downloaded failed.</returns>
        [Obsolete("This class will be replaced by the ImageServer class which offers more kinds of image retrieval.")]
        public static Image DownloadImage(long characterID, Size size)
        {
            byte[] data;
            // The enum value is the pixel edge length. For example, Large with character 42 gives
            // "s=256&c=42".
            string query = "s=" + (int)size + "&c=" + characterID;
            Uri uri = new Uri(baseUri + query);

            // to manage exceptions we need to have them all in one try/catch
            // downloading the image is the most suiting part as exceptions
            // are thrown if the url doesn't exists 
            try
            {
                // Any download failure, such as a bad URL or network error, ends the method with
                // null.
                // The one client takes no concurrent requests, so downloads take turns.
                lock (client)
                    data = client.DownloadData(uri);
            }
            catch
            {
                return null;
            }

            // Runs outside the try block, so data that is not an image raises an exception from
            // Image.FromStream instead of returning null.
            return Image.FromStream(new MemoryStream(data, false));
        }
    }
}
