/*
 * Holds, as public static fields, the SymbolAtom values that SymbolTable.getSymbol returns for a
 * fixed list of lowercase strings, so other code can refer to a field instead of passing the text
 * itself. The strings come in a few shapes: a class part and a member part joined by a hyphen, a
 * bare member or class word, a class word prefixed with >>, and short words such as pthis or
 * szname. The runtime fills every field when it initializes the class, in the order written. No
 * initializer reads another field, so that order decides only the sequence of getSymbol calls.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA
{
    namespace Closures
    {
        /// <summary>
        /// SymbolNames has only static fields and declares no constructor, so C# supplies a public
        /// parameterless one; an instance made with it carries no data, and every atom is reached
        /// through the type name, as in SymbolNames.CrsProjectInfoGetName. The field initializers
        /// all run before any field can be read. If one getSymbol call throws during that step, the
        /// runtime raises TypeInitializationException, and every later access to SymbolNames fails
        /// the same way.
        /// </summary>
        public class SymbolNames
        {
            /// <summary>
            /// Hyphenated strings put a lowercase class part before the hyphen and a member part
            /// after it. Here csldprojectinfo is the text CSldProjectInfo passes further down, and
            /// getnamespacetocodebehind is the text of GetNamespaceToCodeBehind. A new qualified
            /// atom for an existing pair can be checked by joining the two literals those fields
            /// use with a hyphen. The fields are neither readonly nor const, so any code may assign
            /// a different atom to one at run time, and every later reader sees the new value.
            /// </summary>
            public static SymbolAtom CsldProjectInfoGetNamespaceToCodeBehind = SymbolTable.getSymbol("csldprojectinfo-getnamespacetocodebehind");
            /// <summary>
            /// The member part getclasstitle is also passed on its own by GetClassTitle. The two
            /// fields come from separate getSymbol calls with different text, the one here carrying
            /// the csldprojectinfo- prefix and the other not.
            /// </summary>
            public static SymbolAtom CsldProjectInfoGetClassTitle = SymbolTable.getSymbol("csldprojectinfo-getclasstitle");
            /// <summary>
            /// callxoperator carries neither a hyphen nor the &gt;&gt; prefix, and no other string
            /// in this class uses it as a class or member part; it is a single word handed to
            /// getSymbol as written.
            /// </summary>
            public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
            public static SymbolAtom Name = SymbolTable.getSymbol("name");
            /// <summary>
            /// Traced through the literals: crsmodule from CrsModule, a hyphen, and adddependency
            /// from AddDependency give crsmodule-adddependency. The same rule gives
            /// crsmodule-findfunction from FindFunction on the next line.
            /// </summary>
            public static SymbolAtom CrsModuleAddDependency = SymbolTable.getSymbol("crsmodule-adddependency");
            public static SymbolAtom CrsModuleFindFunction = SymbolTable.getSymbol("crsmodule-findfunction");
            /// <summary>
            /// The class part crsmodulefolder begins with the text crsmodule, so only the hyphen
            /// separates these atoms from the CrsModule ones. crsmodule-adddependency splits into
            /// crsmodule and adddependency, while crsmodulefolder-delete splits into
            /// crsmodulefolder and delete; matching on a leading crsmodule alone would take in
            /// both.
            /// </summary>
            public static SymbolAtom CrsModuleFolderAddProgram = SymbolTable.getSymbol("crsmodulefolder-addprogram");
            public static SymbolAtom CrsModuleFolderDelete = SymbolTable.getSymbol("crsmodulefolder-delete");
            /// <summary>
            /// This and the next seven fields share the class part crsmigrationlog. Their member
            /// parts, log through setdesigntimemodeflag, each reappear as a bare atom further down:
            /// Log, SetCurrentObjectName, GetCurrentObjectName, SetCurrentObjectType,
            /// GetCurrentObjectType, SetCurrentPme, GetCurrentPme and SetDesignTimeModeFlag.
            /// CrsMigrationLogTag holds the same class word behind &gt;&gt;.
            /// </summary>
            public static SymbolAtom CrsMigrationLogLog = SymbolTable.getSymbol("crsmigrationlog-log");
            public static SymbolAtom CrsMigrationLogSetCurrentObjectName = SymbolTable.getSymbol("crsmigrationlog-setcurrentobjectname");
            public static SymbolAtom CrsMigrationLogGetCurrentObjectName = SymbolTable.getSymbol("crsmigrationlog-getcurrentobjectname");
            public static SymbolAtom CrsMigrationLogSetCurrentObjectType = SymbolTable.getSymbol("crsmigrationlog-setcurrentobjecttype");
            public static SymbolAtom CrsMigrationLogGetCurrentObjectType = SymbolTable.getSymbol("crsmigrationlog-getcurrentobjecttype");
            public static SymbolAtom CrsMigrationLogSetCurrentPme = SymbolTable.getSymbol("crsmigrationlog-setcurrentpme");
            public static SymbolAtom CrsMigrationLogGetCurrentPme = SymbolTable.getSymbol("crsmigrationlog-getcurrentpme");
            public static SymbolAtom CrsMigrationLogSetDesignTimeModeFlag = SymbolTable.getSymbol("crsmigrationlog-setdesigntimemodeflag");
            /// <summary>
            /// The member part of crssupport-add is add, the text of the bare Add field. Other
            /// strings such as addprogram or adddependency also start with add, but each is its own
            /// whole literal, so only a split at the hyphen yields add by itself.
            /// </summary>
            public static SymbolAtom CrsSupportAdd = SymbolTable.getSymbol("crssupport-add");
            public static SymbolAtom CrsSupportGetSupportClassName = SymbolTable.getSymbol("crssupport-getsupportclassname");
            /// <summary>
            /// This and the following eighteen fields all begin with crsprojectinfo-. Each has a
            /// bare member atom of the same text after the hyphen, for instance FindSourceModule
            /// for findsourcemodule, and the &gt;&gt; form of the class word is CrsProjectInfoTag.
            /// </summary>
            public static SymbolAtom CrsProjectInfoFindSourceModule = SymbolTable.getSymbol("crsprojectinfo-findsourcemodule");
            /// <summary>
            /// crsprojectinfo-getsimpobject and crsobject-getsimpobject, defined near the end of
            /// the class, share the member part getsimpobject but differ in the class part. They
            /// are built from different text, so a caller must choose the field by class as well as
            /// by member.
            /// </summary>
            public static SymbolAtom CrsProjectInfoGetSimpObject = SymbolTable.getSymbol("crsprojectinfo-getsimpobject");
            public static SymbolAtom CrsProjectInfoGetSourceModuleFolder = SymbolTable.getSymbol("crsprojectinfo-getsourcemodulefolder");
            public static SymbolAtom CrsProjectInfoGetTargetModuleFolder = SymbolTable.getSymbol("crsprojectinfo-gettargetmodulefolder");
            public static SymbolAtom CrsProjectInfoGetDocument = SymbolTable.getSymbol("crsprojectinfo-getdocument");
            public static SymbolAtom CrsProjectInfoGetName = SymbolTable.getSymbol("crsprojectinfo-getname");
            public static SymbolAtom CrsProjectInfoGetFileName = SymbolTable.getSymbol("crsprojectinfo-getfilename");
            public static SymbolAtom CrsProjectInfoGetDatabaseEnvironment = SymbolTable.getSymbol("crsprojectinfo-getdatabaseenvironment");
            public static SymbolAtom CrsProjectInfoGetMigrationLog = SymbolTable.getSymbol("crsprojectinfo-getmigrationlog");
            public static SymbolAtom CrsProjectInfoGetOption = SymbolTable.getSymbol("crsprojectinfo-getoption");
            public static SymbolAtom CrsProjectInfoSetStartupModule = SymbolTable.getSymbol("crsprojectinfo-setstartupmodule");
            public static SymbolAtom CrsProjectInfoGetStartupModule = SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
            public static SymbolAtom CrsProjectInfoGetSupportMng = SymbolTable.getSymbol("crsprojectinfo-getsupportmng");
            public static SymbolAtom CrsProjectInfoGetWin32ApiMng = SymbolTable.getSymbol("crsprojectinfo-getwin32apimng");
            public static SymbolAtom CrsProjectInfoIsKeywordInConflict = SymbolTable.getSymbol("crsprojectinfo-iskeywordinconflict");
            public static SymbolAtom CrsProjectInfoPrettyPrintFile = SymbolTable.getSymbol("crsprojectinfo-prettyprintfile");
            public static SymbolAtom CrsProjectInfoShowBeginConvert = SymbolTable.getSymbol("crsprojectinfo-showbeginconvert");
            public static SymbolAtom CrsProjectInfoShowEndConvert = SymbolTable.getSymbol("crsprojectinfo-showendconvert");
            public static SymbolAtom CrsProjectInfoShowPerformanceStatus = SymbolTable.getSymbol("crsprojectinfo-showperformancestatus");
            /// <summary>
            /// Both crsobjectfactory atoms here use member parts that also exist as bare atoms,
            /// CreateFunction and CreateTargetProgram. PProject and ModuleFileName are listed right
            /// after those two, just before CrsObjectFactoryTag.
            /// </summary>
            public static SymbolAtom CrsObjectFactoryCreateFunction = SymbolTable.getSymbol("crsobjectfactory-createfunction");
            public static SymbolAtom CrsObjectFactoryCreateTargetProgram = SymbolTable.getSymbol("crsobjectfactory-createtargetprogram");
            /// <summary>
            /// From here to KabUpgradeProject the strings carry neither a hyphen nor the &gt;&gt;
            /// prefix, so none of them splits into a class part and a member part; each field is
            /// the atom for one plain word.
            /// </summary>
            public static SymbolAtom RsWriteOutput = SymbolTable.getSymbol("rswriteoutput");
            /// <summary>
            /// kterminatefatalerrorstring begins with the text of kterminate, yet the two are
            /// separate literals given to separate getSymbol calls, so each field holds its own
            /// atom rather than one derived from the other.
            /// </summary>
            public static SymbolAtom KTerminate = SymbolTable.getSymbol("kterminate");
            public static SymbolAtom KTerminateFatalErrorString = SymbolTable.getSymbol("kterminatefatalerrorstring");
            public static SymbolAtom GetObjectFactory = SymbolTable.getSymbol("getobjectfactory");
            public static SymbolAtom GetProject = SymbolTable.getSymbol("getproject");
            public static SymbolAtom UpdateStatus = SymbolTable.getSymbol("updatestatus");
            public static SymbolAtom UpdateTotalProgress = SymbolTable.getSymbol("updatetotalprogress");
            public static SymbolAtom RsGetEvalString = SymbolTable.getSymbol("rsgetevalstring");
            public static SymbolAtom RsDebugGetEvalString = SymbolTable.getSymbol("rsdebuggetevalstring");
            public static SymbolAtom RsGetExitFlag = SymbolTable.getSymbol("rsgetexitflag");
            public static SymbolAtom IsTrueTypeFont = SymbolTable.getSymbol("istruetypefont");
            public static SymbolAtom GetPixelsPerInch = SymbolTable.getSymbol("getpixelsperinch");
            /// <summary>
            /// BeginErrorMsg, AddErrorMsgArg, GetErrorMsg and EndErrorMsg are four independent
            /// atoms. Nothing in this class links them or sets an order for their use; each field
            /// simply holds the result of its own getSymbol call.
            /// </summary>
            public static SymbolAtom BeginErrorMsg = SymbolTable.getSymbol("beginerrormsg");
            public static SymbolAtom AddErrorMsgArg = SymbolTable.getSymbol("adderrormsgarg");
            public static SymbolAtom GetErrorMsg = SymbolTable.getSymbol("geterrormsg");
            public static SymbolAtom EndErrorMsg = SymbolTable.getSymbol("enderrormsg");
            public static SymbolAtom UiGetString = SymbolTable.getSymbol("uigetstring");
            public static SymbolAtom KabUpgradeProject = SymbolTable.getSymbol("kabupgradeproject");
            /// <summary>
            /// Words such as pthis, pdef, pmodule, szname or bmode are given fields exactly like
            /// member and class words. The class applies no prefix or suffix to them, so the field
            /// always holds the atom for the literal shown.
            /// </summary>
            public static SymbolAtom PThis = SymbolTable.getSymbol("pthis");
            /// <summary>
            /// Tag strings are &gt;&gt; followed by a bare class word, here &gt;&gt; plus cobject,
            /// and CObject further down passes that same cobject without the prefix. Checked one by
            /// one, every &gt;&gt; string in this class has such a bare twin among the class-word
            /// fields near the end, and every one of those has a tag here or below.
            /// </summary>
            public static SymbolAtom CObjectTag = SymbolTable.getSymbol(">>cobject");
            public static SymbolAtom CrsDriverInterfaceTag = SymbolTable.getSymbol(">>crsdriverinterface");
            public static SymbolAtom CSldInterfaceTag = SymbolTable.getSymbol(">>csldinterface");
            public static SymbolAtom GetClassTitle = SymbolTable.getSymbol("getclasstitle");
            public static SymbolAtom GetNamespaceToCodeBehind = SymbolTable.getSymbol("getnamespacetocodebehind");
            public static SymbolAtom CSldProjectInfoTag = SymbolTable.getSymbol(">>csldprojectinfo");
            public static SymbolAtom CtldInterfaceTag = SymbolTable.getSymbol(">>ctldinterface");
            public static SymbolAtom CrsCmdTargetTag = SymbolTable.getSymbol(">>crscmdtarget");
            /// <summary>
            /// getsimpobject and gettimpobject differ in a single letter and are two literals.
            /// GetTimpObject is also the member part of crsobject-gettimpobject near the end of the
            /// class.
            /// </summary>
            public static SymbolAtom GetSimpObject = SymbolTable.getSymbol("getsimpobject");
            public static SymbolAtom GetTimpObject = SymbolTable.getSymbol("gettimpobject");
            public static SymbolAtom CrsObjectTag = SymbolTable.getSymbol(">>crsobject");
            public static SymbolAtom CrsModuleDefTag = SymbolTable.getSymbol(">>crsmoduledef");
            /// <summary>
            /// Its text addfuncall is exactly the member part carried after crsmodulefunction- by
            /// CrsModuleFunctionAddFuncCall. The two literals stay consistent only while both are
            /// edited together, since neither is built from the other.
            /// </summary>
            public static SymbolAtom AddFuncCall = SymbolTable.getSymbol("addfuncall");
            public static SymbolAtom PFuntion = SymbolTable.getSymbol("pfuntion");
            public static SymbolAtom CrsModuleFunctionTag = SymbolTable.getSymbol(">>crsmodulefunction");
            public static SymbolAtom CirsModuleTag = SymbolTable.getSymbol(">>cirsmodule");
            /// <summary>
            /// addfuncdef is the member part of crsmodule-addfuncdef near the end of the class,
            /// whose class part is crsmodule, not the cirsmodule word used by the tag just above.
            /// </summary>
            public static SymbolAtom AddFuncDef = SymbolTable.getSymbol("addfuncdef");
            public static SymbolAtom PDef = SymbolTable.getSymbol("pdef");
            public static SymbolAtom AddDependency = SymbolTable.getSymbol("adddependency");
            public static SymbolAtom PModule = SymbolTable.getSymbol("pmodule");
            public static SymbolAtom FindFunction = SymbolTable.getSymbol("findfunction");
            public static SymbolAtom FuncName = SymbolTable.getSymbol("funcname");
            public static SymbolAtom CrsModuleTag = SymbolTable.getSymbol(">>crsmodule");
            public static SymbolAtom AddProgram = SymbolTable.getSymbol("addprogram");
            public static SymbolAtom Delete = SymbolTable.getSymbol("delete");
            public static SymbolAtom CrsModuleFolderTag = SymbolTable.getSymbol(">>crsmodulefolder");
            public static SymbolAtom CrsTargetModuleTag = SymbolTable.getSymbol(">>crstargetmodule");
            public static SymbolAtom Log = SymbolTable.getSymbol("log");
            public static SymbolAtom NErr = SymbolTable.getSymbol("nerr");
            public static SymbolAtom SzError = SymbolTable.getSymbol("szerror");
            public static SymbolAtom SzModule = SymbolTable.getSymbol("szmodule");
            public static SymbolAtom SzFunction = SymbolTable.getSymbol("szfunction");
            public static SymbolAtom SzClass = SymbolTable.getSymbol("szclass");
            public static SymbolAtom SetCurrentObjectName = SymbolTable.getSymbol("setcurrentobjectname");
            public static SymbolAtom SzName = SymbolTable.getSymbol("szname");
            public static SymbolAtom GetCurrentObjectName = SymbolTable.getSymbol("getcurrentobjectname");
            public static SymbolAtom SetCurrentObjectType = SymbolTable.getSymbol("setcurrentobjecttype");
            public static SymbolAtom SzType = SymbolTable.getSymbol("sztype");
            public static SymbolAtom GetCurrentObjectType = SymbolTable.getSymbol("getcurrentobjecttype");
            public static SymbolAtom SetCurrentPme = SymbolTable.getSymbol("setcurrentpme");
            public static SymbolAtom SzPme = SymbolTable.getSymbol("szpme");
            public static SymbolAtom GetCurrentPme = SymbolTable.getSymbol("getcurrentpme");
            public static SymbolAtom SetDesignTimeModeFlag = SymbolTable.getSymbol("setdesigntimemodeflag");
            public static SymbolAtom BMode = SymbolTable.getSymbol("bmode");
            public static SymbolAtom CrsMigrationLogTag = SymbolTable.getSymbol(">>crsmigrationlog");
            /// <summary>
            /// Add and Flag are listed next to CrsSupportTag. The hyphenated crssupport-add is
            /// built from the text of Add, and getsupportclassname on the next lines is the member
            /// part of crssupport-getsupportclassname.
            /// </summary>
            public static SymbolAtom Add = SymbolTable.getSymbol("add");
            public static SymbolAtom Flag = SymbolTable.getSymbol("flag");
            public static SymbolAtom GetSupportClassName = SymbolTable.getSymbol("getsupportclassname");
            public static SymbolAtom CrsSupportTag = SymbolTable.getSymbol(">>crssupport");
            public static SymbolAtom FindSourceModule = SymbolTable.getSymbol("findsourcemodule");
            public static SymbolAtom ModuleName = SymbolTable.getSymbol("modulename");
            public static SymbolAtom GetSourceModuleFolder = SymbolTable.getSymbol("getsourcemodulefolder");
            public static SymbolAtom GetTargetModuleFolder = SymbolTable.getSymbol("gettargetmodulefolder");
            public static SymbolAtom GetDocument = SymbolTable.getSymbol("getdocument");
            public static SymbolAtom GetName = SymbolTable.getSymbol("getname");
            public static SymbolAtom GetFileName = SymbolTable.getSymbol("getfilename");
            public static SymbolAtom GetDatabaseEnvironment = SymbolTable.getSymbol("getdatabaseenvironment");
            public static SymbolAtom GetMigrationLog = SymbolTable.getSymbol("getmigrationlog");
            public static SymbolAtom GetOption = SymbolTable.getSymbol("getoption");
            public static SymbolAtom SetStartupModule = SymbolTable.getSymbol("setstartupmodule");
            public static SymbolAtom GetStartupModule = SymbolTable.getSymbol("getstartupmodule");
            public static SymbolAtom GetSupportMng = SymbolTable.getSymbol("getsupportmng");
            public static SymbolAtom GetWin32ApiMng = SymbolTable.getSymbol("getwin32apimng");
            public static SymbolAtom IsKeywordInConflict = SymbolTable.getSymbol("iskeywordinconflict");
            public static SymbolAtom Key = SymbolTable.getSymbol("key");
            /// <summary>
            /// flag, kept in Flag a few lines up, and flags here are distinct literals, so the two
            /// fields hold atoms from separate getSymbol calls even though one word is the other
            /// plus a trailing s.
            /// </summary>
            public static SymbolAtom Flags = SymbolTable.getSymbol("flags");
            public static SymbolAtom PrettyPrintFile = SymbolTable.getSymbol("prettyprintfile");
            public static SymbolAtom StrIn = SymbolTable.getSymbol("strin");
            public static SymbolAtom StrOut = SymbolTable.getSymbol("strout");
            public static SymbolAtom ShowBeginConvert = SymbolTable.getSymbol("showbeginconvert");
            /// <summary>
            /// str, strin and strout are three separate literals. Str is listed after
            /// ShowBeginConvert, while StrIn and StrOut follow PrettyPrintFile.
            /// </summary>
            public static SymbolAtom Str = SymbolTable.getSymbol("str");
            public static SymbolAtom ShowEndConvert = SymbolTable.getSymbol("showendconvert");
            public static SymbolAtom ShowPerformanceStatus = SymbolTable.getSymbol("showperformancestatus");
            public static SymbolAtom CrsProjectInfoTag = SymbolTable.getSymbol(">>crsprojectinfo");
            public static SymbolAtom CreateFunction = SymbolTable.getSymbol("createfunction");
            public static SymbolAtom CreateTargetProgram = SymbolTable.getSymbol("createtargetprogram");
            public static SymbolAtom PProject = SymbolTable.getSymbol("pproject");
            public static SymbolAtom ModuleFileName = SymbolTable.getSymbol("modulefilename");
            public static SymbolAtom CrsObjectFactoryTag = SymbolTable.getSymbol(">>crsobjectfactory");
            /// <summary>
            /// This csymboltablemanager- atom sits apart from the long run of its siblings further
            /// down. Its member part doesimplement is the text of DoesImplement. Its position
            /// changes only when its getSymbol call runs during initialization, not which atom it
            /// receives.
            /// </summary>
            public static SymbolAtom CSymbolTableManagerDoesImplement = SymbolTable.getSymbol("csymboltablemanager-doesimplement");
            /// <summary>
            /// This and the next eleven fields share the class part cabstract. Their member parts
            /// appear as bare atoms in the same order, from GetModifiersString to IsActiveX, just
            /// before CAbstractTag.
            /// </summary>
            public static SymbolAtom CAbstractGetModifiersString = SymbolTable.getSymbol("cabstract-getmodifiersstring");
            public static SymbolAtom CAbstractGetSecondName = SymbolTable.getSymbol("cabstract-getsecondname");
            public static SymbolAtom CAbstractGetCompleteName = SymbolTable.getSymbol("cabstract-getcompletename");
            /// <summary>
            /// The member part getpath is joined to four class words: cabstract-getpath here, then
            /// cobjectnode-getpath, cmembertype-getpath and cmethodtype-getpath below. That gives
            /// four atoms built on one bare GetPath. The same holds for getcompletename, gettype,
            /// getclasstype and isininterface, which also appear under all four classes.
            /// </summary>
            public static SymbolAtom CAbstractGetPath = SymbolTable.getSymbol("cabstract-getpath");
            public static SymbolAtom CAbstractGetType = SymbolTable.getSymbol("cabstract-gettype");
            public static SymbolAtom CAbstractGetClassType = SymbolTable.getSymbol("cabstract-getclasstype");
            public static SymbolAtom CAbstractIsStatic = SymbolTable.getSymbol("cabstract-isstatic");
            public static SymbolAtom CAbstractIsJsp = SymbolTable.getSymbol("cabstract-isjsp");
            public static SymbolAtom CAbstractIsFinal = SymbolTable.getSymbol("cabstract-isfinal");
            public static SymbolAtom CAbstractIsInInterface = SymbolTable.getSymbol("cabstract-isininterface");
            public static SymbolAtom CAbstractIsFromUser = SymbolTable.getSymbol("cabstract-isfromuser");
            public static SymbolAtom CAbstractIsActiveX = SymbolTable.getSymbol("cabstract-isactivex");
            /// <summary>
            /// This and the next sixteen fields use the class part cobjectnode. Their bare member
            /// atoms, such as GetClassPackage and FindParentMethod, are grouped before
            /// CObjectNodeTag, while shared parts like getpath are defined once among the cabstract
            /// members.
            /// </summary>
            public static SymbolAtom CObjectNodeGetCompleteName = SymbolTable.getSymbol("cobjectnode-getcompletename");
            public static SymbolAtom CObjectNodeGetClassPackage = SymbolTable.getSymbol("cobjectnode-getclasspackage");
            public static SymbolAtom CObjectNodeGetPath = SymbolTable.getSymbol("cobjectnode-getpath");
            public static SymbolAtom CObjectNodeGetType = SymbolTable.getSymbol("cobjectnode-gettype");
            public static SymbolAtom CObjectNodeGetClassType = SymbolTable.getSymbol("cobjectnode-getclasstype");
            public static SymbolAtom CObjectNodeIsAbstract = SymbolTable.getSymbol("cobjectnode-isabstract");
            public static SymbolAtom CObjectNodeIsInterface = SymbolTable.getSymbol("cobjectnode-isinterface");
            public static SymbolAtom CObjectNodeIsClass = SymbolTable.getSymbol("cobjectnode-isclass");
            public static SymbolAtom CObjectNodeIsInnerClass = SymbolTable.getSymbol("cobjectnode-isinnerclass");
            public static SymbolAtom CObjectNodeIsStruct = SymbolTable.getSymbol("cobjectnode-isstruct");
            public static SymbolAtom CObjectNodeIsInInterface = SymbolTable.getSymbol("cobjectnode-isininterface");
            public static SymbolAtom CObjectNodeHaveThisInnerClass = SymbolTable.getSymbol("cobjectnode-havethisinnerclass");
            public static SymbolAtom CObjectNodeMethodOfClass = SymbolTable.getSymbol("cobjectnode-methodofclass");
            public static SymbolAtom CObjectNodePropertyOfClass = SymbolTable.getSymbol("cobjectnode-propertyofclass");
            public static SymbolAtom CObjectNodeEventOfClass = SymbolTable.getSymbol("cobjectnode-eventofclass");
            public static SymbolAtom CObjectNodeIsNameInClass = SymbolTable.getSymbol("cobjectnode-isnameinclass");
            public static SymbolAtom CObjectNodeFindParentMethod = SymbolTable.getSymbol("cobjectnode-findparentmethod");
            public static SymbolAtom CMemberTypeGetCompleteName = SymbolTable.getSymbol("cmembertype-getcompletename");
            public static SymbolAtom CMemberTypeGetPath = SymbolTable.getSymbol("cmembertype-getpath");
            public static SymbolAtom CMemberTypeGetType = SymbolTable.getSymbol("cmembertype-gettype");
            public static SymbolAtom CMemberTypeGetClassType = SymbolTable.getSymbol("cmembertype-getclasstype");
            public static SymbolAtom CMemberTypeIsInClass = SymbolTable.getSymbol("cmembertype-isinclass");
            public static SymbolAtom CMemberTypeIsInInterface = SymbolTable.getSymbol("cmembertype-isininterface");
            /// <summary>
            /// The class parts cmethodtype and cmembertype differ only in the middle word, so a
            /// field picked from the wrong run yields a different atom. The run starting here,
            /// ending at the isininterface atom, belongs to cmethodtype.
            /// </summary>
            public static SymbolAtom CMethodTypeGetCompleteName = SymbolTable.getSymbol("cmethodtype-getcompletename");
            public static SymbolAtom CMethodTypeGetCompleteNameFirstOccurence = SymbolTable.getSymbol("cmethodtype-getcompletenamefirstoccurence");
            public static SymbolAtom CMethodTypeGetPath = SymbolTable.getSymbol("cmethodtype-getpath");
            public static SymbolAtom CMethodTypeGetType = SymbolTable.getSymbol("cmethodtype-gettype");
            public static SymbolAtom CMethodTypeGetClassType = SymbolTable.getSymbol("cmethodtype-getclasstype");
            public static SymbolAtom CMethodTypeGetOriginalParams = SymbolTable.getSymbol("cmethodtype-getoriginalparams");
            public static SymbolAtom CMethodTypeGetRefParams = SymbolTable.getSymbol("cmethodtype-getrefparams");
            public static SymbolAtom CMethodTypeGetInterface = SymbolTable.getSymbol("cmethodtype-getinterface");
            public static SymbolAtom CMethodTypeIsInClass = SymbolTable.getSymbol("cmethodtype-isinclass");
            public static SymbolAtom CMethodTypeIsInInterface = SymbolTable.getSymbol("cmethodtype-isininterface");
            /// <summary>
            /// From here through csymboltablemanager-addarrayreferencetype every string starts with
            /// csymboltablemanager-. Each member part, such as getvarhandle or closeconflictscope,
            /// is also held bare further down before CSymbolTableManagerTag.
            /// </summary>
            public static SymbolAtom CSymbolTableManagerInstance = SymbolTable.getSymbol("csymboltablemanager-instance");
            public static SymbolAtom CSymbolTableManagerGetVarHandle = SymbolTable.getSymbol("csymboltablemanager-getvarhandle");
            public static SymbolAtom CSymbolTableManagerGetComplexVarHandle = SymbolTable.getSymbol("csymboltablemanager-getcomplexvarhandle");
            public static SymbolAtom CSymbolTableManagerGetMethodHandle = SymbolTable.getSymbol("csymboltablemanager-getmethodhandle");
            public static SymbolAtom CSymbolTableManagerGetConstructorHandle = SymbolTable.getSymbol("csymboltablemanager-getconstructorhandle");
            public static SymbolAtom CSymbolTableManagerGetComplexConstructorHandle = SymbolTable.getSymbol("csymboltablemanager-getcomplexconstructorhandle");
            public static SymbolAtom CSymbolTableManagerGetComplexMethodHandle = SymbolTable.getSymbol("csymboltablemanager-getcomplexmethodhandle");
            public static SymbolAtom CSymbolTableManagerGetMethodByName = SymbolTable.getSymbol("csymboltablemanager-getmethodbyname");
            public static SymbolAtom CSymbolTableManagerGetTypeHandle = SymbolTable.getSymbol("csymboltablemanager-gettypehandle");
            public static SymbolAtom CSymbolTableManagerGetTypeHandleComplete = SymbolTable.getSymbol("csymboltablemanager-gettypehandlecomplete");
            public static SymbolAtom CSymbolTableManagerGetPackageHandle = SymbolTable.getSymbol("csymboltablemanager-getpackagehandle");
            public static SymbolAtom CSymbolTableManagerGetParent = SymbolTable.getSymbol("csymboltablemanager-getparent");
            public static SymbolAtom CSymbolTableManagerSetCurrentClass = SymbolTable.getSymbol("csymboltablemanager-setcurrentclass");
            public static SymbolAtom CSymbolTableManagerEndCurrentClass = SymbolTable.getSymbol("csymboltablemanager-endcurrentclass");
            public static SymbolAtom CSymbolTableManagerSetCurrentFile = SymbolTable.getSymbol("csymboltablemanager-setcurrentfile");
            public static SymbolAtom CSymbolTableManagerAddImport = SymbolTable.getSymbol("csymboltablemanager-addimport");
            public static SymbolAtom CSymbolTableManagerGetSuperMemberName = SymbolTable.getSymbol("csymboltablemanager-getsupermembername");
            public static SymbolAtom CSymbolTableManagerIsOverrided = SymbolTable.getSymbol("csymboltablemanager-isoverrided");
            public static SymbolAtom CSymbolTableManagerIsOverloads = SymbolTable.getSymbol("csymboltablemanager-isoverloads");
            public static SymbolAtom CSymbolTableManagerIsInScope = SymbolTable.getSymbol("csymboltablemanager-isinscope");
            public static SymbolAtom CSymbolTableManagerInitAnonymousClass = SymbolTable.getSymbol("csymboltablemanager-initanonymousclass");
            public static SymbolAtom CSymbolTableManagerDoesInherit = SymbolTable.getSymbol("csymboltablemanager-doesinherit");
            public static SymbolAtom CSymbolTableManagerIsUserPackage = SymbolTable.getSymbol("csymboltablemanager-isuserpackage");
            public static SymbolAtom CSymbolTableManagerIsSystemImport = SymbolTable.getSymbol("csymboltablemanager-issystemimport");
            public static SymbolAtom CSymbolTableManagerIsLibrary = SymbolTable.getSymbol("csymboltablemanager-islibrary");
            public static SymbolAtom CSymbolTableManagerAddLocalScope = SymbolTable.getSymbol("csymboltablemanager-addlocalscope");
            public static SymbolAtom CSymbolTableManagerCloseLocalScope = SymbolTable.getSymbol("csymboltablemanager-closelocalscope");
            public static SymbolAtom CSymbolTableManagerAddConflictScope = SymbolTable.getSymbol("csymboltablemanager-addconflictscope");
            public static SymbolAtom CSymbolTableManagerCloseConflictScope = SymbolTable.getSymbol("csymboltablemanager-closeconflictscope");
            public static SymbolAtom CSymbolTableManagerHasConflicts = SymbolTable.getSymbol("csymboltablemanager-hasconflicts");
            public static SymbolAtom CSymbolTableManagerAddPrimitiveType = SymbolTable.getSymbol("csymboltablemanager-addprimitivetype");
            public static SymbolAtom CSymbolTableManagerAddArrayPrimitiveType = SymbolTable.getSymbol("csymboltablemanager-addarrayprimitivetype");
            public static SymbolAtom CSymbolTableManagerAddReferenceType = SymbolTable.getSymbol("csymboltablemanager-addreferencetype");
            public static SymbolAtom CSymbolTableManagerAddArrayReferenceType = SymbolTable.getSymbol("csymboltablemanager-addarrayreferencetype");
            /// <summary>
            /// The cvjproject atoms come last among the hyphenated runs. Their member parts, from
            /// usingwin32 to converturl, are held bare just before CVjProjectTag, together with
            /// words such as value, filename, appletname and url.
            /// </summary>
            public static SymbolAtom CVjProjectUsingWin32 = SymbolTable.getSymbol("cvjproject-usingwin32");
            public static SymbolAtom CVjProjectAddReference = SymbolTable.getSymbol("cvjproject-addreference");
            public static SymbolAtom CVjProjectAddAssemblyInfo = SymbolTable.getSymbol("cvjproject-addassemblyinfo");
            public static SymbolAtom CVjProjectGenerateStrongNameKey = SymbolTable.getSymbol("cvjproject-generatestrongnamekey");
            public static SymbolAtom CVjProjectGetTypeLibName = SymbolTable.getSymbol("cvjproject-gettypelibname");
            public static SymbolAtom CVjProjectGetAppletsParams = SymbolTable.getSymbol("cvjproject-getappletsparams");
            public static SymbolAtom CVjProjectConvertUrl = SymbolTable.getSymbol("cvjproject-converturl");
            /// <summary>
            /// From here down, bare member words carry no class part. One field, such as
            /// GetCompleteName, therefore stands for the same text whichever class word a
            /// hyphenated atom pairs it with.
            /// </summary>
            public static SymbolAtom GetModifiersString = SymbolTable.getSymbol("getmodifiersstring");
            public static SymbolAtom GetSecondName = SymbolTable.getSymbol("getsecondname");
            public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("getcompletename");
            public static SymbolAtom GetPath = SymbolTable.getSymbol("getpath");
            /// <summary>
            /// This field is named GetType, so C# member lookup on SymbolNames finds it and hides
            /// the inherited object.GetType method. Code needing the runtime type of a SymbolNames
            /// value has to go through an object-typed expression.
            /// </summary>
            public static SymbolAtom GetType = SymbolTable.getSymbol("gettype");
            public static SymbolAtom GetClassType = SymbolTable.getSymbol("getclasstype");
            public static SymbolAtom IsStatic = SymbolTable.getSymbol("isstatic");
            public static SymbolAtom IsJsp = SymbolTable.getSymbol("isjsp");
            public static SymbolAtom IsFinal = SymbolTable.getSymbol("isfinal");
            public static SymbolAtom IsInInterface = SymbolTable.getSymbol("isininterface");
            public static SymbolAtom IsFromUser = SymbolTable.getSymbol("isfromuser");
            public static SymbolAtom IsActiveX = SymbolTable.getSymbol("isactivex");
            public static SymbolAtom CAbstractTag = SymbolTable.getSymbol(">>cabstract");
            public static SymbolAtom GetClassPackage = SymbolTable.getSymbol("getclasspackage");
            public static SymbolAtom IsAbstract = SymbolTable.getSymbol("isabstract");
            public static SymbolAtom IsInterface = SymbolTable.getSymbol("isinterface");
            public static SymbolAtom IsClass = SymbolTable.getSymbol("isclass");
            public static SymbolAtom IsInnerClass = SymbolTable.getSymbol("isinnerclass");
            public static SymbolAtom IsStruct = SymbolTable.getSymbol("isstruct");
            public static SymbolAtom HaveThisInnerClass = SymbolTable.getSymbol("havethisinnerclass");
            public static SymbolAtom ClassName = SymbolTable.getSymbol("classname");
            public static SymbolAtom MethodOfClass = SymbolTable.getSymbol("methodofclass");
            public static SymbolAtom PropertyOfClass = SymbolTable.getSymbol("propertyofclass");
            public static SymbolAtom EventOfClass = SymbolTable.getSymbol("eventofclass");
            public static SymbolAtom IsNameInClass = SymbolTable.getSymbol("isnameinclass");
            public static SymbolAtom FindParentMethod = SymbolTable.getSymbol("findparentmethod");
            public static SymbolAtom CObjectNodeTag = SymbolTable.getSymbol(">>cobjectnode");
            public static SymbolAtom IsInClass = SymbolTable.getSymbol("isinclass");
            /// <summary>
            /// The cmembertype member parts all exist already as bare atoms: getcompletename,
            /// getpath, gettype, getclasstype and isininterface among the cabstract words, plus
            /// IsInClass just above. Only the tag is new here.
            /// </summary>
            public static SymbolAtom CMemberTypeTag = SymbolTable.getSymbol(">>cmembertype");
            public static SymbolAtom GetCompleteNameFirstOccurence = SymbolTable.getSymbol("getcompletenamefirstoccurence");
            public static SymbolAtom GetOriginalParams = SymbolTable.getSymbol("getoriginalparams");
            public static SymbolAtom GetRefParams = SymbolTable.getSymbol("getrefparams");
            public static SymbolAtom GetInterface = SymbolTable.getSymbol("getinterface");
            public static SymbolAtom CMethodTypeTag = SymbolTable.getSymbol(">>cmethodtype");
            /// <summary>
            /// instance is the member part of csymboltablemanager-instance. Like the other bare
            /// words, it has no link here to that qualified field beyond sharing the same text
            /// after the hyphen.
            /// </summary>
            public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
            public static SymbolAtom GetVarHandle = SymbolTable.getSymbol("getvarhandle");
            public static SymbolAtom GetComplexVarHandle = SymbolTable.getSymbol("getcomplexvarhandle");
            public static SymbolAtom ClassHandle = SymbolTable.getSymbol("classhandle");
            public static SymbolAtom GetMethodHandle = SymbolTable.getSymbol("getmethodhandle");
            public static SymbolAtom GetConstructorHandle = SymbolTable.getSymbol("getconstructorhandle");
            public static SymbolAtom GetComplexConstructorHandle = SymbolTable.getSymbol("getcomplexconstructorhandle");
            public static SymbolAtom PHandle = SymbolTable.getSymbol("phandle");
            public static SymbolAtom GetComplexMethodHandle = SymbolTable.getSymbol("getcomplexmethodhandle");
            public static SymbolAtom GetMethodByName = SymbolTable.getSymbol("getmethodbyname");
            public static SymbolAtom GetTypeHandle = SymbolTable.getSymbol("gettypehandle");
            public static SymbolAtom GetTypeHandleComplete = SymbolTable.getSymbol("gettypehandlecomplete");
            public static SymbolAtom GetPackageHandle = SymbolTable.getSymbol("getpackagehandle");
            public static SymbolAtom GetParent = SymbolTable.getSymbol("getparent");
            public static SymbolAtom SetCurrentClass = SymbolTable.getSymbol("setcurrentclass");
            public static SymbolAtom EndCurrentClass = SymbolTable.getSymbol("endcurrentclass");
            public static SymbolAtom SetCurrentFile = SymbolTable.getSymbol("setcurrentfile");
            public static SymbolAtom AddImport = SymbolTable.getSymbol("addimport");
            public static SymbolAtom GetSuperMemberName = SymbolTable.getSymbol("getsupermembername");
            public static SymbolAtom IsOverrided = SymbolTable.getSymbol("isoverrided");
            public static SymbolAtom IsOverloads = SymbolTable.getSymbol("isoverloads");
            public static SymbolAtom IsInScope = SymbolTable.getSymbol("isinscope");
            public static SymbolAtom VarName = SymbolTable.getSymbol("varname");
            public static SymbolAtom InitAnonymousClass = SymbolTable.getSymbol("initanonymousclass");
            public static SymbolAtom SecondName = SymbolTable.getSymbol("secondname");
            public static SymbolAtom TypeName = SymbolTable.getSymbol("typename");
            public static SymbolAtom DoesImplement = SymbolTable.getSymbol("doesimplement");
            /// <summary>
            /// handle_one and handle_two are the only strings in this class with an underscore.
            /// Their field names drop it and spell out the word, so searching by field name will
            /// not match the literal text.
            /// </summary>
            public static SymbolAtom HandleOne = SymbolTable.getSymbol("handle_one");
            public static SymbolAtom HandleTwo = SymbolTable.getSymbol("handle_two");
            public static SymbolAtom DoesInherit = SymbolTable.getSymbol("doesinherit");
            public static SymbolAtom IsUserPackage = SymbolTable.getSymbol("isuserpackage");
            public static SymbolAtom Package = SymbolTable.getSymbol("package");
            public static SymbolAtom IsSystemImport = SymbolTable.getSymbol("issystemimport");
            public static SymbolAtom IsLibrary = SymbolTable.getSymbol("islibrary");
            public static SymbolAtom AddLocalScope = SymbolTable.getSymbol("addlocalscope");
            public static SymbolAtom CloseLocalScope = SymbolTable.getSymbol("closelocalscope");
            public static SymbolAtom AddConflictScope = SymbolTable.getSymbol("addconflictscope");
            public static SymbolAtom CloseConflictScope = SymbolTable.getSymbol("closeconflictscope");
            public static SymbolAtom HasConflicts = SymbolTable.getSymbol("hasconflicts");
            public static SymbolAtom AddPrimitiveType = SymbolTable.getSymbol("addprimitivetype");
            /// <summary>
            /// Inside SymbolNames the simple name Type refers to this field, so any code added to
            /// this class that needs System.Type must write the namespace out.
            /// </summary>
            public static SymbolAtom Type = SymbolTable.getSymbol("type");
            public static SymbolAtom AddArrayPrimitiveType = SymbolTable.getSymbol("addarrayprimitivetype");
            public static SymbolAtom Dimens = SymbolTable.getSymbol("dimens");
            public static SymbolAtom AddReferenceType = SymbolTable.getSymbol("addreferencetype");
            public static SymbolAtom AddArrayReferenceType = SymbolTable.getSymbol("addarrayreferencetype");
            public static SymbolAtom CSymbolTableManagerTag = SymbolTable.getSymbol(">>csymboltablemanager");
            public static SymbolAtom UsingWin32 = SymbolTable.getSymbol("usingwin32");
            public static SymbolAtom AddReference = SymbolTable.getSymbol("addreference");
            public static SymbolAtom AddAssemblyInfo = SymbolTable.getSymbol("addassemblyinfo");
            public static SymbolAtom Value = SymbolTable.getSymbol("value");
            public static SymbolAtom GenerateStrongNameKey = SymbolTable.getSymbol("generatestrongnamekey");
            /// <summary>
            /// filename, getfilename and modulefilename are three separate literals held by
            /// FileName, GetFileName and ModuleFileName. Only getfilename is used as a member part,
            /// in crsprojectinfo-getfilename.
            /// </summary>
            public static SymbolAtom FileName = SymbolTable.getSymbol("filename");
            public static SymbolAtom GetTypeLibName = SymbolTable.getSymbol("gettypelibname");
            public static SymbolAtom GetAppletsParams = SymbolTable.getSymbol("getappletsparams");
            public static SymbolAtom AppletName = SymbolTable.getSymbol("appletname");
            public static SymbolAtom ConvertUrl = SymbolTable.getSymbol("converturl");
            public static SymbolAtom Url = SymbolTable.getSymbol("url");
            public static SymbolAtom CVjProjectTag = SymbolTable.getSymbol(">>cvjproject");
            /// <summary>
            /// These bare class words hold the text that the &gt;&gt; tags carry after their
            /// prefix, for example crsmodulefunction here and &gt;&gt;crsmodulefunction in
            /// CrsModuleFunctionTag. Since these are static fields rather than constants, none of
            /// them can be used as a plain case label; comparisons against them need if statements
            /// or a when clause.
            /// </summary>
            public static SymbolAtom CrsModuleFunction = SymbolTable.getSymbol("crsmodulefunction");
            public static SymbolAtom CVjProject = SymbolTable.getSymbol("cvjproject");
            public static SymbolAtom CSymbolTableManager = SymbolTable.getSymbol("csymboltablemanager");
            public static SymbolAtom CMethodType = SymbolTable.getSymbol("cmethodtype");
            public static SymbolAtom CMemberType = SymbolTable.getSymbol("cmembertype");
            public static SymbolAtom CObjectNode = SymbolTable.getSymbol("cobjectnode");
            public static SymbolAtom CAbstract = SymbolTable.getSymbol("cabstract");
            public static SymbolAtom CrsObjectFactory = SymbolTable.getSymbol("crsobjectfactory");
            public static SymbolAtom CrsProjectInfo = SymbolTable.getSymbol("crsprojectinfo");
            public static SymbolAtom CrsSupport = SymbolTable.getSymbol("crssupport");
            public static SymbolAtom CrsMigrationLog = SymbolTable.getSymbol("crsmigrationlog");
            public static SymbolAtom CrsDocument = SymbolTable.getSymbol("crsdocument");
            public static SymbolAtom CrsTargetModule = SymbolTable.getSymbol("crstargetmodule");
            public static SymbolAtom CrsModuleFolder = SymbolTable.getSymbol("crsmodulefolder");
            public static SymbolAtom CrsModule = SymbolTable.getSymbol("crsmodule");
            public static SymbolAtom CirsModule = SymbolTable.getSymbol("cirsmodule");
            public static SymbolAtom CrsModuleDef = SymbolTable.getSymbol("crsmoduledef");
            public static SymbolAtom CrsObject = SymbolTable.getSymbol("crsobject");
            public static SymbolAtom CrsCmdTarget = SymbolTable.getSymbol("crscmdtarget");
            public static SymbolAtom CtldInterface = SymbolTable.getSymbol("ctldinterface");
            public static SymbolAtom CSldProjectInfo = SymbolTable.getSymbol("csldprojectinfo");
            public static SymbolAtom CSldInterface = SymbolTable.getSymbol("csldinterface");
            public static SymbolAtom CrsDriverInterface = SymbolTable.getSymbol("crsdriverinterface");
            public static SymbolAtom CObject = SymbolTable.getSymbol("cobject");
            /// <summary>
            /// These qualified atoms come after the class words in the listing but follow the same
            /// class-hyphen-member shape, for example crsobject plus getsimpobject. No initializer
            /// depends on another, so they can sit anywhere in the list.
            /// </summary>
            public static SymbolAtom CrsObjectGetSimpObject = SymbolTable.getSymbol("crsobject-getsimpobject");
            public static SymbolAtom CrsModuleFunctionAddFuncCall = SymbolTable.getSymbol("crsmodulefunction-addfuncall");
            public static SymbolAtom CrsObjectGetTimpObject = SymbolTable.getSymbol("crsobject-gettimpobject");
            public static SymbolAtom CrsModuleAddFuncDef = SymbolTable.getSymbol("crsmodule-addfuncdef");
            /// <summary>
            /// The list ends with the &gt;&gt;crsdocument tag, whose bare twin is CrsDocument. An
            /// atom added to this class needs a static field whose initializer calls getSymbol,
            /// because a const cannot hold the result of a method call.
            /// </summary>
            public static SymbolAtom CrsDocumentTag = SymbolTable.getSymbol(">>crsdocument");
        }
    }
}
