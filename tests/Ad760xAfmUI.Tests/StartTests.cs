/*
 * Starts the whole program through Window.Run and checks that the window opens with its default
 * run already computed, printed and drawn, and with the register-map panel filled.
 */
using System.Windows.Forms;
using Xunit;

namespace Ad760x.Afm.UI.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramStartsWithTheDefaultRunPrinted()
        {
            Window.Run(w =>
            {
                Assert.Equal("AD7606 Family Software Model 2.1", w.View.Text);
                Assert.Equal("18", w.Get<TextBox>("resolutionATextBox").Text);
                Assert.Equal("18", w.Get<TextBox>("resolutionBTextBox").Text);
                // The SNR text only needs to be non-empty, because the exact figure comes from the
                // model rather than from a fixed input.
                Assert.NotEqual("", w.Get<TextBox>("snrATextBox").Text);
                Assert.NotEmpty(w.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("freqResponseChart").Series["Config A"].Points);
                Assert.NotEmpty(w.View.RegisterMapPanel.Controls);
            });
        }
    }
}
