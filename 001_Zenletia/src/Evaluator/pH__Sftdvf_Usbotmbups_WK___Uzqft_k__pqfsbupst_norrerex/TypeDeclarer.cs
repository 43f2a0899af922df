/*
 * Registers a type constructor that takes two-element expressions, binding First and Tail, and
 * running its body installs the closures. The constructor binds TypeName to the new instance.
 * execbody first sets List to nil and Core to closure 0, then defines Apply as closure 1 and
 * Closure as closure 2.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex {
    public class TypeDeclarer : TypeConstructor {
        /// <summary>
        /// Only a length of exactly 2 matches; for example (a b) binds First to a and Tail to b.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.TailSymbol, exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines TypeName to this instance in the given environment as a side effect.
        /// </summary>
        public TypeDeclarer(Environment e, Globals g) : base(Symbols.TypeTag) {
            env = e;
            globals = g;
            type = Symbols.TypeNameSymbol;
            e.defineVariable(Symbols.TypeNameSymbol, this);
        }
        /// <summary>
        /// TypeName is declared as a type before the functor is bound to a new declarer.
        /// </summary>
        public static Flowable DeclareAndDefine(SymbolAtom functor, Environment env, Globals globals) {
            env.declareType(Symbols.TypeNameSymbol);
            return env.defineVariable(functor, new TypeDeclarer(env, globals));
        }
        /// <summary>
        /// Core's callback looks up Apply only when called, so Apply may be defined after Core.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            Flowable refs58 = DefineCoreVariables(env, globals);
            refs58.forceAllSolutions();
            env.defineVariable(Symbols.ApplySymbol, new ClosureForms(1, env, globals));
            env.defineVariable(Symbols.ClosureSymbol, new ClosureForms(2, env, globals));
        }
        /// <summary>
        /// List is forced before Core is defined.
        /// </summary>
        public Flowable DefineCoreVariables(Environment env, Globals globals) {
            Flowable result1 = env.defineVariable(Symbols.ListSymbol, Compound.nil); result1.forceAllSolutions();
            return env.defineVariable(Symbols.CoreSymbol, new ClosureForms(0, env, globals));
        }
    }
}
