/*
 * Rewrites one matched expression into a new form by trying up to five structural patterns in a
 * fixed order and building the result for the first one that matches. `apply` binds its arguments
 * to `m13096` and hands the environment to `m17596`. The `z1176xx`/`m176xx` methods each check one
 * functor and its argument count, and add pattern variables to a `Frame`; a failed check yields
 * `KStream.theEmptyStream`. For nested patterns, the outer matcher matches the first argument and
 * then uses `flatmap` to call back into `call`, which finishes matching the remaining arguments.
 * The winning frame is adjoined to the environment, and the output is assembled by calling
 * functions looked up there.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// A closure atom: its matching state is the frame threaded through the helpers, and the only
    /// instance state is the environment passed to the base class.
    /// </summary>
    public class com_ms_com_SafeArray_getChar : ClosureAtom {
        
        /// <summary>
        /// The environment given here becomes the base `env` that `apply` matches against and that
        /// lookups later extend.
        /// </summary>
        public com_ms_com_SafeArray_getChar(Environment /*!*/ env)
            : base(env) {
        }
        
        /// <summary>
        /// Match the incoming argument list, then dispatch on the shape of the bound expression;
        /// `exp` is not used.
        /// </summary>
        public override Flowable/*!*/ apply(Compound args, Flowable exp, Globals globals) {
            // Binds `args` against the pattern held by `m13096`, giving an environment where
            // `m13096` refers to the matched argument list.
            Environment matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            return m17596(matched, globals);
        }

        /// <summary>
        /// Tries the patterns in order and returns the built form for the first that matches.
        /// Patterns 1 and 3 share an outer functor and differ only in how many trailing arguments
        /// follow the nested first argument (two versus one); patterns 2 and 4 likewise differ by
        /// argument count (two versus one).
        /// </summary>
        public Flowable m17596(Environment env, Globals globals) {
            // The expression to rewrite is the first element of the value bound to `m13096`.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable bmatch = null;
            // Every pattern starts from an empty frame, so bindings from a failed pattern never
            // leak into the next attempt.
            Frame cframe = PairFrame.nil;
            InternalFunction cons = (InternalFunction)Compound.consFunc;
            // Passed as the argument list when a looked-up function is called with no arguments.
            Compound noArgs = (Compound)Compound.nil;
            Flowable nil = Compound.nil;

            // Pattern 1 matches functor `m13122` with a nested `z113161` call of exactly two
            // arguments, followed by exactly two more arguments.
            if ((bmatch = z117601(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // `adjoin` returns a new environment, so `env` is reassigned to make the matched
                // bindings visible to the lookups below.
                env = env.adjoin((Frame)bmatch.getHead());
                // Every list below is built right to left with `cross(cons, ...)` ending in `nil`,
                // so `a.cross(cons, b.cross(cons, nil))` is the two-element list `(a b)`.
                Flowable head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17602).apply(noArgs, (Flowable)null, globals);
                // Converts the value bound to `m13158` through `z113129`, then pairs it with the
                // constant `m16828` under `m13164`.
                Flowable formName = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(cons, nil), (Flowable)null, globals);
                Flowable form = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(formName.cross(cons, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(cons, nil)), (Flowable)null, globals);
                Flowable targetName = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(cons, nil), (Flowable)null, globals);
                Flowable valueName = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(cons, nil), (Flowable)null, globals);
                // Combines the converted `z113109` and `m13110` values as the two arguments of
                // `m13126`.
                Flowable call = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(targetName.cross(cons, valueName.cross(cons, nil)), (Flowable)null, globals);
                Flowable body = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(form.cross(cons, call.cross(cons, nil)), (Flowable)null, globals);
                // The result is `z113127` applied to the header `head` and the body pairing `form`
                // with `call`.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(head.cross(cons, body.cross(cons, nil)), (Flowable)null, globals);
            }
            else if ((bmatch = m17604(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)bmatch.getHead());
                // Pattern 2 matched functor `z113167` with exactly two arguments, bound to
                // `z113109` and `m13110`.
                Flowable kind = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(noArgs, (Flowable)null, globals);
                Flowable name = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(noArgs, (Flowable)null, globals);
                // `header` is built once and placed second in the final form.
                Flowable header = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(kind.cross(cons, name.cross(cons, nil)), (Flowable)null, globals);

                Flowable targetOpen = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(noArgs, (Flowable)null, globals);
                // Wraps the `z113109` value in `MUtils.theexecuting` with a zero-argument `m13176`
                // compound and passes that one-element list to `z113175`.
                Flowable targetRun = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, noArgs), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross(cons, nil), (Flowable)null, globals);
                Flowable targetClose = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(noArgs, (Flowable)null, globals);
                // Each check is a three-part list: an `m13174` result, the run step, and an
                // `m13190` result; the `m13174` and `m13190` functions are called afresh for each
                // check.
                Flowable targetCheck = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(targetOpen.cross(cons, targetRun.cross(cons, targetClose.cross(cons, nil))), (Flowable)null, globals);

                Flowable valueOpen = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(noArgs, (Flowable)null, globals);
                Flowable valueRun = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, noArgs), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross(cons, nil), (Flowable)null, globals);
                Flowable valueClose = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(noArgs, (Flowable)null, globals);
                Flowable valueCheck = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(valueOpen.cross(cons, valueRun.cross(cons, valueClose.cross(cons, nil))), (Flowable)null, globals);

                // `checks` holds one check per matched argument, here two: `z113109` first, then
                // `m13110`.
                Flowable checks = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(targetCheck.cross(cons, valueCheck.cross(cons, nil)), (Flowable)null, globals);
                // The fallback wraps the constant `m4976` in `m13100`.
                Flowable fallback = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(cons, nil), (Flowable)null, globals);
                // Five-element call to `m13168`, in this order: `Globals.FALSE`, the header, the
                // constant `m16828`, the checks, and the fallback.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.FALSE).cross(cons, header.cross(cons, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(cons, checks.cross(cons, fallback.cross(cons, nil))))), (Flowable)null, globals);
            }
            else if ((bmatch = z117609(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Pattern 3 matched functor `m13122` with the nested two-argument `z113161` call
                // followed by exactly one argument, bound to `m13132`.
                env = env.adjoin((Frame)bmatch.getHead());
                Flowable head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17602).apply(noArgs, (Flowable)null, globals);
                Flowable formName = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(cons, nil), (Flowable)null, globals);
                Flowable form = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(formName.cross(cons, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(cons, nil)), (Flowable)null, globals);
                // Same construction as pattern 1, but with only the single `m13132` value as the
                // argument of `m13126`.
                Flowable argName = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(cons, nil), (Flowable)null, globals);
                // For example, `(m13122 (z113161 A B) X)` reaches this branch with `m13158=A` and
                // `m13132=X`, giving `m13126` a one-element list.
                Flowable call = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(argName.cross(cons, nil), (Flowable)null, globals);
                Flowable body = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(form.cross(cons, call.cross(cons, nil)), (Flowable)null, globals);
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(head.cross(cons, body.cross(cons, nil)), (Flowable)null, globals);
            }
            else if ((bmatch = z117611(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Pattern 4 matched functor `z113167` with exactly one argument, bound to
                // `m13132`.
                env = env.adjoin((Frame)bmatch.getHead());
                Flowable kind = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(noArgs, (Flowable)null, globals);
                Flowable name = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(noArgs, (Flowable)null, globals);
                Flowable header = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(kind.cross(cons, name.cross(cons, nil)), (Flowable)null, globals);

                Flowable argOpen = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(noArgs, (Flowable)null, globals);
                Flowable argRun = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, noArgs), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(cons, nil), (Flowable)null, globals);
                Flowable argClose = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(noArgs, (Flowable)null, globals);
                Flowable argCheck = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(argOpen.cross(cons, argRun.cross(cons, argClose.cross(cons, nil))), (Flowable)null, globals);

                // Only one check here, so `m13172` receives a one-element list; the final form
                // otherwise matches pattern 2.
                Flowable checks = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(argCheck.cross(cons, nil), (Flowable)null, globals);
                Flowable fallback = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(cons, nil), (Flowable)null, globals);
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.FALSE).cross(cons, header.cross(cons, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(cons, checks.cross(cons, fallback.cross(cons, nil))))), (Flowable)null, globals);
            }
            else if ((bmatch = m17612(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // Pattern 5 contributes no bindings that are used, and the branch returns an empty
                // list.
                env = env.adjoin((Frame)bmatch.getHead());
                return Compound.nil;
            }
            else {
                // Reached only when none of the five matchers returns a value other than
                // `theEmptyStream`.
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Returns the frame it receives without looking at `expr`.
        /// </summary>
        public Flowable m17612(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Matcher for pattern 4: checks the `z113167` functor, then requires exactly one argument.
        /// </summary>
        public Flowable z117611(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return m17610(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// `exp != nil &amp;&amp; cdr == nil` means exactly one element. `(Q)` binds `m13132=Q`;
        /// both `()` and `(Q R)` fail.
        /// </summary>
        public Flowable m17610(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable)exp.car));
                return (cframe);
                
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matcher for pattern 3: checks the `m13122` functor, then matches the first argument as a
        /// nested pattern.
        /// </summary>
        public Flowable z117609(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return m17608(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list fails at once, since there is no first argument to match.
        /// </summary>
        public Flowable m17608(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // `flatmap` passes each frame from the nested match to `call` with label 1,
                // carrying the remaining arguments, `env` and `globals` in the state array.
                return z117607(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] {exp.cdr, env, globals}));
                
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for pattern 3: extends the frame from the nested match with `m13132` when
        /// exactly one argument remains.
        /// </summary>
        public Flowable z117605(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable)exp.car));
                return (cframe);
                
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the nested first argument: the `z113161` functor with two arguments; shared in
        /// shape with `z117599`.
        /// </summary>
        public Flowable z117607(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return m17606(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the nested call's two arguments to `m13158` and `m13108`, in that order.
        /// </summary>
        public Flowable m17606(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Any length other than 2 fails, so `(z113161 A)` and `(z113161 A B C)` both yield the
            // empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                return (cframe);
                
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matcher for pattern 2: the `z113167` functor followed by exactly two arguments.
        /// </summary>
        public Flowable m17604(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return z117603(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first argument to `z113109` and the second to `m13110`. `(P Q)` gives
        /// `z113109=P` and `m13110=Q`.
        /// </summary>
        public Flowable z117603(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                return (cframe);
                
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matcher for pattern 1: the same outer check as `z117609`, but its continuation requires
        /// two trailing arguments.
        /// </summary>
        public Flowable z117601(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return m17600(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Mirrors `m17608`, but resumes through label 0, so the remaining arguments go to
        /// `z117597`.
        /// </summary>
        public Flowable m17600(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // The nested frame, holding `m13158` and `m13108`, becomes `cframe` in `z117597`,
                // so both sets of bindings end up in one frame.
                return z117599(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] {exp.cdr, env, globals}));
                
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for pattern 1: the two arguments after the nested call bind to `z113109`
        /// and `m13110`. `(m13122 (z113161 A B) X Y)` yields `m13158=A`, `m13108=B`, `z113109=X`
        /// and `m13110=Y`.
        /// </summary>
        public Flowable z117597(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                return (cframe);
                
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Nested-argument matcher for pattern 1; its checks are the same as in `z117607`.
        /// </summary>
        public Flowable z117599(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return m17598(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only a two-argument list; the bindings go into the frame passed down from
        /// `m17600`.
        /// </summary>
        public Flowable m17598(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                return (cframe);
                
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dispatches `flatmap` continuations. `state` is `{remaining arguments, env, globals}` as
        /// packed by `m17600` or `m17608`, and `arg` is the frame produced by the nested match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
                case 0: {
                        // Label 0 comes from `m17600` (pattern 1).
                        ret = z117597((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }
                case 1: {
                        // Label 1 comes from `m17608` (pattern 3).
                        ret = z117605((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }
            }
            // Any other label leaves `ret` as `null`.
            return ret;
        }
    }

}
