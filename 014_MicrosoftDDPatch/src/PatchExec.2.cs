using System;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;

[assembly: AssemblyVersion("1.0.1210.22805")]

namespace Microsoft.DDPatch {

    #region DDPatchParams
    /// <summary>Describes how a given target product should be modified ("mutated") in order to have a patch applied.</summary>
    [Serializable]
    public class TargetProductMutation {

        /// <summary>The product property to mutate.</summary>
        [XmlAttribute]
        public string Field;

        /// <summary>The new value to use in place of the product property.</summary>
        [XmlAttribute]
        public string Value;

        /// <summary>Optional conditions to check before applying the mutation.</summary>
        [XmlElement("Condition")]
        public string[] Conditions;

        /// <summary>
        /// Holds the element's inner text. XmlSerializer allows only one XmlText member per type.
        /// </summary>
        [XmlText]
        public string Comment;
    }

    /// <summary>Describes a file to be updated.</summary>
    [Serializable]
    public class TargetFile {

        /// <summary>The destination filename.</summary>
        [XmlAttribute]
        public string FileName;

        /// <summary>Where to find the file on the user's disk.</summary>
        public string InstallPath;

        /// <summary>The version(s) of this file that should be present in order for this patch to be applied.</summary>
        [XmlElement("TargetVersion")]
        public FileVersion[] TargetVersions;

        /// <summary>The version of the file that makes this patch applicable.</summary>
        public FileVersion UpgradeVersion;

        /// <summary>Optional file key if the source and destination names are not the same.</summary>
        [XmlText]
        public string FileKey;

        /// <summary>Msi component that this file is associated with, if any.</summary>
        public string Component;
    }

    /// <summary>Bundles a file version, in string or int[4] format, with an (optional) hash and locale info.</summary>
    [Serializable]
    public class FileVersion {

        /// <summary>Version string i.e. 6.0.5000.0</summary>
        [XmlAttribute]
        public string Version;

        /// <summary>File hash.</summary>
        [XmlAttribute]
        public string Hash;

        /// <summary>Target file locale.</summary>
        [XmlAttribute]
        public string Language;

        /// <summary>
        /// The parameterless constructor is needed by XmlSerializer to create instances when
        /// reading XML.
        /// </summary>
        public FileVersion() { }
        /// <summary>
        /// Stores the dotted form from Version.ToString, so only the components that were set
        /// appear, for example "6.0.5000.0" or "1.2".
        /// </summary>
        public FileVersion(Version version) { this.Version = version.ToString(); }
        public FileVersion(string version) { this.Version = version; }
        /// <summary>
        /// Sets only Hash and leaves Version null, so a FileVersion built this way matches by hash
        /// alone.
        /// </summary>
        public FileVersion(int[] hash) {
            // Each of the first four ints becomes eight lowercase hex digits, zero-padded, so the
            // hash is always 32 characters. For example, 255 becomes "000000ff". Fewer than four
            // elements throw IndexOutOfRangeException, and any elements past the fourth are
            // ignored.
            this.Hash = string.Format("{0:x8}{1:x8}{2:x8}{3:x8}", hash[0], hash[1], hash[2], hash[3]);
        }
    }

    /// <summary>Localized string object.</summary>
    [Serializable]
    public class LocalizedString {

        /// <summary>
        /// Each field serializes as a child element named after it, so renaming a field breaks
        /// existing XML files.
        /// </summary>
        public string ENU;
        public string DEU;
        public string FRA;
        public string ITA;
        public string ESN;
        public string JPN;
        public string KOR;
        public string SVE;
        public string NLD;
        public string PTB;
        public string CHT;
        public string CHS;
        public string NOR;
        public string DAN;
        public string FIN;
        public string ARA;
        public string HEB;
        public string CSY;
        public string PLK;
        public string HUN;
        public string CHH;
        public string RUS;
        public string PTG;
        public string ELL;
        public string TRK;

