// Stand-in for the product's licensing component (Licenser), which is not in the tree. Its key check
// cannot be had and is not guessed: InstallDesignTimeLicense refuses every key (returns null) and makes
// no licence. Installed licences are read from, and uninstalled from, a real store: the XML file
// Elegant/Licenses.xml under the user's application data. Only a test's own call writes licences into it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Elegant
{
    public static class Licenser
    {
        public class License
        {
            internal License(string productDescription, string version, string licenseKey)
            {
                ProductDescription = productDescription;
                Version = version;
                LicenseKey = licenseKey;
            }

            public string ProductDescription { get; private set; }
            public string Version { get; private set; }
            public string LicenseKey { get; private set; }
        }

        public class ProductIsAlreadyLicensedException : Exception
        {
            public ProductIsAlreadyLicensedException(License existingLicense)
                : base("The product is already licensed.")
            {
                ExistingLicense = existingLicense;
            }

            public License ExistingLicense { get; private set; }
        }

        private static string StoreFileName
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elegant"), "Licenses.xml");
            }
        }

        public static License[] InstalledDesignTimeLicenses
        {
            get
            {
                var licenses = new List<License>();
                foreach (XmlElement element in Load().DocumentElement.SelectNodes("License"))
                    licenses.Add(new License(element.GetAttribute("ProductDescription"), element.GetAttribute("Version"), element.GetAttribute("LicenseKey")));
                return licenses.ToArray();
            }
        }

        /// <summary>The key check of the real component is not here: every key is refused.</summary>
        public static License InstallDesignTimeLicense(string licenseKey)
        {
            return null;
        }

        public static void UninstallDesignTimeLicense(License license)
        {
            XmlDocument store = Load();
            foreach (XmlElement element in new List<XmlNode>(store.DocumentElement.SelectNodes("License").Cast<XmlNode>()))
                if (element.GetAttribute("LicenseKey") == license.LicenseKey && element.GetAttribute("ProductDescription") == license.ProductDescription)
                    store.DocumentElement.RemoveChild(element);
            store.Save(StoreFileName);
        }

        private static XmlDocument Load()
        {
            var store = new XmlDocument();
            if (File.Exists(StoreFileName))
                store.Load(StoreFileName);
            else
                store.AppendChild(store.CreateElement("Licenses"));
            return store;
        }
    }
}
