/*
 * Downloads character, corporation and alliance images from an image server, either as raw bytes
 * or as a System.Drawing Image. Each entity has a pair of methods: the Image method calls the
 * matching Data method and decodes its bytes. Each Data method builds a path from the ID and the
 * numeric pixel size, then fetches it through one shared WebClient whose user-agent header is set
 * once in the static constructor. A failed download is reported as null, which the Image methods
 * pass on.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace SelraZo.Live
{
    public static class ImageServer
    {
        static ImageServer()
        {
            // Runs once before first use, so every request from the shared client carries this
            // header.
            client.Headers.Add("user-agent", EveApiConfiguration.DefaultUserAgent);
        }

        public enum ImageSize
        {
            /// <summary>
            /// Casts to 0, so passing it builds a file name ending in "_0".
            /// </summary>
            Undefined = 0,
            Size32px = 32,
            Size50px = 50,
            Size64px = 64,
            Size128px = 128,
            Size256px = 256
        }

        #region Character

        public static Image DownloadCharacterImage(long characterID, ImageSize size)
        {
            byte[] data = DownloadCharacterImageData(characterID, size);
            if (data == null)
                return null;
            // Bytes that are not a valid image make FromStream throw, because only the download
            // itself is guarded.
            return Image.FromStream(new MemoryStream(data, false));
        }

        public static byte[] DownloadCharacterImageData(long characterID, ImageSize size)
        {
            byte[] data;
            // The enum's numeric value is the size in the file name. For example, ID 90 with
            // Size64px gives "/Character/90_64.jpg".
            string relativePath = "/Character/" + characterID + "_" + (int)size + ".jpg";
            Uri uri = new Uri(baseUri + relativePath);
            try
            {
                lock (client)
                    data = client.DownloadData(uri);
            }
            catch (Exception)
            {
                // Every exception becomes null, so callers cannot tell a missing image from a
                // failed connection.
                return null;
            }
            return data;
        }

        #endregion

        #region Corporation

        public static Image DownloadCorporationImage(long corporationID, ImageSize size)
        {
            byte[] data = DownloadCorporationImageData(corporationID, size);
            if (data == null)
                return null;
            return Image.FromStream(new MemoryStream(data, false));
        }

        public static byte[] DownloadCorporationImageData(long corporationID, ImageSize size)
        {
            byte[] data;
            // Corporation and alliance images use .png, while character images use .jpg.
            string relativePath = "/Corporation/" + corporationID + "_" + (int)size + ".png";
            Uri uri = new Uri(baseUri + relativePath);
            try
            {
                lock (client)
                    data = client.DownloadData(uri);
            }
            catch (Exception)
            {
                return null;
            }
            return data;
        }

        #endregion

        #region Alliance

        public static Image DownloadAllianceImage(long allianceID, ImageSize size)
        {
            byte[] data = DownloadAllianceImageData(allianceID, size);
            if (data == null)
                return null;
            return Image.FromStream(new MemoryStream(data, false));
        }

        public static byte[] DownloadAllianceImageData(long allianceID, ImageSize size)
        {
            byte[] data;
            string relativePath = "/Alliance/" + allianceID + "_" + (int)size + ".png";
            Uri uri = new Uri(baseUri + relativePath);
            try
            {
                lock (client)
                    data = client.DownloadData(uri);
            }
            catch (Exception)
            {
                return null;
            }
            return data;
        }

        #endregion

        private static string baseUri = "http://image.eveonline.com";
        /// <summary>
        /// One WebClient is shared by every call, and a WebClient does not support concurrent
        /// requests, so each download holds its lock.
        /// </summary>
        private static WebClient client = new WebClient();
    }
}
