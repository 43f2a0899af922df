/*
 * Follows the same match-and-rewrite flow as the nmhdr closure. The argument list is bound to
 * z118155, and its head is checked for the functor m18176 with exactly two arguments, which are
 * then bound to m18172 and z118173. On a match, rewriteField makes the same three m18160 calls for
 * effect. It then returns an m18162 call whose second list item is the constant m19594 instead of
 * m4192. If the match fails, the matchDefault path or Globals.FALSE decides the result.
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
    public class com_ms_win32_NMDATETIMESTRING_pszUserString : ClosureAtom
    {
        public com_ms_win32_NMDATETIMESTRING_pszUserString(Environment env)
            :
            base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // The environment from mmpat holds z118155 and nothing else from this call. dispatch
            // depends on that binding.
            Environment matched = null; matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return dispatch(matched, globals);
        }
        public Flowable dispatch(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame cframe;
            cframe = PairFrame.nil;
            // The first branch yields the rewrite. The second yields Compound.nil with an empty
            // frame, and the last yields Globals.FALSE. Only the first branch reads the bound
            // arguments.
            if ((result = matchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)result.getHead()); return rewriteField(env, globals); }
            else if ((result = matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)result.getHead()); return Compound.nil; }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression and hands back the frame it received, which from dispatch is
        /// always PairFrame.nil.
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable rewriteField(Environment env, Globals globals)
        {
            // The calls run in the order m19556, m19306, m19394. Each one's solutions are forced
            // and then thrown away, so changing the order changes the order of their effects.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19556).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // For example, if the matched expression's first argument is bound as m18172, the
            // returned call is m18162 applied to the list (m18178 result for that argument,
            // m19594). The second argument, z118173, is bound but not read here.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19594.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr;
            // A non-null return means the expression has the m18176 functor. The cdr after the
            // functor is the argument list checked below.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return bindArguments(((Compound)expr).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length must be exactly 2. Shorter or longer lists return the empty stream, and
            // dispatch moves to matchDefault.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
                exp = exp.cdr;
                // After the first cdr, exp.car is the second argument. The final cdr leaves exp at
                // the end of the list and is not read again.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
