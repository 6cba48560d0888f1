/*
 * xUnit tests of LanguageHelper and ProductService. They check that text lookup follows the thread
 * culture with an English fallback and that every language holds the English keys. They also check
 * that LoadLanguage takes the UI culture or falls back to en-US, and that each language has a
 * title model. Each test sets the cultures it relies on first, because thread cultures and
 * LanguageHelper's static state persist between calls.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using NodePad.Client.Util;
using NodePad.Client.ViewModel;
using Xunit;

namespace NodePad.Client.Tests
{
    public class LanguageHelperTests
    {
        [Fact]
        public void TextsFollowTheCurrentCulture()
        {
            // GetValue follows CurrentCulture, not CurrentUICulture; it-IT shows that an unlisted
            // culture yields the English text.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            Assert.Equal("新增类别", LanguageHelper.GetValue("AddFolder"));
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Assert.Equal("New category", LanguageHelper.GetValue("AddFolder"));
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            Assert.Equal("New category", LanguageHelper.GetValue("AddFolder"));
        }

        [Fact]
        public void EveryLanguageHoldsEveryEnglishKey()
        {
            var english = LanguageHelper.CountryDictionary["en"];
            Assert.Contains("Welcome", english.Keys);
            foreach (var country in LanguageHelper.CountryDictionary)
            {
                // Except leaves the English keys missing from a language, so an empty result means
                // full coverage; extra keys are allowed.
                Assert.Empty(english.Keys.Except(country.Value.Keys));
            }
        }

        [Fact]
        public void LoadLanguageTakesTheUserCultureOrFallsBackToEnglish()
        {
            // LoadLanguage reads CurrentUICulture: ja-JP is kept as is, while sv-SE falls back to
            // en-US.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
            LanguageHelper.LoadLanguage();
            Assert.Equal("ja-JP", LanguageHelper.CurrentLanguage);

            Thread.CurrentThread.CurrentUICulture = new CultureInfo("sv-SE");
            LanguageHelper.LoadLanguage();
            Assert.Equal("en-US", LanguageHelper.CurrentLanguage);
            Assert.Equal("New category", LanguageHelper.GetValue("AddFolder"));
        }

        [Fact]
        public void EveryLanguageHasATitleModel()
        {
            foreach (var name in LanguageHelper.CountryDictionary.Keys)
            {
                Assert.NotNull(ProductService.GetTitleModel(LanguageHelper.GetLanguage(name)));
            }
            // "sv" has no title model and throws KeyNotFoundException, unlike every name mapped
            // through GetLanguage.
            Assert.Throws<KeyNotFoundException>(() => ProductService.GetTitleModel("sv"));
        }
    }
}
