/*
 * Each of the two closure classes matches its arguments to a pattern, sorts the bound expression
 * into one of three shapes, and returns a result for the first shape that fits. apply binds the
 * arguments into an environment through MUtils.mmpat, and the dispatcher then reads the bound
 * expression back. Each shape test builds a Frame of bindings, or yields KStream.theEmptyStream on
 * a mismatch. A winning frame is adjoined to the environment before the branch's result is looked
 * up, so lookups see both the new bindings and the captured environment. The nested first shape is
 * matched in two steps, joined through flatmap and the call continuation.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq;
    /// <summary>
    /// Closure whose body is m70888; the environment given to the constructor becomes this.env,
    /// which argument matching extends.
    /// </summary>
    public class java_net_URLConnection_setDefaultUseCaches : ClosureAtom {
        public java_net_URLConnection_setDefaultUseCaches(Environment env) : base(env) {
        }

        /// <summary>
        /// Matches args against the xxxx.m67056 pattern in the captured environment, then
        /// dispatches on what got bound; the exp parameter is not used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67056, args, this.env);
            return this.m70888(env, globals);
        }

        /// <summary>
        /// Clauses are tried in order and the first whose matcher does not return
        /// KStream.theEmptyStream wins, so an expression fitting two tests takes the earlier
        /// branch. Each test starts from PairFrame.nil, so bindings made by a failed clause never
        /// reach the next one.
        /// </summary>
        public Flowable m70888(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of the value bound to xxxx.m67056, and that element
            // is what the shape tests inspect.
            Sexp exp = env.lookupVariable(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67056).getHead();
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            if ((flow = this.z170893(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                // Only the head frame of the flow is adjoined; if the first clause's flatmap
                // yields several frames, the rest are dropped.
                env = env.adjoin(((Frame)(flow.getHead())));
                // The result is xxxx.m67060 as seen through the adjoined environment; it is not
                // one of the three names this clause binds.
                return env.lookupVariable(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67060);
            }
            else if ((flow = this.z170895(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(flow.getHead())));
                // Looks up xxxx.m67184 and applies it with an empty argument list and a null
                // expression; whatever that returns becomes this closure's result.
                return env.lookupVariable(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67184).apply(Compound.nil, null, globals);
            }
            else if ((flow = this.m70896(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(flow.getHead())));
                return Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Catch-all clause that returns the incoming frame unchanged without looking at expr, so
        /// an expression that failed both earlier clauses gets the Compound.nil result.
        /// </summary>
        public Flowable m70896(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Second shape: the functor must be xxxx.z167183. wfeFunctorCheckExpression gives null for
        /// any other functor, and the cdr passed on is the argument list after the functor.
        /// </summary>
        public Flowable z170895(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.z167183)) != null)
                return this.m70894(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to xxxx.m67076. For arguments (a) the frame
        /// gains m67076=a, while () or (a b) give the empty stream.
        /// </summary>
        public Flowable m70894(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67076, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// First shape: the functor must be xxxx.z167079, and its arguments are split into a nested
        /// first argument and the remainder.
        /// </summary>
        public Flowable z170893(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.z167079)) != null)
                return this.m70892(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// z170891 matches the first argument, and flatmap feeds every frame it yields to call with
        /// label 0, which then matches the remaining arguments. The state array carries cdr, env
        /// and globals because the continuation receives only the frame. An empty argument list
        /// fails at once.
        /// </summary>
        public Flowable m70892(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return this.z170891(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })
                );
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation step: exactly one argument must remain, and it is bound to xxxx.m67076 in
        /// the frame from the first-argument match. Example: arguments (F x) with F matched give
        /// the frame {z167155, z167075, m67076=x}.
        /// </summary>
        public Flowable z170889(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67076, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The nested first argument must itself have functor xxxx.m67158 before its own arguments
        /// are checked.
        /// </summary>
        public Flowable z170891(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67158)) != null)
                return this.m70890(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments and binds the first to xxxx.z167155 and the second to
        /// xxxx.z167075. For (p q) both bindings are made; any other length gives the empty stream.
        /// </summary>
        public Flowable m70890(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.z167155, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.z167075, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point used by flatmap. Label 0 resumes z170889 with state[0] as the remaining
        /// arguments, arg as the frame from the first-argument match, state[1] as env and state[2]
        /// as globals. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable flow = null;
            switch (label) {
                case 0:
                    flow = this.z170889(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return flow;
        }
    }

    /// <summary>
    /// Same dispatch as java_net_URLConnection_setDefaultUseCaches, with z170901 as the body and
    /// the same xxxx keys throughout, so for equal captured environments and arguments both classes
    /// give the same results.
    /// </summary>
    public class java_net_URLConnection_setDoInput : ClosureAtom {
        public java_net_URLConnection_setDoInput(Environment env) : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67056, args, this.env);
            return this.z170901(env, globals);
        }

        /// <summary>
        /// Clause order here is m70906 (functor z167079), then m70908 (functor z167183), then the
        /// z170909 catch-all; the first non-empty result wins, and only its head frame is adjoined.
        /// </summary>
        public Flowable z170901(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp exp = env.lookupVariable(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67056).getHead();
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            if ((flow = this.m70906(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(flow.getHead())));
                // xxxx.m67060 is resolved through the adjoined environment; the first clause binds
                // only z167155, z167075 and m67076.
                return env.lookupVariable(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67060);
            }
            else if ((flow = this.m70908(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(flow.getHead())));
                // Applies the value of xxxx.m67184 with no arguments and returns its result
                // directly.
                return env.lookupVariable(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67184).apply(Compound.nil, null, globals);
            }
            else if ((flow = this.z170909(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(flow.getHead())));
                return Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Catch-all that hands back the empty starting frame untouched, which sends any remaining
        /// shape to the Compound.nil branch.
        /// </summary>
        public Flowable z170909(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }

        public Flowable m70908(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Takes the argument list after the z167183 functor; a different functor fails with
            // the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.z167183)) != null)
                return this.z170907(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// One argument exactly, bound to xxxx.m67076; zero or two or more arguments fail.
        /// </summary>
        public Flowable z170907(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67076, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m70906(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.z167079)) != null)
                return this.z170905(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Joins the first-argument match m70904 to continuation label 0 through flatmap, so m70902
        /// runs once for each frame the nested match produces.
        /// </summary>
        public Flowable z170905(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return this.m70904(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })
                );
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation body: the arguments left after the nested first one must be a single
        /// element, bound to xxxx.m67076.
        /// </summary>
        public Flowable m70902(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67076, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Nested argument test: its functor must be xxxx.m67158.
        /// </summary>
        public Flowable m70904(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.m67158)) != null)
                return this.z170903(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments, bound in order to xxxx.z167155 and xxxx.z167075.
        /// </summary>
        public Flowable z170903(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.z167155, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(java_net_URLConnectionAndjava_net_URLConnection_setDefaultUseCachesAndjava_net_URLConnection_setDoInput.xxxx.z167075, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 0 resumes m70902 with the remaining arguments, env and globals taken from state;
        /// other labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable flow = null;
            switch (label) {
                case 0:
                    flow = this.m70902(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return flow;
        }
    }
}
