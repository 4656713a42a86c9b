using System.Collections;
using System.Drawing;
using System.Resources;
using System.Xml;
using EncryptInterface;
using PluginInterface;

namespace SysFrame.Zenvovel.Common.Library.Global
{
    /// <summary>
    /// The host's parts that the forms reach: Plugins is the plug-in host of this run.
    /// </summary>
    public static class Modules
    {
        public static PluginHost Plugins = new PluginHost();
    }

    /// <summary>
    /// Holds the plug-ins, their settings and the trader's logon data, and passes messages between them.
    /// </summary>
    public class PluginHost : IPluginHost
    {
        private Hashtable htConfigInfo = new Hashtable();
        private Configuration configurationInfo;
        private SysLogonInfo sysLogonInfo = new SysLogonInfo();
        private EncryptHelper encryptHelper = new EncryptHelper();
        private ResourceManager resourceManager = new ResourceManager("SysFrame.Resources.Sys", typeof(PluginHost).Assembly);
        private ResourceManager pendResourceManager = new ResourceManager("SysFrame.Resources.Pend", typeof(PluginHost).Assembly);
        public ArrayList PluginList = new ArrayList();
        /// <summary>A plug-in's request to the host itself (LockTradeForm, FloatTradeForm), which the host's window answers.</summary>
        public event System.Action<PluginCommunicateInfo, IPlugin> HostRequest;

        public Icon SystemIcon
        {
            get { return new Icon(typeof(PluginHost).Assembly.GetManifestResourceStream("SysFrame.SystemIcon.ico")); }
        }

        public ResourceManager MEBS_ResourceManager
        {
            get { return resourceManager; }
        }

        public Hashtable HtConfigInfo
        {
            get { return htConfigInfo; }
        }

        public Configuration ConfigurationInfo
        {
            get { return configurationInfo; }
        }

        public SysLogonInfo SysLogonInfo
        {
            get { return sysLogonInfo; }
        }

        public EncryptHelper MyEncryptHelper
        {
            get { return encryptHelper; }
        }

        public ResourceManager SysResourceManager
        {
            get { return resourceManager; }
        }

        public ResourceManager PEND_ResourceManager
        {
            get { return pendResourceManager; }
        }

        /// <summary>
        /// Reads the system configuration and each plug-in's own file, then sets each plug-in going.
        /// </summary>
        public void Load(params IPlugin[] plugins)
        {
            configurationInfo = new Configuration();
            foreach (IPlugin plugin in plugins)
            {
                PluginConfigInfo configInfo = new PluginConfigInfo();
                configInfo.XmlPath = System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar;
                if (System.IO.File.Exists(plugin.ConfigFileName))
                {
                    configInfo.XmlDoc = new XmlDocument();
                    configInfo.XmlDoc.Load(plugin.ConfigFileName);
                }
                htConfigInfo[plugin.Name] = configInfo;
                plugin.Host = this;
                plugin.Initialize();
                PluginList.Add(plugin);
            }
        }

        /// <summary>
        /// Hands a plug-in's message to every other plug-in; a request to the host goes to the host's window.
        /// </summary>
        public void Feedback(PluginCommunicateInfo pluginCommunicateInfo, IPlugin plugin)
        {
            if (HostRequest != null && (pluginCommunicateInfo.InfoName == "LockTradeForm" || pluginCommunicateInfo.InfoName == "FloatTradeForm"))
            {
                HostRequest(pluginCommunicateInfo, plugin);
                return;
            }
            foreach (IPlugin other in PluginList)
            {
                if (other != plugin)
                {
                    other.AcceptInfo(pluginCommunicateInfo, plugin);
                }
            }
        }
    }
}
