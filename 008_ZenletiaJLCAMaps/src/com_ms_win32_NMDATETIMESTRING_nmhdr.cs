/*
 * A closure that rewrites one form of expression. apply matches its arguments against the pattern
 * variable z118155 and passes the resulting environment to dispatch. dispatch takes the head of
 * that variable's value and uses matchPattern and bindArguments to check for the functor m18176
 * with exactly two arguments. If it matches, the two arguments are bound and adjoined to the
 * environment, and rewriteField builds the result. If not, dispatch tries matchDefault and finally
 * returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_NMDATETIMESTRING_nmhdr : ClosureAtom
    {
        public com_ms_win32_NMDATETIMESTRING_nmhdr(Environment env)
            :
            base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // MUtils.mmpat binds the incoming argument list to z118155 in a new environment built
            // over the closure's own env. dispatch reads that binding back, so the two calls must
            // stay in this order.
            Environment matched = null; matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return dispatch(matched, globals);
        }
        public Flowable dispatch(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame cframe;
            cframe = PairFrame.nil;
            // The frame in the head of the result is adjoined before rewriteField runs, because
            // rewriteField reads m18172 and the other names through lookupVariable on this
            // environment.
            if ((result = matchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)result.getHead()); return rewriteField(env, globals); }
            else if ((result = matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)result.getHead()); return Compound.nil; }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the frame it is given unchanged and never fails on its own. dispatch passes it
        /// PairFrame.nil, so this fallback adds no bindings and yields Compound.nil.
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable rewriteField(Environment env, Globals globals)
        {
            // Each of these three calls applies the m18160 function to a list built with cross
            // from a single looked-up value. forceAllSolutions runs each call fully and its result
            // is discarded, so only the effects count, in the order m19556, m19306, m19394.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19556).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // The result is m18162 applied to a list of two items: m18178 applied to the first
            // bound argument (m18172), followed by the constant m4192 from xxxxx.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m4192.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            // wfeFunctorCheckExpression returns null when the functor is not m18176. In that case
            // the empty stream tells dispatch to try its fallback.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return bindArguments(((Compound)expr).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only exactly two arguments match. Any other count, including zero, returns the empty
            // stream, so dispatch falls through.
            if (exp.Length() == 2)
            {
                // The first argument is bound to m18172 and the second to z118173. Each addBinding
                // result is reassigned, so both bindings end up in the returned frame.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
