/*
 * Uses the same ordered pattern dispatch as the other rule classes, but the first pattern has a
 * trailing argument that is matched through a stream continuation. apply stores the arguments
 * under m20458, and Evaluate tries MatchFirstPattern, then MatchSecondPattern, then MatchFallback,
 * adjoining the first non-empty frame before reading the result. In the first pattern,
 * MatchInnerPattern matches the first argument, and its result stream is flatmapped through a
 * GenericInternalFunction. That function calls back into call with label 0, which resumes at
 * MatchRemainingArguments with the frame built so far. Both patterns bind their last argument to
 * z120529.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
    public class java_io_ObjectOutputStream_writeUTF : ClosureAtom
    {
        
        public java_io_ObjectOutputStream_writeUTF(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment current = null;
            current = MUtils.mmpat(xxxx.m20458, args, env);
            return Evaluate(current, globals);
        }
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp Sv_expr = @env.lookupVariable(xxxx.m20458).getHead();
            Flowable match = null;
            Frame emptyFrame = PairFrame.nil;
            // Each attempt starts from an empty frame, and the first branch that does not return
            // theEmptyStream wins, so the order of these tests sets precedence.
            if ((match = MatchFirstPattern(Sv_expr, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the head frame of the match stream is adjoined; any later frames in that
                // stream are not used.
                env = env.adjoin(((Frame)(match.getHead())));
                return env.lookupVariable(xxxx.z120507);
            }
            else if ((match = MatchSecondPattern(Sv_expr, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(match.getHead())));
                // After adjoining, m20498 is looked up and applied to an empty argument list.
                return env.lookupVariable(xxxx.m20498).apply(Compound.nil, null, globals);
            }
            else if ((match = MatchFallback(Sv_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(match.getHead())));
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns the given frame without inspecting expr, so the fallback adds no bindings.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120497)) != null)
            {
                return MatchSecondPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches (z120497 x): exactly one argument, bound to z120529; zero or two arguments
            // fail.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(xxxx.z120529, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120477)) != null)
            {
                return MatchFirstPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only non-empty argument lists go on. The first argument goes to MatchInnerPattern,
            // and the rest is captured in the state array {exp.cdr, env, globals} so that call can
            // finish the match later.
            if (exp != Compound.nil)
            {
                Flowable em = MatchInnerPattern(exp.car, cframe, env, globals);
                // flatmap passes each frame from the inner match to call with label 0 as its arg,
                // continuing the match over the remaining arguments.
                return em.flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remainder must be exactly one element; for (z120477 (m20474 a b) c), c is bound
            // to z120529 on top of the inner bindings for a and b.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(xxxx.z120529, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m20474)) != null)
            {
                return MatchInnerPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchInnerPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (m20474 a b), a goes to m20470 and b to z120471; any other length gives the
            // empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m20470, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z120471, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation dispatcher for the flatmap above. Label 0 unpacks state in the order it was
        /// packed (remaining arguments, environment, globals) and casts arg to the frame built so
        /// far. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Flowable returnValue_ = null;
            switch (label)
            {
                case 0:
                    {
                        returnValue_ = MatchRemainingArguments(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                    }
            }
            return returnValue_;
        }
    }
}
