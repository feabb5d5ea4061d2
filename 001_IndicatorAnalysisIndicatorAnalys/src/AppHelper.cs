using System;
using System.Collections.Specialized;
using System.Collections;
using System.Reflection;
using IndicatorAnalysis.Indicators;

namespace IndicatorAnalysis.IndicatorAnalysisApp
{
    /// <summary>
    /// Plug-in discovery and creation; the two static maps link indicator types and display names
    /// in both directions.
    /// </summary>
    class AppHelper
    {
        // Loads the given assemblies and returns the types that implement the given interface
        public static Type[] GetAvailableDLLs(string[] fileNames, Type interfaceType)
        {
            ArrayList list = new ArrayList();
            Assembly dll = null;
            // Attempt to load DLLs

            foreach (string dllToInspect in fileNames)
            {
                try
                {
                    // A file that fails to load is skipped; GetTypes below is not guarded, so an
                    // assembly whose types cannot be loaded throws.
                    dll = Assembly.LoadFrom(dllToInspect);
                }
                catch
                {
                    // Cannnot be loaded or is not a DLL, so skip it
                    continue;
                }
                // Get all the types
                Type[] availableTypes = dll.GetTypes();

                foreach (Type type in availableTypes)
                {
                    // Find out if this Type can be assigned to the requested interface; interfaces and
                    // abstract classes cannot be created, so they are no plug-ins
                    if (interfaceType.IsAssignableFrom(type) && !type.IsAbstract)
                    {
                        // Each IIndicator type is created once here to read its DisplayName, so it
                        // needs a public parameterless constructor.
                        if(type.GetInterface("IIndicator") != null)
                        {
                            IIndicator indicator = (IIndicator)Activator.CreateInstance(type);
                            // Add throws on a duplicate key, so loading the same type twice or two
                            // indicators with the same DisplayName fails.
                            AppHelper.Type2IndicatorName.Add(type, indicator.DisplayName);
                            AppHelper.IndicatorName2Type.Add(indicator.DisplayName, type);
                        }
                        list.Add(type);
                    }
                }
            }
            // Returns null, not an empty array, when nothing matches.
            if (list.Count == 0)
            {
                return null;
            }
            else
            {
                return (Type[])list.ToArray(typeof(Type));
            }
        }
        public static HybridDictionary Type2IndicatorName = new HybridDictionary();
        public static HybridDictionary IndicatorName2Type = new HybridDictionary();

        // Creates an instance of the given plugin type
        public static object CreateInstance(Type type)
        {
            return System.Activator.CreateInstance(type);            
        }
    }
}
