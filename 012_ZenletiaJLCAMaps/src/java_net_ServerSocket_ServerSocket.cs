/*
 * Implements a callable closure that matches its argument template against functor patterns and
 * runs a body built from functions looked up by symbol in the environment. apply binds the
 * incoming args under m67056 with MUtils.mmpat, and applyTemplate reads that value back and tries
 * the four-, three-, two- and one-argument matchers in turn, then matchAny. Each matcher's bind
 * method turns the arguments into a Frame of fixed symbols, which is adjoined to the environment
 * so the bodies can look them up. For two to four arguments a test call is flat-mapped through
 * ifinternalfunction, which calls ifmethod back with a label that picks that arity's FirstCase or
 * SecondCase body.
 */
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.utils;



namespace Zenletia.JLCA.Maps

{

    /// <summary>
    /// A ClosureAtom whose apply entry point dispatches on the shape of its argument template.
    /// ifmethod is the override that the ifinternalfunction objects created here call back into, so
    /// the labels passed to those objects must match the switch cases in ifmethod.
    /// </summary>
    public class java_net_ServerSocket_ServerSocket : ClosureAtom

    {

        /// <summary>
        /// Passes the defining environment to ClosureAtom, where it is available as env; apply
        /// hands that env to MUtils.mmpat when it builds the environment for a call.
        /// </summary>
        public java_net_ServerSocket_ServerSocket(Environment env) : base(env)

        {

        }



        /// <summary>
        /// Entry point for a call: binds the argument list under the symbol m67056 and evaluates
        /// the template in the resulting environment, so the whole result comes from applyTemplate.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)

        {

            Environment cframe = null;

            // mmpat combines args with the closure's env under m67056. applyTemplate later looks
            // m67056 up again and takes its head, so this binding is the value every matcher
            // tests.
            cframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);

            // The stream from applyTemplate is returned unchanged, including Globals.FALSE when no
            // pattern matches.
            return applyTemplate(cframe, globals);

        }



        /// <summary>
        /// Chooses a body from the template bound to m67056. Matchers are tried from four arguments
        /// down to one and then matchAny; the first that does not return KStream.theEmptyStream
        /// wins, its frame is adjoined to module_env, and that branch's body runs. Lengths 4, 3, 2
        /// and 1 exclude each other, so among those the order only matters in that matchAny must
        /// come last. Example: a template whose functor passes the check with arguments (a b c)
        /// fails matchFourArgs, then matchThreeArgs binds three symbols and the three-argument
        /// branch runs.
        /// </summary>
        public Flowable applyTemplate(Environment module_env, Globals globals)

