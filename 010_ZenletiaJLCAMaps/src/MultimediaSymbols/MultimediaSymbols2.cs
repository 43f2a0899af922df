/*
 * Holds a fixed set of parser symbol atoms in named static fields, each fetched by one
 * SymbolTable.getSymbol call with a literal name, so other code can refer to those symbols by
 * field instead of by string. The initializers run once, in declaration order, at some point
 * before the first read of any of these fields. The class keeps no other state. The fields are
 * public and not readonly, so any code may replace one, and every later reader then sees the
 * replacement.
 */
namespace Zenletia.JLCA.Maps.MultimediaSymbols
{
    /// <summary>
    /// Works only as a container: every member that carries data is static, so all code reading
    /// these fields shares one set of symbol references, whether or not an instance exists.
    /// </summary>
    public class MultimediaSymbols2
    {
        /// <summary>
        /// Each field takes the result of a single getSymbol call on the string to its right. The
        /// field name is only a handle: code matching on the symbol depends on that string, so
        /// renaming the field while keeping the string leaves the looked-up symbol as it was.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WinmmSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-winmm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSourceExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WaveOutCapsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-waveoutcaps");
        /// <summary>
        /// The one-letter strings "b" and "a" go through the same lookup as the longer names; the
        /// letter in the field name matches the string passed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterBSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterASymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        /// <summary>
        /// "$dot" here and "%dot" in PercentDotSymbol are different strings and so are separate
        /// lookups; swapping the two initializers would swap which symbol callers get through each
        /// field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWin32ApiClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-win32api-classname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WinmiscSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-winmisc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddWin32Api = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-win32api");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        /// <summary>
        /// The numbered names "p1" to "p6" are spread through the list rather than grouped. Since
        /// initializers run top to bottom, their getSymbol calls happen in this order (p4, p5, p6,
        /// p1, p2, p3), not starting at p1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P4Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WincSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-winc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P5Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LpTimeCallbackSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lptimecallback");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MmckInfoSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mmckinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LpMmioProcSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-lpmmioproc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MixerCapsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixercaps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WaveInCapsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-waveincaps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MidiInCapsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midiincaps");
        /// <summary>
        /// "%new" belongs to the same percent-prefixed family as "%id", "%dot", "%param" and
        /// "%call"; each is its own string and so its own lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JoyInfoSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-joyinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P6Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
        /// <summary>
        /// "$call" and "%call" (PercentCallSymbol) differ only in the leading character, so, as
        /// with the dot pair, they are distinct lookup strings held in separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DollarCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        /// <summary>
        /// "-&gt;" is passed as-is; the lookup takes any string, not only word-like names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WaveFormatExSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-waveformatex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MixerLineSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixerline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        /// <summary>
        /// "p" is a separate string from "p1" through "p6"; nothing in this class links them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WintSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-wint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MmTimeSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mmtime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TimeCapsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-timecaps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AuxCapsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-auxcaps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MidiOutCapsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midioutcaps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MixerLineControlsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixerlinecontrols");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YieldProcSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-yieldproc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MixerControlDetailsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mixercontroldetails");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WaveHdrSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-wavehdr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MidiHdrSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-midihdr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JoyCapsSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-joycaps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JoyInfoExSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-joyinfoex");
        /// <summary>
        /// Last initializer in the list: a field declared after it would get its getSymbol call
        /// only after all of the calls above have run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MmioInfoSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-mmioinfo");

        /// <summary>
        /// The constructor does nothing. An instance holds no state of its own, and the static
        /// fields can be read without creating one.
        /// </summary>
        public MultimediaSymbols2()
        {
        }
    }
}
