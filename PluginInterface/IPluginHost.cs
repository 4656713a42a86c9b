using System.Collections;
using System.Resources;
using EncryptInterface;

namespace PluginInterface
{
    /// <summary>
    /// The host that loads the plug-ins: their settings, the trader's logon data and the message hub.
    /// </summary>
    public interface IPluginHost
    {
        /// <summary>Each plug-in's PluginConfigInfo, keyed by the plug-in's Name.</summary>
        Hashtable HtConfigInfo { get; }
        Configuration ConfigurationInfo { get; }
        SysLogonInfo SysLogonInfo { get; }
        EncryptHelper MyEncryptHelper { get; }
        ResourceManager SysResourceManager { get; }
        ResourceManager PEND_ResourceManager { get; }
        /// <summary>Hands a plug-in's message on to the other plug-ins.</summary>
        void Feedback(PluginCommunicateInfo pluginCommunicateInfo, IPlugin plugin);
    }

    /// <summary>
    /// The trader's logon data, filled by the logon dialog and by the server's logon reply.
    /// </summary>
    public class SysLogonInfo
    {
        public string TraderID = string.Empty;
        public string Password = string.Empty;
        public string RegisterWord = string.Empty;
        public string VersionInfo = string.Empty;
        public string LastTime = string.Empty;
        public string LastIP = string.Empty;
        public int ChgPWD;
    }

    /// <summary>
    /// A plug-in's configuration document (its ConfigFileName) and the folder it lies in, ending in a slash.
    /// </summary>
    public class PluginConfigInfo
    {
        public System.Xml.XmlDocument XmlDoc;
        public string XmlPath;
    }

    public enum PluginInfoType
    {
        Message,
        String,
        Data,
        Xml
    }

    /// <summary>
    /// A message between plug-ins, passed on by the host.
    /// </summary>
    public class PluginCommunicateInfo
    {
        public string InfoName = string.Empty;
        public PluginInfoType InfoType;
        public string InfoContent = string.Empty;
    }

    public delegate void ChgPWD();
    public delegate void EventAgencyLogOut();
    public delegate void EventLockTree();
    public delegate void EventLogOut();
    public delegate void EventPlayMessage();
    public delegate void EventInitData();
    public delegate void EventReLoad();
}

namespace EncryptInterface
{
    /// <summary>
    /// The host's encryption helper that the trade libraries are handed.
    /// </summary>
    public class EncryptHelper
    {
    }
}
