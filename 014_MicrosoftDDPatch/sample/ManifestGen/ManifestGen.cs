// Build step of PatchExec, written for this project: reads a patch manifest in its XML form
// (manifest.xml) and writes the BinaryFormatter form (manifest.dat) that PatchExec.Manifest reads.
// The manifest types are compiled here from PatchExec's own sources, in an assembly also named
// PatchExec (see ManifestGen.csproj): PatchExec's ManifestBinder accepts no other.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Microsoft.DDPatch
{
    static class ManifestGen
    {
        static int Main(string[] args)
        {
            if(args.Length != 2)
            {
                Console.Error.WriteLine("usage: ManifestGen manifest.xml manifest.dat");
                return 1;
            }
            PatchManifest manifest;
            using(Stream xml = File.OpenRead(args[0]))
                manifest = (PatchManifest)new XmlSerializer(typeof(PatchManifest)).Deserialize(xml);
            using(Stream dat = File.Create(args[1]))
                new BinaryFormatter().Serialize(dat, manifest);
            return 0;
        }
    }
}
