/*
 * Builds a type constructor that fills an environment with a nil List binding plus VariableClosure
 * instances with ids 0 to 3, and whose match splits a two-element expression into First and Tail
 * bindings. DefineTypeConstructor declares the type name and then binds the functor to a new
 * instance; the constructor itself also binds the type name to that instance in the same
 * environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
    public class ObjectTypeConstructor : TypeConstructor
    {
        public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(Symbols.TypeNameSymbol);
            return env.defineVariable(functor, new ObjectTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The stream from DefineConstructorBindings is forced first, so the List and Core
            // bindings are in place before the closures with ids 1 to 3 are defined.
            DefineConstructorBindings(env, globals).forceAllSolutions();
            env.defineVariable(Symbols.ApplySymbol, new VariableClosure(1, env, globals));
            env.defineVariable(Symbols.ClosureSymbol, new VariableClosure(2, env, globals));
            env.defineVariable(Symbols.ClosureSymbol, new VariableClosure(3, env, globals));
        }

        #region functions

        /// <summary>
        /// The List definition is forced at once, while the binding of Core to closure 0 is
        /// returned unforced; execbody forces it.
        /// </summary>
        public Flowable DefineConstructorBindings(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
            return env.defineVariable(Symbols.CoreSymbol, new VariableClosure(0, env, globals));
        }

        #endregion


        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Only a two-element list matches. For example, (a b) gives a frame binding First to a
            // and Tail to b. Any other length gives the empty stream, which means no match.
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
        /// The base receives z118781, and type is set to the type name symbol that this instance is
        /// then bound under in e.
        /// </summary>
        public ObjectTypeConstructor(Environment e, Globals g) : base(Symbols.z118781)
        {
            env = e;
            globals = g;
            type = Symbols.TypeNameSymbol;
            e.defineVariable(Symbols.TypeNameSymbol, this);
        }
    }
}
