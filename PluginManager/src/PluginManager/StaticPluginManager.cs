/*
 * Finds plugin assemblies in a folder, creates each assembly's PluginEntry type, and keeps the
 * instances in the shared static PluginList. InitPlugins fills the list once, ReinitPlugins clears
 * it to force a new scan, and GetPluginByDisplayedName searches it. Load errors are logged and
 * skipped per file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using PluginManager.Interfaces;
using Commons.Helper;

namespace PluginManager
{
    public class StaticPluginManager
    {
        /// <summary>
        /// Shared by all callers; null until InitPlugins runs, and GetPluginByDisplayedName needs
        /// it filled first.
        /// </summary>
        public static List<IGenericPlugin> PluginList;

        public StaticPluginManager()
        {
            
        }

        public static void ReinitPlugins(string pluginsPath)
        {
            // Clearing to null bypasses the early return in InitPlugins, forcing a fresh scan.
            PluginList = null;
            InitPlugins(pluginsPath);
        }

        public static void InitPlugins(string pluginsPath)
        {
            try
            {
                // An empty list does not count as loaded, so a scan that found no plugins is
                // retried on the next call.
                if (PluginList != null && PluginList.Count > 0)
                {
                    return;
                }
                PluginList = new List<IGenericPlugin>();

                string path = Application.StartupPath;
                if (pluginsPath != null)
                {
                    path = pluginsPath;
                }

                List<String> dllFileNames = new List<string>();

                string[] files = Directory.GetFiles(path);

                foreach (string file in files)
                {
                    if (file.EndsWith("Plugin.dll"))
                    {
                        dllFileNames.Add(file);
                    }
                }

                List<String> pluginsNotToLoad = new List<String>();

                pluginsNotToLoad.Add("MultiThreaded Plugin");

                foreach (string dllFile in dllFileNames)
                {
                    try
                    {
                        // ... Load the required DLL from the scanned path, so a plugins folder
                        // outside the probing path works too.
                        Assembly assembly = Assembly.LoadFrom(dllFile);

                        // ... Get all public types of the assembly.
                        Type[] types = assembly.GetTypes();

                        foreach (Type type in types)
                        {
                            if (type.Name.Equals("PluginEntry"))
                            {
                                try
                                {
                                    IGenericPlugin plugin = (IGenericPlugin)Activator.CreateInstance(type);
                                    // An excluded ID moves on to the next type in the same
                                    // assembly rather than to the next file.
                                    if (pluginsNotToLoad.Contains(plugin.PluginID))
                                    {
                                        continue;
                                    }
                                    PluginList.Add(plugin);
                                    // At most one plugin is added per assembly; the first
                                    // successful PluginEntry ends the type loop.
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    // A type that cannot be created or is not an IGenericPlugin
                                    // lands here, and the break abandons the rest of that
                                    // assembly.
                                    Logger.LogError("Instantiation of plugin entry failed: " + ex);
                                    Logger.LogException(ex);
                                    break;
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Exception in loader: " + ex);
                        Logger.LogException(ex);
                    }
                }

                
            }
            catch (Exception ex)
            {
                // Reached when the folder cannot be listed; PluginList then stays as the empty
                // list created above.
                Logger.LogError("Static Plugin Manager Init fatal error: " + ex);
                Logger.LogException(ex);
            }
        }

        public static IGenericPlugin GetPluginByDisplayedName(string name)
        {
            foreach (var plugin in PluginList)
            {
                // Exact, case-sensitive match; the first matching plugin wins and null means none
                // matched.
                if(plugin.DisplayedPluginName.Equals(name))
                {
                    return plugin;
                }
            }
            return null;
        }
    }
}
