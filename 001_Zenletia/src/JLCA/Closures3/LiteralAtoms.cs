/*
 * Keeps shared, read-only character and string atoms for literal text. Each atom is created once
 * when the class's static fields are initialized, so callers reuse one instance per value instead
 * of building new atoms.
 */
namespace Zenletia.JLCA.Closures3 {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    
    
    public class LiteralAtoms {
        
        /// <summary>
        /// A CharacterAtom field holds one char. A StringAtom field holds text, even when that text
        /// is a single character.
        /// </summary>
        public static readonly CharacterAtom SpaceAtom = new CharacterAtom(' ');
        
        public static readonly StringAtom UnderscoreAtom = new StringAtom("_");
        
        public static readonly StringAtom CloneAtom = new StringAtom("clone");
        
        public static readonly StringAtom SenderAtom = new StringAtom("sender");
        
        public static readonly CharacterAtom OpenBracketAtom = new CharacterAtom('[');
        
        /// <summary>
        /// Holds the same period text as DotCharAtom, but as a StringAtom. Pick the field whose
        /// atom kind the consumer expects.
        /// </summary>
        public static readonly StringAtom DotAtom = new StringAtom(".");
        
        public static readonly CharacterAtom QuoteAtom = new CharacterAtom('\'');
        
        public static readonly CharacterAtom OpenParenAtom = new CharacterAtom('(');
        
        public static readonly CharacterAtom CloseParenAtom = new CharacterAtom(')');
        
        /// <summary>
        /// The text has two characters, a tilde and A, so it has to be a StringAtom rather than a
        /// CharacterAtom.
        /// </summary>
        public static readonly StringAtom FormatArgAtom = new StringAtom("~A");
        
        public static readonly StringAtom EffectAtom = new StringAtom("Effect");
        
        public static readonly CharacterAtom DotCharAtom = new CharacterAtom('.');
        
        /// <summary>
        /// Holds zero-length text, but it is a real StringAtom instance, not null.
        /// </summary>
        public static readonly StringAtom EmptyStringAtom = new StringAtom("");
        
        /// <summary>
        /// Holds a full .NET type name with its namespace, kept as plain text rather than as a type
        /// reference.
        /// </summary>
        public static readonly StringAtom DragEventArgsName = new StringAtom("System.Windows.Forms.DragEventArgs");
        
        public static readonly StringAtom EventArgName = new StringAtom("e");
        
        public static readonly CharacterAtom CloseBracketAtom = new CharacterAtom(']');
        
        /// <summary>
        /// Differs from CloneAtom only in the capital C, and the two are separate atoms.
        /// </summary>
        public static readonly StringAtom CloneMethodName = new StringAtom("Clone");
        
        public static readonly StringAtom ObjectTypeName = new StringAtom("System.Object");
        
        public static readonly StringAtom AllowedEffectAtom = new StringAtom("AllowedEffect");
        
        public static readonly StringAtom DollarAtom = new StringAtom("$");
    }
}
