/*
 * Matches the same functor z112777 and the same two-argument shape as the dwOEMVersion class, with
 * the same bindings and clause order. apply binds the arguments through MUtils.mmpat, and z117677
 * takes the subject from that binding. z117679 with m17678 binds z112773 and m12774 before m17680
 * runs in the extended environment. Otherwise m17682 returns its frame untouched, which leads to
 * the nil list. The body differs from that class only in appending the constant z117681.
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
    public class com_ms_win32_MIDISTRMBUFFVER_dwVersion : ClosureAtom
    {
        public com_ms_win32_MIDISTRMBUFFVER_dwVersion(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment eargs = null;
            eargs = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return z117677(eargs, globals);
        }
        public Flowable z117677(Environment env, Globals globals)
        {
            Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable prem = null;
            Frame cframe = PairFrame.nil;
            // A result other than the empty stream counts as a match, and its head is the frame to
            // adjoin.
            if ((prem = z117679(subject, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Without this adjoin, m17680 could not look up the values bound from the subject.
                env = env.adjoin((Frame)prem.getHead());
                return m17680(env, globals);
            }
            else if ((prem = m17682(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)prem.getHead());
                return Compound.nil;
            }
            // Returned only when both the functor clause and the fallback report the empty stream.
            return Globals.FALSE;
        }
        public Flowable m17682(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m17680(Environment env, Globals globals)
        {
            // Forces all solutions of z112761 on a list holding m17650's value before the result
            // is built; only its effects are kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17650).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Applies z112779 to the first matched argument, then passes that result, followed by
            // the constant z117681, to z112763, whose result is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117681.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable z117679(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor check fails with null for any other head, and the argument list is never
            // examined.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return m17678(((Compound)exp).cdr, cframe, env, globals);

            else return KStream.theEmptyStream;

        }
        public Flowable m17678(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. (H p q) binds z112773 to p and m12774 to q,
            // while (H p) fails with the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, ((Flowable)exp.car)));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)exp.car)));
                exp = (Compound)exp.cdr;
                return cframe;
            }

            else return KStream.theEmptyStream;

        }
    }
}
