/*
 * Implements three closures chosen by an id: each checks the argument list it is given, extends
 * its captured environment with the resulting bindings and builds its result by looking up and
 * applying functions bound in that environment. Id 2 needs exactly one argument and binds it to
 * Head. Ids 0 and 1 need an empty argument list. When the check fails, apply's second argument
 * decides whether the empty stream, that symbol or an exception comes back. ifmethod is the
 * numbered callback that BindEachArgument hands to ifinternalfunction.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex {
    public class ClosureForms : ClosureAtom {
        /// <summary>
        /// Label 2079 reads the current List value; label 2080 replaces it. Any other label returns
        /// null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable ret = null;
            switch (label) {
                case 2079: ret = env.lookupVariable(Symbols.ListSymbol); break;
                // The Apply binding is looked up at call time, so it must be defined by the time
                // this label runs.
                case 2080: ret = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals)); break;
            }
            return ret;
        }
        /// <summary>
        /// For a one-element list such as (5), returns a frame binding Head to 5. For nil, or for
        /// two or more elements such as (5 6), returns the empty stream.
        /// </summary>
        public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                frame = frame.addBinding(new Binding(Symbols.HeadSymbol, exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Argument lists are chained onto Compound.nil with cross and Compound.consFunc. Read from
        /// the inside out: Rest gets the values of First and Tail, Zip gets First and that result,
        /// and Map gets Product and the Zip result.
        /// </summary>
        public Flowable BuildPairs(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.MapSymbol).apply(
                env.lookupVariable(Symbols.ProductSymbol).cross(Compound.consFunc,
                    env.lookupVariable(Symbols.ZipSymbol).apply(
                        env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc,
                            env.lookupVariable(Symbols.RestSymbol).apply(
                                env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc,
                                    env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)),
                                null, globals).cross(Compound.consFunc, Compound.nil)),
                        null, globals).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }
        /// <summary>
        /// First and Tail are the names TypeDeclarer.match binds when it gets a two-element
        /// expression.
        /// </summary>
        public Flowable BuildSingleList(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.PairSymbol).apply(
                env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc,
                    env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }
        /// <summary>
        /// The labels 2080 and 2079 match the cases in ifmethod above.
        /// </summary>
        public Flowable BindEachArgument(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.FlatMapSymbol).apply(
                env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil),
                null, globals).flatmap(new ifinternalfunction(2080, 2079, this, env, globals));
        }
        /// <summary>
        /// Each case keeps the failure marker in pattern, and it is tested after the switch. An id
        /// other than 0, 1 or 2 leaves pattern and result null, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable pattern = null;
            switch (closureid) {
                case 2: pattern = MatchSingleBinding(args, env, globals);
                    if (pattern != KStream.theEmptyStream) {
                        result = (BuildPairs(env.adjoin((Frame)pattern.getHead()), globals));
                    }
                    break;
                case 1:
                    if (args == Compound.nil) {
                        pattern = PairFrame.nil;
                        result = (BuildSingleList(env.adjoin((Frame)pattern.getHead()), globals));
                    }
                    else pattern = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil) {
                        pattern = PairFrame.nil;
                        result = (BindEachArgument(env.adjoin((Frame)pattern.getHead()), globals));
                    }
                    else pattern = KStream.theEmptyStream;
                    break;
            }
            // EmptyMarkSymbol gives an empty stream and any other symbol is returned as is.
            // Anything else, null included, throws with its text.
            if (pattern == KStream.theEmptyStream)
                if (exp == Symbols.EmptyMarkSymbol)
                    return KStream.theEmptyStream;
                else {
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            return result;
        }
        /// <summary>
        /// Picks the case in apply; it is set only by the constructor.
        /// </summary>
        private int closureid = 0;
        public ClosureForms(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
    }
}
