// Example host: it stands in for the host program that loads these plug-ins, and does that host's
// part and no more. It loads the plug-in assemblies beside it, makes each step named on the command
// line with its args, runs the steps in order and keeps a viewer's window open until it is closed.
// Usage: PrinovikExampleHost.exe FilterClass [Property=Value ...] [FilterClass ...]
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Prinovik.ImageAnalyzer.Data;

namespace Prinovik.ExampleHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] words)
        {
            var filterTypes = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll")
                .Select(Assembly.LoadFrom).SelectMany(assembly => assembly.GetTypes())
                .Where(type => type.IsSubclassOf(typeof(Filter)) && !type.IsAbstract)
                .ToDictionary(type => type.Name);
            var filters = new List<Filter>();
            var filterArgs = new List<FilterArgs>();
            foreach (var word in words)
            {
                int equals = word.IndexOf('=');
                if (equals < 0)
                {
                    var type = filterTypes[word];
                    var argsType = type.GetCustomAttribute<ArgsTypeAttribute>()?.Type ?? typeof(FilterArgs);
                    var filter = (Filter)Activator.CreateInstance(type, true);
                    filter.ProgressChanged += (sender, e) => Console.WriteLine("{0}: {1}%", word, e.ProgressPercentage);
                    filters.Add(filter);
                    filterArgs.Add((FilterArgs)Activator.CreateInstance(argsType, true));
                }
                else
                {
                    // Sets the property as a property grid would, through its TypeConverter.
                    var args = filterArgs.Last();
                    var property = TypeDescriptor.GetProperties(args)[word.Substring(0, equals)];
                    property.SetValue(args, property.Converter.ConvertFromInvariantString(word.Substring(equals + 1)));
                }
            }
            Exception error = null;
            var images = new Image[0];
            try
            {
                for (int i = 0; i < filters.Count; i++)
                    images = filters[i].Execute(filterArgs[i], images);
            }
            catch (Exception e)
            {
                error = e;
                Console.Error.WriteLine("{0}: {1}", e.GetType().Name, e.Message);
            }
            foreach (var filter in filters)
                filter.Complete(error);
            if (Application.OpenForms.Count > 0)
                Application.Run(Application.OpenForms[0]);
            return error == null ? 0 : 1;
        }
    }
}
