/*
 * Runs one of four rule bodies, chosen by the closure id given to the constructor. apply first
 * matches the argument list against that rule's pattern, which yields either a binding Frame or
 * KStream.theEmptyStream. On a match, the frame is adjoined to the captured environment and the
 * matching body runs. Each body forces a debug write, then returns the Flowable from a final call.
 * On no match, apply falls back to the exp argument, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures5{
    public class RuleClosure4: ClosureAtom{
        
        
        /// <summary>
        /// Rule body for id 3, which takes no arguments. forceAllSolutions evaluates the first
        /// debug write eagerly, because its result is thrown away and would otherwise not be
        /// produced.
        /// </summary>
        public Flowable RunSetup(Environment env, Globals globals){
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).
                apply(((Sexp)QueryAtoms.GetMainModuleName).
                cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Nests the calls from the inside out: GetProject on an empty list, GetStartupModule
            // on that result, and WriteDebug on its result. Each argument list is built as
            // value.cross(consFunc, nil).
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetStartupModuleSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetProjectSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        /// <summary>
        /// Pattern for id 2. A list of exactly three terms binds them in order, so (a b c) gives
        /// StNameSymbol=a, NewNameSymbol=b and TypeNameSymbol=c.
        /// </summary>
        public Flowable BindThreeTerms(Compound exp, Environment env, Globals globals){
            Frame newenv = PairFrame.nil;
            if(exp.Length() == 3){
                newenv = newenv.addBinding(new Binding(SymbolTableAtoms.StNameSymbol, exp.car));
                exp = exp.cdr;
                newenv = newenv.addBinding(new Binding(SymbolTableAtoms.NewNameSymbol, exp.car));
                exp = exp.cdr;
                newenv = newenv.addBinding(new Binding(SymbolTableAtoms.TypeNameSymbol, exp.car));
                exp = exp.cdr;
                return newenv;
            }
            // Lists of any other length, including the empty list, give the empty stream, which
            // apply treats as no match.
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Reads the three names that BindThreeTerms bound, so it relies on being run with that
        /// frame adjoined.
        /// </summary>
        public Flowable AssertTriple(Environment env, Globals globals){
            // Writes the message and the three names with SpaceString between them, joined by
            // StringAppend, and forces the write.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).
                apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).
                apply(((Sexp)QueryAtoms.InitAnonymousClassMessage).
                cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.StNameSymbol).
                cross(Compound.consFunc, ((Sexp)QueryAtoms.SpaceString).
                cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NewNameSymbol).
                cross(Compound.consFunc, ((Sexp)QueryAtoms.SpaceString).
                cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.TypeNameSymbol).
                cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Passes StManager and the three bound names, in binding order, to InitAnonymousClass,
            // then returns the debug write of its result.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).
                apply(env.lookupVariable(SymbolTableAtoms.InitAnonymousClassSymbol).
                apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).
                cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.StNameSymbol).
                cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NewNameSymbol).
                cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.TypeNameSymbol).
                cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        public Flowable MatchSingleSymbol(Compound exp, Environment env, Globals globals){
            Frame newenv = PairFrame.nil;
            // The nil test comes first so that car and cdr are never read from an empty list. A
            // match requires a one-element list whose element is equalp to QueryAtoms.ZeroInteger.
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)QueryAtoms.ZeroInteger))){
                // Matches with an empty frame, so the body runs with no new bindings.
                return newenv;
            }
            return KStream.theEmptyStream;
        }
        public Flowable QueryEmpty(Environment env, Globals globals){
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).
                apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).
                apply(((Sexp)QueryAtoms.GetOriginalParamTypesZeroQuery).
                cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns Segment applied to an empty argument list.
            return env.lookupVariable(SymbolTableAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Same pattern as MatchSingleSymbol, used for id 0. Only the body that follows differs.
        /// </summary>
        public Flowable MatchSingleSymbolAlt(Compound exp, Environment env, Globals globals){
            Frame newenv = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(((Sexp)QueryAtoms.ZeroInteger))){
                return newenv;
            }
            return KStream.theEmptyStream;
        }
        public Flowable QueryEmptyAlt(Environment env, Globals globals){
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).
                apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).
                apply(((Sexp)QueryAtoms.GetRefParamsZeroQuery).
                cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Chooses the case in apply. It is set once, by the constructor.
        /// </summary>
        private int closureid = 0;
        
        public RuleClosure4(int cid, Environment env, Globals globals): base(env) => closureid = cid;
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Flowable ret=null, newenv=null;
            switch(closureid){
                // Id 3 matches only an empty argument list and runs RunSetup on an empty frame.
                case 3: if(args == Compound.nil){ newenv = PairFrame.nil; ret = RunSetup(env.adjoin((Frame)newenv.getHead()), globals); } else newenv = KStream.theEmptyStream; break;
                case 2: newenv = BindThreeTerms(args, env, globals); if(newenv!=KStream.theEmptyStream){ ret = AssertTriple(env.adjoin((Frame)newenv.getHead()), globals); } break;
                case 1: newenv = MatchSingleSymbol(args, env, globals); if(newenv!=KStream.theEmptyStream){ ret = QueryEmpty(env.adjoin((Frame)newenv.getHead()), globals); } break;
                case 0: newenv = MatchSingleSymbolAlt(args, env, globals); if(newenv!=KStream.theEmptyStream){ ret = QueryEmptyAlt(env.adjoin((Frame)newenv.getHead()), globals); } break;
            }
            // On no match, exp decides the result. CallXOperatorSymbol gives the empty stream, any
            // other SymbolAtom is returned itself, and anything else throws. A null exp gives the
            // message "Out of the language".
            if(newenv == KStream.theEmptyStream)
                if(exp == SymbolTableAtoms.CallXOperatorSymbol) ret = KStream.theEmptyStream;
                else if(exp is SymbolAtom) ret = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return ret;
        }
    }
}
