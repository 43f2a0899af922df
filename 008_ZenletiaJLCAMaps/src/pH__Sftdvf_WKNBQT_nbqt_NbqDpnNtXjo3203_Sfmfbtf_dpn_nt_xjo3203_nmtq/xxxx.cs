/*
 * Holds 113 public static SymbolAtom fields, each set once during type initialization by passing a
 * fixed string name to SymbolTable.getSymbol. The class has no methods, so other code reads these
 * fields directly. There is no static constructor, so the runtime may run all the initializers at
 * any point before the first access to a static field. It runs them in the textual order of the
 * declarations, so the getSymbol calls happen top to bottom in one batch.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq
{
	/// <summary>
	/// Every field is public, static and not readonly. Any code that can see this class can
	/// therefore replace an atom, and every later reader in the process sees the replacement. A
	/// field name and its symbol are linked only by the literal in its initializer. Editing a
	/// literal changes the symbol a field holds without any change at the places that read it.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// If getSymbol throws for any one of these names, the whole type initialization fails. The
		/// runtime then raises a TypeInitializationException on that access and on every later use
		/// of the class, so none of the other fields can be read either. Most literals start with
		/// supp-, so a search for that prefix finds them but misses the bare, sigil-prefixed and
		/// unprefixed names further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115307 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-open-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113577 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lpoverlapped-completion-routine");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113673 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lpthread-start-routine");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113485 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lpfiber-start-routine");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12874 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-locale-enumproc");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113623 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lpprogress-routine");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114387 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ofstruct");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116717 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-memory-basic-information");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m16806 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-memorystatus");
		
		/// <summary>
		/// The p-numbered names are not declared in numeric order. p7, p8 and p9 come here, p and
		/// p1 to p3 further down, and p4, p5 and p6 later still. Initializers run in textual order,
		/// so p7 is requested before p1. Moving a declaration changes when its getSymbol call
		/// happens relative to the others, but not which string is passed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13636 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p7");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113637 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p8");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13638 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p9");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12920 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-localesignature");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12822 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lineddaproc");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13018 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-logcolorspace");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115637 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-play-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13376 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-logpalette");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13530 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lpmmioproc");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113531 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mmioinfo");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13718 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lptimecallback");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113763 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-luid");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13840 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lvcolumn");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13932 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lvcolumn-t");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114023 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lvfindinfo");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14100 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lvhittestinfo");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114165 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lvitem");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114277 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lvitem-t");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14386 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lz32");
		
		/// <summary>
		/// Digits inside a name, as in supp-lz32, supp-mat2 or p1 to p9, are plain characters of
		/// the string. Nothing here parses them as numbers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114535 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mat2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14634 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mchittestinfo");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14770 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-anim-open-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114859 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-anim-play-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114917 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-anim-rect-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114955 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-anim-step-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114993 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-anim-update-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115039 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-anim-window-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115097 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-break-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-generic-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115173 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-getdevcaps-parms");
		
		/// <summary>
		/// The bare name p differs from p1 through p9 only in having no digit. All ten are separate
		/// literals, so the table is asked ten times for ten different names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112885 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115269 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-load-parms");
		
		/// <summary>
		/// The leading % or $ in names such as %param, %call and $call reaches getSymbol unchanged,
		/// because C# gives those characters no special meaning inside a string literal. %call and
		/// $call differ only in their first character, so they are two distinct requests.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112793 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12792 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112789 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		
		/// <summary>
		/// The name -&gt; is a two-character string made of a hyphen and a greater-than sign.
		/// Inside the literal it has no operator meaning.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112779 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		
		/// <summary>
		/// The single-letter names b here and a further down are held by fields whose own names
		/// give no hint of the letter. A search over field names will not find them, so search the
		/// string literals instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12774 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112833 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12834 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112835 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		
		/// <summary>
		/// %new keeps its leading percent sign, like %param and %call. Together with %id and %dot
		/// below, the class holds five %-prefixed names, and a search for the % character in
		/// literals lists them all.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112791 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		
		/// <summary>
		/// get-win32api-classname, add-win32api and remove-source-expression are each passed as one
		/// string. The hyphens belong to the name, and this class never splits or rewrites a
		/// literal before the call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112765 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-win32api-classname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12764 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17768 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-point");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115947 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-status-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112773 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112761 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-win32api");
		
		/// <summary>
		/// expression is a plain word with no prefix, unlike its neighbours. Its value depends only
		/// on this literal and on what getSymbol returns for it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12756 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m16162 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-vd-step-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116199 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-wave-delete-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113377 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-paletteentry");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112763 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116485 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mdicreatestruct");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13802 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-luid-and-attributes");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m16638 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-measureitemstruct");
		
		/// <summary>
		/// $dot and %dot form a pair that differs only in the first character, as do $call and
		/// %call. Each of the two $-prefixed names in this class has a %-prefixed counterpart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112777 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17030 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-menuiteminfo-t");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13542 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117207 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midihdr");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17314 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midiincaps");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13578 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-overlapped");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117425 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midioutcaps");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117529 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midioutproc");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17574 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midiproptempo");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17612 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midiproptimediv");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14918 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rect");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117699 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-minimizedmetrics");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117767 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-minmaxinfo");
		
		/// <summary>
		/// Several names extend another name with a suffix, such as supp-minmaxinfo and
		/// supp-minmaxinfo-x here, or supp-lvcolumn and supp-lvcolumn-t above. Each suffixed form
		/// is a separate literal with its own field, so changing one does not affect the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117837 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-minmaxinfo-x");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17956 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixercaps");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18050 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixercontroldetails-boolean");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118079 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixercontroldetails-listtext");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18128 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixercontroldetails-signed");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116245 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-wave-open-parms");
		
		/// <summary>
		/// supp-mixercontroldetails is declared after its three suffixed forms. Declaration order
		/// in this class does not follow alphabetical order, and only the runtime's textual
		/// initialization order relates the fields to one another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118031 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixercontroldetails");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116589 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mdinextmenu");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116905 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-menuiteminfo");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114401 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17148 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-metafilepict");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13634 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m15536 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-ovly-save-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17380 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midiinproc");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116319 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-wave-set-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115683 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-record-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115729 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-save-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m15766 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-seek-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17650 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midistrmbuffver");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115901 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-set-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116003 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-sysinfo-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116069 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-vd-escape-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z116107 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-vd-play-parms");
		
		/// <summary>
		/// &gt;&gt;old-params and &gt;&gt;not-map begin with two greater-than characters. As with
		/// the % and $ names, these characters are part of the string passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112841 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12842 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113635 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112969 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-logbrush");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13426 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-logpen");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115371 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-ovly-load-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115417 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-ovly-open-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115499 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-ovly-rect-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m15582 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-ovly-window-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12762 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-kerningpair");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115803 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-seq-set-parms");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113217 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-logfont");
		
		/// <summary>
		/// This is the final getSymbol call of type initialization. Once it returns, every field
		/// holds whatever getSymbol produced for its literal. A field added below this one would be
		/// requested after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115221 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mci-info-parms");
	}
}
