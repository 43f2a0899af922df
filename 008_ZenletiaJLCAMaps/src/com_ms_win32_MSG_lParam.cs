/*
 * Implements a callable closure that binds its arguments to the pattern z118155 and checks whether
 * the head of that value is a form with functor m18176 and exactly two arguments. A match binds
 * the first argument to m18172 and the second to z118173. The body then runs m18160 on z118955 for
 * its effects and returns m18162 applied to m18178's result on m18172 plus the constant m3946. The
 * matcher shape matches com_ms_win32_MSG_hwnd, and only that constant differs. Unmatched
 * expressions fall to a no-binding matcher that gives Compound.nil, or Globals.FALSE if it too
 * gives the empty stream.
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
    public class com_ms_win32_MSG_lParam : ClosureAtom
    {
        public com_ms_win32_MSG_lParam(Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) 
        {
            Environment env = null;
            // Layers the call's arguments, bound through z118155, over the closure's captured
            // environment; every later lookup goes through this result.
            env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z118971(env, globals);
        }
        
        public Flowable z118971(Environment env, Globals globals) 
        {
            Sexp expr =  env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable e1 = null;
            Frame cframe = PairFrame.nil;
            // A non-empty result's head is the frame of matched names, which is adjoined so m18974
            // can read m18172.
            if ((e1 = z118973(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)e1.getHead());
                return m18974(env, globals);
            }
            else if ((e1 = z118975(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)e1.getHead());
                return Compound.nil;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Accepts any expression by returning the frame it is given, so the fallback path binds no
        /// names.
        /// </summary>
        public Flowable z118975(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable m18974(Environment env, Globals globals)
        {
            // forceAllSolutions evaluates all results of this call before the return value is
            // built, keeping its effects ahead of it; its results are discarded.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18178 receives the value bound to m18172, the first argument of the matched form.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m3946).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable z118973(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            // When wfeFunctorCheckExpression returns non-null, the functor is m18176, and the
            // argument list, the cdr, goes on to the arity check.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return m18972(((Compound)exp).cdr, cframe, env, globals);
            else 
                return KStream.theEmptyStream;
        }
        
        public Flowable m18972(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only exactly two arguments match; for example, (x y) binds m18172 to x and z118173
            // to y, while three arguments give the empty stream.
            if (exp.Length()==2)
            {
                // Each addBinding result is reassigned to cframe so the returned frame carries
                // both bindings.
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
