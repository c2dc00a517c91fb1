/*
 * Turns enum values into display text. Game state and playstyle values map to translation keys,
 * which are passed with the chosen language to Commun.Translate.Translator.GetTranslation, and its
 * result is returned as is. Language values map to fixed two-letter codes and native names. Every
 * switch ends in a default branch, so an unlisted or out-of-range value gets a fallback here
 * instead of throwing.
 */
namespace BelveLia.Common.Enums
{
    public static class SoTStateEnumExtension
    {

        /// <summary>
        /// Undefined, Closed and any unlisted value all share the Online key. For example,
        /// (SoTStateEnum)42 falls to default and returns the Online text.
        /// </summary>
        public static string GetUserGameState(this SoTStateEnum state, LanguageEnum lang)
        {
            switch (state)
            {
                // The Starded member looks up the key spelled Started.
                case SoTStateEnum.Starded:
                    return Commun.Translate.Translator.GetTranslation("Enums.SoTStateEnum.Started", lang);
                case SoTStateEnum.Initializing:
                    return Commun.Translate.Translator.GetTranslation("Enums.SoTStateEnum.Initializing", lang);
                case SoTStateEnum.InMainMenu:
                    return Commun.Translate.Translator.GetTranslation("Enums.SoTStateEnum.InMainMenu", lang);
                case SoTStateEnum.InGame:
                    return Commun.Translate.Translator.GetTranslation("Enums.SoTStateEnum.InGame", lang);
                case SoTStateEnum.MainMenuNotLoaded:
                    return Commun.Translate.Translator.GetTranslation("Enums.SoTStateEnum.MainMenuNotLoaded", lang);
                case SoTStateEnum.Corrupted:
                    return Commun.Translate.Translator.GetTranslation("Enums.SoTStateEnum.Corrupted", lang);
                case SoTStateEnum.Undefined:
                case SoTStateEnum.Closed:
                default:
                    return Commun.Translate.Translator.GetTranslation("Enums.SoTStateEnum.Online", lang);
            }

        }


    }

    public static class PlaystylePreferenceEnumExtension
    {

        /// <summary>
        /// Keys use the UserPreferenceEnum prefix, not the enum's own name. Anything and any
        /// unlisted value fall back to the Anything key.
        /// </summary>
        public static string GetUserPlaystylePreference(this PlaystylePreferenceEnum userPref, LanguageEnum lang)
        {
            switch (userPref)
            {
                case PlaystylePreferenceEnum.FotD:
                    return Commun.Translate.Translator.GetTranslation("Enums.UserPreferenceEnum.FotD", lang);
                case PlaystylePreferenceEnum.WorldEvents:
                    return Commun.Translate.Translator.GetTranslation("Enums.UserPreferenceEnum.WorldEvents", lang);
                case PlaystylePreferenceEnum.GoldHoarders:
                    return Commun.Translate.Translator.GetTranslation("Enums.UserPreferenceEnum.GoldHoarders", lang);
                case PlaystylePreferenceEnum.OrderOfSouls:
                    return Commun.Translate.Translator.GetTranslation("Enums.UserPreferenceEnum.OrderOfSouls", lang);
                case PlaystylePreferenceEnum.MerchantAlliance:
                    return Commun.Translate.Translator.GetTranslation("Enums.UserPreferenceEnum.MerchantAlliance", lang);
                case PlaystylePreferenceEnum.AthenasFortune:
                    return Commun.Translate.Translator.GetTranslation("Enums.UserPreferenceEnum.AthenasFortune", lang);
                case PlaystylePreferenceEnum.Fishing:
                    return Commun.Translate.Translator.GetTranslation("Enums.UserPreferenceEnum.Fishing", lang);
                case PlaystylePreferenceEnum.Anything:
                default:
                    return Commun.Translate.Translator.GetTranslation("Enums.UserPreferenceEnum.Anything", lang);
            }

        }


    }


    public static class LanguageEnumExtension
    {

        /// <summary>
        /// Returns a two-letter code per language. Any other value, for example (LanguageEnum)5,
        /// falls back to en.
        /// </summary>
        public static string GetAbbreviation(this LanguageEnum lang)
        {
            switch (lang)
            {
                case LanguageEnum.English:
                    return "en";
                case LanguageEnum.Français:
                    return "fr";
                case LanguageEnum.Española:
                    return "es";
                default:
                    return "en";
            }

        }

        /// <summary>
        /// Returns each language's name spelled as its member. Unlisted values fall back to
        /// English, matching the fallback in GetAbbreviation.
        /// </summary>
        public static string GetText(this LanguageEnum lang)
        {
            switch (lang)
            {
                case LanguageEnum.English:
                    return "English";
                case LanguageEnum.Français:
                    return "Français";
                case LanguageEnum.Española:
                    return "Española";
                default:
                    return "English";
            }

        }
    }
}
