/*
 * Uses the same two-step dispatch as java_io_ObjectStreamClass, but the first rule's result is a
 * call. After adjoining the frame, the value bound to m24404 is applied with an empty argument
 * list, and that call's result is returned. apply binds the arguments under m20458 via
 * MUtils.mmpat, and Evaluate reads the head of that variable. The fallback returns nil, and
 * Globals.FALSE comes back only when both matchers return theEmptyStream.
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
    public class java_io_ObjectStreamClass_BlackHoleOutputStream : ClosureAtom
    {
        
        public java_io_ObjectStreamClass_BlackHoleOutputStream(Environment env) : 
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
                // The call gets Compound.nil as its argument list and null for exp; only globals
                // is passed through from this evaluation.
                return env.lookupVariable(xxxx.m24404).apply(Compound.nil, null, globals);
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
        /// Does not inspect expr and returns the frame passed in as the match, so no bindings are
        /// added before m24404 is looked up.
        /// </summary>
        public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
