/*
 * Matches the call's arguments against three clause shapes and runs the comparison thunk chosen by
 * the first shape that fits. The clauses are tried in order, and each starts from an empty frame.
 * A CompPos form whose first argument is an XtrPos pair, followed by exactly two more arguments,
 * binds ExtractFirst, ExtractSecond, Probe1 and Probe2 and then runs PosCompareThunk. A CompEq
 * form with exactly two arguments binds Probe1 and Probe2 and then runs EqCompareThunk. The XtrPos
 * step passes the remaining CompPos arguments to call through a flatmap continuation labelled 0; a
 * fallback clause that binds nothing yields the empty compound, and FALSE is returned only when
 * every clause is rejected.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    public class com_ms_fx_SortByPos_compare : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// apply matches each call's arguments into this.env, and the base constructor receives
        /// that environment here.
        /// </summary>
        public com_ms_fx_SortByPos_compare(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // The environment mmpat returns, with the argument compound bound to Args, is the only
            // one z14799 sees; every clause matcher reads Args from it.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.MapSymbols.Table.Args, args, this.env);
            return z14799(env, globals);
        }
        
        /// <summary>
        /// Takes the head of the Args binding, which is the single expression all three clauses
        /// inspect, and tries the clauses in source order. The first matcher that does not return
        /// the empty stream wins, so a CompPos form never reaches the CompEq test. Each clause is
        /// given its own PairFrame.nil start frame rather than sharing one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14799(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sym__var__auto__1 = env.lookupVariable(Zenletia.JLCA.Maps.MapSymbols.Table.Args).getHead();
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__var__auto__1;
            
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sym__var__auto__2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__var__auto__2;
            
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sym__var__auto__3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__var__auto__3;
            
            
            // Clause 1 matches (CompPos (XtrPos first second) p1 p2); the head of the returned
            // stream is the frame holding those four bindings.
            if ((result__var__auto__1 = m4804(sym__var__auto__1, sym__var__auto__2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the matched frame puts the clause's bindings into the environment that
                // is used for the thunk lookup.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result__var__auto__1.getHead())));
                
                // PosCompareThunk is looked up in that extended environment and applied with an
                // empty argument list and a null expression; whatever it returns is the result of
                // this call.
                return env.lookupVariable(Zenletia.JLCA.Maps.MapSymbols.Table.PosCompareThunk).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                
            }
            
            else if ((result__var__auto__2 = m4806(sym__var__auto__1, sym__var__auto__3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Clause 2 runs only when clause 1 failed; it matches (CompEq p1 p2) with exactly
                // two arguments and binds Probe1 and Probe2 in a fresh frame.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result__var__auto__2.getHead())));
                
                // EqCompareThunk is run the same way as PosCompareThunk above, with no arguments,
                // and its result is returned directly.
                return env.lookupVariable(Zenletia.JLCA.Maps.MapSymbols.Table.EqCompareThunk).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                
            }
            
            else if ((result__var__auto__3 = z14807(sym__var__auto__1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Clause 3 binds nothing, because its matcher hands back the empty start frame;
                // when that frame is accepted, the caller receives the empty compound.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result__var__auto__3.getHead())));
                
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                
            }
            
            else
            {
                // FALSE is reached only when all three matchers report the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            
        }
        
        /// <summary>
        /// Accepts any expression without inspecting it and returns the start frame unchanged; it
        /// is the catch-all tested after the CompPos and CompEq shapes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14807(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe);
        }
        
        /// <summary>
        /// Tests whether exp is a compound headed by the CompEq functor. A non-null check result is
        /// treated as that compound, and its cdr (the arguments after the functor) goes to z14805.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4806(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeCheck__var__auto__1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.MapSymbols.Table.CompEq)));
            
            
            if ((object)(wfeCheck__var__auto__1) != (null))
            {
                return z14805((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(wfeCheck__var__auto__1)).cdr), cframe, env, globals);
                
            }
            
            else
            {
                // The empty stream is the no-match signal that z14799 compares against.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14805(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two arguments are required. (CompEq a b) binds Probe1 = a and Probe2 = b,
            // while (CompEq a) or (CompEq a b c) falls through to the empty stream.
            if (exp.Length() == 2)
            {
                // Each addBinding result is reassigned to cframe, so the returned frame carries
                // both bindings, with the first argument as Probe1.
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.MapSymbols.Table.Probe1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.MapSymbols.Table.Probe2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                exp = exp.cdr;
                
                return (cframe);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
        }
        
        /// <summary>
        /// Applies the same functor test as m4806, but for CompPos; the arguments after CompPos go
        /// to z14803.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4804(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeCheck__var__auto__2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.MapSymbols.Table.CompPos)));
            
            if ((object)(wfeCheck__var__auto__2) != (null))
            {
                return z14803((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(wfeCheck__var__auto__2)).cdr), cframe, env, globals);
                
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14803(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty argument list cannot match, since the first argument must be an XtrPos
            // form.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                
                // The first argument is matched as (XtrPos first second), producing a stream of
                // frames with ExtractFirst and ExtractSecond bound.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tofm__var__auto__1 = m4802((exp.car), cframe, env, globals);
                int tofm__var__auto__2;
                // flatmap feeds each frame from that stream to call with label 0, and the state
                // array carries the remaining arguments, env and globals in the slot order that
                // call reads. For example, with (CompPos (XtrPos x y) a b) the XtrPos step binds x
                // and y, then m4800 receives (a b) plus that frame and adds Probe1 = a and Probe2
                // = b.
                return tofm__var__auto__1.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, tofm__var__auto__2 = 0, new object[] {
                    exp.cdr,
                    env,
                    globals}))));
                
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
        }
        
        /// <summary>
        /// Continuation for the CompPos clause. Unlike in z14805, cframe arrives already holding
        /// the XtrPos bindings, so Probe1 and Probe2 are added on top of them; exactly two
        /// remaining arguments are required, otherwise the empty stream ends the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4800(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.MapSymbols.Table.Probe1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.MapSymbols.Table.Probe2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                exp = exp.cdr;
                
                return (cframe);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
        }
        
        /// <summary>
        /// Tests for an XtrPos-headed compound and passes its arguments to z14801; anything else
        /// gives the empty stream, which makes the whole CompPos clause fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4802(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeCheck__var__auto__3 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.MapSymbols.Table.XtrPos)));
            
            if ((object)(wfeCheck__var__auto__3) != (null))
            {
                return z14801((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(wfeCheck__var__auto__3)).cdr), cframe, env, globals);
                
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14801(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (XtrPos a b) binds ExtractFirst = a and ExtractSecond = b; any other argument count
            // yields no frame.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.MapSymbols.Table.ExtractFirst, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.MapSymbols.Table.ExtractSecond, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                exp = exp.cdr;
                
                return (cframe);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
        }
        
        /// <summary>
        /// Re-entry point for the flatmap continuation built in z14803: label selects the step, and
        /// arg is the frame produced by the XtrPos match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            switch (label)
            {
                case 0:
                    // state[0] holds the CompPos arguments left after the XtrPos form, state[1]
                    // the environment and state[2] the globals, matching the array built in
                    // z14803. Label 0 must stay in step with the value passed there.
                    res = m4800(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                default:
                    //will never happen
                    res = null;
                    break;
            }
            return res;
        }
    }
}
