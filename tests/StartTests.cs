/*
 * Checks how licence arguments decide the start: a demo type with code "100" builds the
 * demo-titled window on the MSG source step, while other arguments leave the form at its defaults.
 * The second test reaches the program's non-public static Main by reflection, with DialogDriver
 * collecting any message boxes shown.
 */
using System.Reflection;
using System.Windows.Forms;
using MSGToNSFConverter.Tests.Helpers;
using WizardBaseUIComponent.Classes;
using WizardBaseUIComponent.Model;
using WizardBaseUIComponent.View;
using Xunit;

namespace MSGToNSFConverter.Tests
{
    /// <summary>
    /// The start, and the licence arguments that decide it.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void DemoStartOpensTheMsgSourceStepUnderTheDemoTitle()
        {
            UiThread.Run(() =>
            {
                using (MainForm objForm = new MainForm("DEMO", "100"))
                {
                    objForm.Show();
                    Assert.Equal("PrinoVex MSG to NSF Converter v3.0 - Demo Version", objForm.Text);
                    Assert.True(objForm.m_ISDemoVersion);
                    Assert.NotNull(objForm.StepImgPanel.BackgroundImage);
                    Assert.IsType<MSGToNSFView>(Ui.Find<Control>(objForm, "MSGToNSFView"));
                    // ReaderType is static state on Common, so this reads what building the demo
                    // form left there.
                    Assert.Equal(Reader.MSG, Common.ReaderType);
                    Assert.Equal("Pending", ResourceFile.PENDING);
                    objForm.Close();
                }
            });
        }

        [Fact]
        public void WrongLicenceArgumentsStartNoWindowAndAnUnknownTypeAlerts()
        {
            MethodInfo objMain = typeof(MainForm).Assembly.GetType("MSGToNSFConverter.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            UiThread.Run(() =>
            {
                using (DialogDriver objDialogs = new DialogDriver())
                {
                    objMain.Invoke(null, new object[] { new[] { "DEMO", "999" } });
                    objMain.Invoke(null, new object[] { new[] { "TRIAL", "100" } });
                    // Two calls yield exactly one message, matching the test name: the unknown
                    // "TRIAL" type alerts and the "999" code does not.
                    Assert.Equal(new[] { "Error occurs while license validation." }, objDialogs.Messages);
                }
                // Built directly with the rejected code, the form keeps its base title and gets no
                // step image.
                MainForm objForm = new MainForm("DEMO", "999");
                Assert.Equal("WizardMainForm", objForm.Text);
                Assert.Null(objForm.StepImgPanel.BackgroundImage);
                objForm.Dispose();
            });
        }
    }
}
