// Stand-in for WixToolset.Mba.Core (the WiX v4 managed bootstrapper-application API, not served by NuGet):
// the bundle and package data that Burn hands a bootstrapper application in BootstrapperApplicationData.xml,
// with only the members its callers use.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace WixToolset.Mba.Core
{
    public interface IPackageInfo
    {
        string DisplayName { get; }
        bool PrereqPackage { get; }
    }

    public interface IBundleInfo
    {
        IDictionary<string, IPackageInfo> Packages { get; }
    }

    public interface IBootstrapperApplicationData
    {
        IBundleInfo Bundle { get; }
    }

    public class PackageInfo : IPackageInfo
    {
        public string DisplayName { get; internal set; }
        public bool PrereqPackage { get; internal set; }
    }

    public class BundleInfo : IBundleInfo
    {
        public IDictionary<string, IPackageInfo> Packages { get; } = new Dictionary<string, IPackageInfo>();
    }

    /// <summary>
    /// Reads BootstrapperApplicationData.xml: a WixPackageProperties element per package (Package = id, DisplayName),
    /// and a prerequisite element (WixMbaPrereqInformation, later WixPrereqInformation) per prerequisite package (PackageId).
    /// </summary>
    public class BootstrapperApplicationData : IBootstrapperApplicationData
    {
        public const string XmlNamespace = "http://wixtoolset.org/schemas/v4/BootstrapperApplicationData";

        public BootstrapperApplicationData(string baDataFile)
        {
            var root = XDocument.Load(baDataFile).Root;
            var bundle = new BundleInfo();
            XNamespace ns = XmlNamespace;
            foreach (var package in root.Elements(ns + "WixPackageProperties"))
            {
                var id = (string)package.Attribute("Package");
                bundle.Packages.Add(id, new PackageInfo { DisplayName = (string)package.Attribute("DisplayName") });
            }

            foreach (var prereq in root.Elements(ns + "WixMbaPrereqInformation").Concat(root.Elements(ns + "WixPrereqInformation")))
            {
                var id = (string)prereq.Attribute("PackageId");
                if (id != null && bundle.Packages.TryGetValue(id, out var package))
                {
                    ((PackageInfo)package).PrereqPackage = true;
                }
            }

            Bundle = bundle;
        }

        public IBundleInfo Bundle { get; }
    }
}
