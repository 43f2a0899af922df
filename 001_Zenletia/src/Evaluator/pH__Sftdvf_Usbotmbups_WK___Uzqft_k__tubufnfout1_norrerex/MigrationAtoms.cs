/*
 * Holds a shared set of evaluator atoms as public static fields: integer atoms for zero and one,
 * single-character atoms for letters, digits and punctuation, and string atoms for marker texts,
 * type names and fixed messages. Each field is created once, when the class is first initialized,
 * so every read of a field gives back the same atom instance. In the shown code MigrationRuleFile
 * reads three of them, the comment-style markers it passes to the page-marker rule.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
    /// <summary>
    /// The class has only static fields and no instance members, so callers reach each atom through
    /// the class name, as MigrationRuleFile does.
    /// </summary>
    public class MigrationAtoms
    {
        /// <summary>
        /// The integer atoms are built from long literals, so they hold the 64-bit values 0 and 1.
        /// </summary>
        public static IntegerAtom ZeroAtom = new IntegerAtom(0L);

        public static IntegerAtom OneAtom = new IntegerAtom(1L);

        /// <summary>
        /// The character atoms cover a selection of lower-case letters, not the whole alphabet;
        /// there is no field for 'f', 'h' or 'k', for example.
        /// </summary>
        public static CharacterAtom CharA = new CharacterAtom('a');

        public static CharacterAtom CharB = new CharacterAtom('b');

        public static CharacterAtom CharC = new CharacterAtom('c');

        public static CharacterAtom CharD = new CharacterAtom('d');

        public static CharacterAtom CharE = new CharacterAtom('e');

        public static CharacterAtom CharG = new CharacterAtom('g');

        public static CharacterAtom CharI = new CharacterAtom('i');

        public static CharacterAtom CharJ = new CharacterAtom('j');

        /// <summary>
        /// Several string atoms carry the $$jsp@ prefix, and SetPropertyBlockAtom carries the jsp@
        /// text without the $$. They are separate atoms with different texts.
        /// </summary>
        public static StringAtom EndDeclAtom = new StringAtom("$$jsp@enddecl");

        public static StringAtom SetPropertyAtom = new StringAtom("$$jsp@setProperty");

        public static StringAtom FalseAtom = new StringAtom("False");

        public static CharacterAtom CharN = new CharacterAtom('n');

        public static CharacterAtom CharP = new CharacterAtom('p');

        public static StringAtom ToStringAtom = new StringAtom("ToString");

        public static CharacterAtom CharR = new CharacterAtom('r');

        public static CharacterAtom CharS = new CharacterAtom('s');

        public static CharacterAtom CharU = new CharacterAtom('u');

        public static CharacterAtom CharL = new CharacterAtom('l');

        public static CharacterAtom CharM = new CharacterAtom('m');

        public static StringAtom TrueAtom = new StringAtom("True");

        public static StringAtom EmptyStringAtom = new StringAtom("");

        public static CharacterAtom DollarChar = new CharacterAtom('$');

        public static CharacterAtom CharY = new CharacterAtom('y');

        public static StringAtom AspxEndCommentAtom = new StringAtom("/*jsp@aspxEnd*/");

        public static StringAtom WriteHtmlAtom = new StringAtom("WriteHTML");

        public static StringAtom ExpressionCanceledMessage = new StringAtom("Migration Canceled in expressions");

        public static StringAtom UntranslatedStatementMessage = new StringAtom("Untranslated Statement");

        public static StringAtom SystemNameAtom = new StringAtom("System");

        public static CharacterAtom DotChar = new CharacterAtom('.');

        public static CharacterAtom SlashChar = new CharacterAtom('/');

        public static CharacterAtom Digit0 = new CharacterAtom('0');

        public static CharacterAtom Digit1 = new CharacterAtom('1');

        public static CharacterAtom Digit2 = new CharacterAtom('2');

        public static CharacterAtom Digit3 = new CharacterAtom('3');

        public static CharacterAtom Digit4 = new CharacterAtom('4');

        public static CharacterAtom Digit5 = new CharacterAtom('5');

        public static StringAtom GetPropertyAtom = new StringAtom("$$jsp@getProperty");

        public static CharacterAtom Digit7 = new CharacterAtom('7');

        public static CharacterAtom Digit8 = new CharacterAtom('8');

        public static CharacterAtom Digit9 = new CharacterAtom('9');

        public static CharacterAtom LessThanChar = new CharacterAtom('<');

        public static CharacterAtom GreaterThanChar = new CharacterAtom('>');

        /// <summary>
        /// Digit6 sits after Digit9 here. No initializer reads another field, so the textual order
        /// of static initialization makes no difference.
        /// </summary>
        public static CharacterAtom Digit6 = new CharacterAtom('6');

        public static CharacterAtom AtChar = new CharacterAtom('@');

        public static StringAtom StringTypeAtom = new StringAtom("String");

        public static StringAtom UseBeanBeginAtom = new StringAtom("$$jsp@UseBeanBegin");

        public static StringAtom SetPropertyBlockAtom = new StringAtom("jsp@SetPropertyBlock");

        /// <summary>
        /// This atom holds the qualified name as one text. It is a separate atom from
        /// StringTypeAtom and SystemNameAtom, which hold the two parts.
        /// </summary>
        public static StringAtom SystemStringAtom = new StringAtom("System.String");

        public static StringAtom AspxAddErrorCodeAtom = new StringAtom("/*jsp@aspxAddErrorCode*/");

        public static StringAtom UseBeanAtom = new StringAtom("$$jsp@UseBean");

        public static StringAtom AspxBeginAtom = new StringAtom("/*jsp@aspxBegin*/");
    }
}
