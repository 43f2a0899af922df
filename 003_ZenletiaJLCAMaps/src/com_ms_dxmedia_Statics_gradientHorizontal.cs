/*
 * Implements a callable closure that pattern-matches its argument against five alternatives and
 * evaluates the body of the first one that fits. apply binds the incoming arguments under z166705
 * and passes control to m72908, which tries the matchers in a fixed order, each starting from
 * PairFrame.nil. A matcher first checks the head functor. It then walks the argument list one
 * element at a time through flatmapped continuations, binding each element to a named variable and
 * running a guard on it, and produces a stream of frames. The first frame of a successful match is
 * adjoined to the environment before the branch body runs; continuations come back into this
 * object through call, keyed by integer labels 0 to 21.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Each instance keeps the environment it was created with, and apply reads it as base.env when
    /// binding arguments. All matcher and guard methods are public and stateless apart from that
    /// environment: everything they need travels in their parameters or in the state arrays handed
    /// to GenericInternalFunction.
    /// </summary>
    public class com_ms_dxmedia_Statics_gradientHorizontal : ClosureAtom
    {
        /// <summary>
        /// The environment is stored by the ClosureAtom base constructor and read back in apply as
        /// base.env.
        /// </summary>
        public com_ms_dxmedia_Statics_gradientHorizontal(Environment env) : base(env) { }

        /// <summary>
        /// exp is not read. args is bound under the symbol z166705 by MUtils.mmpat against the
        /// captured environment, and the resulting environment goes to m72908, whose result is
        /// returned unchanged.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, base.env);
            return m72908(env, globals);
        }

        /// <summary>
        /// Dispatches on the value bound to z166705, trying five patterns in order and stopping at
        /// the first matcher whose result is not KStream.theEmptyStream. Order matters: patterns
        /// one and three share the functor m66754 and the same shape, as do patterns two and four
        /// with z166783, and each pair differs only in the guard on the last element. When both
        /// guards would hold, the earlier branch wins. If nothing matches, the result is
        /// Globals.FALSE.
        /// </summary>
        public Flowable m72908(Environment env, Globals globals)
        {
            // getHead takes only the first element of the bound value, and every matcher below
            // sees that single expression.
            Sexp value = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Flowable matchres = null;
            // PairFrame.nil is the starting frame for the first four matchers; each matching step
            // extends the frame it receives with new bindings.
            Frame cframe = PairFrame.nil;
            // Pattern one: an m66754 compound with exactly four arguments. The first is an m66778
            // pair, the second and third are checked against z166745 applied to xxxxx.m72818, and
            // the fourth is checked against the result of calling z167177 with no arguments.
            if ((matchres = z172927(value, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used. Its bindings (z166775,
                // z166751, m67124, z167125, m67126) become visible to m72928 through the adjoined
                // environment, and any further frames in the stream are ignored.
                env = env.adjoin((Frame)matchres.getHead());
                return m72928(env, globals);
            }
            else if ((matchres = z172945(value, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Pattern two: a z166783 compound with exactly three arguments bound to m67124,
                // z167125 and m67126. The first two carry the m72818 guard and the last carries
                // the z167177 guard.
                env = env.adjoin((Frame)matchres.getHead());
                // The function bound to m66784 is called with an empty argument list, and its
                // result becomes the closure's result; the bindings just adjoined are not passed
                // to it explicitly.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);

            }
            else if ((matchres = m72964(value, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Pattern three has the same shape as pattern one, but its last argument is
                // checked against z166745 applied to xxxxx.m67160 instead of the z167177 call. Its
                // body, z172965, runs the same steps as m72928 with one different constant.
                env = env.adjoin((Frame)matchres.getHead());
                // The adjoined environment is what lets z172965 look up z166775, m67124, z167125
                // and m67126.
                return z172965(env, globals);
            }
            else if ((matchres = m72982(value, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Pattern four has the same shape as pattern two, with the m67160 guard on the
                // last argument. It shares pattern two's body of calling m66784 with no arguments.
                env = env.adjoin((Frame)matchres.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchres = z172983(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback: z172983 does not look at the expression and returns the frame it was
                // handed. The adjoined environment is not used afterwards, and this branch yields
                // Compound.nil.
                env = env.adjoin((Frame)matchres.getHead());
                return Compound.nil;
            }
            else
            {
                // Reached only when every matcher above returned KStream.theEmptyStream.
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Catch-all matcher: ignores expr, env and globals and returns cframe itself as the match
        /// result.
        /// </summary>
        public Flowable z172983(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        /// <summary>
        /// Matcher for pattern four: accepts exp only when WfeHelper.wfeFunctorCheckExpression
        /// recognises it under the functor z166783. It then matches the argument list element by
        /// element, starting with z172981; otherwise it yields the empty stream.
        /// </summary>
        public Flowable m72982(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The non-null value returned by the functor check is cast to Compound, so its cdr is
            // the argument list that follows the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return z172981(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of pattern four: binds the first argument to m67124 and filters the frame
        /// through z172971 (the m72968 guard). Every surviving frame then continues through label
        /// 21, which calls z172967 on the remaining arguments. An empty argument list fails at
        /// once.
        /// </summary>
        public Flowable z172981(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The state array holds, in order, the rest of the list, the environment and
                // globals; call casts them back and receives each surviving frame as arg.
                return z172971(z172969(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Second step of pattern four: binds the next argument to z167125, filters with z172973
        /// (the m72818 guard) and continues through label 20 into m72972.
        /// </summary>
        public Flowable z172967(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // If the rest of the list is empty here, this step returns the empty stream, so a
                // pattern-four expression with one argument fails.
                return m72976(m72974(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Final step of pattern four: succeeds only if exactly one argument remains, binds it to
        /// m67126 and filters with z172977. With remaining list (c) it proceeds; with () or (c d)
        /// it returns the empty stream, so the pattern as a whole needs exactly three arguments.
        /// </summary>
        public Flowable m72972(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return m72980(m72978(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Guard filter for m67126 in pattern four. It evaluates z172977 in the environment
        /// extended by the candidate frame, then applies the filtering scheme that every
        /// matchresult filter in this class shares. An empty guard result rejects the frame. A
        /// single result keeps the frame unless it is Globals.FALSE. A multi-valued result is
        /// flatmapped through label 19, which keeps the frame for each non-FALSE value.
        /// </summary>
        public Flowable m72980(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty incoming stream means an earlier step already failed, so the guard is never
            // evaluated for it.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                // The candidate frame is adjoined so that the guard can look up the just-bound
                // variable by name.
                checkResult_1 = z172977(env.adjoin((Frame)matchresult), globals);
                // A singleton result is compared directly with Globals.FALSE, so only that exact
                // object rejects; any other single value accepts the frame as it is.
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 19, new object[] { matchresult }));
                // Returns the original frame, the empty stream, or a flatmapped stream that
                // repeats the frame once for each non-FALSE guard value.
                return checkResult_1;
            }
        }

        /// <summary>
        /// Guard for m67126 in pattern four: calls the function bound to m66744 with two arguments.
        /// These are the value of m67126 and the result of calling z166745 on the one-element list
        /// holding xxxxx.m67160; each cross with Compound.consFunc prepends a value to a tail, so
        /// x.cross(consFunc, nil) forms (x).
        /// </summary>
        public Flowable z172977(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the remaining argument to m67126 and returns the extended frame as a one-result
        /// match; no test happens here, because the following filter applies the guard.
        /// </summary>
        public Flowable m72978(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for z167125 in pattern four: uses z172973 and continuation label 18, with
        /// the same accept and reject rules as m72980.
        /// </summary>
        public Flowable m72976(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = z172973(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }));
                return checkResult_1;
            }
        }

        /// <summary>
        /// Guard for z167125: m66744 applied to z167125's value and to z166745 of xxxxx.m72818.
        /// </summary>
        public Flowable z172973(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the second argument of pattern four to z167125.
        /// </summary>
        public Flowable m72974(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for m67124 in pattern four: uses m72968 and continuation label 17.
        /// </summary>
        public Flowable z172971(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = m72968(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 17, new object[] { matchresult }));
                return checkResult_1;
            }
        }
        /// <summary>
        /// Guard for m67124: the same form as the z167125 guard, again with the xxxxx.m72818
        /// constant.
        /// </summary>
        public Flowable m72968(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the first argument of pattern four to m67124.
        /// </summary>
        public Flowable z172969(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }
        /// <summary>
        /// Body of pattern three: the same sequence as m72928, with xxxxx.m72966 in place of
        /// xxxxx.z172929. It relies on the environment adjoined with the pattern-three frame for
        /// z166775, m67124, z167125 and m67126.
        /// </summary>
        public Flowable z172965(Environment env, Globals globals)
        {
            // First effect call: m66816 applied to the value of z166817. forceAllSolutions drives
            // the returned stream to completion and the result is discarded, so this step is
            // finished before the return expression is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Second effect call: m66818 applied to z166795 of the value bound to z166775, the
            // first element of the inner m66778 pair. It is also forced and discarded, and it runs
            // after the m66816 call.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Result: z166819 applied to two arguments. The first is z166731 of (m66732 of
            // xxxxx.z166733, xxxxx.z168873). The second is m66766 of two values: a left-nested
            // chain of three z166731 calls built from m66732 of z166821's zero-argument result and
            // the constants m66822, z166823 and m72966, and m66768 of z166795 applied to m67124,
            // z167125 and m67126, in that order.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72966.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matcher for pattern three: accepts an expression with functor m66754 and matches its
        /// argument list starting at z172963. Because pattern one checks the same functor first,
        /// this matcher only matters when pattern one's guards reject.
        /// </summary>
        public Flowable m72964(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return z172963(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of pattern three: the first argument must itself match m72948 (an m66778
        /// pair), and no guard is applied to it. Each resulting frame continues through label 16
        /// into m72946.
        /// </summary>
        public Flowable z172963(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // m72948 returns either a single frame or the empty stream, so the flatmap runs
                // the rest of the pattern at most once.
                return m72948(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Second step of pattern three: binds the next argument to m67124, filters with z172953
        /// (the m72818 guard) and continues through label 15 into z172949.
        /// </summary>
        public Flowable m72946(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z172953(z172951(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Third step of pattern three: binds the next argument to z167125, filters with m72958 and
        /// continues through label 14 into m72954.
        /// </summary>
        public Flowable z172949(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m72958(m72956(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));

            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Final step of pattern three: exactly one argument must remain. It is bound to m67126 and
        /// filtered by m72962 with the m67160 guard; together with the earlier steps, the pattern
        /// needs exactly four arguments after the functor.
        /// </summary>
        public Flowable m72954(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return m72962(m72960(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Guard filter for m67126 in pattern three: uses z172959 and continuation label 13.
        /// </summary>
        public Flowable m72962(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = z172959(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
                return checkResult_1;
            }
        }

        /// <summary>
        /// The same guard expression as z172977: m66744 applied to m67126 and to z166745 of
        /// xxxxx.m67160.
        /// </summary>
        public Flowable z172959(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the last argument of pattern three to m67126.
        /// </summary>
        public Flowable m72960(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for z167125 in pattern three: uses z172955 and continuation label 12.
        /// </summary>
        public Flowable m72958(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = z172955(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
                return checkResult_1;
            }
        }

        /// <summary>
        /// The m72818 form of the guard, applied to z167125.
        /// </summary>
        public Flowable z172955(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the third argument of pattern three to z167125.
        /// </summary>
        public Flowable m72956(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for m67124 in pattern three: uses m72950 and continuation label 11.
        /// </summary>
        public Flowable z172953(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = m72950(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
                return checkResult_1;
            }
        }
        /// <summary>
        /// The m72818 form of the guard, applied to m67124.
        /// </summary>
        public Flowable m72950(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the second argument of pattern three to m67124.
        /// </summary>
        public Flowable z172951(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }
        /// <summary>
        /// Matches the first argument of pattern three: it must have functor m66778 and exactly two
        /// arguments, which z172947 checks and binds.
        /// </summary>
        public Flowable m72948(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return z172947(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the two arguments of the inner m66778 compound. For an argument list (A B),
        /// z166775 gets A and z166751 gets B; any other length, such as (A) or (A B C), yields the
        /// empty stream.
        /// </summary>
        public Flowable z172947(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length is tested before any car is taken, so both car reads below always find an
            // element.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matcher for pattern two: functor z166783, with the argument list handled by m72944. It
        /// is tried before pattern four, which checks the same functor.
        /// </summary>
        public Flowable z172945(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return m72944(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of pattern two: binds m67124 and filters with m72934 (the z172931 guard,
        /// label 6). It then continues through label 10 into m72930; an empty list fails.
        /// </summary>
        public Flowable m72944(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Each frame that survives the guard restarts matching of the remaining arguments
                // from that frame, so its bindings accumulate.
                return m72934(m72932(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Second step of pattern two: binds z167125, filters with z172939 (the m72936 guard, label
        /// 7) and continues through label 9 into z172935.
        /// </summary>
        public Flowable m72930(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z172939(z172937(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Final step of pattern two: exactly one argument must remain. It is bound to m67126 and
        /// filtered with z172943, whose guard uses z167177.
        /// </summary>
        public Flowable z172935(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return z172943(z172941(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }



        /// <summary>
        /// Guard filter for m67126 in pattern two: uses m72940 and continuation label 8.
        /// </summary>
        public Flowable z172943(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = m72940(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));

                return checkResult_1;
            }
        }

        /// <summary>
        /// Guard for m67126 in pattern two: m66744 applied to m67126's value and to the result of
        /// calling z167177 with no arguments. Pattern four uses the z166745 form here instead, and
        /// this guard is the only thing that separates the two patterns.
        /// </summary>
        public Flowable m72940(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the last argument of pattern two to m67126.
        /// </summary>
        public Flowable z172941(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for z167125 in pattern two: uses m72936 and continuation label 7.
        /// </summary>
        public Flowable z172939(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = m72936(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
                return checkResult_1;
            }
        }
        /// <summary>
        /// The m72818 form of the guard, applied to z167125.
        /// </summary>
        public Flowable m72936(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the second argument of pattern two to z167125.
        /// </summary>
        public Flowable z172937(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for m67124 in pattern two: uses z172931 and continuation label 6.
        /// </summary>
        public Flowable m72934(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = z172931(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
                return checkResult_1;
            }
        }
        /// <summary>
        /// The m72818 form of the guard, applied to m67124.
        /// </summary>
        public Flowable z172931(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the first argument of pattern two to m67124.
        /// </summary>
        public Flowable m72932(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }
        /// <summary>
        /// Body of pattern one. It reads z166775, m67124, z167125 and m67126, so it must be given
        /// the environment adjoined with the pattern-one frame. It runs two forced effect calls and
        /// then builds its result like z172965, with xxxxx.z172929 as the differing constant.
        /// </summary>
        public Flowable m72928(Environment env, Globals globals)
        {
            // m66816 applied to z166817; the stream is forced and the result dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m66818 applied to z166795 of z166775; forced and dropped. This call and the previous
            // one both finish before the return value is computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Result: z166819 of the z166731 pair, and of m66766 over the nested z166731 chain
            // ending in xxxxx.z172929 and m66768 over z166795 of m67124, z167125 and m67126.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z172929.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matcher for pattern one: functor m66754, with the argument list handled by m72926.
        /// </summary>
        public Flowable z172927(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return m72926(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// First step of pattern one: the first argument must match z172911 (an m66778 pair), with
        /// no guard. Frames continue through label 5 into z172909.
        /// </summary>
        public Flowable m72926(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z172911(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of pattern one: binds m67124, filters with m72916 (the z172913 guard, label
        /// 0) and continues through label 4 into m72912.
        /// </summary>
        public Flowable z172909(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m72916(m72914(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Third step of pattern one: binds z167125, filters with z172921 (the m72918 guard, label
        /// 1) and continues through label 3 into z172917.
        /// </summary>
        public Flowable m72912(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z172921(z172919(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Final step of pattern one: exactly one argument must remain. It is bound to m67126 and
        /// filtered with z172925, whose guard m72922 uses z167177.
        /// </summary>
        public Flowable z172917(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return z172925(z172923(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Guard filter for m67126 in pattern one: uses m72922 and continuation label 2.
        /// </summary>
        public Flowable z172925(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = m72922(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
                return checkResult_1;
            }
        }

        /// <summary>
        /// The z167177 form of the guard, applied to m67126.
        /// </summary>
        public Flowable m72922(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the last argument of pattern one to m67126.
        /// </summary>
        public Flowable z172923(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for z167125 in pattern one: uses m72918 and continuation label 1.
        /// </summary>
        public Flowable z172921(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = m72918(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
                return checkResult_1;
            }
        }

        /// <summary>
        /// The m72818 form of the guard, applied to z167125.
        /// </summary>
        public Flowable m72918(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the third argument of pattern one to z167125.
        /// </summary>
        public Flowable z172919(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for m67124 in pattern one: uses z172913 and continuation label 0.
        /// </summary>
        public Flowable m72916(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable checkResult_1 = null;
                checkResult_1 = z172913(env.adjoin((Frame)matchresult), globals);
                if (checkResult_1 == KStream.theEmptyStream) checkResult_1 = KStream.theEmptyStream;
                else if (checkResult_1.isSingletonStream()) if (checkResult_1 != Globals.FALSE) checkResult_1 = matchresult; else checkResult_1 = KStream.theEmptyStream;
                else checkResult_1 = checkResult_1.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
                return checkResult_1;
            }
        }

        /// <summary>
        /// The m72818 form of the guard, applied to m67124.
        /// </summary>
        public Flowable z172913(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds the second argument of pattern one to m67124.
        /// </summary>
        public Flowable m72914(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Matches the first argument of pattern one: the functor must be m66778, and m72910 then
        /// checks and binds its two arguments.
        /// </summary>
        public Flowable z172911(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
                return m72910(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same rule as z172947: (A B) binds z166775 to A and z166751 to B, and any other length
        /// fails with the empty stream.
        /// </summary>
        public Flowable m72910(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry for every flatmap in this class. label selects the step, state is the
        /// array captured when the GenericInternalFunction was created, and arg is one element of
        /// the stream being flatmapped.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable matchres = null;
            switch (label)
            {
                // Guard labels (0 to 2, 6 to 8, 11 to 13, 17 to 19): arg is one guard value and
                // state[0] is the frame under test. A non-FALSE value yields that frame again, and
                // FALSE yields the empty stream.
                case 0: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 1: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 2: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                // Step labels (3 to 5, 9, 10, 14 to 16, 20, 21): arg is a frame that passed the
                // previous step, and state holds the remaining argument list, the environment and
                // globals. The next matcher step continues from that frame.
                case 3: matchres = z172917(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 4: matchres = m72912(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 5: matchres = z172909(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 6: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 7: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 8: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 9: matchres = z172935(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 10: matchres = m72930(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 11: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 12: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 13: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 14: matchres = m72954(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 15: matchres = z172949(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 16: matchres = m72946(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 17: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 18: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 19: if (arg != Globals.FALSE) matchres = (Flowable)state[0]; else return KStream.theEmptyStream;
                    break;
                case 20: matchres = m72972(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 21: matchres = z172967(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            }
            // A label outside 0 to 21 leaves matchres null, and null is returned.
            return matchres;
        }
    }
}
