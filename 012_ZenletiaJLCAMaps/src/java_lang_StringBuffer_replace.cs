/*
 * Matches the single term bound under xxxx.m35084 against two call shapes and, for the first
 * shape, returns a new term built from the matched pieces. apply binds the arguments through
 * MUtils.mmpat. Dispatch then tries MatchCallPattern, MatchAlternatePattern and MatchAny in turn,
 * and adjoins the head frame of the first non-empty match stream to the environment. Matching runs
 * through stream flatmaps whose continuations come back into call by label. TranslateCall reads
 * the variables that the Match and Bind methods bind, and it first evaluates a guard chained
 * through CheckFirstCondition, CheckSecondCondition and ifmethod.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxxx;

//CLOSURE NAME: java_lang_StringBuffer_replace
namespace Zenletia.JLCA.Maps
{
    public class java_lang_StringBuffer_replace : ClosureAtom
    {
        public java_lang_StringBuffer_replace(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat builds the call environment from args and the closure's own env field, and
        /// Dispatch works only on that result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment @__internal__executionFrame__0 = null;

            @__internal__executionFrame__0 = MUtils.mmpat(xxxx.m35084, args, env);
            return Dispatch(@__internal__executionFrame__0, globals);
        }

        #region normalized
        /// <summary>
        /// The env parameter hides the closure's env field, so lookups here read the frame built in
        /// apply. Each branch adjoins only the head of its match stream, so when a match yields
        /// several frames only the first is used.
        /// </summary>
        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(xxxx.m35084).getHead();
            Flowable closure = null;
            Frame cframe = PairFrame.nil;

            // The call shape wins when both shapes could match, and its bindings reach
            // TranslateCall only through this adjoin.
            if (KStream.theEmptyStream != (closure = MatchCallPattern(expr, cframe, env, globals)))
            {
                env = env.adjoin((Frame)closure.getHead());
                return TranslateCall(env, globals);
            }
            else if (KStream.theEmptyStream != (closure = MatchAlternatePattern(expr, cframe, env, globals)))
            {
                env = env.adjoin((Frame)closure.getHead());
                // The alternate shape binds the same three names as the call shape, but this
                // branch ignores them and applies xxxx.m35444 to an empty argument list.
                return env.lookupVariable(xxxx.m35444).apply(Compound.nil, null, globals);
            }
            else if (KStream.theEmptyStream != (closure = MatchAny(expr, PairFrame.nil, env, globals)))
            {
                env = env.adjoin((Frame)closure.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchAlternatePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null unless exp has functor xxxx.m35108, and the
            // cast to Compound relies on that check.
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m35108)))
                return BindAlternateArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindAlternateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three arguments are required. For example, (x y z) binds m35290=x, z135291=y
            // and z135533=z, while two or four arguments yield the empty stream and so no match.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m35290, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.z135291, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.z135533, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable TranslateCall(Environment env, Globals globals)
        {
            // Evaluated only for its effects. z136533 is applied to the m35290 value, and its
            // result passes through CheckFirstCondition (label 2) and then the ifinternalfunction
            // whose labels 100 and 99 select the ifmethod cases. forceAllSolutions drains every
            // solution before the result term is built, and its value is discarded.
            env.lookupVariable(xxxx.z135135).apply(env.lookupVariable(xxxx.z136533).apply(env.lookupVariable(xxxx.m35290).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 2, env, globals)).flatmap(new ifinternalfunction(100, 99, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Returns z135139 of two items. The first is m35140 of z135105(z135095) and the
            // constant z135895. The second is z135141 of four items: a nested z135139 pairing
            // m35140(z135105(z135095), m582) with z135141(z135105(m35290),
            // m36102(z135105(z135291), z135105(m35290))), then z135105(z135533), z135105(m35290)
            // and that same m36102 term. Each cross with Compound.consFunc conses one item onto
            // the list after it.
            return env.lookupVariable(xxxx.z135139).apply(
                env.lookupVariable(xxxx.m35140).apply(env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135095).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z135895.cross(Compound.consFunc, Compound.nil)), null, globals)
                .cross(Compound.consFunc, env.lookupVariable(xxxx.z135141).apply(
                    env.lookupVariable(xxxx.z135139).apply(
                        env.lookupVariable(xxxx.m35140).apply(env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135095).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m582.cross(Compound.consFunc, Compound.nil)), null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(xxxx.z135141).apply(
                            env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.m35290).cross(Compound.consFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(xxxx.m36102).apply(
                                env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135291).cross(Compound.consFunc, Compound.nil), null, globals)
                                .cross(Compound.consFunc, env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.m35290).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
                            .cross(Compound.consFunc, Compound.nil)), null, globals)
                        .cross(Compound.consFunc, Compound.nil)), null, globals)
                    .cross(Compound.consFunc, env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135533).cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.m35290).cross(Compound.consFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(xxxx.m36102).apply(
                                env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135291).cross(Compound.consFunc, Compound.nil), null, globals)
                                .cross(Compound.consFunc, env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.m35290).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
                            .cross(Compound.consFunc, Compound.nil)))), null, globals)
                .cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// A symbolic argument throws, because the guard must reduce to a constant. A non-FALSE
        /// value passes through unchanged. On FALSE, the same z136533 test runs on the z135291
        /// value and goes through label 1 to CheckSecondCondition, so the second test decides only
        /// when the first is FALSE.
        /// </summary>
        public Flowable CheckFirstCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP()) throw new UnknownErrorException(
          "Condition not reducible to constant"
          );
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(xxxx.z136533).apply(env.lookupVariable(xxxx.z135291).cross(Compound.consFunc, Compound.nil), null, globals
                  ).flatmap(new GenericInternalFunction(this, 1, env, globals));
            }
            else
                return arg;
        }

        /// <summary>
        /// Applies the same constant check to the second test, and then returns FALSE or any other
        /// constant unchanged.
        /// </summary>
        public Flowable CheckSecondCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP()) throw new UnknownErrorException(
          "Condition not reducible to constant"
          );
            if (arg == Globals.FALSE)
                return Globals.FALSE;
            else
                return arg;
        }

        public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The call shape needs functor xxxx.m35102, and MatchCallArguments then splits its
            // first argument from the rest.
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m35102)))
                return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list cannot match. Otherwise each frame from matching the first
            // argument goes, with the remaining arguments, to BindCallArguments through label 0.
            // For example, (t a b c) sends t to MatchTargetPattern and (a b c) to the
            // continuation.
            if (exp != Compound.nil)
            {
                return MatchTargetPattern(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Uses the same three names and length rule as BindAlternateArguments, added to the
            // frame that already holds the target bindings.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m35290, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.z135291, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.z135533, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchTargetPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z135099)))
                return BindTarget(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The target term needs exactly two arguments, bound to z135095 and m35096, and
            // TranslateCall reads the z135095 value.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z135095, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.m35096, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion normalized

        #region methods

        /// <summary>
        /// Continuation entry for GenericInternalFunction. Each case casts state to match the extra
        /// arguments given where that label was created, and the stream element arrives as arg; for
        /// label 0 it is the Frame from MatchTargetPattern. Other labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;

            switch (label)
            {
                case 0: ret = BindCallArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 1: ret = CheckSecondCondition(arg, (Environment)state[0], (Globals)state[1]); break;
                case 2: ret = CheckFirstCondition(arg, (Environment)state[0], (Globals)state[1]); break;
            }

            return ret;
        }

        /// <summary>
        /// Branch bodies for the ifinternalfunction built in TranslateCall. Label 100 applies
        /// m35136 to a one-item list of the m36532 value, label 99 yields Globals.TRUE, and other
        /// labels return null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable ret = null;

            switch (label)
            {
                case 99: ret = Globals.TRUE; break;
                case 100: ret =
 env.lookupVariable(xxxx.m35136).apply(env.lookupVariable(xxxx.m36532).cross(Compound.consFunc, Compound.nil), null, globals
  ); break;
            }

            return ret;
        }

        #endregion methods
    }
}
