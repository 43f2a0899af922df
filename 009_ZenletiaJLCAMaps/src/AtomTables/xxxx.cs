/*
 * Builds a table of parser symbol atoms, where each public static field holds the result of asking
 * SymbolTable.getSymbol for one fixed name. The class has no methods. Other code reads these
 * fields instead of repeating the lookup each time it compares or builds s-expressions. All the
 * lookups are static field initializers, so they run once, in the order written, when the runtime
 * initializes the type. Field names have no link to the strings they hold, so find an atom by
 * searching for its string. Changing a string changes the symbol that every reader of that field
 * gets.
 */
namespace Zenletia.JLCA.Maps.AtomTables
{
	using Kablok.Runtime.parser;
	using Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// There is no static constructor, so C# lets the runtime run the initializers at any point
	/// before the first static field access, not exactly at it. If any getSymbol call throws, the
	/// type fails to initialize, and every later access to any field raises
	/// TypeInitializationException.
	/// </summary>
	public class xxxx
	{
		
		/// <summary>
		/// This supp- name starts a series that continues through a long run further down. Each
		/// name is its own lookup, so adding one takes a new field with a unique identifier and its
		/// own string.
		/// </summary>
		public static SymbolAtom z16385 = SymbolTable.getSymbol("supp-soundsentry");
		
		public static SymbolAtom m6542 = SymbolTable.getSymbol("remove-source-expression");
		
		/// <summary>
		/// The single letters b and a are looked up like any other name. The field prefixes do not
		/// follow the strings: m6288 holds b and z16287 holds a.
		/// </summary>
		public static SymbolAtom m6288 = SymbolTable.getSymbol("b");
		
		public static SymbolAtom z16287 = SymbolTable.getSymbol("a");
		
		/// <summary>
		/// $dot here and %dot below differ only in their first character and are looked up by
		/// different strings. The same holds for $call and %call further on.
		/// </summary>
		public static SymbolAtom z16291 = SymbolTable.getSymbol("$dot");
		
		public static SymbolAtom z16317 = SymbolTable.getSymbol("%param");
		
		public static SymbolAtom z16279 = SymbolTable.getSymbol("get-win32api-classname");
		
		public static SymbolAtom m6278 = SymbolTable.getSymbol("%id");
		
		public static SymbolAtom z16277 = SymbolTable.getSymbol("%dot");
		
		public static SymbolAtom m6316 = SymbolTable.getSymbol("%call");
		
		public static SymbolAtom z16275 = SymbolTable.getSymbol("add-win32api");
		
		public static SymbolAtom m6270 = SymbolTable.getSymbol("expression");
		
		public static SymbolAtom z16315 = SymbolTable.getSymbol("%new");
		
		public static SymbolAtom z16313 = SymbolTable.getSymbol("$call");
		
		/// <summary>
		/// The name -&gt; is made only of punctuation, and getSymbol receives it as an ordinary
		/// string.
		/// </summary>
		public static SymbolAtom z16293 = SymbolTable.getSymbol("->");
		
		public static SymbolAtom m12178 = SymbolTable.getSymbol("string-append");
		
		public static SymbolAtom m6326 = SymbolTable.getSymbol("supp-small-rect");
		
		public static SymbolAtom m6276 = SymbolTable.getSymbol("supp-size");
		
		public static SymbolAtom m6524 = SymbolTable.getSymbol("supp-spoolss");
		
		public static SymbolAtom z16525 = SymbolTable.getSymbol("supp-printer-defaults");
		
		public static SymbolAtom m6526 = SymbolTable.getSymbol("supp-form-info-1");
		
		public static SymbolAtom z16527 = SymbolTable.getSymbol("supp-rectl");
		
		/// <summary>
		/// p through p9 form a numbered run of lookups. The run resumes with p10 to p12 much later,
		/// so code that needs the whole run must read fields from both places.
		/// </summary>
		public static SymbolAtom m6538 = SymbolTable.getSymbol("p");
		
		public static SymbolAtom z16553 = SymbolTable.getSymbol("p1");
		
		public static SymbolAtom m6554 = SymbolTable.getSymbol("p2");
		
		public static SymbolAtom z16555 = SymbolTable.getSymbol("p3");
		
		public static SymbolAtom z16569 = SymbolTable.getSymbol("p4");
		
		public static SymbolAtom m6570 = SymbolTable.getSymbol("p5");
		
		public static SymbolAtom m6844 = SymbolTable.getSymbol("p6");
		
		public static SymbolAtom m6858 = SymbolTable.getSymbol("p7");
		
		public static SymbolAtom z16859 = SymbolTable.getSymbol("p8");
		
		public static SymbolAtom z16899 = SymbolTable.getSymbol("p9");
		
		/// <summary>
		/// not-map here and &gt;&gt;not-map below are looked up by distinct strings, so a field for
		/// one cannot stand in for the other.
		/// </summary>
		public static SymbolAtom m6928 = SymbolTable.getSymbol("not-map");
		
