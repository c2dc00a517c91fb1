/*
 * Shows Windows toast notifications when a user joins or leaves the user's server. The title and
 * message text are looked up by translation key for the chosen language, and the user name fills
 * the message's format placeholder. Both public methods are async void, so callers can neither
 * await them nor catch their exceptions.
 */
using BelveLia.Commun.Translate;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Notifications;
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace BelveLia
{
    public class Notification
    {
        private const string APP_ID = "BelveLia.Notification";

        public static async void UserJoinedYourServer(LanguageEnum lang, string userName)
        {
            await ShowToastAsync(Translator.GetTranslation("APP.Notification.Title", lang), string.Format(Translator.GetTranslation("APP.Notification.UserJoined", lang), userName), ToastAudio.Default);
        }

        public static async void UserLeftYourServer(LanguageEnum lang, string userName)
        {
            await ShowToastAsync(Translator.GetTranslation("APP.Notification.Title", lang), string.Format(Translator.GetTranslation("APP.Notification.UserLeft", lang), userName), ToastAudio.Default);
        }

        /// <summary>
        /// Both callers discard the result string.
        /// </summary>
        private static async Task<string> ShowToastAsync(string titre, string body, ToastAudio sound)
        {
            // The logo path is resolved against the current directory, and the shortcut targets
            // the running assembly; APP_ID is sent as the request's AppId.
            var request = new ToastRequest()
            {
                ToastTitle = titre,
                ToastBodyList = new[] { body },
                ToastAudio = sound,
                ShortcutFileName = "BelveLia.lnk",
                ShortcutTargetFilePath = Assembly.GetExecutingAssembly().Location,
                ToastLogoFilePath = string.Format(@"file:///{0}", Path.GetFullPath(@"Resources/belvelia-128.jpg")),
                AppId = APP_ID
            };
            ToastResult result = await ToastManager.ShowAsync(request);

            return result.ToString();
        }
    }
}
