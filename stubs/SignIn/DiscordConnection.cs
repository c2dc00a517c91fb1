// Stand-in of the Discord sign-in service: a small dialog takes the username the person types and
// answers its profile, or null when the dialog is closed.
using BelveLia.Common.Enums;
using BelveLia.Commun.Translate;
using BelveLia.Discord.Response;
using BelveLia.SignIn;

namespace BelveLia.Discord.Response
{
    public class DiscordUserResponse
    {
        public string Id { get; set; }
        public string Username { get; set; }
        public string Discriminator { get; set; }
        public string AvatarHash { get; set; }
        public string DiscordAccessToken { get; set; }
    }
}

namespace BelveLia.Discord
{
    public class DiscordConnection
    {
        private readonly LanguageEnum _language;

        public DiscordConnection(LanguageEnum language)
        {
            _language = language;
        }

        public DiscordUserResponse Connect()
        {
            string username = NamePrompt.Ask(Translator.GetTranslation("DiscordLogin.Title", _language), "Username", true);
            if (username == null) return null;
            return new DiscordUserResponse
            {
                Id = NamePrompt.IdOf(username),
                Username = username,
                Discriminator = "0000",
                AvatarHash = string.Empty,
                DiscordAccessToken = string.Empty
            };
        }
    }
}
