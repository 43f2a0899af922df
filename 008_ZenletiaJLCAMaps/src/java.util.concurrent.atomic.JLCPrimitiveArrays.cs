/*
 * Implements a pattern-matching closure with two clauses over the head of the value bound to
 * m12756. The first clause, z114137 and m14136, accepts a term with functor z112789 and exactly
 * one argument, and binds that argument to m12774. The second clause, z114139, matches anything
 * without binding. z114135 adjoins the frame from whichever clause matches first. It runs body
 * m14138 for the first clause, returns Compound.nil for the second, and returns Globals.FALSE when
 * neither yields a frame. The body first forces the side-effecting call to z112761, then computes
 * a chain of nested calls that ends in z112791.
 */
using System;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_LVHITTESTINFO_LVHITTESTINFO : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment passed here is read back in apply as this.env, the base that argument
        /// matching extends.
        /// </summary>
        public com_ms_win32_LVHITTESTINFO_LVHITTESTINFO
        (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // Binds the incoming args to pattern variable m12756 over this.env; all later lookups
            // go through this returned env.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return z114135(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        z114135(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both clauses test only the head of the m12756 value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
            head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            result = null;
            // An empty starting frame, so the first clause's frame holds just the binding m14136
            // adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
            frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Clause order decides the result: a head with functor z112789 is handled here and
            // never reaches z114139. theEmptyStream is the reference-compared failure value.
            if ((result = z114137(head, frame, env, globals))
            != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the matcher result is the frame holding m12774; adjoining it to env
                // scopes that binding to the body m14138.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                result.getHead());
                return m14138(env, globals);
            }
            else
            {
                // Fallback clause: z114139 returns the frame it receives, so no condition is
                // placed on head.
                if ((result = z114139(head,
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))
                != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    result.getHead());
                    // The fallback clause's value is the empty list.
                    return
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    // Returned only when the fallback also returns theEmptyStream.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Ignores all arguments except cframe, which it returns as is, so this clause binds
        /// nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        z114139(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        m14138(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls z112761 with a one-element argument list holding the value of m14100.
            // forceAllSolutions evaluates all solutions before the return value is built, and the
            // result is thrown away.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14100).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Evaluated inside out: a = z112765() with no arguments; b = m12764(a); c = z112763(b,
            // z114101), where z114101 is a constant; d = z112793() with no arguments; e =
            // m12792(c, d). The clause returns z112791(e). Each argument list is built with cross
            // and consFunc, ending in Compound.nil. The apply calls with a null exp and
            // Compound.nil pass no arguments.
            return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(
            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114101).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
             env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114137(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null return means the head has functor z112789. The cast result's cdr is its
            // argument list; on null, the clause fails with theEmptyStream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) !=
            null)
            {
                return m14136(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14136(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts exactly one argument: the list is non-empty and its tail is nil. For (g x),
            // m12774 is bound to x. Both () and (g x y) fail.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Binds the single argument as m12774 in the frame that z114135 later adjoins.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                // Any argument count other than one makes this clause fail, so z114135 falls
                // through to the z114139 fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
 }
