using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using App;
using Xunit;

namespace App.Tests
{
    public class SplashFormTests
    {
        [Fact]
        public void ShowsItsImageAndClosesItselfWhenItsTimerTicks()
        {
            SplashForm splash = new SplashForm();
            Assert.NotNull(splash.BackgroundImage);

            splash.Show();
            Stopwatch watch = Stopwatch.StartNew();
            while (!splash.IsDisposed && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(splash.IsDisposed);
            Assert.InRange(watch.ElapsedMilliseconds, 2500, 10000);
        }
    }
}