        /// <summary>
        /// Excluded from serialization because it is computed. Each read returns a new array, so
        /// callers may change it without affecting later reads.
        /// </summary>
        [XmlIgnore]
        public static int[] AllLocales {
            get {
                // Same order as the fields and the switch cases, with ENU first. Adding a language
                // needs a field, an entry here, and a case in both the getter and the setter, or
                // that language silently reads as English.
                return new int[] { 0x409, 0x407, 0x40c, 0x410, 0xc0a, 0x411, 0x412, 0x41d, 0x413, 0x416, 0x404,
                    0x804, 0x414, 0x406, 0x40b, 0x401, 0x40d, 0x405, 0x415, 0x40e, 0xc04, 0x419, 0x816, 0x408, 0x41f };
            }
        }

        /// <summary>
        /// Indexers are not serialized. This only maps numeric locale codes onto the
        /// field-per-language layout that the XML actually holds.
        /// </summary>
        [XmlIgnore]
        public string this[int lcid] {
            // Any LCID not listed reads ENU, so a missing or unknown locale never yields an error,
            // only English or null.
            get {
                switch (lcid) {
                    case 0x409: return ENU;  // Standard Windows US English
                    case 0x407: return DEU;  // Standard German
                    case 0x40C: return FRA;  // Standard French
                    case 0x410: return ITA;  // Standard Italian
                    case 0xC0A: return ESN;  // Spanish
                    case 0x411: return JPN;  // Japanese
                    case 0x412: return KOR;  // Korean
                    case 0x41D: return SVE;  // Standard Swedish
                    case 0x413: return NLD;  // Dutch
                    case 0x416: return PTB;  // Brazilian Portuguese
                    case 0x404: return CHT;  // Traditional Chinese
                    case 0x804: return CHS;  // Simplified Chinese
                    case 0x414: return NOR;  // Norwegian
                    case 0x406: return DAN;  // Danish
                    case 0x40B: return FIN;  // Finnish
                    case 0x401: return ARA;  // Arabic
                    case 0x40D: return HEB;  // Hebrew
                    case 0x405: return CSY;  // Czech
                    case 0x415: return PLK;  // Polish
                    case 0x40E: return HUN;  // Hungarian
                    case 0xc04: return CHH;  // Hong Kong Chinese
                    case 0x419: return RUS;  // Russian
                    case 0x816: return PTG;  // Portuguese
                    case 0x408: return ELL;  // Greek
                    case 0x41F: return TRK;  // Turkish
                    default: return ENU;     // default
                }
            }
            // Unlike the getter, an unlisted LCID throws here instead of writing to ENU, so a bad
            // code can never overwrite the English text.
            set {
                switch (lcid) {
                    case 0x409: ENU = value; break;  // Standard Windows US English
                    case 0x407: DEU = value; break;  // Standard German
                    case 0x40C: FRA = value; break;  // Standard French
                    case 0x410: ITA = value; break;  // Standard Italian
                    case 0xC0A: ESN = value; break;  // Spanish
                    case 0x411: JPN = value; break;  // Japanese
                    case 0x412: KOR = value; break;  // Korean
                    case 0x41D: SVE = value; break;  // Standard Swedish
                    case 0x413: NLD = value; break;  // Dutch
                    case 0x416: PTB = value; break;  // Brazilian Portuguese
                    case 0x404: CHT = value; break;  // Traditional Chinese
                    case 0x804: CHS = value; break;  // Simplified Chinese
                    case 0x414: NOR = value; break;  // Norwegian
                    case 0x406: DAN = value; break;  // Danish
                    case 0x40B: FIN = value; break;  // Finnish
                    case 0x401: ARA = value; break;  // Arabic
                    case 0x40D: HEB = value; break;  // Hebrew
                    case 0x405: CSY = value; break;  // Czech
                    case 0x415: PLK = value; break;  // Polish
                    case 0x40E: HUN = value; break;  // Hungarian
                    case 0xc04: CHH = value; break;  // Hong Kong Chinese
                    case 0x419: RUS = value; break;  // Russian
                    case 0x816: PTG = value; break;  // Portuguese
                    case 0x408: ELL = value; break;  // Greek
                    case 0x41F: TRK = value; break;  // Turkish
                    default: throw new ArgumentOutOfRangeException("lcid");
                }
            }
        }

        public override string ToString() {
            // Falls back to ENU both when the current culture's LCID is not one of the 25 listed
            // and when the matching field is null. For example, LCID 0x40C with FRA unset returns
            // ENU.
            return this[CultureInfo.CurrentCulture.LCID] ?? ENU;
        }
    }
    #endregion
}
