/*
 * Installs a type constructor and the evaluator's primitives in an environment.
 * DeclareTypeVariable declares the type name and binds the given functor to a new TypeDeclaration,
 * whose constructor also binds the type-name symbol to itself. execbody binds List to nil, Core to
 * closure 0, Apply to closure 1 and Closure to closure 2. match splits two-element lists into the
 * First and Tail bindings that closures 1 and 2 look up.
 */
namespace Zenletia.Evaluator
{
    using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
    using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
    
    public class TypeDeclaration : TypeConstructor
    {
        public static Flowable DeclareTypeVariable(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(TypeOperators.Symbols.TypeNameSymbol);
            return env.defineVariable(functor, new TypeDeclaration(env, globals));
        }
        
        public override void  execbody(Environment env, Globals globals)
        {
            // The constructor variables are forced before the primitives are defined, so List
            // already holds nil when Apply and Closure are bound.
            DefineConstructorVariable(env, globals).forceAllSolutions();
            //Build-in Primitive definitions.
            env.defineVariable(TypeOperators.Symbols.ApplySymbol, new EvaluatorClosure(1, env, globals));
            env.defineVariable(TypeOperators.Symbols.ClosureSymbol, new EvaluatorClosure(2, env, globals));
        }
        
        public Flowable DefineConstructorVariable(Environment env, Globals globals)
        {
            env.defineVariable(TypeOperators.Symbols.ListSymbol, Compound.nil).forceAllSolutions();
            return env.defineVariable(TypeOperators.Symbols.CoreSymbol, new EvaluatorClosure(0, env, globals));
        }
        
        /// <summary>
        /// Succeeds only for exactly two elements. For example, (a b) gives a frame with First
        /// bound to a and Tail bound to b. Any other length returns the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (exp.Length() == 2) {
              frame = frame.addBinding(new Binding(TypeOperators.Symbols.FirstSymbol, exp.car));
              exp = exp.cdr;
              frame = frame.addBinding(new Binding(TypeOperators.Symbols.TailSymbol, exp.car));
              exp = exp.cdr;
              return(frame);
            }
            else
              return(KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Stores e and g in the inherited fields and binds the type-name symbol in e to this
        /// instance. The declaration can therefore be reached by that symbol as well as by the
        /// functor that DeclareTypeVariable defines.
        /// </summary>
        public TypeDeclaration(Environment e, Globals g)
             : base(TypeOperators.Symbols.ConstructorNameSymbol)
        {
            env = e;
            globals = g;
            type = TypeOperators.Symbols.TypeNameSymbol;
            e.defineVariable(TypeOperators.Symbols.TypeNameSymbol, this);
        }
    }
}
