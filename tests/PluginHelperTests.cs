/*
 * Checks PluginHelper's static events: every added call handler runs in the order it was added, a
 * removed one no longer runs, and GetInformation returns the answer of the handler added last.
 * Each test removes its handlers at the end, because the events are static and shared.
 */
using Xunit;
using ZenbeDex.HotkeyControl;

public class PluginHelperTests
{
    [Fact]
    public void RunHotkeyReachesAddedHandlersOnly()
    {
        string calls = "";
        PluginHelper.CallHandler a = delegate(string name) { calls += " a" + name; };
        PluginHelper.CallHandler b = delegate(string name) { calls += " b" + name; };
        PluginHelper.CallHotkey += a;
        PluginHelper.CallHotkey += b;
        PluginHelper.RunHotkey("Mail");
        PluginHelper.CallHotkey -= a;
        PluginHelper.RunHotkey("Web");
        PluginHelper.CallHotkey -= b;
        // "Mail" reached both handlers, while "Web" reached only b, since a had been removed.
        Assert.Equal(" aMail bMail bWeb", calls);
    }

    [Fact]
    public void GetInformationReturnsLastHandlersAnswer()
    {
        PluginHelper.InfoHandler a = delegate(string name) { return "a" + name; };
        PluginHelper.InfoHandler b = delegate(string name) { return "b" + name; };
        PluginHelper.RetrieveInformation += a;
        Assert.Equal("aUser", PluginHelper.GetInformation("User"));
        PluginHelper.RetrieveInformation += b;
        Assert.Equal("bUser", PluginHelper.GetInformation("User"));
        PluginHelper.RetrieveInformation -= a;
        PluginHelper.RetrieveInformation -= b;
    }
}
