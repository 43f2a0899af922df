/*
 * Rewrites one expression by trying rule patterns in a fixed order. apply binds the incoming
 * arguments under m20458 via MUtils.mmpat, and Evaluate takes the head of that variable as the
 * expression to match. Each Match method returns either a frame of bindings or
 * KStream.theEmptyStream. The first non-empty result is adjoined to the environment before the
 * branch's result is read, so that branch sees the bindings. Globals.FALSE is returned only when
 * every pattern, the fallback included, gives the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
    public class java_io_ObjectOutputStream_writeStreamHeader : ClosureAtom
    {
        
        public java_io_ObjectOutputStream_writeStreamHeader(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Evaluate receives the environment built here from args, not the closure's own env field.
        /// </summary>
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
            // MatchFirstPattern is tried before MatchSecondPattern, and this order fixes their
            // precedence; each attempt starts from an empty PairFrame, so no bindings carry over
            // from a failed attempt.
            if ((match = MatchFirstPattern(Sv_expr, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(match.getHead())));
                // z120507 is not bound by the first pattern, so it is found through the adjoined
                // environment rather than from the pattern's bindings.
                return env.lookupVariable(xxxx.z120507);
            }
            else if ((match = MatchSecondPattern(Sv_expr, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(match.getHead())));
                // The value of m20498 is applied as a function to an empty argument list, and that
                // call's result is returned.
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
        /// Ignores the expression and returns the frame unchanged, so whether the fallback branch
        /// is taken depends only on the frame passed in.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result means the expression has functor z120497; it is then treated as a
            // Compound whose cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120497)) != null)
            {
                return MatchSecondPatternArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only when there are no arguments: (z120497) succeeds, while (z120497 x)
            // yields the empty stream.
            if (exp == Compound.nil)
            {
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
            // Requires exactly one argument, and that argument must match the inner pattern; for
            // example (z120477 (m20474 a b)) passes, while (z120477) or a call with two arguments
            // fails.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return MatchInnerPattern(exp.car, cframe, env, globals);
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
            // Needs exactly two arguments: for (m20474 a b), a is bound to m20470 and b to
            // z120471; one or three arguments give the empty stream.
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
    }
}