        {

            // Filled below from the head of the value bound to m67056.
            Sexp mytemplate = null;

            // Holds the result of whichever matcher is being tried; each if-test reassigns it, so
            // after a success it holds that matcher's frame.
            Flowable csolutions = null;

            // Matching starts from the empty frame; each bind method extends this frame and
            // returns the result, without touching module_env.
            Frame cframe = PairFrame.nil;

            // Only the first solution of the bound value is used as the template.
            mytemplate = module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();

            // Four-argument pattern: succeeds only when the functor check passes and exactly four
            // arguments follow the functor.
            if ((csolutions = matchFourArgs(mytemplate, cframe, module_env, globals)) != KStream.theEmptyStream)

            {

                // getHead takes the frame produced by bindFourArgs, and adjoin yields the
                // environment in which z167075, z167139, m67140 and z167141 can be looked up by
                // the body methods.
                module_env = module_env.adjoin(csolutions.getHead());

                // Calls the function bound to m69072 with a two-item list: the first argument
                // z167075 and the result of calling z169073 with no arguments. Each cross with
                // Compound.consFunc puts a value in front of the list that follows, ending at
                // Compound.nil. For each solution of that call, ifinternalfunction calls ifmethod
                // back with 158 (fourArgsFirstCase) or 157 (fourArgsSecondCase), carrying
                // module_env so the bound arguments stay visible.
                return module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69072).apply(

                            module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075).cross(Compound.consFunc,module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169073).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).flatmap(new ifinternalfunction(158, 157, this, module_env , globals));

            }

            else

            if ((csolutions = matchThreeArgs(mytemplate, cframe, module_env, globals)) != KStream.theEmptyStream)

            {

                // The frame from bindThreeArgs adds z167075, z167139 and m67140 to the
                // environment.
                module_env = module_env.adjoin(csolutions.getHead());

                // Same test call as the four-argument branch, since it reads only the first
                // argument; only the labels differ, 160 leading to threeArgsFirstCase and 159 to
                // threeArgsSecondCase.
                return module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69072).apply(

                            module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075).cross(Compound.consFunc,module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169073).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).flatmap(new ifinternalfunction(160, 159, this, module_env , globals));

            }

            else

            if ((csolutions = matchTwoArgs(mytemplate, cframe, module_env, globals)) != KStream.theEmptyStream)

            {

                // The frame from bindTwoArgs adds z167075 and m67076; the two-argument bodies read
                // m67076 where the longer forms read z167139.
                module_env = module_env.adjoin(csolutions.getHead());

                // Same test call again; labels 162 and 161 route to twoArgsFirstCase and
                // twoArgsSecondCase.
                return module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69072).apply(

                            module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075).cross(Compound.consFunc,module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169073).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).flatmap(new ifinternalfunction(162, 161, this, module_env , globals));

            }

            else

            if ((csolutions = matchOneArg(mytemplate, cframe, module_env, globals)) != KStream.theEmptyStream)

            {

                // Reached when the functor check passes with exactly one argument; the frame binds
                // only z167075.
                module_env = module_env.adjoin(csolutions.getHead());

                // There is no call and no label dispatch here: the branch returns the value bound
                // to m67060, a symbol that none of the bind methods in this class sets.
                return module_env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);

            }

            else

            if ((csolutions = matchAny(mytemplate, cframe, module_env, globals)) != KStream.theEmptyStream)

            {

                // Fallback for any template the four narrower patterns reject, such as a functor
                // with zero or with five or more arguments, or a template that fails the functor
                // check.
                module_env = module_env.adjoin(csolutions.getHead());

                // This branch yields the empty list; Globals.FALSE below is reached only if the
                // frame from matchAny also compares equal to KStream.theEmptyStream.
                return Compound.nil;

            }

            else

                return Globals.FALSE;

        }



        /// <summary>
        /// Catch-all matcher: it checks nothing and returns the frame it was given, which in
        /// applyTemplate is PairFrame.nil, so no symbol gets bound.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)

        {

            return cframe;

        }



        /// <summary>
        /// One-argument pattern: a non-null result from wfeFunctorCheckExpression counts as a pass
        /// and is used as the Compound whose cdr holds the arguments after the functor.
        /// </summary>
        public Flowable matchOneArg(Sexp exp, Frame cframe, Environment env, Globals globals)

        {

            // All four matchers check the same functor symbol z167079 and differ only in the bind
            // method they call, so the argument count alone separates them.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)

                return bindOneArg((exp as Compound).cdr, cframe, env, globals);

            else return KStream.theEmptyStream;

        }



        /// <summary>
        /// Binds the sole argument to z167075 and returns the extended frame, or
        /// KStream.theEmptyStream when the list does not hold exactly one item.
        /// </summary>
        public Flowable bindOneArg(Compound exp, Frame cframe, Environment env, Globals globals)

        {

            // exp != nil rules out zero arguments and exp.cdr == nil rules out two or more; for
            // example (a) passes, while () and (a b) fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)

            {

                // addBinding returns the frame to use next, so its result is reassigned instead of
                // relying on cframe being changed in place.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, exp.car));

                // The Frame itself is returned as the Flowable; applyTemplate compares it against
                // the empty stream and then reads it with getHead.
                return cframe;

            }

            else return KStream.theEmptyStream;

        }



        /// <summary>
        /// Body chosen by label 162 for two arguments. It first runs one call for its effects, then
        /// returns a nested call built from the bound second argument m67076. The first statement
        /// is identical to the first-case calls in threeArgsFirstCase and fourArgsFirstCase.
        /// </summary>
        public Flowable twoArgsFirstCase(Environment env, Globals globals)

        {

            // MUtils.theexecuting is given a one-item list holding m67318 together with the value
            // of z167319, and whatever it returns is applied to one argument: z167081 called with
            // m67130(z169071(), m34230) and z167083(). Members of xxxxx such as m34230 are passed
            // as values directly, while members of xxxx name variables resolved through env.
            // forceAllSolutions drives the stream now and its value is dropped, so this statement
            // counts only for effects that happen before the return.
            MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67318, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167319))

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                .apply(

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169071)

                                        .apply(Compound.nil, null, globals)

                                        .cross(Compound.consFunc,

                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m34230

                                                .cross(Compound.consFunc, Compound.nil)),

                                    null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                        .apply(Compound.nil, null, globals)

                                        .cross(Compound.consFunc, Compound.nil)),

                            null, globals)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals)

                .forceAllSolutions();



            // Result: m67080 applied to z167081(m67082(), z167083(m67084(m67076))), where m67076
            // is the second argument from bindTwoArgs. Each apply with Compound.nil is a call with
            // no arguments, and each .cross(Compound.consFunc, Compound.nil) wraps a single value
            // as a one-item argument list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082)

                                .apply(Compound.nil, null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076)

                                                        .cross(Compound.consFunc, Compound.nil),

                                                    null, globals)

                                                .cross(Compound.consFunc, Compound.nil),

                                            null, globals)

                                        .cross(Compound.consFunc, Compound.nil)),

                            null, globals)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals);

        }



        /// <summary>
        /// Body chosen by label 161 for two arguments. It defines m69064 in env, runs a large call
        /// for its effects, and returns m67084 applied to m69064. The definition must come first
        /// because both later statements read m69064 back through lookupVariable.
        /// </summary>
        public Flowable twoArgsSecondCase(Environment env, Globals globals)

        {

            // Binds m69064 to the result of calling z169065 with m69066 and m67068(m68974);
            // forceAllSolutions is applied to what defineVariable returns.
            env.defineVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064,

                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169065)

                    .apply(

                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m69066

                            .cross(Compound.consFunc,

                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)

                                    .apply(

                                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m68974

                                            .cross(Compound.consFunc, Compound.nil),

                                        null, globals)

                                    .cross(Compound.consFunc, Compound.nil)),

                        null, globals))

                .forceAllSolutions();

            // Applies the same theexecuting function as the first cases to a three-item list:
            // m67320(z169067); z167245 called with m67084(m69064) and an m67080 expression nesting
            // m67130(m67068(m69068), z169069) and z167083(m67084(m67076)); and
            // z167081(m67130(m67084(m69064), m34230), z167083()). The stream is forced for its
            // effects and its value dropped.
            MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67318, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167319))

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67320)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169067)

                                .cross(Compound.consFunc, Compound.nil),

                            null, globals)

                        .cross(Compound.consFunc,

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167245)

                                .apply(

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                                                .cross(Compound.consFunc, Compound.nil),

                                            null, globals)

                                        .cross(Compound.consFunc,

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                                                        .apply(

                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                                                .apply(

                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)

                                                                        .apply(

                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m69068

                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                            null, globals)

                                                                        .cross(Compound.consFunc,

                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z169069

                                                                                .cross(Compound.consFunc, Compound.nil)),

                                                                    null, globals)

                                                                .cross(Compound.consFunc,

                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                                                        .apply(

                                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                                                .apply(

                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076)

                                                                                        .cross(Compound.consFunc, Compound.nil),

                                                                                    null, globals)

                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                            null, globals)

                                                                        .cross(Compound.consFunc, Compound.nil)),

                                                            null, globals)

                                                        .cross(Compound.consFunc, Compound.nil),

                                                    null, globals)

                                                .cross(Compound.consFunc, Compound.nil)),

                                    null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                        .apply(

                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                                                                .cross(Compound.consFunc, Compound.nil),

                                                            null, globals)

                                                        .cross(Compound.consFunc,

                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m34230

                                                                .cross(Compound.consFunc, Compound.nil)),

                                                    null, globals)

                                                .cross(Compound.consFunc,

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                                        .apply(Compound.nil, null, globals)

                                                        .cross(Compound.consFunc, Compound.nil)),

                                            null, globals)

                                        .cross(Compound.consFunc, Compound.nil))),

                    null, globals)

                .forceAllSolutions();



            // Returns m67084 applied to the variable defined at the top, so the result depends on
            // what defineVariable stored under m69064 in this env.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals);

        }



        /// <summary>
        /// Two-argument pattern: same functor check as the other matchers, followed by bindTwoArgs
        /// on the argument list.
        /// </summary>
        public Flowable matchTwoArgs(Sexp exp, Frame cframe, Environment env, Globals globals)

        {

            // On a failed check the empty stream makes applyTemplate move on to the next matcher.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)

                return bindTwoArgs((exp as Compound).cdr, cframe, env, globals);

            else return KStream.theEmptyStream;

        }



        /// <summary>
        /// Binds the first argument to z167075 and the second to m67076 and returns the new frame,
        /// or the empty stream if the list length is not 2.
        /// </summary>
        public Flowable bindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)

        {

            // Length() counts the items after the functor; (a b) passes, while (a) and (a b c) are
            // left to the other matchers.
            if (exp.Length() == 2)

            {

                // The first item goes to z167075, the value the shared test call in applyTemplate
                // reads.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, exp.car));

                exp = exp.cdr;

                // The second item goes to m67076, the name the two-argument bodies use; the three-
                // and four-argument binders put their second item under z167139 instead.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076, exp.car));

                exp = exp.cdr;

                // The returned frame holds exactly the two bindings added to the empty starting
                // frame.
                return cframe;

            }

            else return KStream.theEmptyStream;

        }



        /// <summary>
        /// Body chosen by label 160 for three arguments. It calls m67146 with the third argument
        /// m67140, runs the same effect-only theexecuting call as twoArgsFirstCase, and returns an
        /// expression shaped like the two-argument one but built on z167139.
        /// </summary>
        public Flowable threeArgsFirstCase(Environment env, Globals globals)

        {

            // m67146 is applied to the third argument and forced for its effects before the shared
            // call; its value is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67146)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals)

                .forceAllSolutions();

            // Identical to the first statement of twoArgsFirstCase; it reads no argument binding,
            // so it does the same thing for every arity.
            MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67318, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167319))

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                .apply(

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169071)

                                        .apply(Compound.nil, null, globals)

                                        .cross(Compound.consFunc,

                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m34230

                                                .cross(Compound.consFunc, Compound.nil)),

                                    null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                        .apply(Compound.nil, null, globals)

                                        .cross(Compound.consFunc, Compound.nil)),

                            null, globals)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals)

                .forceAllSolutions();



            // Result: m67080(z167081(m67082(), z167083(m67084(z167139)))), where z167139 is the
            // second argument from bindThreeArgs; with arguments (a b c), the innermost call
            // receives b.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082)

                                .apply(Compound.nil, null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139)

                                                        .cross(Compound.consFunc, Compound.nil),

                                                    null, globals)

                                                .cross(Compound.consFunc, Compound.nil),

                                            null, globals)

                                        .cross(Compound.consFunc, Compound.nil)),

                            null, globals)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals);

        }



        /// <summary>
        /// Body chosen by label 159 for three arguments: the m67146 call on m67140, then the same
        /// define and effect-only call as twoArgsSecondCase with z167139 in place of m67076, then
        /// the same return.
        /// </summary>
        public Flowable threeArgsSecondCase(Environment env, Globals globals)

        {

            // Runs before the define below, so whatever m67146 does with the third argument has
            // happened before z169065 is called.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67146)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals)

                .forceAllSolutions();

            // Same definition of m69064 as in the two- and four-argument second cases; it reads no
            // argument binding.
            env.defineVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064,

                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169065)

                    .apply(

                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m69066

                            .cross(Compound.consFunc,

                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)

                                    .apply(

                                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m68974

                                            .cross(Compound.consFunc, Compound.nil),

                                        null, globals)

                                    .cross(Compound.consFunc, Compound.nil)),

                        null, globals))

                .forceAllSolutions();

            // Same three-item call as in twoArgsSecondCase; the only argument binding it reads is
            // z167139, inside z167083(m67084(...)), which takes the place of m67076.
            MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67318, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167319))

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67320)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169067)

                                .cross(Compound.consFunc, Compound.nil),

                            null, globals)

                        .cross(Compound.consFunc,

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167245)

                                .apply(

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                                                .cross(Compound.consFunc, Compound.nil),

                                            null, globals)

                                        .cross(Compound.consFunc,

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                                                        .apply(

                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                                                .apply(

                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)

                                                                        .apply(

                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m69068

                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                            null, globals)

                                                                        .cross(Compound.consFunc,

                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z169069

                                                                                .cross(Compound.consFunc, Compound.nil)),

                                                                    null, globals)

                                                                .cross(Compound.consFunc,

                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                                                        .apply(

                                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                                                .apply(

                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139)

                                                                                        .cross(Compound.consFunc, Compound.nil),

                                                                                    null, globals)

                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                            null, globals)

                                                                        .cross(Compound.consFunc, Compound.nil)),

                                                            null, globals)

                                                        .cross(Compound.consFunc, Compound.nil),

                                                    null, globals)

                                                .cross(Compound.consFunc, Compound.nil)),

                                    null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                        .apply(

                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                                                                .cross(Compound.consFunc, Compound.nil),

                                                            null, globals)

                                                        .cross(Compound.consFunc,

                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m34230

                                                                .cross(Compound.consFunc, Compound.nil)),

                                                    null, globals)

                                                .cross(Compound.consFunc,

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                                        .apply(Compound.nil, null, globals)

                                                        .cross(Compound.consFunc, Compound.nil)),

                                            null, globals)

                                        .cross(Compound.consFunc, Compound.nil))),

                    null, globals)

                .forceAllSolutions();



            // Returns m67084 applied to m69064, just as the other second-case bodies do.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals);

        }



        /// <summary>
        /// Three-argument pattern, tried after the four-argument one.
        /// </summary>
        public Flowable matchThreeArgs(Sexp exp, Frame cframe, Environment env, Globals globals)

        {

            // Same functor symbol z167079; a failed check makes this matcher return the empty
            // stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)

                return bindThreeArgs((exp as Compound).cdr, cframe, env, globals);

            else return KStream.theEmptyStream;

        }



        /// <summary>
        /// Binds three arguments in order to z167075, z167139 and m67140 and returns the frame, or
        /// the empty stream if the length is not 3.
        /// </summary>
        public Flowable bindThreeArgs(Compound exp, Frame cframe, Environment env, Globals globals)

        {

            // For example (a b c) passes with length 3; (a b c d) has already been taken by
            // matchFourArgs, and (a b) fails here.
            if (exp.Length() == 3)

            {

                // The first item goes to z167075, the value the test call in applyTemplate reads.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, exp.car));

                exp = exp.cdr;

                // The second item goes to z167139, which the three- and four-argument bodies read.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139, exp.car));

                exp = exp.cdr;

                // The third item goes to m67140, which the three- and four-argument bodies pass to
                // m67146 as their first step.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140, exp.car));

                exp = exp.cdr;

                return cframe;

            }

            else return KStream.theEmptyStream;

        }



        /// <summary>
        /// Body chosen by label 158 for four arguments: the m67146 call on m67140, the shared
        /// effect-only theexecuting call, then a return that nests one more m67080/z167081 layer
        /// than the shorter forms and uses the fourth and second arguments.
        /// </summary>
        public Flowable fourArgsFirstCase(Environment env, Globals globals)

        {

            // Same first step as the three-argument bodies, applied to the third argument.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67146)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals)

                .forceAllSolutions();

            // Identical to the first-case call in twoArgsFirstCase and threeArgsFirstCase.
            MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67318, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167319))

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                .apply(

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169071)

                                        .apply(Compound.nil, null, globals)

                                        .cross(Compound.consFunc,

                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m34230

                                                .cross(Compound.consFunc, Compound.nil)),

                                    null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                        .apply(Compound.nil, null, globals)

                                        .cross(Compound.consFunc, Compound.nil)),

                            null, globals)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals)

                .forceAllSolutions();



            // Result: m67080(z167081(m67082(), z167083(X))), where X is
            // m67080(z167081(m67130(m67068(m67162), z167163), z167083(m67084(z167141),
            // m67084(z167139)))). The inner z167083 gets two items with the fourth argument before
            // the second; with (a b c d), that is m67084(d) then m67084(b).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082)

                                .apply(Compound.nil, null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                                                        .apply(

                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                                                .apply(

                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)

                                                                        .apply(

                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m67162

                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                            null, globals)

                                                                        .cross(Compound.consFunc,

                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z167163

                                                                                .cross(Compound.consFunc, Compound.nil)),

                                                                    null, globals)

                                                                .cross(Compound.consFunc,

                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                                                        .apply(

                                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                                                .apply(

                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141)

                                                                                        .cross(Compound.consFunc, Compound.nil),

                                                                                    null, globals)

                                                                                .cross(Compound.consFunc,

                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                                                        .apply(

                                                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139)

                                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                                            null, globals)

                                                                                        .cross(Compound.consFunc, Compound.nil)),

                                                                            null, globals)

                                                                        .cross(Compound.consFunc, Compound.nil)),

                                                            null, globals)

                                                        .cross(Compound.consFunc, Compound.nil),

                                                    null, globals)

                                                .cross(Compound.consFunc, Compound.nil),

                                            null, globals)

                                        .cross(Compound.consFunc, Compound.nil)),

                            null, globals)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals);

        }



        /// <summary>
        /// Body chosen by label 157 for four arguments: same steps as threeArgsSecondCase, except
        /// that the innermost z167083 of the big call receives the nested expression from
        /// fourArgsFirstCase's return instead of m67084(z167139).
        /// </summary>
        public Flowable fourArgsSecondCase(Environment env, Globals globals)

        {

            // First step shared with the other three- and four-argument bodies.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67146)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals)

                .forceAllSolutions();

            // Defines m69064 exactly as the other second cases do; it must come before the call
            // and the return below, which both read it.
            env.defineVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064,

                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169065)

                    .apply(

                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m69066

                            .cross(Compound.consFunc,

                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)

                                    .apply(

                                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m68974

                                            .cross(Compound.consFunc, Compound.nil),

                                        null, globals)

                                    .cross(Compound.consFunc, Compound.nil)),

                        null, globals))

                .forceAllSolutions();

            // Three-item call as in twoArgsSecondCase; inside z167083 it nests an m67080/z167081
            // expression with m67130(m67068(m67162), z167163) and z167083(m67084(z167141),
            // m67084(z167139)), so both the fourth and the second argument feed this effect-only
            // step.
            MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67318, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167319))

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67320)

                        .apply(

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z169067)

                                .cross(Compound.consFunc, Compound.nil),

                            null, globals)

                        .cross(Compound.consFunc,

                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167245)

                                .apply(

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                                                .cross(Compound.consFunc, Compound.nil),

                                            null, globals)

                                        .cross(Compound.consFunc,

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                                                        .apply(

                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                                                .apply(

                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)

                                                                        .apply(

                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m69068

                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                            null, globals)

                                                                        .cross(Compound.consFunc,

                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z169069

                                                                                .cross(Compound.consFunc, Compound.nil)),

                                                                    null, globals)

                                                                .cross(Compound.consFunc,

                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                                                        .apply(

                                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)

                                                                                .apply(

                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                                                                                        .apply(

                                                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                                                                                .apply(

                                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)

                                                                                                        .apply(

                                                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m67162

                                                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                                                            null, globals)

                                                                                                        .cross(Compound.consFunc,

                                                                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z167163

                                                                                                                .cross(Compound.consFunc, Compound.nil)),

                                                                                                    null, globals)

                                                                                                .cross(Compound.consFunc,

                                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                                                                                        .apply(

                                                                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                                                                                .apply(

                                                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141)

                                                                                                                        .cross(Compound.consFunc, Compound.nil),

                                                                                                                    null, globals)

                                                                                                                .cross(Compound.consFunc,

                                                                                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                                                                                        .apply(

                                                                                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139)

                                                                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                                                                            null, globals)

                                                                                                                        .cross(Compound.consFunc, Compound.nil)),

                                                                                                            null, globals)

                                                                                                        .cross(Compound.consFunc, Compound.nil)),

                                                                                            null, globals)

                                                                                        .cross(Compound.consFunc, Compound.nil),

                                                                                    null, globals)

                                                                                .cross(Compound.consFunc, Compound.nil),

                                                                            null, globals)

                                                                        .cross(Compound.consFunc, Compound.nil)),

                                                            null, globals)

                                                        .cross(Compound.consFunc, Compound.nil),

                                                    null, globals)

                                                .cross(Compound.consFunc, Compound.nil)),

                                    null, globals)

                                .cross(Compound.consFunc,

                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)

                                        .apply(

                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130)

                                                .apply(

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                                                        .apply(

                                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                                                                .cross(Compound.consFunc, Compound.nil),

                                                            null, globals)

                                                        .cross(Compound.consFunc,

                                                            pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m34230

                                                                .cross(Compound.consFunc, Compound.nil)),

                                                    null, globals)

                                                .cross(Compound.consFunc,

                                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)

                                                        .apply(Compound.nil, null, globals)

                                                        .cross(Compound.consFunc, Compound.nil)),

                                            null, globals)

                                        .cross(Compound.consFunc, Compound.nil))),

                    null, globals)

                .forceAllSolutions();



            // Returns m67084 applied to m69064, the same as the other second-case bodies.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)

                .apply(

                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69064)

                        .cross(Compound.consFunc, Compound.nil),

                    null, globals);

        }



        /// <summary>
        /// Four-argument pattern, the first one applyTemplate tries.
        /// </summary>
        public Flowable matchFourArgs(Sexp exp, Frame cframe, Environment env, Globals globals)

        {

            // Shares the functor check on z167079 with the other matchers.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)

                return bindFourArgs((exp as Compound).cdr, cframe, env, globals);

            else return KStream.theEmptyStream;

        }



        /// <summary>
        /// Binds the four arguments in order to z167075, z167139, m67140 and z167141; any other
        /// length gives the empty stream.
        /// </summary>
        public Flowable bindFourArgs(Compound exp, Frame cframe, Environment env, Globals globals)

        {

            // Only a length of exactly 4 passes; five or more arguments are rejected by every
            // binder and end up in matchAny.
            if (exp.Length() == 4)

            {

                // The first three bindings use the same symbols as bindThreeArgs, so code reading
                // z167075, z167139 and m67140 sees the same positions in both arities.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139, exp.car));

                exp = exp.cdr;

                // The third item goes to m67140, the argument that the m67146 step of the
                // four-argument bodies receives.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140, exp.car));

                exp = exp.cdr;

                // The fourth item goes to z167141, which only the four-argument bodies read.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141, exp.car));

                exp = exp.cdr;

                return cframe;

            }

            else return KStream.theEmptyStream;

        }



        /// <summary>
        /// Callback target for the ifinternalfunction objects built in applyTemplate. Each label
        /// selects one body method, run in the env the callback supplies, which is module_env
        /// adjoined with the matched frame. Labels come in pairs per arity: 161/162 for two,
        /// 159/160 for three and 157/158 for four.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)

        {

            // Stays null for any label not listed below, and that null is what gets returned.
            Flowable csolutions = null;

            // Any label passed to an ifinternalfunction in applyTemplate needs a case here, or the
            // callback gets null.
            switch (label)

            {

                // The second label given for the two-argument branch.
                case 161:

                    csolutions = twoArgsSecondCase(env, globals);

                    break;

                // The first label given for the two-argument branch.
                case 162:

                    csolutions = twoArgsFirstCase(env, globals);

                    break;

                // The second label given for the three-argument branch.
                case 159:

                    csolutions = threeArgsSecondCase(env, globals);

                    break;

                // The first label given for the three-argument branch.
                case 160:

                    csolutions = threeArgsFirstCase(env, globals);

                    break;

                // The second label given for the four-argument branch.
                case 157:

                    csolutions = fourArgsSecondCase(env, globals);

                    break;

                // The first label given for the four-argument branch.
                case 158:

                    csolutions = fourArgsFirstCase(env, globals);

                    break;

            }



            // Returns the chosen body's stream as it is, without forcing it here.
            return csolutions;

        }

    }

}
