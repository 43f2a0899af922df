/*
 * Implements a callable closure that binds its arguments to the pattern z118155 and checks whether
 * the head of that value is a form with functor m18176 and exactly two arguments. On a match, the
 * first argument is bound to m18172 and the second to z118173. The body then runs m18160 on
 * z118955 for its effects and returns m18162 applied to m18178's result on m18172 and the constant
 * m4974. Any other expression falls to a matcher that accepts it without bindings, giving
 * Compound.nil. Globals.FALSE is returned only if both matchers yield the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MSG_hwnd : ClosureAtom
    {
        public com_ms_win32_MSG_hwnd(Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // The environment built here from the call's args and the captured scope is what the
            // dispatch method and the rule body read from.
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return m18962(env, globals);
        }
        
        public Flowable m18962(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable e1 = null;
            Frame cframe = PairFrame.nil;
            // On success, the head of the returned stream is the frame holding m18172 and z118173,
            // and it is adjoined so z118965 can look them up.
            if ((e1 = m18964(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)e1.getHead());
                return z118965(env, globals);
            }
            else
                if ((e1 = m18966(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)e1.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts any expression by returning its frame unchanged, so nothing new is bound on this
        /// path.
        /// </summary>
        public Flowable m18966(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable z118965(Environment env, Globals globals)
        {
            // forceAllSolutions evaluates all results of this call before the return value is
            // built, keeping its effects ahead of it; its results are discarded.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The value bound to m18172, the form's first argument, is what m18178 receives.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m4974).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable m18964(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression means the functor equals m18176,
            // and matching continues on the cdr, which is the argument list without the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return z118963(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable z118963(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Arity is checked before binding; for example, arguments (a b) bind m18172 to a and
            // z118173 to b, while (a) or (a b c) give the empty stream and send dispatch to the
            // fallback.
            if (exp.Length()==2)
            {
                // addBinding's result is reassigned to cframe so each new binding is kept for the
                // next step and for the frame returned.
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
                exp = exp .cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
                exp = exp .cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
