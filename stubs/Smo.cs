// Stand-in for SMO and SQL Server: the server is read from the text file that SMO_SERVER names.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Property
    {
        public string Name { get; set; }
        /// <summary>
        /// These four flags are fixed in this stub, whereas in SMO they reflect each property's
        /// actual load and edit state.
        /// </summary>
        public bool Expensive => false;
        public bool Retrieved => true;
        public bool Dirty => false;
        public bool Readable => true;
        public object Value { get; set; }
    }

    public class PropertyCollection : List<Property>
    {
        public Property this[string name] => Find(p => p.Name == name);
    }

    public class Database
    {
        public PropertyCollection Properties { get; } = new PropertyCollection();
    }

    public class Server
    {
        public PropertyCollection Properties { get; } = new PropertyCollection();
        public List<Database> Databases { get; } = new List<Database>();

        public Server()
        {
            PropertyCollection properties = Properties;
            foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable("SMO_SERVER")))
            {
                if (line.StartsWith("["))
                {
                    Databases.Add(new Database());
                    properties = Databases[^1].Properties;
                }
                else if (line.Contains('='))
                {
                    string[] parts = line.Split('=', 2);
                    properties.Add(new Property { Name = parts[0], Value = parts[1] });
                }
            }
        }
    }
}
