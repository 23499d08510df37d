using System.Configuration;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

// Each test starts from evtalio's default settings and answers dialogs with Cancel, whatever the test before it left.
[assembly: SuiteTests.FreshStart]

namespace SuiteTests
{
    [System.AttributeUsage(System.AttributeTargets.Assembly)]
    public class FreshStartAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            var settings = evtalio.Properties.Settings.Default;
            foreach (SettingsProperty property in settings.Properties)
            {
                settings[property.Name] = new SettingsPropertyValue(property).PropertyValue;
                // the vendor's addresses (updates, news, help links) point at this machine, where the update server stand-in serves
                if (settings[property.Name] is string address && address.StartsWith("https://www.pelrerel."))
                    settings[property.Name] = Regex.Replace(address, @"^https://www\.pelrerel\.\w+/", "http://127.0.0.1:8080/");
            }
            Ui.Answer = f => DialogResult.Cancel;
            Ui.Dialogs.Clear();
        }
    }
}
