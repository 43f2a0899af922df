using System;
using System.Xml.Serialization;

namespace Microsoft.DDPatch
{
    /// <summary>
    /// Provides the XML-based patch manifest definitions
    /// </summary>
    [Serializable]
    public class PatchManifest
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. Instances loaded by
        /// BinaryFormatter skip it and the field initializers, so PatchTitle and KbArticle are
        /// non-null only in new instances or when the stream holds them. Array members stay null
        /// when absent. In TargetProduct, Disabled is a string, and only the exact value "True"
        /// excludes a product.
        /// </summary>
        public PatchManifest() { }

        #region Public members

        /// <summary>
        /// The patch title
        /// </summary>
        public LocalizedString PatchTitle = new LocalizedString();

        /// <summary>
        /// The Q article, for standard patches
        /// </summary>
        public LocalizedString KbArticle = new LocalizedString();

        /// <summary>
        /// The patch GUID
        /// </summary>
        public string PatchGuid;

        /// <summary>
        /// The patch unpatch GUID
        /// </summary>
        public string UnpatchGuid;

        /// <summary>
        /// The uninstallable state
        /// </summary>
        public bool Uninstallable;

        /// <summary>
        /// The patch ID
        /// </summary>
        public string PatchId;

        /// <summary>
        /// The parent patch ID
        /// </summary>
        public string ParentPatchId;

        /// <summary>
        /// The name of the cabinet file
        /// </summary>
        public string PatchCabName;

        /// <summary>
        /// The patch(es) to replace
        /// </summary>
        [XmlElement("ReplacedPatchGuid")]
        public string[] ReplacedPatchGuids;

        /// <summary>
        /// The patch(es) to replace
        /// </summary>
        [XmlElement("ReplacedPatchId")]
        public string[] ReplacedPatchIds;

        /// <summary>
        /// The products to target
        /// </summary>
        [XmlElement("TargetProduct")]
        public TargetProduct[] TargetProducts;

        /// <summary>
        /// The binary files to include in the patch
        /// </summary>
        [XmlElement("TargetFile")]
        public TargetFile[] TargetFiles;
        #endregion
    }

    /// <summary>
    /// Provides the XML-based target product definition model
    /// </summary>
    [Serializable]
    public class TargetProduct
    {
        #region Public members

        /// <summary>
        /// The product code
        /// </summary>
        [XmlAttribute]
        public string ProductCode;

        /// <summary>
        /// The target version
        /// </summary>
        /// <remarks>
        /// Only the numeric components given, up to the third, are
        /// compared with the installed product's version, and each
        /// of them must match.
        /// </remarks>
        public string Version;

        /// <summary>
        /// The target language
        /// </summary>
        /// <remarks>
        /// The patch is only applied to a product whose language matches.
        /// </remarks>
        public string Language;

        /// <summary>
        /// The target UpgradeCode
        /// </summary>
        /// <remarks>
        /// The patch is only applied to a product whose UpgradeCode matches.
        /// </remarks>
        public string UpgradeCode;

        /// <summary>
        /// The transform file(s) to include in the patch
        /// </summary>
        public string Transform;

        /// <summary>
        /// The target file mutations
        /// </summary>
        [XmlElement("Mutation")]
        public TargetProductMutation[] Mutations;

        /// <summary>
        /// The friendly name of the target product
        /// </summary>
        [XmlText]
        public string Name;

        /// <summary>
        /// Whether the target product is left out of the patch
        /// </summary>
        [XmlAttribute]
        public string Disabled;
        #endregion
    }
}
