using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Common.Json;
using BelveLia.Common.JsonConverters;
using BelveLia.Commun.Translate;
using Newtonsoft.Json;
using System.Drawing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelveLia.Tests
{
    public class CommonTests
    {
        [Fact]
        public void TranslatorFallsBackToUndefinedThenEnglish()
        {
            Assert.Equal("Bientôt disponible", Translator.GetTranslation("app.feature.comingSoon", LanguageEnum.Français));
            // An unknown key gives the French "undefined" text, not the key itself.
            Assert.Equal("non-défini", Translator.GetTranslation("no.such.key", LanguageEnum.Français));
            // DiscordLogin.Title has no Spanish text.
            Assert.Equal("Login to Discord", Translator.GetTranslation("DiscordLogin.Title", LanguageEnum.Española));
        }

        [Fact]
        public void EnumLabelsAndAbbreviations()
        {
            Assert.Equal("fr", LanguageEnum.Français.GetAbbreviation());
            Assert.Equal("es", LanguageEnum.Española.GetAbbreviation());
            // A value outside the enum falls back to "en".
            Assert.Equal("en", ((LanguageEnum)42).GetAbbreviation());
            Assert.Equal("Española", LanguageEnum.Española.GetText());
            Assert.Equal(Translator.GetTranslation("Enums.SoTStateEnum.Started"), SoTStateEnum.Starded.GetUserGameState(LanguageEnum.English));
            // A closed game is shown with the Online text.
            Assert.Equal(Translator.GetTranslation("Enums.SoTStateEnum.Online"), SoTStateEnum.Closed.GetUserGameState(LanguageEnum.English));
            // A value outside the enum falls back to the Anything text.
            Assert.Equal(Translator.GetTranslation("Enums.UserPreferenceEnum.Anything"), ((PlaystylePreferenceEnum)99).GetUserPlaystylePreference(LanguageEnum.English));
            Assert.Equal(Translator.GetTranslation("Enums.UserPreferenceEnum.Fishing"), PlaystylePreferenceEnum.Fishing.GetUserPlaystylePreference(LanguageEnum.English));
        }

        [Fact]
        public void ImageConverterRoundTripsAndAnswersTheLogoForNone()
        {
            var lobby = new PrivateLobby { Logo = new Bitmap(3, 2) };
            string json = JsonConvert.SerializeObject(lobby);
            Assert.Equal(new Size(3, 2), JsonConvert.DeserializeObject<PrivateLobby>(json).Logo.Size);

            // An empty logo still gives an image, and a null logo gives one of the same size.
            Image logo = JsonConvert.DeserializeObject<PrivateLobby>("{\"logo\":\"\"}").Logo;
            Assert.NotNull(logo);
            Assert.Equal(logo.Size, JsonConvert.DeserializeObject<LobbyInfo>("{\"logo\":null}").Logo.Size);
        }

        private class Marked
        {
            public string Kept { get; set; }
            [JsonIgnoreSerialization]
            public string Dropped { get; set; }
        }

        [Fact]
        public void ResolverLeavesOutMarkedProperties()
        {
            var settings = new JsonSerializerSettings { ContractResolver = new JsonPropertiesResolver() };
            string json = JsonConvert.SerializeObject(new Marked { Kept = "a", Dropped = "b" }, settings);
            // Only the unmarked property is written, under its own name.
            Assert.Equal("{\"Kept\":\"a\"}", json);
        }
    }
}
