// Stand-in of the Xbox Live sign-in service: a small dialog takes the gamertag the person types and
// answers its profile, with an XboxUid that stays the same for that gamertag.
using BelveLia.Common.Enums;
using BelveLia.Commun.Translate;
using BelveLia.SignIn;

namespace BelveLia.XboxLiveLogin
{
    public class XboxLiveProfile
    {
        public string XboxUid { get; set; }
        public string GamerTag { get; set; }
        public string PictureUrlSSL { get; set; }
        public string MicrosoftAccessToken { get; set; }
    }

    public class FrmXboxLiveLogin
    {
        private readonly LanguageEnum _language;

        public FrmXboxLiveLogin(LanguageEnum language)
        {
            _language = language;
        }

        public XboxLiveProfile SignIn()
        {
            string gamertag = NamePrompt.Ask(Translator.GetTranslation("FrmXboxLiveLogin.Title", _language), "Gamertag", false);
            return new XboxLiveProfile
            {
                XboxUid = NamePrompt.IdOf(gamertag),
                GamerTag = gamertag,
                PictureUrlSSL = string.Empty,
                MicrosoftAccessToken = string.Empty
            };
        }

        public bool SignOut()
        {
            return true;
        }
    }
}
