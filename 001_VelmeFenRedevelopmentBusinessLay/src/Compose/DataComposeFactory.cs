/*
 * Loads compose plugins from a given assembly path, takes the type name from the file name, and
 * returns them as ICompose, ICompose_Mot or ICompose_DataUp.
 */
using System;
using System.Reflection;
using VelmeFen.Redevelopment.BusinessLayer;
using System.IO;

namespace VelmeFen.Redevelopment.BusinessLayer.Compose
{
    public class DataComposeFactory
    {
        public static ICompose CreateDiagtalentAdapter(string dllPath)
        {
            Assembly ass = Assembly.LoadFrom(dllPath);
            // For "plugins/Foo.dll", GetFileNameWithoutExtension gives "Foo", so the type
            // "Foo.Foo" must exist; if it doesn't, GetType returns null and CreateInstance throws.
            string dllName = string.Format("{0}.{0}",Path.GetFileNameWithoutExtension(dllPath));
            Type type = ass.GetType(dllName);
            // Each call creates a new instance, and nothing is cached between calls.
            ICompose adapter = (ICompose)Activator.CreateInstance(type);
            return adapter;
        }

         public static ICompose_Mot CreateDiagtalentMotCompose(string dllPath)
         {
             Assembly ass = Assembly.LoadFrom(dllPath);
             string dllName = string.Format("{0}.{0}", Path.GetFileNameWithoutExtension(dllPath));
             Type type = ass.GetType(dllName);
             ICompose_Mot adapter = (ICompose_Mot)Activator.CreateInstance(type);
             return adapter;
         }

         public static ICompose_DataUp CreateDiagtalentUpCompose(string dllPath)
         {
             Assembly ass = Assembly.LoadFrom(dllPath);
             string dllName = string.Format("{0}.{0}", Path.GetFileNameWithoutExtension(dllPath));
             Type type = ass.GetType(dllName);
             ICompose_DataUp adapter = (ICompose_DataUp)Activator.CreateInstance(type);
             return adapter;
         }
    }
}
