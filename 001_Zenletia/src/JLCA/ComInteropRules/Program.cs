/*
 * Turns a fixed set of name strings into public static SymbolAtom fields, each initialized by
 * passing its string to Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol, so C# code can name
 * those symbols through a field instead of repeating the text. The class has no methods and no
 * instance state; all initializers run in textual order by the time any field is first read. None
 * of the initializers reads another field, so their order only fixes the sequence of getSymbol
 * calls. If any getSymbol call throws, the runtime reports a TypeInitializationException on the
 * first access, and every later access to the class fails the same way. Field names are readable
 * renamings of the symbol text, which uses prefixes and marks such as $, $$, %, *...* and ?, so
 * the string, not the field name, decides which symbol a field holds.
 */
using System;

namespace Zenletia.JLCA.ComInteropRules
{
	/// <summary>
	/// The class is not static, so it can be instantiated, but an instance carries nothing; every
	/// member is a public static field that is not readonly, so any code can replace a field's atom
	/// and every later reader sees the replacement.
	/// </summary>
	public class ComSymbols
	{
		/// <summary>
		/// Modifiers, Mods, Modifier and ComModifierSymbol share a theme with this field but not
		/// its text; only the "$$"-prefixed string belongs here, and swapping fields yields a
		/// different symbol name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		/// <summary>
		/// Five texts mention embedded comments: "%embedded-comments", "class-embedded-comments",
		/// "embedded-comments", "set-embedded-comments" and "get-embedded-comments"; each field
		/// keeps exactly one, so choose by the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%embedded-comments");
		/// <summary>
		/// BlockMarker's "$block" differs from InitNewBlock's "init-new-block", CloseBlock's
		/// "close-block" and PercentTempBlock's "%temp-block", though they share a theme.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$block");
		/// <summary>
		/// The trailing question mark is part of the symbol text, as in NumberPredicate and
		/// EmptySegmentPredicate; dropping it would request a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// Four body texts exist: "class-body", "proc-class-body", "new-body" and "body"; each is a
		/// separate symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-body");
		/// <summary>
		/// Implements and Extends hold the bare words; the "%implements", "%extends", "$extends"
		/// and "$$implements" forms live in their own fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extends");
		/// <summary>
		/// Comment holds the singular "comment", while Comments holds "comments" and CommentsOut
		/// holds "comments-out".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment");
		/// <summary>
		/// Header and footer texts come in matching add/get pairs: "add-header-comments" and
		/// "get-header-comments" here, "add-footer-comments" and "get-footer-comments" further
		/// down, plus the bare "header-comments" and "footer-comments".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddHeaderComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-header-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHeaderComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-header-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitNewBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-new-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFooterComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-footer-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Definition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("definition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifier");
		/// <summary>
		/// The "$method-decl" text does not start with "$com-", unlike ComMethodSymbol's
		/// "$com-method"; the two are separate symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$method-decl");
		/// <summary>
		/// Offset text is plain "offset"; VtOffset, ComOffsetSymbol and ComStructMapOffsetVar each
		/// carry a different string containing that word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Offset = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("offset");
		/// <summary>
		/// Four marshal texts differ only in hyphens and prefix: "custommarshal" here,
		/// "custom-marshal", "$com-custom-marshal" and "$com-custommarshal"; a hyphen changes which
		/// symbol is returned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMarshal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custommarshal");
		/// <summary>
		/// The field name is a renaming; the symbol text is "s1" as written, one of five short
		/// texts with SAtom, ZerothString, SecondString and ThirdString.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		/// <summary>
		/// Size holds "size"; NativeSize, TypeSize and ComSizeSymbol hold "nsize", "tsize" and
		/// "$com-size", which are separate symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		/// <summary>
		/// VariantType holds "vt" as it stands; ComVtSymbol holds "$com-vt" and GetCsVt holds
		/// "get-cs-vt".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vt");
		/// <summary>
		/// GetCsType and GetCsVt hold two parallel texts that differ only in their last part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-cs-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCsVt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-cs-vt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nsize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tsize");
		/// <summary>
		/// PreProcess holds "pre-process"; PreProcessObject holds the longer "pre-process-object",
		/// so the two never coincide.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComSecurity = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-security");
		/// <summary>
		/// Nine texts in the class are wrapped in asterisks, Lisp's usual naming style for global
		/// variables: this one, *definition-name*, *com-struct-map-offset*, *current-statement*,
		/// *com-parameters*, *import-segment*, *statements-control*, *com-register* and
		/// *inside-com-declaration*.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComClassVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*com-class*");
		/// <summary>
		/// The text "*definition-name*" has an "old-definition-name" counterpart in
		/// OldDefinitionName; keep both strings in step if either is renamed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefinitionNameVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*definition-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComStructMapOffsetVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*com-struct-map-offset*");
		/// <summary>
		/// "comments-out" is distinct from both "comments" and "comment".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentsOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments-out");
		/// <summary>
		/// PAtom holds the one-letter text "p"; FirstParamAtom and SecondParamAtom hold "p1" and
		/// "p2", so these are three separate symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		/// <summary>
		/// Three list texts appear: "com-list" here, "$com-list" in ComListSymbol and
		/// "proccess-com-list" in ProcessComList.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcClassBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("proc-class-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("paramname");
		/// <summary>
		/// "method-registration" is the only registration text without a "$" or "%" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodRegistration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-registration");
		/// <summary>
		/// The "$com-register-function" and "$com-unregister-function" texts have "%"-prefixed
		/// twins in PercentComRegisterFunction and PercentComUnregisterFunction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComRegisterFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-register-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComUnregisterFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-unregister-function");
		/// <summary>
		/// The symbol text is "proccess-com-list", spelled exactly as in the literal and not as the
		/// field name suggests; a lookup by any other spelling names a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessComList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("proccess-com-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-embedded-comments");
		/// <summary>
		/// LAtom holds the one-letter text "l"; RAtom, SAtom, PAtom and XSymbol hold other single
		/// letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("l");
		/// <summary>
		/// "snkfilename" and GenerateStrongNameKey's "generate-strongnamekey" are separate texts
		/// even though both field names mention a strong-name key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrongNameKeyFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("snkfilename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comparams");
		/// <summary>
		/// "%com-typeinfo" here and "$com-typeinfo" in ComTypeInfoSymbol differ only in their first
		/// character, which is enough to make them separate names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComTypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-typeinfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyChanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-changes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComTransaction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-transaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-interface");
		/// <summary>
		/// RAtom holds "r"; RParam holds "r-param" and RetParam holds "ret-param", which are
		/// distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RetParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret-param");
		/// <summary>
		/// "%com-parameter-return" is distinct from both "%com-parameter" and "%com-parameters".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComParameterReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-parameter-return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-parameters");
		/// <summary>
		/// Five "old-" texts appear: "old-inside-com-declaration", "old-com-class",
		/// "old-com-register", "old-current-statement" and "old-definition-name"; each mirrors one
		/// of the starred texts with the asterisks replaced by the "old-" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldInsideComDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-inside-com-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldComClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-com-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldComRegister = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-com-register");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-current-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldDefinitionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-definition-name");
		/// <summary>
		/// Four texts start with "$$": "$$modifiers", "$$param-list", "$$throws" and
		/// "$$implements"; the double dollar is part of each name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThrowsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$throws");
		/// <summary>
		/// ComAtom holds the bare word "com", which also appears as a fragment in many longer
		/// texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefComponents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-components");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-definition");
		/// <summary>
		/// "%com-struct" pairs with ComStructSymbol's "$com-struct"; "%com-structmap" and
		/// "$com-structmap" are separate again.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-struct");
		/// <summary>
		/// Layout holds "layout"; packing uses its own texts, "packingsize" and "$com-packingsize".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Layout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("layout");
		/// <summary>
		/// The text is "emb-com" as written, not a spelled-out form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmbeddedCom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("emb-com");
		/// <summary>
		/// Four register texts exist: "%com-register", "$com-register", "*com-register*" and
		/// "old-com-register".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComRegister = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-register");
		/// <summary>
		/// ProgId holds "progid" and ProgIdSymbol holds "$progid"; ClsId and ClsidSymbol follow the
		/// same bare/"$" pattern with "clsid".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProgId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("progid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComResults = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-results");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-list");
		/// <summary>
		/// The text is "$cslid" as written, which differs from ClsidSymbol's "$clsid"; the two
		/// fields must not be swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComSlid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$cslid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClsId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clsid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-class");
		/// <summary>
		/// Enum texts come in three forms: "$com-enum", "enum" and "new-enum".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComEnumSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-enum");
		/// <summary>
		/// "%temp-block" is the only block text with a "%" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentTempBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateStrongNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-strongnamekey");
		/// <summary>
		/// Four transaction-option texts exist: "$transaction-option-supported",
		/// "$transaction-option-notsupported", "$transaction-option-required" and
		/// "$transaction-option-requiresnew"; each is a full, separate name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransactionOptionSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$transaction-option-supported");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransactionOptionNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$transaction-option-notsupported");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComTypeInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-typeinfo");
		/// <summary>
		/// "$com-guid" and the bare "guid" form a "$"/bare pair, like iid, dispid and packingsize.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComGuidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Guid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("guid");
		/// <summary>
		/// Type holds "type" and NewType holds "new-type"; neither equals "$com-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComInterfaceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-interface");
		/// <summary>
		/// DispId holds the bare "dispid" that pairs with "$com-dispid" here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComDispIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-dispid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DispId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dispid");
		/// <summary>
		/// Return-type texts come in three spellings: "$com-returntype", "returntype" and the
		/// hyphenated "return-type" in ReturnTypeName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComReturnTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-returntype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("returntype");
		/// <summary>
		/// "vtoffset" is a single token, not "vt" plus "offset".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VtOffset = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vtoffset");
		/// <summary>
		/// "%com-method" and "$com-method" differ only in the leading character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-method");
		/// <summary>
		/// Parameter texts include "parameters", "$com-parameters", "%com-parameters",
		/// "*com-parameters*" and "comparams"; each is its own symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComParametersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-parameters");
		/// <summary>
		/// In-out texts appear as "$com-in-out", "in-out" and "s-in-out", while PercentIn and
		/// PercentOut hold "%in" and "%out".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComInOutSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-in-out");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("in-out");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComCustomMarshalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-custom-marshal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMarshalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-marshal");
		/// <summary>
		/// "$com-element-type" pairs with the bare "element-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComElementTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-element-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-type");
		/// <summary>
		/// "$com-iid" pairs with the bare "iid" in Iid.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComIidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-iid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Iid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iid");
		/// <summary>
		/// "$com-size" and "$com-vt" are the "$com-" forms of Size's "size" and VariantType's "vt".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComSizeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComVtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-vt");
		/// <summary>
		/// "$com-param-name" is hyphenated, while ParamName holds the unhyphenated "paramname".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComParamNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-param-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SInOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s-in-out");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentIn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%in");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%out");
		/// <summary>
		/// "%com-parameter" is singular; PercentComParameters holds the plural "%com-parameters".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-parameter");
		/// <summary>
		/// "desc-marshal" is yet another marshal text, separate from the four custom-marshal
		/// spellings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DescMarshal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("desc-marshal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComParameterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-parameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClsidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$clsid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProgIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$progid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComRegisterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-register");
		/// <summary>
		/// "$com-modifier" is distinct from Modifier's bare "modifier".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-modifier");
		/// <summary>
		/// "$com-packingsize" pairs with PackingSize's "packingsize".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComPackingSizeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-packingsize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackingSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("packingsize");
		/// <summary>
		/// "string-append", like "string-&gt;number", "modulo", "equal?" and "number?", matches a
		/// standard Scheme procedure name; the fields hold only the symbols, not the procedures.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// "$com-offset" is the "$com-" form of the bare "offset".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComOffsetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-offset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// "%com-structmap" and "$com-structmap" are one word after the prefix, unlike the
		/// hyphenated "*com-struct-map-offset*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComStructMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-structmap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComStructMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-structmap");
		/// <summary>
		/// Two "$"/bare pairs follow: "$com-checkclasslink" with "checkclasslink", and
		/// "$com-checkdllcall" with "checkdllcall".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComCheckClassLinkSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-checkclasslink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckClassLink = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkclasslink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComCheckDllCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-checkdllcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckDllCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkdllcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		/// <summary>
		/// Option texts come in three forms: "$com-option", "option" and "new-option".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-option");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Option = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("option");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-option");
		/// <summary>
		/// "$com-transaction" pairs with PercentComTransaction's "%com-transaction".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComTransactionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-transaction");
		/// <summary>
		/// "%com-hidden" and "$com-hidden" form another "%"/"$" pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComHidden = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-hidden");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComHiddenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-hidden");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComRegisterFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-register-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComUnregisterFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-unregister-function");
		/// <summary>
		/// "*current-statement*" is mirrored by OldCurrentStatement's "old-current-statement".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatementVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("embedded-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modulo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modulo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// The text "string-&gt;number" contains "-&gt;", but it is a separate symbol from Arrow's
		/// bare "-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
		/// <summary>
		/// "string-capitalize" sits with the other "string" texts; StringAtom holds the bare
		/// "string".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCapitalize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-capitalize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		/// <summary>
		/// CallXOperator holds "callxoperator" as one token; XSymbol holds the single letter "x"
		/// and CallSymbol holds "$call".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// The text "cvjproject-gettypelibname" keeps its prefix as written; search for the full
		/// string, since it does not appear in the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeLibName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvjproject-gettypelibname");
		/// <summary>
		/// "set-embedded-comments" and "get-embedded-comments" form a matching pair of texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-embedded-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEmbeddedComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-embedded-comments");
		/// <summary>
		/// Texts starting with "logm-", here and in LogCommentedCallableWrapperKey, end in a
		/// numeric suffix that is part of the name and must be kept verbatim.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogComCustomMarshalKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-com-cust-marsh-1116");
		/// <summary>
		/// "vj-com-directive" is held as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VjComDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vj-com-directive");
		/// <summary>
		/// BooleanSymbol's "$boolean" and VoidSymbol's "$void" both use the "$" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean");
		/// <summary>
		/// "add-assemblyinfo" writes assemblyinfo as one word, while "add-reference" and
		/// "add-pre-stats" follow the same "add-" shape.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAssemblyInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-assemblyinfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-reference");
		/// <summary>
		/// FirstParamAtom and SecondParamAtom hold "p1" and "p2" as they stand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstParamAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondParamAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		/// <summary>
		/// "*import-segment*" is the starred text; PercentImport holds "%import".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportSegmentVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*import-segment*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%import");
		/// <summary>
		/// "%com-security" pairs with ComSecurity's "$com-security".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentComSecurity = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%com-security");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process-object");
		/// <summary>
		/// Params holds "params", distinct from Param's "param", ParamSymbol's "$param" and
		/// "comparams".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		/// <summary>
		/// "*statements-control*" is one of the nine starred texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControlVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		/// <summary>
		/// OverridesSymbol holds "$overrides"; ProtectedOverridedSymbol holds
		/// "$protected-overrided", spelled as in its literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$overrides");
		/// <summary>
		/// "c-name" is hyphenated as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c-name");
		/// <summary>
		/// "com-migrated" has no prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComMigrated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-migrated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedOverridedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$protected-overrided");
		/// <summary>
		/// Rest and NameAtom hold the plain words "rest" and "name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// "$param" is the "$" form of Param's "param".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$param");
		/// <summary>
		/// The texts "crsprojectinfo-getsimpobject" and "crsprojectinfo-getname" share a prefix
		/// that neither field name shows.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSimpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getsimpobject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getname");
		/// <summary>
		/// These two complete the four transaction-option texts begun with "supported" and
		/// "notsupported".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransactionOptionRequired = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$transaction-option-required");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransactionOptionRequiresNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$transaction-option-requiresnew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCommentOpen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
		/// <summary>
		/// "%interface", "%id", "%class", "%extends" and "%implements" form a "%"-prefixed group
		/// without "com".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		/// <summary>
		/// "$void" sits alongside "$boolean" as a "$"-prefixed word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$void");
		/// <summary>
		/// "*com-parameters*" is the starred member of the parameter texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComParametersVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*com-parameters*");
		/// <summary>
		/// NewType holds "new-type", one of several "new-" texts: new-body, new-definition,
		/// new-enum, new-option.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
		/// <summary>
		/// "getproject" has no hyphen, unlike "crsprojectinfo-getname".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
		/// <summary>
		/// Format and PrintWarning hold plain texts "format" and "print-warning".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%implements");
		/// <summary>
		/// Trans holds the bare "trans".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Trans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans");
		/// <summary>
		/// The text is "%=", a "%" prefix on an equals sign, separate from "equal?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		/// <summary>
		/// SAtom holds "s"; ThirdString holds "s3", completing s, s0, s1, s2, s3.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		/// <summary>
		/// "header-comments" is the bare form beside "add-header-comments" and
		/// "get-header-comments".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeaderComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		/// <summary>
		/// Four segment texts exist: "segment-flatten", "map-segment", "empty-segment?" and
		/// "segment".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FooterComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("footer-comments");
		/// <summary>
		/// "add-footer-comments" completes the footer pair with "get-footer-comments".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddFooterComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-footer-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		/// <summary>
		/// "$com-struct" is the "$" twin of "%com-struct".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComStructSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-struct");
		/// <summary>
		/// "$com-custommarshal" has no hyphen in custommarshal, unlike "$com-custom-marshal".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComCustomMarshalCompactSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$com-custommarshal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// "$class-decl" sits with "$method-decl" as a "$"-prefixed "-decl" text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$class-decl");
		/// <summary>
		/// "$$implements" is the fourth "$$" text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$$implements");
		/// <summary>
		/// "$id" is the "$" twin of PercentId's "%id".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		/// <summary>
		/// "return-type" is the hyphenated spelling; ReturnType holds "returntype".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
		/// <summary>
		/// ElseAtom holds "else" as a plain symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		/// <summary>
		/// "*com-register*" pairs with OldComRegister's "old-com-register".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComRegisterVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*com-register*");
		/// <summary>
		/// "*inside-com-declaration*" pairs with OldInsideComDeclaration's
		/// "old-inside-com-declaration".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideComDeclarationVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inside-com-declaration*");
		/// <summary>
		/// TlAtom holds the two-letter text "tl" as it stands.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TlAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tl");
		/// <summary>
		/// "$extends" is the "$" form; Extends and PercentExtends hold "extends" and "%extends".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		/// <summary>
		/// The second "logm-" text; like the first, its numeric suffix must be kept exactly as
		/// written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogCommentedCallableWrapperKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-commented-java-callable-wrapper-class-for-com-1141");
		/// <summary>
		/// ZerothString holds "s0", the first of the numbered short texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZerothString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		/// <summary>
		/// Mods holds "mods", distinct from "modifiers", "modifier" and "$$modifiers".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		/// <summary>
		/// Arrow holds the bare two-character text "-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
	} // class ComSymbols
} // namespace Zenletia.JLCA.ComInteropRules
