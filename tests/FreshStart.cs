using System.Configuration;
using System.Reflection;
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
                settings[property.Name] = new SettingsPropertyValue(property).PropertyValue;
            Ui.Answer = f => DialogResult.Cancel;
            Ui.Dialogs.Clear();
        }
    }
}
