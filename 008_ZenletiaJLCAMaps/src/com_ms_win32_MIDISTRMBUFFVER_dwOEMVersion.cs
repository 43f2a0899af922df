/*
 * Evaluates a two-clause closure whose first clause requires the functor z112777 with exactly two
 * arguments. apply binds the arguments through MUtils.mmpat, and z117667 takes the head of that
 * binding as the subject. It tries z117669 with m17668 first, then m17672, which returns its frame
 * without inspecting the subject. On a match, the two arguments are bound to z112773 and m12774,
 * and m17670 runs in the extended environment. A fallback success yields the nil list, and
 * Globals.FALSE results only when both clauses give the empty stream.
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
    public class com_ms_win32_MIDISTRMBUFFVER_dwOEMVersion : ClosureAtom
    {
        public com_ms_win32_MIDISTRMBUFFVER_dwOEMVersion(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment eargs = null;
            eargs = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return z117667(eargs, globals);
        }
        public Flowable z117667(Environment env, Globals globals)
        {
            Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable prem = null;
            Frame cframe = PairFrame.nil;
            // Clause order matters: the catch-all m17672 would accept subjects that the first
            // clause is meant to handle.
            if ((prem = z117669(subject, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined frame carries both matched arguments into the lookups made by
                // m17670.
                env = env.adjoin((Frame)prem.getHead());
                return m17670(env, globals);
            }
            else if ((prem = m17672(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)prem.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable m17672(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m17670(Environment env, Globals globals)
        {
            // Forces every solution of z112761 applied to the value of m17650 for its effects; the
            // returned stream is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17650).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z112763 applied to a two-element list: z112779's result on the first matched
            // argument (z112773), followed by the constant z117671.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117671.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable z117669(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the subject's functor is not z112777, so the clause fails with
            // the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return m17668(((Compound)exp).cdr, cframe, env, globals);

            else return KStream.theEmptyStream;

        }
        public Flowable m17668(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length() must be exactly 2. For (G x y), z112773 gets x and m12774 gets y. One or
            // three arguments return the empty stream, so the fallback clause is used instead.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, ((Flowable)exp.car)));
                // Advancing exp after each binding keeps car on the next argument, in order.
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)exp.car)));
                exp = (Compound)exp.cdr;
                return cframe;
            }

            else return KStream.theEmptyStream;

        }
    }
}
