/*
 * Builds a type constructor whose body fills an environment with a nil List binding plus
 * ReferenceClosure instances with ids 0 to 3, and whose match splits a two-element expression into
 * First and Tail bindings. DefineReferenceConstructor declares the type name and then binds the
 * functor to a new instance, which its constructor also binds under the type name.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
    public class ReferenceTypeConstructor : TypeConstructor
    {
        public static Flowable DefineReferenceConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(Symbols.TypeNameSymbol);
            return env.defineVariable(functor, new ReferenceTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Forcing this stream first puts the List and Core bindings in place before the
            // closures with ids 1 to 3 are defined.
            DefineReferenceBindings(env, globals).forceAllSolutions();
            env.defineVariable(Symbols.ApplySymbol, new ReferenceClosure(1, env, globals));
            env.defineVariable(Symbols.ClosureSymbol, new ReferenceClosure(2, env, globals));
            env.defineVariable(Symbols.ClosureSymbol, new ReferenceClosure(3, env, globals));
        }

        #region functions

        /// <summary>
        /// List is defined as nil and forced at once. The binding of Core to closure 0 is returned
        /// unforced, and execbody forces it.
        /// </summary>
        public Flowable DefineReferenceBindings(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
            return env.defineVariable(Symbols.CoreSymbol, new ReferenceClosure(0, env, globals));
        }

        #endregion


        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Only two elements match. For example, (p q) binds First to p and Tail to q. One
            // element, or three or more, gives the empty stream.
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.TailSymbol, exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The base gets z118763, and type becomes the type name symbol, under which this instance
        /// is then defined in e.
        /// </summary>
        public ReferenceTypeConstructor(Environment e, Globals g) : base(Symbols.z118763)
        {
            env = e;
            globals = g;
            type = Symbols.TypeNameSymbol;
            e.defineVariable(Symbols.TypeNameSymbol, this);
        }
    }
}
