using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using BelveLia.Common.Entity;
using BelveLia.Properties;

namespace BelveLia.Utils
{
    public class ImageUtils
    {
        /// <summary>
        /// Keyed by the exact URL string and never emptied. A failed download is stored as null and
        /// is not retried.
        /// </summary>
        private static Dictionary<string, Image> ImagesCache = new Dictionary<string, Image>();

        public static Image GetImageFromUrl(string url)
        {
            if (!ImagesCache.ContainsKey(url))
                ImagesCache.Add(url, DownloadImage(url).Result);
            return ImagesCache[url];
        }

        private static async Task<Image> DownloadImage(string url)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    using (Stream stream = webClient.OpenRead(url))
                    {
                        // GDI+ reads from the stream for as long as the image lives, so the image
                        // gets a copy that stays open instead of the network stream.
                        MemoryStream copy = new MemoryStream();
                        stream.CopyTo(copy);
                        return Image.FromStream(copy);
                    }
                }
            }
            catch (Exception)
            {
                // Any network or decode failure returns null instead of throwing, so callers must
                // cope with a null image.
                return null;
            }
        }

        public static Image GetAvatarByAccountType(BelveLiaPublicUser user)
        {
            // Account type matches case-insensitively. Anything other than Discord or Xbox uses
            // the stored Base64 avatar, or the logo when there is none.
            if (user.AccountType.ToUpper() == "DISCORD")
            {
                return GetImageFromUrl(user.Discord.AvatarUrl);
            }else if (user.AccountType.ToUpper() == "XBOX")
            {
                return GetImageFromUrl(user.Xbox.AvatarUrl);
            }
            else
            {
                // Default
                if (string.IsNullOrEmpty(user.BelveLia.AvatarBase64))
                    return Resources.logo_v2_notext;
                try
                {
                    // Malformed Base64 throws here and ends in the logo fallback below.
                    byte[] bytes = Convert.FromBase64String(user.BelveLia.AvatarBase64);
                    // GDI+ reads from the stream for as long as the image lives, so it is left open.
                    var ms = new MemoryStream(bytes);
                    return Image.FromStream(ms);
                }
                catch (Exception)
                {
                    // We should never come here but in case of...
                    return Resources.logo_v2_notext;
                }
            }
        }
        
        /// <summary>
        /// Same rules as the public overload, but every account type reads Avatar: a URL for
        /// Discord and Xbox, Base64 otherwise.
        /// </summary>
        public static Image GetAvatarByAccountType(BelveLiaPrivateUser user)
        {
            if (user.AccountType.ToUpper() == "DISCORD")
            {
                return GetImageFromUrl(user.Avatar);
            }else if (user.AccountType.ToUpper() == "XBOX")
            {
                return GetImageFromUrl(user.Avatar);
            }
            else
            {
                // Default
                if (string.IsNullOrEmpty(user.Avatar))
                    return Resources.logo_v2_notext;
                try
                {
                    byte[] bytes = Convert.FromBase64String(user.Avatar);
                    // GDI+ reads from the stream for as long as the image lives, so it is left open.
                    var ms = new MemoryStream(bytes);
                    return Image.FromStream(ms);
                }
                catch (Exception)
                {
                    // We should never come here but in case of...
                    return Resources.logo_v2_notext;
                }
            }
        }
    }
}
