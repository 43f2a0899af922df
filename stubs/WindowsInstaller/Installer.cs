// A stand-in, written for this project, for the Windows Installer service (Microsoft.WindowsInstaller)
// with only the members that PatchExec calls.
// - Installed products: read from the data file named by the environment variable
//   WINDOWSINSTALLER_PRODUCTS (none when it is unset or the file is missing). The file has one
//   section a product, "[{ProductCode}]", with lines "Property=Value" named after InstallProperty,
//   and "{ComponentId}=path" for each component installed locally; lines starting with ';' are comments.
// - Databases (.msi, .msp): text files kept by Database.cs, so that a run can read them back.
// - msiexec: the script msiexec.exe beside this file, found on the PATH.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace Microsoft.WindowsInstaller
{
    public enum InstallProperty
    {
        InstallLocation,
        Version,
        VersionString,
        Language,
        ProductName,
        LocalPackage
    }

    public enum InstallState
    {
        Absent = 2,
        Local = 3
    }

    public static class Installer
    {
        /// <summary>The product codes of the installed products.</summary>
        public static string[] Products
        {
            get
            {
                ArrayList codes = new ArrayList(ReadProducts().Keys);
                codes.Sort();
                return (string[])codes.ToArray(typeof(string));
            }
        }

        /// <summary>A property of an installed product; null when the product or property is absent.</summary>
        public static string ProductInfo(string productCode, InstallProperty property)
        {
            return Lookup(productCode, property.ToString());
        }

        /// <summary>The version of a versioned file; "" for any other file.</summary>
        public static string FileVersion(string path)
        {
            return File.Exists(path) ? FileVersionInfo.GetVersionInfo(path).FileVersion ?? "" : "";
        }

        /// <summary>The languages of a file; the stand-in reads none, so "".</summary>
        public static string FileLanguage(string path)
        {
            return "";
        }

        /// <summary>The installed products that have the component installed.</summary>
        public static string[] ComponentClients(string componentId)
        {
            ArrayList clients = new ArrayList();
            foreach(DictionaryEntry product in ReadProducts())
                if(((Hashtable)product.Value).ContainsKey(componentId))
                    clients.Add(product.Key);
            clients.Sort();
            return (string[])clients.ToArray(typeof(string));
        }

        public static InstallState ComponentState(string productCode, string componentId)
        {
            return Lookup(productCode, componentId) != null ? InstallState.Local : InstallState.Absent;
        }

        public static string ComponentPath(string productCode, string componentId)
        {
            return Lookup(productCode, componentId);
        }

        public static Database OpenDatabase(string path, DatabaseOpenMode mode)
        {
            return new Database(path, mode);
        }

        /// <summary>The summary information of a database file; Persist writes it back to the file.</summary>
        public static SummaryInfo SummaryInformation(string path, int updateCount)
        {
            return new SummaryInfo(new Database(path, DatabaseOpenMode.Direct), true);
        }

        /// <summary>The text of an installer message, with fields [1], [2], ... for a Record.</summary>
        public static string GetErrorMessage(int errorNumber)
        {
            switch(errorNumber)
            {
            case 1703:
                return "For the configuration changes made to [2] to take effect you must restart your system. " +
                    "To restart now click Yes, or click No if you plan to manually restart later.";
            default:
                return "";
            }
        }

        static string Lookup(string productCode, string key)
        {
            Hashtable product = (Hashtable)ReadProducts()[productCode];
            return product == null ? null : (string)product[key];
        }

        /// <summary>Reads the data file: product code to a table of its properties.</summary>
        static Hashtable ReadProducts()
        {
            Hashtable products = new Hashtable();
            string file = Environment.GetEnvironmentVariable("WINDOWSINSTALLER_PRODUCTS");
            if(string.IsNullOrEmpty(file) || !File.Exists(file))
                return products;

            Hashtable product = null;
            foreach(string rawLine in File.ReadAllLines(file))
            {
                string line = rawLine.Trim();
                Match section = Regex.Match(line, @"^\[(.+)\]$");
                int equals = line.IndexOf('=');
                if(section.Success)
                    products[section.Groups[1].Value] = product = new Hashtable();
                else if(product != null && equals > 0 && !line.StartsWith(";"))
                    product[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
            return products;
        }
    }
}
