/*
 * Looks up a fixed set of names in the Kablok runtime's SymbolTable and keeps each returned
 * SymbolAtom in a public static field, so each name is resolved once per type initialization
 * rather than at every use. The initializers run top to bottom before any field of xxxx is first
 * read, and each one makes a single getSymbol call with a string literal. The names fall into
 * loose groups: many start with "supp-", several start with "%" or "$", a run is "p" with or
 * without a digit, and the rest are plain hyphenated words. The fields are the only state, and
 * every caller shares them through the type name.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq
{
    /// <summary>
    /// The class declares only static fields and no methods or constructors, so each member is
    /// reached as xxxx plus the field name, and an instance would carry no state of its own.
    /// </summary>
    public class xxxx {

        /// <summary>
        /// Whatever getSymbol returns, null included, is stored without a check, so a bad result
        /// shows up only where a caller uses the field. If getSymbol throws for any name, the
        /// runtime reports a TypeInitializationException at the first access to any field of xxxx,
        /// and later accesses fail the same way without retrying the lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20994 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmupdown");
        
        /// <summary>
        /// Each field is public and not readonly, so code elsewhere may assign it, and readers get
        /// the value current at the time of access rather than the one set by this initializer.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21042 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nonclientmetrics");
        
        /// <summary>
        /// All fields share the one SymbolAtom type, so using one field where another was meant
        /// compiles without complaint; only the field name ties a use site to its string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21524 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-ole32");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22328 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-oleacc");
        
        /// <summary>
        /// In this regular string literal the doubled backslash becomes a single backslash, so the
        /// name passed is twelve characters: temp, a backslash, an underscore, then mmtime. It is a
        /// different name from "supp-mmtime" further down, which has another prefix and a hyphen
        /// instead.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18748 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("temp\\_mmtime");
        
        /// <summary>
        /// The percent sign needs no escape in a C# literal and reaches getSymbol as the first
        /// character of the name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118761 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%paren");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120533 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmselchange");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19276 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-fontsignature");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120695 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-tv-item");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119773 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmheader");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119441 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmdatetimeformat");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118661 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-wint");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121445 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-ofstruct");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119937 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmlistview");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121297 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-numberfmt");
        
        /// <summary>
        /// Lookups follow declaration order, not the digits in the names: p7 is requested here
        /// before p8, p9, the bare p, p2, p3, p1, p4, p5 and p6, which are spread through the rest
        /// of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121677 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p7");
        
        /// <summary>
        /// The hyphen belongs to the name; nothing here splits the string into parts before the
        /// call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21628 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("not-map");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21790 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p8");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121791 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p9");
        
        /// <summary>
        /// The question mark is an ordinary character in the literal and is passed as the last
        /// character of the name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18772 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("equal?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18484 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-mmioinfo");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118161 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-mixercontroldetails-unsigned");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118201 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-mixerline");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20176 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-lvfindinfo");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120137 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-lvitem");
        
        /// <summary>
        /// The one-letter "p" is a separate string from every digit-suffixed p name, so it gets its
        /// own lookup and its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121549 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18192 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%param");
        
        /// <summary>
        /// This name and the "$call" name that follows differ only in their first character, so
        /// they are two separate lookups kept in two separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118191 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18188 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("$call");
        
        /// <summary>
        /// The literal is two characters, a hyphen and a greater-than sign, with no escaping
        /// needed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18178 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("->");
        
        /// <summary>
        /// "b" is declared, and therefore looked up, before "a".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118173 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("b");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18172 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("a");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118741 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18742 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p3");
        
        /// <summary>
        /// Among these fields this %-prefixed name has no $-prefixed partner, unlike the call and
        /// dot names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18190 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%new");
        
        /// <summary>
        /// This name and "add-win32api" further down share a part, but they are distinct strings,
        /// each looked up on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18164 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("get-win32api-classname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118163 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19832 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-point");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18160 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("add-win32api");
        
        /// <summary>
        /// A plain name with no prefix character; it is passed exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118155 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("expression");
        
        /// <summary>
        /// Like the call pair above, "%dot" here and "$dot" next are two strings differing only in
        /// the first character, with one field each.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18162 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18176 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("$dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18740 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p1");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118743 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p4");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19156 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-rect");
        
        /// <summary>
        /// Four plain names are declared back to back from here, so their lookups run consecutively
        /// in this order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118749 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("declare-temp-var");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118751 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("add-pre-stats");
        
        /// <summary>
        /// The asterisks at both ends are part of the string, so getSymbol receives all twenty
        /// characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18752 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("*statements-control*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118753 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("print-warning");
        
        /// <summary>
        /// The trailing digits are part of the name; editing them passes a different string to
        /// getSymbol, and the field then holds whatever that string yields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18754 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("logm-optimized-future-1068");
        
        /// <summary>
        /// The literal is two characters, a percent sign and an equals sign.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118755 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%=");
        
        /// <summary>
        /// "%this", "current-class" and "$super" are declared consecutively, so their lookups
        /// happen in that order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18770 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%this");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118771 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("current-class");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118773 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("$super");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118397 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-mixerlinecontrols");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18416 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-mmckinfo");
        
        /// <summary>
        /// This name differs from the earlier "temp\\_mmtime" name in both prefix and separator, so
        /// the two fields come from separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18660 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-mmtime");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19306 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmhdr");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18662 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-winc");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21538 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("remove-source-expression");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18760 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%bit-or");

        /// <summary>
        /// p5 sits between "%bit-or" and "%bit-and", so its lookup runs between theirs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18744 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p5");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18762 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%bit-and");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118763 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%hex-value");
        
        /// <summary>
        /// The literal is three characters, a percent sign followed by two less-than signs; neither
        /// needs escaping in C#.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118765 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("%<<");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18804 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-mousehookstruct");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18870 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-mousekeys");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118955 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-msg");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19040 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-msgboxparams");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119155 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nccalcsize-params");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119215 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-newtextmetric");
        
        /// <summary>
        /// "supp-textmetric" sits between "supp-newtextmetric" and "supp-newtextmetricex"; the
        /// three strings share letters, but each is its own call, so a common prefix never makes
        /// two fields hold the result of one lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19216 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-textmetric");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119275 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-newtextmetricex");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121211 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-notifyicondata");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119305 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmcustomdraw");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119393 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmdatetimechange");
        
        /// <summary>
        /// p6 is the last of the p names to be looked up, after p5, even though p7 through p9 were
        /// looked up much earlier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21676 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("p6");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19508 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmdatetimeformatquery");
        
        /// <summary>
        /// "supp-size" is declared among the date-time notification names; declaration order here
        /// is not alphabetical, and only that order decides when each lookup runs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119509 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-size");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19556 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmdatetimestring");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19612 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmdatetimewmkeydown");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119667 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmdaystate");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21376 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-ofnotify");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119831 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmitemactivate");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19774 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-hditem");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120039 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmlvcachehint");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120087 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmlvcustomdraw");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20136 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmlvdispinfo");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120175 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmlvfinditem");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20224 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmlvkeydown");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120271 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmlvodstatechange");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120335 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmrbautosize");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120393 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmrebar");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120467 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmrebarchildsize");
        
        /// <summary>
        /// "supp-logfont" is placed among the nm-prefixed names, so its lookup falls between
        /// theirs, not in alphabetical position.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121043 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-logfont");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120581 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmtckeydown");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120627 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmtoolbar");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20628 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-tbbutton");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20694 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmtreeview");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19394 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-systemtime");
        
        /// <summary>
        /// The "-t" suffix makes this a distinct string from "supp-nmtreeview" above, with a
        /// separate lookup and field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120763 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmtreeview-t");
        
        /// <summary>
        /// Likewise distinct from "supp-tv-item" declared near the top; the two fields are filled
        /// by separate calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20764 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-tv-item-t");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20828 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmtvcustomdraw");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20874 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmtvdispinfo");
        
        /// <summary>
        /// The "-t" variant of the dispinfo name just above; the suffix alone separates the two
        /// strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120911 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmtvdispinfo-t");
        
        /// <summary>
        /// This is the last initializer. Once it returns, static initialization of xxxx is finished
        /// and each field holds what its own lookup returned.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20948 = 
               Zenletia.Kablok.Runtime.parser.SymbolTable.
               getSymbol("supp-nmtvkeydown");
    }
}
