/*
 * Chooses a result by matching the head of the argument value against two rule shapes, trying them
 * in a fixed order and falling back to a default. apply stores the arguments through MUtils.mmpat,
 * and Evaluate reads them back under m42040, runs MatchFirstRule, MatchSecondRule and
 * MatchDefault, and extends the environment with the head frame of the first non-empty result. The
 * first rule binds a two-part target, then defers the binding of the last argument through flatmap
 * and a GenericInternalFunction that calls back into call with label 0 and a three-slot state
 * array.
 */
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
    public class java_sql_Date_setMinutes : ClosureAtom
    {
        public java_sql_Date_setMinutes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
          : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            // Evaluate looks up m42040 in the environment returned here, so this key must match
            // the one it reads.
            env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, (Sexp)args, this.env);
            return this.Evaluate(env1, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Matching sees only the head of the value bound under m42040.
            Sexp sexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
            Flowable flowable;
            Frame CurrentFrame = (Frame)PairFrame.nil;
            // Rules are tried one after another; whichever first yields something other than the
            // empty stream decides the result, and only that stream's head frame is used.
            if ((flowable = MatchFirstRule(sexp, CurrentFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                // The first rule returns the value the extended environment holds under m42062,
                // without applying it.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            } else if ((flowable = MatchSecondRule(sexp, CurrentFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                // For the second rule, the value found under m42066 is applied with no arguments
                // and a null expression, and the result of that call is returned.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066)
                          .apply((Compound)Compound.nil, (Flowable)null, globals);
            } else if ((flowable = MatchDefault(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                return (Flowable)Compound.nil;
            }
            else return Globals.FALSE;
        }

        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return (Flowable)cframe;
        }

        public Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null)
                return BindSecondRuleArgument(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable BindSecondRuleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument list must hold a single element; with (x), x is bound under m42058, and
            // with no elements or two or more the empty stream is returned.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, (Flowable)exp.car));
                return (Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor must pass the check against z142061 before its arguments are matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null)
                return MatchFirstRuleArguments(((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable MatchFirstRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchTarget handles only the first argument, so the remaining arguments wait for
                // the deferred step.
                Flowable KValue = MatchTarget(exp.car, cframe, env, globals);
                java_sql_Date_setMinutes rce_this = this;
                int label = 0;
                // call reads index 0 as the remaining arguments, 1 as the environment and 2 as the
                // globals, so this order must not change.
                object[] state = new object[3]
      {
        (object) exp.cdr,
        (object) env,
        (object) globals
      };
                DelayedCallInterface pendingCall = (DelayedCallInterface)rce_this;
                int num = label;
                object[] objArray = state;
                // Each frame MatchTarget yields is passed to call as arg. For (T x), where T has
                // parts (p q), the result is one frame binding p, q and x.
                return KValue.flatmap((InternalFunction)new GenericInternalFunction(pendingCall, num, objArray));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable BindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A single argument must be left after the target; (T x y) yields the empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, (Flowable)exp.car));
                return (Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only the target's argument list, its cdr, is passed on to be counted and bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)
                return BindTargetParts((Compound)((Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable BindTargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two parts are required: (p q) binds p under z142053 and q under m42054,
            // while (p) or (p q r) fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, (Flowable)exp.car));
                Compound repn = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, (Flowable)repn.car));
                return (Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable flowable = (Flowable)null;
            // Label 0 is the one case, set by MatchFirstRuleArguments; with any other label call
            // returns null.
            switch (label)
            {
                case 0:
                    flowable = this.BindRemainingArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return flowable;
        }
    }
}