		public static SymbolAtom m7724 = SymbolTable.getSymbol("supp-system-info");
		
		public static SymbolAtom m7278 = SymbolTable.getSymbol("supp-startupinfo");
		
		public static SymbolAtom m7476 = SymbolTable.getSymbol("supp-startupinfo-i");
		
		public static SymbolAtom m7648 = SymbolTable.getSymbol("supp-stickykeys");
		
		public static SymbolAtom z17685 = SymbolTable.getSymbol("supp-stylestruct");
		
		public static SymbolAtom z17853 = SymbolTable.getSymbol("supp-system-power-status");
		
		public static SymbolAtom m7932 = SymbolTable.getSymbol("supp-systemtime");
		
		public static SymbolAtom z18031 = SymbolTable.getSymbol("supp-systemtimepair");
		
		public static SymbolAtom m8070 = SymbolTable.getSymbol("supp-tbaddbitmap");
		
		public static SymbolAtom z18109 = SymbolTable.getSymbol("supp-tbbutton");
		
		public static SymbolAtom m8208 = SymbolTable.getSymbol("supp-tbbuttoninfo");
		
		public static SymbolAtom m8322 = SymbolTable.getSymbol("supp-tbbuttoninfo-t");
		
		public static SymbolAtom m8432 = SymbolTable.getSymbol("supp-tbreplacebitmap");
		
		public static SymbolAtom z18501 = SymbolTable.getSymbol("supp-tbsaveparams");
		
		public static SymbolAtom m8550 = SymbolTable.getSymbol("supp-tc-itemheader");
		
		public static SymbolAtom m8626 = SymbolTable.getSymbol("supp-tchittestinfo");
		
		public static SymbolAtom z18675 = SymbolTable.getSymbol("supp-tcitem");
		
		public static SymbolAtom z18759 = SymbolTable.getSymbol("supp-tcitem-t");
		
		public static SymbolAtom z18841 = SymbolTable.getSymbol("supp-textmetric");
		
		public static SymbolAtom m9060 = SymbolTable.getSymbol("supp-textrange");
		
		public static SymbolAtom z19061 = SymbolTable.getSymbol("supp-charrange");
		
		public static SymbolAtom m9100 = SymbolTable.getSymbol("supp-time-zone-information");
		
		public static SymbolAtom z19329 = SymbolTable.getSymbol("supp-timecaps");
		
		public static SymbolAtom m9368 = SymbolTable.getSymbol("supp-timefmt-enumproc");
		
		public static SymbolAtom m9414 = SymbolTable.getSymbol("supp-timerproc");
		
		public static SymbolAtom z19459 = SymbolTable.getSymbol("supp-togglekeys");
		
		public static SymbolAtom m9496 = SymbolTable.getSymbol("supp-toolinfo");
		
		/// <summary>
		/// supp-rect sits between supp-toolinfo and supp-toolinfo-t, while supp-rectl and
		/// supp-small-rect appear earlier. The order of this list only decides the order in which
		/// the lookups run.
		/// </summary>
		public static SymbolAtom z19497 = SymbolTable.getSymbol("supp-rect");
		
		public static SymbolAtom z19585 = SymbolTable.getSymbol("supp-toolinfo-t");
		
		public static SymbolAtom z19667 = SymbolTable.getSymbol("supp-tooltiptext");
		
		public static SymbolAtom m9668 = SymbolTable.getSymbol("supp-nmhdr");
		
		public static SymbolAtom m9734 = SymbolTable.getSymbol("supp-tpmparams");
		
		public static SymbolAtom m9802 = SymbolTable.getSymbol("supp-trackmouseevent");
		
		public static SymbolAtom z19859 = SymbolTable.getSymbol("supp-tv-hittestinfo");
		
		public static SymbolAtom z19915 = SymbolTable.getSymbol("supp-tv-insertstruct");
		
		public static SymbolAtom m10054 = SymbolTable.getSymbol("supp-tv-insertstruct-t");
		
		public static SymbolAtom z110181 = SymbolTable.getSymbol("supp-tv-item");
		
		public static SymbolAtom m10294 = SymbolTable.getSymbol("supp-tv-item-t");
		
		public static SymbolAtom z110403 = SymbolTable.getSymbol("supp-tv-sortcb");
		
		public static SymbolAtom m10450 = SymbolTable.getSymbol("supp-udaccel");
		
		/// <summary>
		/// From here the numeric parts of the field names rise by one per line and alternate
		/// between the z1 and m prefixes. This pattern says nothing about the strings the fields
		/// hold.
		/// </summary>
		public static SymbolAtom z110489 = SymbolTable.getSymbol("supp-user32");
		
		public static SymbolAtom m10490 = SymbolTable.getSymbol("supp-scrollinfo");
		
