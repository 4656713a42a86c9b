using System;
using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>
    /// A trading plug-in that the host loads, logs in and whose window it shows.
    /// </summary>
    public interface IPlugin : IDisposable
    {
        string Description { get; }
        string Author { get; }
        IPluginHost Host { get; set; }
        int PluginNO { get; }
        string Name { get; }
        string ConfigFileName { get; }
        string Version { get; }
        string Text { get; }
        bool IsEnable { get; }
        bool IsNeedLoad { get; }
        DisplayTypes DisplayType { get; }
        string IpAddress { get; }
        int Port { get; }
        string CommunicationUrl { get; }
        void Initialize();
        bool Logon(ref string info);
        Form GetForm(bool isLoad, ref string info);
        void AcceptInfo(PluginCommunicateInfo pluginCommunicateInfo, IPlugin Plugin);
    }

    /// <summary>
    /// How the host shows a plug-in: as a menu item, a tree node, or in a window of its own.
    /// </summary>
    public enum DisplayTypes
    {
        MENU,
        TreeNode,
        Independence
    }
}
