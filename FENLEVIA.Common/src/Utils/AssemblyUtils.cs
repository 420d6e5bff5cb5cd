/*
 * Lets an assembly supply its dependencies from its own embedded manifest resources. After
 * registration, the app domain's resolve event looks for a resource named
 * "{resourcesNamespace}.{simple name}.dll", then ".exe", reads it into a byte array and loads it
 * from memory. For example, a request for "Foo, Version=…" with namespace "App.Libs" first tries
 * "App.Libs.Foo.dll".
 */
using System;
using System.IO;
using System.Reflection;

namespace FENLEVIA.Common.Utils {
  static class AssemblyUtils {

    public static void RegisterAssemblyResolver(this Assembly assembly, string resourcesNamespace) {

      AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => {

        // skip satellite resource assemblies
        if (e.Name.ToLower().StartsWith(String.Format("{0}.resources, ", assembly.GetName().Name).ToLower())) return null;

        try {
          // GetAssembly signals a missing resource with FileNotFoundException, which drives the
          // fallback to the .exe name. Returning null leaves the request unresolved by this
          // handler.
          return GetAssembly(assembly, String.Format("{0}.{1}.dll", resourcesNamespace, new AssemblyName(e.Name).Name));
        }
        catch (FileNotFoundException) {

          try {
            return GetAssembly(assembly, String.Format("{0}.{1}.exe", resourcesNamespace, new AssemblyName(e.Name).Name));
          }
          catch (FileNotFoundException) {
            return null;
          }
        }
      };
    }

    private static Assembly GetAssembly(Assembly assembly, string resourceName) {

      using (Stream stream = assembly.GetManifestResourceStream(resourceName)) {
        if (stream == null) throw new FileNotFoundException(resourceName);

        byte[] data = new byte[stream.Length];
        stream.Read(data, 0, data.Length);

        Assembly res = Assembly.Load(data);
        return res;
      }
    }
  }
}
