/*
 * Prints SMO metadata flags and values for one server property and two database properties,
 * fetching one of them both by scanning and by name.
 */
using System;
using System.IO;    
using Microsoft.SqlServer.Management.Smo;
namespace DynamicStaticValues
{
    class Program
    {
        /// <summary>
        /// A null property throws on the first line.
        /// </summary>
        private static void PropertyOut(Property property, TextWriter textWriter)
        {
            textWriter.WriteLine(property.Name);
            textWriter.WriteLine("  Expensive   = " + property.Expensive);
            textWriter.WriteLine("  Retrieved = " + property.Retrieved);
            textWriter.WriteLine("  Dirty = " + property.Dirty);
            textWriter.WriteLine("  Readable = " + property.Readable);
            textWriter.WriteLine("  Value =  " + property.Value);
        }
        static void Main(string[] args)
        {
            // The parameterless constructor targets the local default instance.
            Server serverObject = new Server();  
          
            Property propOut = serverObject.Properties["InstanceName"];
            PropertyOut(propOut, Console.Out);
            
            // The integer indexer is positional, so this takes the second database, not one by
            // name.
            Database databaseObject = serverObject.Databases[1];
            Property propPrimaryFilePath = null, propIsFullTextEnabled = null;

            // Each variable stays null if no property has that name, and its later PropertyOut
            // call then throws.
            foreach (Property p in databaseObject.Properties)
            {
                if (p.Name == "PrimaryFilePath")
                {
                    propPrimaryFilePath = p;
                }
                if (p.Name == "IsFullTextEnabled")
                {
                    propIsFullTextEnabled = p;
                }
            }
     
            PropertyOut(propPrimaryFilePath, Console.Out);
            PropertyOut(propIsFullTextEnabled, Console.Out);
            // This is the same property the scan found, now fetched by name.
            Property prop2 = databaseObject.Properties["PrimaryFilePath"];
            PropertyOut(prop2, Console.Out);
            
        }
    }
}
