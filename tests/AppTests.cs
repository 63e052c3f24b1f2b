/*
 * Tests App with a fake connection that reports offline for its first two checks: it expects two
 * offline alerts, a new main page once online, and checks that go on afterwards.
 */
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

[TestClass]
public class AppTests
{
    class Connection : CrossConnectivity
    {
        public int Checks;
        /// <summary>
        /// The pre-increment counts this check before comparing, so checks 1 and 2 give false and
        /// check 3 onward gives true.
        /// </summary>
        public override bool IsConnected => ++Checks > 2;
    }

    [TestMethod]
    public void AlertRepeatsWhileOfflineThenMainPageReloadsAndChecksGoOn()
    {
        var connection = new Connection();
        CrossConnectivity.Current = connection;
        var app = Program.Start();
        var firstPage = app.MainPage;
        var alerts = 0;
        MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
        {
            if (alert.Title == "Sem conexão à Internet") alerts++;
            Task.Run(() => alert.SetResult(false));
        });
        Thread.Sleep(8000);
        Assert.AreEqual(2, alerts);
        Assert.AreEqual(3, connection.Checks);
        Assert.AreNotSame(firstPage, app.MainPage);
        Thread.Sleep(4000);
        Assert.AreEqual(4, connection.Checks);
    }
}
