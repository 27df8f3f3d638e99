/*
 * Checks that the language service takes its first language from the thread culture when no
 * Config.ini exists, with French giving Chinese and US English giving English. It also checks that
 * switching language notifies for the texts, saves Language= to Config.ini, and is read back by a
 * new composition whatever the culture.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using ObriRa.Core;
using Xunit;

namespace ObriRa.Service.Tests
{
    public class LanguageTests
    {
        private readonly string workingDirectory = ServiceHost.NewWorkingDirectory();

        /// <summary>
        /// Sets the culture before composing, so the service built by the new container sees it.
        /// </summary>
        private static ILanguage StartWithCulture(string culture)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            return ServiceHost.Compose().GetExportedValue<ILanguage>();
        }

        [Fact]
        public void FirstStartTakesTheCultureAndChineseOtherwise()
        {
            var chinese = StartWithCulture("fr-FR");
            Assert.Equal(LanguageEnum.Chinese, chinese.GetCurLanguageType());
            Assert.Equal("任务", ((LanguageService)chinese).Working_Task);

            // A new empty directory, so the English start finds no Config.ini left by the first
            // start.
            ServiceHost.NewWorkingDirectory();
            var english = StartWithCulture("en-US");
            Assert.Equal(LanguageEnum.English, english.GetCurLanguageType());
            Assert.Equal("Tasks", ((LanguageService)english).Working_Task);
        }

        [Fact]
        public void SetCurLanguageSavesAndReloadsEveryText()
        {
            var language = StartWithCulture("zh-CN");
            var notified = new List<string>();
            ((INotifyPropertyChanged)language).PropertyChanged += (s, e) => notified.Add(e.PropertyName);

            language.SetCurLanguage(LanguageEnum.English);

            var texts = (LanguageService)language;
            Assert.Equal(555, notified.Count);
            Assert.Contains("Settings_OilChannel", notified);
            Assert.Equal("Varnish channel", texts.Settings_OilChannel);
            Assert.Equal("Cancel", texts.Cancel);
            Assert.Contains("Language=English", File.ReadAllLines(Path.Combine(workingDirectory, "Config.ini")));

            // This runs in the same directory as the save, so the stored English wins over the
            // zh-CN culture.
            var next = StartWithCulture("zh-CN");
            Assert.Equal(LanguageEnum.English, next.GetCurLanguageType());
            Assert.Equal("Tasks", ((LanguageService)next).Working_Task);
        }
    }
}
