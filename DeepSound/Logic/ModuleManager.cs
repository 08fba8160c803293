using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Raltanex.DeepSound.Common.Types;

namespace DeepSound.Logic
{
    /// <summary>
    /// Loads the plug-in modules: every DeepSoundModule in the assemblies of a folder beside the program.
    /// </summary>
    public static class ModuleManager
    {
        public static readonly List<DeepSoundModule> Modules = new List<DeepSoundModule>();

        public static void LoadModules(string folder)
        {
            Modules.Clear();
            string path = Path.Combine(Path.GetDirectoryName(typeof(ModuleManager).Assembly.Location), folder);
            if (!Directory.Exists(path))
                return;
            foreach (string file in Directory.GetFiles(path, "*.dll"))
                foreach (Type type in Assembly.LoadFrom(file).GetTypes())
                    if (type.IsSubclassOf(typeof(DeepSoundModule)) && !type.IsAbstract)
                        Modules.Add((DeepSoundModule)Activator.CreateInstance(type));
        }
    }
}
