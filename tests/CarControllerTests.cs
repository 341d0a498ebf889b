#if NET
// The car's tests run on .NET only: Mono's SerialPort cannot open the pseudo-terminal that socat makes.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Controllers;
using Xunit;

public class CarControllerTests : IDisposable {
    private const string ClearAll = "gpio clear 0,gpio clear 1,gpio clear 2,gpio clear 3";
    // socat stands in for the car's board: ./COM5 is its serial port, and it prints each command written there.
    private readonly Process board;
    private readonly StringBuilder written = new StringBuilder();

    public CarControllerTests() {
        File.Delete("COM5");
        board = Process.Start(new ProcessStartInfo("socat", "-u pty,raw,echo=0,link=COM5 -") { RedirectStandardOutput = true });
        new Thread(() => {
            int c;
            while ((c = board.StandardOutput.Read()) >= 0)
                lock (written) written.Append((char)c);
        }).Start();
        while (!File.Exists("COM5")) Thread.Sleep(10);
        Assert.True(CarController.OpenPort(5));
    }

    public void Dispose() {
        CarController.ClosePort();
        board.Kill();
        board.WaitForExit();
    }

    // The commands the board got in the next milliseconds, each without its carriage return.
    private string Commands(int milliseconds) {
        Thread.Sleep(milliseconds);
        lock (written) {
            string commands = written.ToString().TrimEnd('\r').Replace('\r', ',');
            written.Clear();
            return commands;
        }
    }

    [Theory]
    [InlineData(Car.Forward, "gpio set 0,gpio set 1")]
    [InlineData(Car.Reverse, "gpio set 2,gpio set 3")]
    [InlineData(Car.Right, "gpio set 1")]
    [InlineData(Car.Left, "gpio set 0")]
    public void EachDirectionWritesItsLinesAtFullSpeedAndStopClearsAll(Car direction, string sets) {
        CarController.SetSpeed(Speed.Full);
        CarController.MoveCar(direction);
        Assert.Equal(ClearAll + "," + sets, Commands(400));
        CarController.StopCar();
        Assert.Equal(ClearAll, Commands(100));
    }

    [Fact]
    public void MildForwardAlternatesGpio0And1UntilStop() {
        CarController.SetSpeed(Speed.Mild);
        CarController.MoveCar(Car.Forward);
        Assert.Matches("^" + ClearAll + "(,gpio set 0,gpio set 1,gpio clear 0,gpio clear 1){2,}(,gpio set 0,gpio set 1)?$", Commands(1000));
        CarController.StopCar();
        Assert.Equal(ClearAll, Commands(500));
    }

    [Fact]
    public void OpenPortWhereNothingIsAttachedFails() {
        CarController.ClosePort();
        Assert.False(CarController.OpenPort(99));
    }
}
#endif
