using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginManager;
using Commons.DataManager;

namespace PluginManager.Interfaces
{
    /// <summary>
    /// Loaded modules must expose a public type named PluginEntry implementing this and a
    /// parameterless constructor.
    /// </summary>
    public interface IGenericPlugin : IComparable
    {
        int OrderIndex { get; }

        bool PluginEnabled { get; }

        /// <summary>
        /// A label used for displaying the plugin to the user.
        /// </summary>
        string DisplayedPluginName { get; }

        /// <summary>
        /// A placeholder variable used to define and manipulate the displayed "name" of the plugin between different plugins.
        /// </summary>
        string PluginID { get; }

        Control LeftMenuControl { get; }

        Control RighMenuControl { get; }

        /// <summary>
        /// Raised with a plugin name string rather than the plugin instance.
        /// </summary>
        event PluginSelectedEvent PluginSelected;

        bool PluginVisible { get; }

        int pluginVersion { get; }

        bool OffersSchedulingOptions();

        List<SchedulingOption> SchedulingOptions { get; }
    }
    public delegate void PluginSelectedEvent(string pluginName);
}
