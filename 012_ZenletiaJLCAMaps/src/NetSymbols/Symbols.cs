/*
 * Builds one shared set of Kablok symbol atoms for the java.net map closures. Each atom is fetched
 * from the runtime SymbolTable by its text in a static initializer, so every class reads the same
 * atom through NetSymbols.Symbols. The map classes in this namespace use Expression to bind and
 * read back their raw arguments, DollarCall to test the head of a call form, SymbolB to bind a
 * captured argument, and NotMap as the variable whose value they return. The fields are public and
 * not readonly, so any code can replace one, and every class that reads it afterwards sees the
 * change.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.NetSymbols
{
	/// <summary>
	/// All members are static, so the class only groups these atoms, and the empty public
	/// constructor at the end builds an instance that holds nothing.
	/// </summary>
	public class Symbols
	{	
		/// <summary>
		/// P1 through P8 are scattered through the list rather than kept in order. Each field is
		/// fetched by its own text and no initializer reads another field, so the position of a
		/// field in this list changes nothing.
		/// </summary>
		public static SymbolAtom P7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p7"); 
		public static SymbolAtom P8 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p8"); 
		/// <summary>
		/// Fields spelled Percent... hold symbols whose text starts with %, such as %seq here. The
		/// field name is only a readable spelling, and the string in quotes is what gets passed to
		/// getSymbol.
		/// </summary>
		public static SymbolAtom PercentSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq"); 
		public static SymbolAtom PercentBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean"); 
		/// <summary>
		/// The supp- symbols are fetched by the exact string in quotes, not by the field name, so a
		/// new entry must copy the text it is meant to name character for character.
		/// </summary>
		public static SymbolAtom SuppToSByteArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-tosbytearray"); 
		/// <summary>
		/// Symbols starting with &gt;&gt; keep both angle brackets in their text. ArrowNewMods,
		/// ArrowPropDecl, ArrowNewDecl, ArrowOldParams, ArrowNewParams and ArrowNotMap all follow
		/// this spelling, while Arrow on its own holds -&gt;.
		/// </summary>
		public static SymbolAtom ArrowNewMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods"); 
		/// <summary>
		/// SymbolP, SymbolA, SymbolB and SymbolC fetch the names p, a, b and c. Of these, the map
		/// classes shown use only SymbolB, as the name under which the URLEncoder call matcher
		/// stores the single argument of a $call form.
		/// </summary>
		public static SymbolAtom SymbolP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p"); 
		/// <summary>
		/// Dollar-prefixed fields hold $ forms. DollarCall is the functor that the URLEncoder map
		/// tests the head of an expression against, and DollarAssign and DollarDot spell $= and
		/// $dot.
		/// </summary>
		public static SymbolAtom DollarByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$byte"); 
		public static SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append"); 
		public static SymbolAtom PercentProtected = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected"); 
		public static SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2"); 
		public static SymbolAtom PercentNewModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-modifier"); 
		public static SymbolAtom MapsAddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats"); 
		public static SymbolAtom PrintWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning"); 
		/// <summary>
		/// The logm- symbols end in a number that is part of their text, so any reference must copy
		/// the suffix exactly, since a different suffix is a different string passed to getSymbol.
		/// </summary>
		public static SymbolAtom LogmDiffReturnVal1043 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-diff-return-val-1043"); 
		public static SymbolAtom LogmMethDiffBehave1073 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073"); 
		public static SymbolAtom PercentArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array"); 
		public static SymbolAtom PercentLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long"); 
		public static SymbolAtom NewVarName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name1"); 
		/// <summary>
		/// temp_int64, temp_networkstream, temp_uri and temp_uribuilder use an underscore after
		/// temp, unlike the hyphenated names elsewhere in the list.
		/// </summary>
		public static SymbolAtom TempInt64 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_int64"); 
		public static SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats"); 
		/// <summary>
		/// The asterisks around statements-control are part of the text passed to getSymbol.
		/// </summary>
		public static SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*"); 
		public static SymbolAtom LogmNoThrowMalformedUrlException1132 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-no-throw-malformed-url-exception-1132"); 
		public static SymbolAtom PercentFieldDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%field-decl"); 
		/// <summary>
		/// PercentAssign holds %=. Assign appears only in the field name, not in the symbol text.
		/// </summary>
		public static SymbolAtom PercentAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%="); 
		public static SymbolAtom PercentThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this"); 
		public static SymbolAtom DollarSuper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$super"); 
		public static SymbolAtom ArrowPropDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop-decl"); 
		/// <summary>
		/// TypeOfPredicate holds -type-of? with a leading hyphen, and EqualPredicate below holds
		/// equal?. The Predicate suffix in both field names stands for the trailing ?.
		/// </summary>
		public static SymbolAtom TypeOfPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?"); 
		public static SymbolAtom DollarId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id"); 
		public static SymbolAtom DollarBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean"); 
		public static SymbolAtom P3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3"); 
		public static SymbolAtom PercentPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public"); 
		public static SymbolAtom AddSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support"); 
		public static SymbolAtom ArrowNewDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl"); 
		public static SymbolAtom SuppPacketSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-packetsupport"); 
		public static SymbolAtom SuppUdpClientSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-udpclientsupport"); 
		public static SymbolAtom PercentOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%out-param"); 
		public static SymbolAtom SuppGetHeaderFieldDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getheaderfielddate"); 
		public static SymbolAtom TcpListener = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tcplistener"); 
		public static SymbolAtom TempNetworkStream = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_networkstream"); 
		public static SymbolAtom TempUri = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_uri"); 
		public static SymbolAtom TempUriBuilder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_uribuilder"); 
		public static SymbolAtom SuppUrlConnectionSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-urlconnectionsupport"); 
		public static SymbolAtom PercentTry = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try"); 
		public static SymbolAtom PercentCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%catch"); 
		public static SymbolAtom PercentString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string"); 
		public static SymbolAtom RemoveSourceExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression"); 
		public static SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id"); 
		/// <summary>
		/// Expression names the variable that every map class binds its incoming arguments to
		/// through MUtils.mmpat and then reads back in its own apply, so changing its text changes
		/// the binding and the lookup together.
		/// </summary>
		public static SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression"); 
		public static SymbolAtom DeclareTempVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var"); 
		public static SymbolAtom LogmOptimizedFuture1068 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-optimized-future-1068"); 
		public static SymbolAtom PercentValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray"); 
		public static SymbolAtom PercentInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer"); 
		public static SymbolAtom DollarCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call"); 
		public static SymbolAtom DollarInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer"); 
		public static SymbolAtom MapsNewVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-new-var"); 
		public static SymbolAtom MapCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast"); 
		public static SymbolAtom CurrentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class"); 
		public static SymbolAtom PercentOverride = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override"); 
		public static SymbolAtom SymbolC = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c"); 
		public static SymbolAtom PercentVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable"); 
		public static SymbolAtom PercentByVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval"); 
		public static SymbolAtom PercentVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var"); 
		public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name"); 
		public static SymbolAtom PercentByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte"); 
		public static SymbolAtom P4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4"); 
		public static SymbolAtom PercentCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call"); 
		public static SymbolAtom PercentNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new"); 
		public static SymbolAtom SymbolB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b"); 
		public static SymbolAtom DollarAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$="); 
		public static SymbolAtom DollarDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot"); 
		public static SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?"); 
		public static SymbolAtom P5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5"); 
		public static SymbolAtom P6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6"); 
		public static SymbolAtom GetSupportClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname"); 
		public static SymbolAtom InternalNotMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-not-map"); 
		public static SymbolAtom PercentParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param"); 
		public static SymbolAtom SymbolA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a"); 
		public static SymbolAtom ArrowOldParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params"); 
		public static SymbolAtom Arrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->"); 
		public static SymbolAtom ErrMapToNonVirtual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("err-map-to-non-virtual"); 
		public static SymbolAtom PercentFieldsDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fields-decl"); 
		public static SymbolAtom PercentOverloads = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads"); 
		public static SymbolAtom PercentNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null"); 
		public static SymbolAtom SuppToByteArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-tobytearray"); 
		/// <summary>
		/// NotMap is the variable each map class reads from its environment as its result when its
		/// first matcher succeeds. No frame built by these classes binds it, so its value has to
		/// come from the environment the closure extends. InternalNotMap and ArrowNotMap are
		/// separate symbols with their own text and are never read in its place.
		/// </summary>
		public static SymbolAtom NotMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map"); 
		public static SymbolAtom ArrowNewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params"); 
		public static SymbolAtom ArrowNotMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map"); 
		public static SymbolAtom PercentDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot"); 
		public static SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1"); 
		public static SymbolAtom PercentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-"); 
		public static SymbolAtom DollarArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array"); 
		/// <summary>
		/// An instance gives access to nothing extra, because every field is static and is
		/// initialised before first use.
		/// </summary>
		public Symbols() { }
	}
}
