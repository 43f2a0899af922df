/*
 * Evaluates a two-clause pattern-matching closure. apply binds the incoming arguments to a
 * variable through MUtils.mmpat, and z117687 takes the head of that binding as the subject and
 * tries the clauses in order. The first clause, z117689 with m17688, accepts only a compound
 * headed by the functor z112789 with exactly one argument, binds that argument in a fresh frame
 * and runs m17690 in the extended environment. The second clause, z117691, returns the frame it is
 * given without looking at the subject, and a success there yields the nil list.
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
    public class com_ms_win32_MIDISTRMBUFFVER_MIDISTRMBUFFVER : ClosureAtom
    {
        public com_ms_win32_MIDISTRMBUFFVER_MIDISTRMBUFFVER(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment eargs = null;
            eargs = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return z117687(eargs, globals);
        }
        public Flowable z117687(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched against the clauses.
            Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable prem = null;
            Frame cframe = PairFrame.nil;
            // The empty stream is the failure marker, so a clause succeeds when it returns
            // anything else, and the head of that result is used as the frame of new bindings.
            if ((prem = z117689(subject, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes the matched argument visible to the lookups in m17690,
                // so the body must run on this extended env.
                env = env.adjoin((Frame)prem.getHead());
                return m17690(env, globals);
            }
            else if ((prem = z117691(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)prem.getHead());
                return Compound.nil;
            }
            // Reached only when both clauses return the empty stream.
            return Globals.FALSE;
        }
        public Flowable z117691(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m17690(Environment env, Globals globals)
        {
            // Runs z112761 on a one-element list holding the value of m17650 and forces every
            // solution, so its effects take place before the result is built; the stream it
            // returns is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17650).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Built inside out: z112765 on an empty list goes, alone in a list, to m12764; that
            // result, followed by the constant z117651, goes to z112763; that result, followed by
            // z112793's result on an empty list, goes to m12792; and that result, alone in a list,
            // goes to z112791.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117651.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        public Flowable z117689(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless the subject has the functor z112789. On
            // success its cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return m17688(((Compound)exp).cdr, cframe, env, globals);

            else return KStream.theEmptyStream;

        }
        public Flowable m17688(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This accepts exactly one argument. For a subject (F a), the cdr is (a), which is
            // non-nil with a nil tail, so m12774 is bound to a. For (F) or (F a b) it returns the
            // empty stream, and the fallback clause is tried.
            if (exp != Compound.nil && ((Compound)exp.cdr) == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)exp.car)));
                return cframe;
            }

            else return KStream.theEmptyStream;

        }
    }
}
