/*
 * Implements a closure whose behaviour is picked by an integer id. Id 0 expands through FlatMap,
 * id 1 through Pair, and id 2 through Map, Product, Zip and Step. Each of these bindings is looked
 * up in the closure's captured environment, extended with a new frame. When the arguments don't
 * fit, apply falls back on the incoming expression instead of expanding.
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
    
    public class EvaluatorClosure : ClosureAtom
    {
        /// <summary>
        /// Dispatches on a label. Label 2076 rebinds the List symbol to the result of applying the
        /// Apply binding to no arguments, and label 2075 reads the List binding back. Any other
        /// label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 2076 : 
                    result = env.setVariable(TypeOperators.Symbols.ListSymbol, env.lookupVariable(TypeOperators.Symbols.ApplySymbol).apply(Compound.nil, null, globals));
                    break;
                case 2075 : 
                    result = env.lookupVariable(TypeOperators.Symbols.ListSymbol);
                    break;
                default: 
                    break;
                
            }
            return result;
        }
        
        /// <summary>
        /// Succeeds only for a one-element list. For (x) it returns a frame binding the Head symbol
        /// to x. Nil, (x y) and longer lists give the empty stream, which apply treats as a failed
        /// match.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(TypeOperators.Symbols.HeadSymbol, exp.car));
                return(frame);
            }
            else
                return(KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Evaluates from the innermost call outwards: Step is applied to (First Tail), Zip to
        /// First and that result, and Map to Product and the Zip result. Each argument list is
        /// built by crossing values with Compound.consFunc onto Compound.nil.
        /// </summary>
        public Flowable ExpandSequence(Environment env, Globals globals)
        {
            return env.lookupVariable(TypeOperators.Symbols.MapSymbol).apply(env.lookupVariable(TypeOperators.Symbols.ProductSymbol).cross(Compound.consFunc, env.lookupVariable(TypeOperators.Symbols.ZipSymbol).apply(env.lookupVariable(TypeOperators.Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(TypeOperators.Symbols.StepSymbol).apply(env.lookupVariable(TypeOperators.Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(TypeOperators.Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Applies the Pair binding to the argument list (First Tail), with both values looked up
        /// in env.
        /// </summary>
        public Flowable ExpandPairs(Environment env, Globals globals)
        {
            return env.lookupVariable(TypeOperators.Symbols.PairSymbol).apply(env.lookupVariable(TypeOperators.Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(TypeOperators.Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Applies FlatMap to a list holding the current List binding. It then flat-maps the result
        /// through ifinternalfunction with labels 2076 and 2075 and this closure, which are the
        /// labels ifmethod handles.
        /// </summary>
        public Flowable ExpandEach(Environment env, Globals globals)
        {
            return env.lookupVariable(TypeOperators.Symbols.FlatMapSymbol).apply(env.lookupVariable(TypeOperators.Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2076, 2075, this, env, globals));
        }

        /// <summary>
        /// Selects the branch taken in apply and is set only by the constructor.
        /// </summary>
        private int closureid = 0;
        
        public EvaluatorClosure(int cid, Environment env, Globals globals)
             : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// The env adjoined here is the one captured by the base class at construction, not the
        /// caller's. Each expansion therefore sees the definitions visible where the closure was
        /// built, plus the new frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid)
            {
                
                case 0: 
                    if (args == Compound.nil) {
                        // An empty PairFrame is adjoined so the expansion runs in a fresh scope
                        // that adds no bindings.
                        frame = PairFrame.nil;
                        result = ExpandEach(env.adjoin((Frame) frame.getHead()), globals);
                    }
                    else
                        frame = KStream.theEmptyStream;
                    break;
                
                case 1: 
                    if (args == Compound.nil) {
                        frame = PairFrame.nil;
                        result = ExpandPairs(env.adjoin((Frame) frame.getHead()), globals);
                    }
                    else
                        frame = KStream.theEmptyStream;
                    break;
                
                case 2: 
                    frame = BindSingleArgument(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                        result = ExpandSequence(env.adjoin((Frame) frame.getHead()), globals);
                    break;
                
                default: 
                    break;
                
            }
            // Reached when the arguments did not match. The empty-mark symbol yields the empty
            // stream, and any other symbol is returned unchanged. Anything else raises
            // UnknownErrorException carrying the expression's text, or a fixed message when the
            // expression is null.
            if (frame == KStream.theEmptyStream)
                if (exp == TypeOperators.Symbols.EmptyMarkSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
            return result;
        }
    }
}