		public static SymbolAtom z110491 = SymbolTable.getSymbol("supp-accesstimeout");
		
		public static SymbolAtom m10492 = SymbolTable.getSymbol("supp-animationinfo");
		
		public static SymbolAtom z110493 = SymbolTable.getSymbol("supp-filterkeys");
		
		public static SymbolAtom m10494 = SymbolTable.getSymbol("supp-highcontrast");
		
		public static SymbolAtom z110495 = SymbolTable.getSymbol("supp-iconmetrics");
		
		public static SymbolAtom m10496 = SymbolTable.getSymbol("supp-logfont");
		
		public static SymbolAtom z110497 = SymbolTable.getSymbol("supp-minimizedmetrics");
		
		public static SymbolAtom m10498 = SymbolTable.getSymbol("supp-mousekeys");
		
		public static SymbolAtom z110499 = SymbolTable.getSymbol("supp-nonclientmetrics");
		
		public static SymbolAtom m10500 = SymbolTable.getSymbol("supp-serialkeys");
		
		public static SymbolAtom z110501 = SymbolTable.getSymbol("supp-point");
		
		public static SymbolAtom m10502 = SymbolTable.getSymbol("supp-dlgproc");
		
		public static SymbolAtom z110503 = SymbolTable.getSymbol("supp-dlgtemplate");
		
		public static SymbolAtom m10504 = SymbolTable.getSymbol("supp-devmode");
		
		public static SymbolAtom z110505 = SymbolTable.getSymbol("supp-iconinfo");
		
		public static SymbolAtom m10506 = SymbolTable.getSymbol("supp-sendasyncproc");
		
		public static SymbolAtom z110507 = SymbolTable.getSymbol("supp-msg");
		
		public static SymbolAtom m10508 = SymbolTable.getSymbol("supp-windowplacement");
		
		public static SymbolAtom z110509 = SymbolTable.getSymbol("supp-wndenumproc");
		
		public static SymbolAtom m10510 = SymbolTable.getSymbol("supp-propenumprocex");
		
		public static SymbolAtom z110511 = SymbolTable.getSymbol("supp-wndclassex");
		
		public static SymbolAtom m10512 = SymbolTable.getSymbol("supp-desktopenumproc");
		
		public static SymbolAtom z110513 = SymbolTable.getSymbol("supp-security-attributes");
		
		public static SymbolAtom m10514 = SymbolTable.getSymbol("supp-paintstruct");
		
		public static SymbolAtom z110515 = SymbolTable.getSymbol("supp-propenumproc");
		
		public static SymbolAtom m10516 = SymbolTable.getSymbol("supp-wndclass");
		
		public static SymbolAtom z110517 = SymbolTable.getSymbol("supp-accel");
		
		public static SymbolAtom m10518 = SymbolTable.getSymbol("supp-drawtextparams");
		
		public static SymbolAtom z110519 = SymbolTable.getSymbol("supp-drawstateproc");
		
		public static SymbolAtom m10520 = SymbolTable.getSymbol("supp-winstaenumproc");
		
		public static SymbolAtom z110521 = SymbolTable.getSymbol("supp-graystringproc");
		
		public static SymbolAtom m10522 = SymbolTable.getSymbol("supp-menuiteminfo");
		
		public static SymbolAtom z110523 = SymbolTable.getSymbol("supp-msgboxparams");
		
		/// <summary>
		/// p10 to p12 continue the numbered run that starts with p and ends at p9 earlier in the
		/// list.
		/// </summary>
		public static SymbolAtom m11246 = SymbolTable.getSymbol("p10");
		
		public static SymbolAtom m11284 = SymbolTable.getSymbol("p11");
		
		public static SymbolAtom m11298 = SymbolTable.getSymbol("p12");
		
		/// <summary>
		/// The &gt;&gt; prefix is part of the string passed to getSymbol. This table holds no plain
		/// old-params lookup alongside it.
		/// </summary>
		public static SymbolAtom z112031 = SymbolTable.getSymbol(">>old-params");
		
		public static SymbolAtom m12032 = SymbolTable.getSymbol(">>not-map");
		
		public static SymbolAtom m12172 = SymbolTable.getSymbol("add-pre-stats");
		
		/// <summary>
		/// The asterisks around statements-control are part of the name passed to getSymbol, so the
		/// unstarred spelling would be a different lookup.
		/// </summary>
		public static SymbolAtom z112173 = SymbolTable.getSymbol("*statements-control*");
		
		public static SymbolAtom m12174 = SymbolTable.getSymbol("print-warning");
		
		/// <summary>
		/// The trailing digits are part of each looked-up string, so two names that differ only in
		/// those digits give separate lookups.
		/// </summary>
		public static SymbolAtom z112175 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		
		public static SymbolAtom z113067 = SymbolTable.getSymbol("logm-diff-return-val-1043");
	}
}
