#if NETFRAMEWORK
// Runs under Mono with a display (Xvfb) and a window manager (openbox): a focused TextBox stands in for the program that gets the keys.
using System.Threading;
using System.Windows.Forms;
using Controllers;
using Xunit;

public class KeyboardControllerTests {
    [Fact]
    public void PressKeySendsStringsAndArrowKeysToTheActiveWindow() {
        string typed = null;
        Thread ui = new Thread(() => {
            Form form = new Form();
            TextBox box = new TextBox();
            form.Controls.Add(box);
            form.Shown += (sender, e) => {
                box.Focus();
                KeyboardController keyboard = new KeyboardController();
                keyboard.PressKey("ab", 2);
                keyboard.PressKey(Key.LeftArrow, 1);
                keyboard.PressKey("X", 1);
                typed = box.Text;
                form.Close();
            };
            Application.Run(form);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ui.Join();
        Assert.Equal("abaXb", typed);
    }
}
#endif
