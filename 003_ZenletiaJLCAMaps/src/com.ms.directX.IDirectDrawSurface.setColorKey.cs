/*
 * Rewrites one matched expression into a new form by trying three patterns in order. apply binds
 * the incoming arguments against the pattern variable k.m60892 and passes the resulting
 * environment to Rewrite, which takes the head of that binding and tests it against a nested-call
 * shape, then a direct-call shape, then a catch-all. Each matcher returns either a frame of
 * variable bindings or the shared KStream.theEmptyStream sentinel, so success is judged by
 * reference comparison with that sentinel. The nested matcher continues through flatmap, and the
 * runtime re-enters this object through call with label 0 to bind the remaining arguments.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using r = Zenletia.Kablok.Runtime;
using p = Zenletia.Kablok.Runtime.parser.sexpressions;
using pc = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using h = Zenletia.Kablok.Runtime.matcher;
using e = Zenletia.Kablok.Runtime.evaluator;
using k = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using l = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_IDirectDrawSurface_setColorKey : p.atoms.ClosureAtom
    {
        public com_ms_directX_IDirectDrawSurface_setColorKey(e.environments.Environment env) : base(env)
        {
        }

        public override e.streams.Flowable apply(pc.Compound args, e.streams.Flowable exp, e.Globals globals)
        {
            // Matches args against the pattern named by k.m60892 in the environment captured at
            // construction; Rewrite reads that same variable back to get the expression to test.
            e.environments.Environment matched = h.MUtils.mmpat(k.m60892, args, env);
            return Rewrite(matched, globals);
        }

        public e.streams.Flowable Rewrite(e.environments.Environment env, e.Globals globals)
        {
            // Only the head of the bound value is examined, and each matcher below starts from the
            // empty PairFrame.nil.
            p.Sexp call = env.lookupVariable(k.m60892).getHead();
            e.streams.Flowable match = null;
            e.environments.Frame emptyFrame = e.environments.PairFrame.nil;
            e.streams.InternalFunction cons = (e.streams.InternalFunction)pc.Compound.consFunc;
            e.streams.Flowable nil = (e.streams.Flowable)pc.Compound.nil;
            pc.Compound noArgs = (pc.Compound)pc.Compound.nil;
            e.streams.Flowable noExp = null;

            // The first pattern whose result is not the empty-stream sentinel wins; only the first
            // frame of that result (getHead) is adjoined to the environment.
            if ((object)(match = MatchNestedCall(call, emptyFrame, env, globals)) != (object)e.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((e.environments.Frame)(object)match.getHead());

                // The receiver is built from k.m60904, the receiver's first argument, and is then
                // paired with the constant l.m37250 to form the call target; each chain of
                // cross(cons, ...) ending in nil assembles an argument list.
                var receiver = env.lookupVariable(k.m60916).apply(env.lookupVariable(k.m60904).cross(cons, nil), noExp, globals);
                var target = env.lookupVariable(k.z160915).apply(
                    receiver.cross(cons, ((p.Sexp)l.m37250).cross(cons, nil)),
                    noExp, globals);

                // Both remaining arguments go through the same k.m60916 step; only the second is
                // also passed through k.m61024 before k.z160917 combines the two.
                var firstArg = env.lookupVariable(k.m60916).apply(env.lookupVariable(k.m60934).cross(cons, nil), noExp, globals);
                var secondArg = env.lookupVariable(k.m60916).apply(env.lookupVariable(k.z160935).cross(cons, nil), noExp, globals);
                var convertedSecond = env.lookupVariable(k.m61024).apply(secondArg.cross(cons, nil), noExp, globals);
                var argument = env.lookupVariable(k.z160917).apply(
                    firstArg.cross(cons, convertedSecond.cross(cons, nil)),
                    noExp, globals);

                // k.m60914 receives the target first and the combined argument second.
                return env.lookupVariable(k.m60914).apply(target.cross(cons, argument.cross(cons, nil)), noExp, globals);
            }
            else if ((object)(match = MatchDirectCall(call, emptyFrame, env, globals)) != (object)e.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((e.environments.Frame)(object)match.getHead());

                // Direct-call branch: the output is assembled from a header, a body of two parts
                // and a suffix, with each bound argument going into its own part.
                var headerPart = env.lookupVariable(k.z160923).apply(noArgs, noExp, globals);
                var header = env.lookupVariable(k.m60922).apply(headerPart.cross(cons, nil), noExp, globals);

                var firstHead = env.lookupVariable(k.m60944).apply(noArgs, noExp, globals);
                // The bound argument is passed to MUtils.theexecuting with a fresh compound headed
                // by k.m60946, and the result is fed to k.z160945; the second part repeats this
                // for k.z160935 but uses a tail built from l.m25194.
                var firstValue = env.lookupVariable(k.z160945).apply(
                    h.MUtils.theexecuting(new pc.Compound((p.Sexp)k.m60946, noArgs), env.lookupVariable(k.m60934)).cross(cons, nil),
                    noExp, globals);
                var firstTail = env.lookupVariable(k.z160913).apply(noArgs, noExp, globals);
                var firstPart = env.lookupVariable(k.z160943).apply(
                    firstHead.cross(cons, firstValue.cross(cons, firstTail.cross(cons, nil))),
                    noExp, globals);

                var secondHead = env.lookupVariable(k.z160947).apply(noArgs, noExp, globals);
                var secondValue = env.lookupVariable(k.z160945).apply(
                    h.MUtils.theexecuting(new pc.Compound((p.Sexp)k.m60946, noArgs), env.lookupVariable(k.z160935)).cross(cons, nil),
                    noExp, globals);
                var secondTail = env.lookupVariable(k.m60896).apply(((p.Sexp)l.m25194).cross(cons, nil), noExp, globals);
                var secondPart = env.lookupVariable(k.z160943).apply(
                    secondHead.cross(cons, secondValue.cross(cons, secondTail.cross(cons, nil))),
                    noExp, globals);

                var body = env.lookupVariable(k.m60924).apply(
                    firstPart.cross(cons, secondPart.cross(cons, nil)),
                    noExp, globals);
                var suffix = env.lookupVariable(k.m60896).apply(((p.Sexp)l.m7352).cross(cons, nil), noExp, globals);

                // The outer builder receives five items in order: Globals.FALSE, the header, the
                // constant l.m37250, the body and the suffix.
                return env.lookupVariable(k.z160921).apply(
                    ((p.Sexp)e.Globals.FALSE).cross(cons,
                        header.cross(cons,
                            ((p.Sexp)l.m37250).cross(cons,
                                body.cross(cons, suffix.cross(cons, nil))))),
                    noExp, globals);
            }
            else if ((object)(match = MatchAny(call, e.environments.PairFrame.nil, env, globals)) != (object)e.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((e.environments.Frame)(object)match.getHead());
                // Catch-all branch: the expression is accepted and rewritten to the empty list,
                // while a failed MatchAny yields FALSE instead.
                return pc.Compound.nil;
            }
            else return e.Globals.FALSE;
        }

        /// <summary>
        /// Returns the incoming frame unchanged whatever the expression, so the third branch of
        /// Rewrite succeeds unless that frame is the sentinel itself.
        /// </summary>
        public e.streams.Flowable MatchAny(p.Sexp expr, e.environments.Frame cframe, e.environments.Environment env, e.Globals globals) => cframe;

        public e.streams.Flowable MatchDirectCall(p.Sexp exp, e.environments.Frame cframe, e.environments.Environment env, e.Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp does not have the k.m60920 functor;
            // otherwise the argument list in cdr goes on to be bound.
            if ((object)(exp = h.WfeHelper.wfeFunctorCheckExpression(exp, (p.Sexp)k.m60920)) != null)
                return BindDirectCallArguments(((pc.Compound)(object)exp).cdr, cframe, env, globals);
            else return e.streams.KStream.theEmptyStream;
        }

        public e.streams.Flowable BindDirectCallArguments(pc.Compound exp, e.environments.Frame cframe, e.environments.Environment env, e.Globals globals)
        {
            // Exactly two arguments are required. For (F a b), a is bound to k.m60934 and b to
            // k.z160935, while one or three arguments return the sentinel and Rewrite moves on to
            // the catch-all.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new e.environments.Binding(k.m60934, (e.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new e.environments.Binding(k.z160935, (e.streams.Flowable)exp.car));
                return cframe;
            }
            else return e.streams.KStream.theEmptyStream;
        }

        public e.streams.Flowable MatchNestedCall(p.Sexp exp, e.environments.Frame cframe, e.environments.Environment env, e.Globals globals)
        {
            if ((object)(exp = h.WfeHelper.wfeFunctorCheckExpression(exp, (p.Sexp)k.z160911)) != null)
                return MatchNestedCallArguments(((pc.Compound)(object)exp).cdr, cframe, env, globals);
            else return e.streams.KStream.theEmptyStream;
        }

        public e.streams.Flowable MatchNestedCallArguments(pc.Compound exp, e.environments.Frame cframe, e.environments.Environment env, e.Globals globals)
        {
            // An empty argument list fails at once, because the first argument must be the
            // receiver.
            if ((object)exp != (object)pc.Compound.nil)
            {
                e.streams.Flowable receiverMatches = MatchReceiver(exp.car, cframe, env, globals);
                // The rest of the arguments, env and globals are packed into this array because
                // the continuation runs later, once per receiver match, through call with label 0.
                // The array order must match the casts in call.
                object[] state = new object[] { exp.cdr, env, globals };
                return receiverMatches.flatmap((e.streams.InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
            }
            else return e.streams.KStream.theEmptyStream;
        }

        public e.streams.Flowable BindRemainingArguments(pc.Compound exp, e.environments.Frame cframe, e.environments.Environment env, e.Globals globals)
        {
            // Binds the same two variables as BindDirectCallArguments, so both Rewrite branches
            // read the arguments under k.m60934 and k.z160935. Here cframe already carries the
            // receiver bindings.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new e.environments.Binding(k.m60934, (e.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new e.environments.Binding(k.z160935, (e.streams.Flowable)exp.car));
                return cframe;
            }
            else return e.streams.KStream.theEmptyStream;
        }

        public e.streams.Flowable MatchReceiver(p.Sexp exp, e.environments.Frame cframe, e.environments.Environment env, e.Globals globals)
        {
            // The receiver must itself be a compound with functor k.m60908 and exactly two
            // arguments.
            if ((object)(exp = h.WfeHelper.wfeFunctorCheckExpression(exp, (p.Sexp)k.m60908)) != null)
                return BindReceiverArguments(((pc.Compound)(object)exp).cdr, cframe, env, globals);
            else return e.streams.KStream.theEmptyStream;
        }

        public e.streams.Flowable BindReceiverArguments(pc.Compound exp, e.environments.Frame cframe, e.environments.Environment env, e.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // The receiver's first argument becomes k.m60904, which the nested branch of
                // Rewrite turns into the call target.
                cframe = cframe.addBinding(new e.environments.Binding(k.m60904, (e.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new e.environments.Binding(k.z160905, (e.streams.Flowable)exp.car));
                return cframe;
            }
            else return e.streams.KStream.theEmptyStream;
        }

        public override e.streams.Flowable call(int label, object[] state, p.Sexp arg)
        {
            e.streams.Flowable result = null;
            // Label 0, created in MatchNestedCallArguments, is the only label handled; any other
            // label returns null.
            if (label == 0)
                result = BindRemainingArguments((pc.Compound)state[0], (e.environments.Frame)(object)arg, (e.environments.Environment)state[1], (e.Globals)state[2]);
            return result;
        }
    }
}
