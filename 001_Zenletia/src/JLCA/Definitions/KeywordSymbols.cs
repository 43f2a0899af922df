/*
 * Resolves every keyword, marker and flag name through SymbolTable.getSymbol and keeps each
 * resulting SymbolAtom in a public static field. The fields are filled once, in declaration order,
 * when the class is first initialized. The names come in three forms: plain words such as static
 * or byte, names starting with $ such as $final, and names starting with % such as %static.
 * BootstrapFile binds plain access, modifier and type words to integer codes and passes each $
 * name to its modifier class. The fields are not grouped here, so a name's position in this list
 * says nothing about its code.
 */
namespace Zenletia.JLCA.Definitions
{
    using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    
    public class KeywordSymbols
    {
        /// <summary>
        /// The plain static keyword is bound to code 8 in the modifier group. StaticMarker,
        /// $static, goes to StaticModifier instead.
        /// </summary>
        public static SymbolAtom StaticKeyword = SymbolTable.getSymbol("static");
        /// <summary>
        /// Each $ marker is handed to exactly one modifier class during BootstrapFile.initialize.
        /// $readonly goes to ReadonlyModifier, the last of those calls.
        /// </summary>
        public static SymbolAtom ReadonlyMarker = SymbolTable.getSymbol("$readonly");
        public static SymbolAtom AbstractMarker = SymbolTable.getSymbol("$abstract");
        /// <summary>
        /// $default-access matches the access-default keyword in name only. The keyword is bound to
        /// integer 1, while this marker is passed to DefaultAccessModifier.
        /// </summary>
        public static SymbolAtom DefaultAccessMarker = SymbolTable.getSymbol("$default-access");
        public static SymbolAtom PrivateMarker = SymbolTable.getSymbol("$private");
        public static SymbolAtom ProtectedMarker = SymbolTable.getSymbol("$protected");
        /// <summary>
        /// return, try, continue and goto are bound alongside the modifiers and take codes 10, 11,
        /// 13 and 14 there.
        /// </summary>
        public static SymbolAtom ReturnKeyword = SymbolTable.getSymbol("return");
        public static SymbolAtom FinalKeyword = SymbolTable.getSymbol("final");
        /// <summary>
        /// const takes 12 in the modifier group. ConstMarker and ConstFlag are separate symbols
        /// with their own names.
        /// </summary>
        public static SymbolAtom ConstKeyword = SymbolTable.getSymbol("const");
        public static SymbolAtom TransientKeyword = SymbolTable.getSymbol("transient");
        public static SymbolAtom GotoKeyword = SymbolTable.getSymbol("goto");
        public static SymbolAtom NativeKeyword = SymbolTable.getSymbol("native");
        public static SymbolAtom CSharpKeyword = SymbolTable.getSymbol("csharp");
        public static SymbolAtom SynchronizedKeyword = SymbolTable.getSymbol("syncronized");
        public static SymbolAtom PublicKeyword = SymbolTable.getSymbol("public");
        public static SymbolAtom TryKeyword = SymbolTable.getSymbol("try");
        public static SymbolAtom FieldKeyword = SymbolTable.getSymbol("field");
        public static SymbolAtom PublicFlag = SymbolTable.getSymbol("%public");
        public static SymbolAtom ByteKeyword = SymbolTable.getSymbol("byte");
        public static SymbolAtom ContinueKeyword = SymbolTable.getSymbol("continue");
        public static SymbolAtom Vb7Keyword = SymbolTable.getSymbol("vb7");
        /// <summary>
        /// unresolved opens the type group at 0, ahead of byte at 1.
        /// </summary>
        public static SymbolAtom UnresolvedKeyword = SymbolTable.getSymbol("unresolved");
        /// <summary>
        /// The type word is spelled integer here, and it takes code 3 in the type group.
        /// </summary>
        public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol("integer");
        public static SymbolAtom ShortKeyword = SymbolTable.getSymbol("short");
        public static SymbolAtom TransientMarker = SymbolTable.getSymbol("$transient");
        public static SymbolAtom LongKeyword = SymbolTable.getSymbol("long");
        public static SymbolAtom FloatKeyword = SymbolTable.getSymbol("float");
        public static SymbolAtom DoubleKeyword = SymbolTable.getSymbol("double");
        public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol("boolean");
        public static SymbolAtom NewModifierFlag = SymbolTable.getSymbol("%new-modifier");
        public static SymbolAtom CharKeyword = SymbolTable.getSymbol("char");
        /// <summary>
        /// null-type and last-primitive are both bound to 13, so the two cannot be told apart by
        /// code.
        /// </summary>
        public static SymbolAtom NullTypeKeyword = SymbolTable.getSymbol("null-type");
        public static SymbolAtom LastPrimitiveKeyword = SymbolTable.getSymbol("last-primitive");
        public static SymbolAtom SealedFlag = SymbolTable.getSymbol("%sealed");
        public static SymbolAtom NotOverridableFlag = SymbolTable.getSymbol("%notoverridable");
        public static SymbolAtom NotInheritableFlag = SymbolTable.getSymbol("%notinheritable");
        public static SymbolAtom MustInheritFlag = SymbolTable.getSymbol("%mustinherit");
        /// <summary>
        /// $array-modifier is passed to ArrayModifier right after $default-access.
        /// </summary>
        public static SymbolAtom ArrayModifierMarker = SymbolTable.getSymbol("$array-modifier");
        public static SymbolAtom PublicMarker = SymbolTable.getSymbol("$public");
        public static SymbolAtom MethodKeyword = SymbolTable.getSymbol("method");
        public static SymbolAtom ConstFlag = SymbolTable.getSymbol("%const");
        public static SymbolAtom FriendFlag = SymbolTable.getSymbol("%friend");
        public static SymbolAtom TransientFlag = SymbolTable.getSymbol("%transient");
        public static SymbolAtom CallOperatorKeyword = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom VolatileFlag = SymbolTable.getSymbol("%volatile");
        public static SymbolAtom ConstMarker = SymbolTable.getSymbol("$const");
        public static SymbolAtom VolatileMarker = SymbolTable.getSymbol("$volatile");
        public static SymbolAtom NativeFlag = SymbolTable.getSymbol("%native");
        public static SymbolAtom SynchronizedMarker = SymbolTable.getSymbol("$synchronized");
        public static SymbolAtom ShadowsFlag = SymbolTable.getSymbol("%shadows");
        public static SymbolAtom SegmentKeyword = SymbolTable.getSymbol("segment");
        public static SymbolAtom NetModifierKeyword = SymbolTable.getSymbol("net-modifier");
        public static SymbolAtom OverridesFlag = SymbolTable.getSymbol("%overrides");
        public static SymbolAtom OverridableFlag = SymbolTable.getSymbol("%overridable");
        public static SymbolAtom ReadonlyFlag = SymbolTable.getSymbol("%readonly");
        public static SymbolAtom OverloadsMarker = SymbolTable.getSymbol("$overloads");
        public static SymbolAtom VjModifierKeyword = SymbolTable.getSymbol("vj-modifier");
        public static SymbolAtom ShadowsMarker = SymbolTable.getSymbol("$shadows");
        public static SymbolAtom NoBodyFlag = SymbolTable.getSymbol("%no-body");
        public static SymbolAtom DelegateFlag = SymbolTable.getSymbol("%delegate");
        public static SymbolAtom TlKeyword = SymbolTable.getSymbol("tl");
        public static SymbolAtom NoBodyMarker = SymbolTable.getSymbol("$no-body");
        public static SymbolAtom DelegateMarker = SymbolTable.getSymbol("$delegate");
        public static SymbolAtom StaticMarker = SymbolTable.getSymbol("$static");
        public static SymbolAtom PrivateFlag = SymbolTable.getSymbol("%private");
        public static SymbolAtom VirtualMarker = SymbolTable.getSymbol("$virtual");
        public static SymbolAtom NativeMarker = SymbolTable.getSymbol("$native");
        public static SymbolAtom OverridesMarker = SymbolTable.getSymbol("$overrides");
        public static SymbolAtom InternalFlag = SymbolTable.getSymbol("%internal");
        /// <summary>
        /// $protected-overrided is registered with ProtectedOverridedModifier directly after
        /// $protected is registered with ProtectedModifier.
        /// </summary>
        public static SymbolAtom ProtectedOverridedMarker = SymbolTable.getSymbol("$protected-overrided");
        public static SymbolAtom ClassKeyword = SymbolTable.getSymbol("class");
        public static SymbolAtom TransKeyword = SymbolTable.getSymbol("trans");
        public static SymbolAtom FinalMarker = SymbolTable.getSymbol("$final");
        public static SymbolAtom OverrideFlag = SymbolTable.getSymbol("%override");
        public static SymbolAtom StaticFlag = SymbolTable.getSymbol("%static");
        public static SymbolAtom OverloadsFlag = SymbolTable.getSymbol("%overloads");
        public static SymbolAtom MustOverrideFlag = SymbolTable.getSymbol("%mustoverride");
        public static SymbolAtom AbstractFlag = SymbolTable.getSymbol("%abstract");
        public static SymbolAtom ExternFlag = SymbolTable.getSymbol("%extern");
        public static SymbolAtom ProtectedFlag = SymbolTable.getSymbol("%protected");
        public static SymbolAtom SynchronizedFlag = SymbolTable.getSymbol("%synchronized");
        public static SymbolAtom SharedFlag = SymbolTable.getSymbol("%shared");
        /// <summary>
        /// The four access-* keywords run from 0 for private to 3 for public. The plain words run
        /// the other way: public is 0, protected 1 and private 2.
        /// </summary>
        public static SymbolAtom AccessPrivateKeyword = SymbolTable.getSymbol("access-private");
        public static SymbolAtom VirtualFlag = SymbolTable.getSymbol("%virtual");
        public static SymbolAtom AccessProtectedKeyword = SymbolTable.getSymbol("access-protected");
        /// <summary>
        /// void takes 9, the last consecutive code in the type group before the jump to 13.
        /// </summary>
        public static SymbolAtom VoidKeyword = SymbolTable.getSymbol("void");
        public static SymbolAtom PrivateKeyword = SymbolTable.getSymbol("private");
        public static SymbolAtom AccessDefaultKeyword = SymbolTable.getSymbol("access-default");
        public static SymbolAtom AbstractKeyword = SymbolTable.getSymbol("abstract");
        public static SymbolAtom AccessPublicKeyword = SymbolTable.getSymbol("access-public");
        public static SymbolAtom VolatileKeyword = SymbolTable.getSymbol("volatile");
        public static SymbolAtom ProtectedKeyword = SymbolTable.getSymbol("protected");
    }
}
