using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using AbFlexTrans;
using AbSettingsKeeper;
using Commons;
using Commons.DataManager;
using Xunit;

namespace Tests
{
    public class CommonsLanguageTests
    {
        private static LanguageInfo Get(string cultureName)
        {
            return StaticLanguageManager.GetAllLanguages().Single(l => l.LanguageCultureName == cultureName);
        }

        private static string Read(string name)
        {
            SettingEntry entry = StaticSettingsKeeper.Settings.Sk.GetEntry(StaticSettingsKeeper.Settings.ApplicationName + name);
            return entry == null ? string.Empty : entry.Value;
        }

        private static void Save(string cultureName, string subcultureName)
        {
            StaticSettingsKeeper.Settings.Sk.SetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LanguageCultureName", cultureName);
            StaticSettingsKeeper.Settings.Sk.SetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LanguageSubcultureName", subcultureName);
        }

        [Fact]
        public void InitLanguageLoadsTheSavedLanguage()
        {
            string oldCulture = Read("LanguageCultureName");
            string oldSubculture = Read("LanguageSubcultureName");
            try
            {
                Save("en-US", Get("en-US").LanguageSubcultureName);
                StaticLanguageManager.InitLanguage();
                LanguageInfo german = Get("de-DE");
                Save(german.LanguageCultureName, german.LanguageSubcultureName);

                Assert.False(StaticLanguageManager.InitLanguage());
                Assert.True(StaticLanguageManager.InitLanguage());
                Assert.Equal("Deutsch", StaticLanguageManager.language.LanguageName);
                Assert.Equal("Cookies löschen", StaticLanguageManager.language.GetEntry("DELETE_COOKIES"));
            }
            finally
            {
                Save(oldCulture, oldSubculture);
                StaticLanguageManager.InitLanguage();
            }
        }

        [Fact]
        public void ShippedLanguagesHoldTheSameKeys()
        {
            var languages = StaticLanguageManager.GetAllLanguages();
            var english = Get("en-US");

            Assert.Contains(languages, l => l.LanguageName == "English");
            Assert.Contains(languages, l => l.LanguageName == "Deutsch");
            Assert.Equal(languages.Count, languages.Select(l => l.LanguageName).Distinct().Count());
            Assert.Contains("AntiBrowserSpyLabelStatus2", english.Keys);
            foreach (LanguageInfo language in languages)
            {
                Assert.Equal(english.Keys.OrderBy(k => k), language.Keys.OrderBy(k => k));
            }
        }
    }
}
