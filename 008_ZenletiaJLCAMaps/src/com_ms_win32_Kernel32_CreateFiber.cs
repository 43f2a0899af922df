/*
 * Implements a callable closure that matches its call arguments against a fixed pattern, then
 * inspects the matched expression for a nested compound shape and picks a result. apply binds the
 * arguments into an environment, and m7866 tests the head of the bound value against two matcher
 * chains and then a fallback. Each chain checks a functor and matches the first sub-compound's two
 * arguments. Through flatmap and the call dispatcher, it then matches the remaining three
 * elements, accumulating bindings in one frame. The first alternative that yields a non-empty
 * stream decides the return value; if none does, the result is Globals.FALSE.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_Kernel32_CreateFiber : ClosureAtom
    {
        public com_ms_win32_Kernel32_CreateFiber(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Matches the raw arguments against the m5224 pattern first, so m7866 receives an
        /// environment in which that pattern variable is bound; the incoming exp parameter is not
        /// used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return m7866(matchEnv, globals);
        }

        /// <summary>
        /// Tries three alternatives in a fixed order, each starting from the empty frame
        /// PairFrame.nil, and stops at the first that returns something other than
        /// KStream.theEmptyStream. On success, the first element of that stream is adjoined to env
        /// as a frame so later lookups see its bindings.
        /// </summary>
        public Flowable m7866(Environment env, Globals globals)
        {
            // The head of the value bound to m5224 is the expression that every alternative
            // examines.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable stream;
            Frame cframe = PairFrame.nil;
            if ((stream = z17871(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)stream.getHead());
                // When the first chain succeeds, the result is the value of m7872 as looked up in
                // the extended environment.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m7872);
            }
            else if ((stream = z17877(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m7872);
            }
            else if ((stream = m7878(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)stream.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable m7878(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable z17877(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields a non-null expression only when exp carries the
            // m5244 functor; its cdr, the argument list, is then matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null)
                return this.m7876(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with z17875 and, for each frame that produces, matches the
        /// remaining arguments through call label 1, which forwards to z17873 with the captured
        /// rest list, env and globals. An empty argument list fails with the empty stream.
        /// </summary>
        public Flowable m7876(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z17875(exp.car, cframe, env, globals).flatmap
                (
                    new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })
                );
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable z17873(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly three remaining elements and binds them in order; for the rest list
            // (p q r) this adds z15391=p, m5392=q and z15483=r on top of the two bindings already
            // in cframe. Any other length fails.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15483, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable z17875(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return this.m7874(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m7874(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments after the m5258 functor; for (m5258 x y) this adds
            // z15255=x and then z15241=y to cframe, and any other count fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable z17871(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null)
                return this.m7870(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m7870(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // For an expression shaped (m5244 (m5258 x y) p q r), z17869 matches (m5258 x y),
                // and label 0 then matches (p q r), so the final frame holds all five bindings.
                return z17869(exp.car, cframe, env, globals).flatmap
                (
                    new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })
                );
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable z17867(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same three-element rule as z17873: bindings go to z15391, m5392 and z15483 in list
            // order, added to the frame produced for the first argument.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15483, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable z17869(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return this.m7868(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m7868(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same two-argument rule as m7874, binding z15255 then z15241; a compound with one or
            // three arguments yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dispatch target of GenericInternalFunction. state holds the rest list, env and globals
        /// captured when the continuation was built, and arg is a frame from the stream being
        /// flatmapped. Label 0 continues the first chain, label 1 the second, and any other label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = z17867((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = z17873((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
