/*
 * Runs a single-rule dispatch. apply binds the arguments under m20458, and Evaluate reads that
 * variable's head, then tries MatchFirstRule and MatchFallback in that order, each starting from
 * an empty PairFrame. The first rule's branch adjoins the returned frame and returns the value of
 * z120507. The fallback returns nil, and Globals.FALSE comes back only if both return
 * theEmptyStream.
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
    public class java_io_ObjectStreamClass : ClosureAtom
    {
        
        public java_io_ObjectStreamClass(Environment env) : 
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
            if ((match = MatchFirstRule(Sv_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(match.getHead())));
                // z120507 is bound by neither matcher here, so its value comes from the
                // environment the empty frame was adjoined to.
                return env.lookupVariable(xxxx.z120507);
            }
            else if ((match = MatchFallback(Sv_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(match.getHead())));
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Returns the given frame without looking at the expression, so no variables are bound and
        /// the first branch's outcome rests on that frame alone.
        /// </summary>
        public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
