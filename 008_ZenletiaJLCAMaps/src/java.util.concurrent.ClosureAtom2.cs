/*
 * Implements a pattern-matching closure with two clauses, tried in order against the head of the
 * value bound to m12756. apply binds the arguments, then m14144 dispatches between the clauses.
 * The first clause, m14146 and z114145, accepts a term with functor z112777 and exactly two
 * arguments, and binds them as z112773 and m12774. On a match, z114147 runs the body in the
 * extended environment. Otherwise the fallback clause m14148 matches with no bindings and yields
 * Compound.nil; if that also yields theEmptyStream, the result is Globals.FALSE.
 */
using System;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_LVHITTESTINFO_pt_x : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment given here is the one apply later reads back as this.env and matches the
        /// argument list against on every call.
        /// </summary>
        public com_ms_win32_LVHITTESTINFO_pt_x
        (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // Binds args to the pattern variable m12756 on top of this.env; the clauses then work
            // on the returned env.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return m14144(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        m14144(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the m12756 value is inspected; both clauses receive this same head.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head =
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Matching starts from the empty frame, so the only bindings the first clause adds are
            // the ones its own matcher creates.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // theEmptyStream is the no-match signal and is compared by reference. The first clause
            // is tried first, so a term with functor z112777 never reaches the fallback.
            if ((result = m14146(head, frame, env, globals)) !=
            Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the matcher result is the frame that z114145 filled. Adjoining it
                // makes z112773 and m12774 resolvable through lookupVariable inside z114147.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return z114147(env, globals);
            }
            else
            {
                // Fallback clause: m14148 hands back the frame it is given, so it puts no
                // condition on head.
                if ((result = m14148(head,
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,
                env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                    // The fallback clause's value is the empty list Compound.nil.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    // Reached only when the fallback also returns theEmptyStream.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Ignores expr, env and globals and returns cframe unchanged, so it adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        m14148(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114147(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls z112761 with a one-element argument list holding the value of m14100, built
            // with cross, consFunc and Compound.nil. forceAllSolutions evaluates every solution
            // before the return value is computed, and the result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(
            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14100).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Nested calls: z112779 is applied to the list (z112773). Its result is consed onto a
            // list holding the constant z114071, and z112763 is applied to those two values. The
            // value of z112763 is the clause result.
            return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).
            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114071).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        m14146(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null return means the head has functor z112777; its cdr is then the argument
            // list that is passed on. A null return means no match, and the clause yields
            // theEmptyStream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))
            != null)
            {
                return z114145(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114145(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly two arguments. For (f a b), Length is 2, so z112773 is bound to a
            // and m12774 to b. With one or three arguments, the clause fails.
            if (exp.Length() == 2)
            {
                // The first argument is bound to z112773, which is the only bound name that
                // z114147 reads.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // After the step to cdr, car is the second argument, bound as m12774.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
