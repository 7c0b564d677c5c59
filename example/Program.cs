/*
 * Shows a plugin implementing IHCtrl and a host that drives it. The host first subscribes to
 * PluginHelper's static events, through which the plugin's GetInformation and RunHotkey calls
 * reach host code. It then loads the plugin and, for each command-line argument, configures,
 * displays and runs a hotkey before unloading. Load must come before Display, which reads the
 * greeting Load stores.
 */
using System;
using ZenbeDex.HotkeyControl;

// A plugin, which the host loads.
class GreetPlugin : IHCtrl
{
    private string m_Greeting;

    public void Load(string[] pluginParam)
    {
        m_Greeting = pluginParam[0];
    }

    public void ConfigPlugin(ref string[] hotkeyParam, ref string[] pluginParam)
    {
        // Replaces the array with one holding only the trimmed first entry, so " Mail " becomes
        // "Mail".
        hotkeyParam = new[] { hotkeyParam[0].Trim() };
    }

    public string Display(string[] hotkeyParam)
    {
        return m_Greeting + " " + hotkeyParam[0];
    }

    public void Run(string[] hotkeyParam)
    {
        Console.WriteLine("User: " + PluginHelper.GetInformation("User"));
        PluginHelper.RunHotkey(hotkeyParam[0]);
    }

    public void UnLoad()
    {
        m_Greeting = null;
    }
}

// The host's part.
class Program
{
    static void Main(string[] args)
    {
        PluginHelper.RetrieveInformation += delegate(string name) { return name == "User" ? "Ann" : null; };
        PluginHelper.CallHotkey += delegate(string name) { Console.WriteLine("Host runs " + name); };
        string[] pluginParam = { "Hotkey" };
        IHCtrl plugin = new GreetPlugin();
        plugin.Load(pluginParam);
        foreach (string arg in args)
        {
            string[] hotkeyParam = { arg };
            plugin.ConfigPlugin(ref hotkeyParam, ref pluginParam);
            Console.WriteLine(plugin.Display(hotkeyParam));
            plugin.Run(hotkeyParam);
        }
        plugin.UnLoad();
    }
}
