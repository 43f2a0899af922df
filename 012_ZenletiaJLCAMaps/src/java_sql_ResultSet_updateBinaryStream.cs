/*
 * Rewrites one call shape by pattern matching: apply binds the incoming arguments under
 * Symbols.xxxx.m77392, and matchRules tries four rules in order against the head of that binding,
 * returning a value from the first rule that matches. Rules 1 and 3 accept a compound with functor
 * z177419 and exactly four arguments, the first of which must be an m77416 compound with exactly
 * two arguments; rules 2 and 4 accept a compound with functor z177423 and exactly three arguments.
 * Each other argument is bound to a variable in a Frame and then kept only if the function bound
 * to z177587 accepts it alongside a computed value. Matching runs on lazy Flowable streams: each
 * step flatmaps a GenericInternalFunction carrying an integer label, and call uses that label to
 * route back into the next step, so the labels and the step methods must stay in agreement.
 */
using Zenletia.Kablok.Runtime;

using Zenletia.JLCA;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq;


namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A closure whose four rules form two pairs. Rules 1 and 2 test the first checked argument
	/// against z177587 with m77588 applied to m880, and rules 3 and 4 test it with m77604 called
	/// with no arguments; every later argument is tested the same way in all four rules. Rules 1
	/// and 3 return the value of m77420, and rules 2 and 4 call m77424.
	/// </summary>
	public  class java_sql_ResultSet_updateBinaryStream:ClosureAtom
	{
        /// <summary>
        /// The Environment given here is held by the base ClosureAtom, and apply reads it back as
        /// env when it binds the arguments.
        /// </summary>
        public java_sql_ResultSet_updateBinaryStream(Environment env) : base(env) { }

            /// <summary>
            /// Continuation dispatcher for every flatmap in this class. Step labels (3, 4, 5, 9,
            /// 10, 14, 15, 16, 20, 21) get state {remaining arguments, Environment, Globals}, and
            /// arg is one frame produced by the previous step. Filter labels (0–2, 6–8, 11–13,
            /// 17–19) get state {the frame under test}, and arg is one value from a multi-valued
            /// test stream.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                // Every listed label either assigns result or returns early, so a label missing
                // from the switch makes call return null.
                Flowable result = null;
                switch (label)
                {
            
                    // Labels 0, 1 and 2 are the per-value filters of rule 1's second, third and
                    // fourth arguments. Each value of the test stream other than Globals.FALSE
                    // passes the saved frame through once, and a FALSE value yields the empty
                    // stream, which drops that branch.
                    case 0:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
                    case 1:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
                    case 2:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
            
                    // Rule 1 chain: 5 leads to From2, 4 leads to From3, and 3 leads to Last. Each
                    // call takes the arguments still unmatched and one frame built so far.
                    case 3:
                        result = matchRule1Last((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
            
                    case 4:
                        result = matchRule1From3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
            
                    case 5:
                        result = matchRule1From2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                    // Labels 6, 7 and 8 filter rule 2's first, second and third arguments, in the
                    // same way as labels 0 to 2.
                    case 6:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
                    case 7:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
                    case 8:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
            
                    // Rule 2 chain: 10 leads to From2, and 9 leads to Last.
                    case 9:
                        result = matchRule2Last((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
            
                    case 10:
                        result = matchRule2From2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                    // Labels 11, 12 and 13 filter rule 3's second, third and fourth arguments.
                    case 11:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
                    case 12:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
                    case 13:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
            
                    // Rule 3 chain: 16 leads to From2, 15 leads to From3, and 14 leads to Last.
                    case 14:
                        result = matchRule3Last((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
            
                    case 15:
                        result = matchRule3From3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
            
                    case 16:
                        result = matchRule3From2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                    // Labels 17, 18 and 19 filter rule 4's first, second and third arguments.
                    case 17:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
                    case 18:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
                    case 19:
                        if(arg != Globals.FALSE)
                        result = (Flowable) state[0];
                        else return KStream.theEmptyStream;
                        break;
            
                    // Rule 4 chain: 21 leads to From2, and 20 leads to Last.
                    case 20:
                        result = matchRule4Last((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
            
                    case 21:
                        result = matchRule4From2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
            
                }
                return result;
            }

        /// <summary>
        /// Entry point for a call of this closure. The exp argument is not read here; only args and
        /// globals reach the matcher.
        /// </summary>
        public override Flowable apply( Compound args,  Flowable exp, Globals globals)
        {
            
                Environment  patternEnv;
                // Binds args against pattern m77392 in the closure's own env, so matchRules can
                // fetch the argument list through that symbol.
                patternEnv = MUtils.mmpat(Symbols.xxxx.m77392, args, env);
                 return matchRules (patternEnv , globals );
            
        }
        /// <summary>
        /// Tries the rules in a fixed order, and the first one whose stream is not empty wins.
        /// Rules 1 and 3 share a functor and an argument shape, as do rules 2 and 4. So when an
        /// expression passes both rules of a pair, the earlier rule decides the result. Only the
        /// first frame of a successful stream is used; any other alternatives the filters produced
        /// are ignored.
        /// </summary>
        public Flowable matchRules ( Environment env , Globals globals ){
            // The matched expression is the head of the value bound by apply's pattern.
            Sexp expression = env.lookupVariable (Symbols.xxxx.m77392).getHead();
                Flowable matchResult= null;
                // Each rule starts from an empty frame, so bindings from a failed rule never leak
                // into the next rule.
                Frame cframe = PairFrame.nil;
                // Adjoining the winning frame makes the variables that rule bound visible before
                // m77420 is looked up.
                if ((object)(matchResult = matchRule1(expression, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                    env = env.adjoin((Frame)matchResult.getHead());
                    return env.lookupVariable(Symbols.xxxx.m77420);
            }
            // Rules 2 and 4 call the value of m77424 with no arguments and a null expression,
            // rather than returning the bound value itself.
            if ((object)(matchResult = matchRule2(expression, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                    env = env.adjoin((Frame)matchResult.getHead());
                    return env.lookupVariable(Symbols.xxxx.m77424).apply(Compound.nil, null, globals);
            }
            if ((object)(matchResult = matchRule3(expression, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                    env = env.adjoin((Frame)matchResult.getHead());
                    return env.lookupVariable(Symbols.xxxx.m77420);
            }
            if ((object)(matchResult = matchRule4(expression, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                    env = env.adjoin((Frame)matchResult.getHead());
                    return env.lookupVariable(Symbols.xxxx.m77424).apply(Compound.nil, null, globals);
            }
            // Fallback when no rule matched: matchAny returns the frame it is given, and that
            // frame's head is then adjoined. Compound.nil is returned unless the frame compares
            // equal to KStream.theEmptyStream.
            if ((object)(matchResult = matchAny(expression, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
                    env = env.adjoin((Frame)matchResult.getHead());
                    return Compound.nil;
            }
                else return Globals.FALSE;
        }
            /// <summary>
            /// Matches anything without checking it or adding bindings, by returning the incoming
            /// frame unchanged.
            /// </summary>
            public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
                
                return cframe;
        }

        /// <summary>
        /// Rule 4 succeeds only for a compound whose functor is z177423. The non-null checked
        /// expression is cast to Compound, and its cdr is used as the argument list.
        /// </summary>
        public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.z177423)) != null)
                return matchRule4Elements(((Compound) exp).cdr, cframe , env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds and filters the first argument, then flatmaps label 21 so that each surviving
        /// frame continues in matchRule4From2 with the remaining arguments. An empty argument list
        /// fails at once.
        /// </summary>
        public Flowable matchRule4Elements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                    Flowable matchResult = filterRule4Elem1(bindRule4Elem1(exp.car, cframe, env, globals), env, globals);
                    return matchResult.flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
                }
            else
                    return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second argument of rule 4: bound to m77694 and filtered, then label 20 continues each
        /// surviving frame in matchRule4Last.
        /// </summary>
        public Flowable matchRule4From2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                Flowable matchResult = filterRule4Elem2(bindRule4Elem2(exp.car, cframe, env, globals), env, globals);
                return matchResult.flatmap (new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument to remain, which fixes rule 4 at three arguments. With (a,
        /// b) the last step sees (b) and proceeds. With (a) it sees nil and fails. With (a, b, c,
        /// d) it sees (c, d), whose cdr is not nil, so it also fails.
        /// </summary>
        public Flowable matchRule4Last(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return filterRule4Elem3(bindRule4Elem3(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter used by every checked argument. An empty input stays empty. Otherwise the test
        /// runs with the frame adjoined, and its result decides the outcome. An empty result drops
        /// the frame. A singleton result keeps the frame unless that result is Globals.FALSE. Any
        /// other result is flatmapped through label 19, which keeps the frame once per value that
        /// is not FALSE.
        /// </summary>
        public Flowable filterRule4Elem3(Flowable matchResult, Environment env, Globals globals)
        {
                if (matchResult == KStream.theEmptyStream)
                    return KStream.theEmptyStream;
                
                
                Flowable result = null;
                // Adjoining the candidate frame is what lets the test look up the variable that
                // was just bound.
                result = testRule4Elem3(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 19, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Calls z177587 with two arguments: the value bound to z179207, and the result of calling
        /// m77604 with no arguments. The list is built by crossing with Compound.consFunc onto
        /// Compound.nil.
        /// </summary>
        public Flowable testRule4Elem3(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.z179207).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77604).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Records the last argument under z179207. Because addBinding returns the frame that is
        /// used, the result is a one-frame stream for the filter.
        /// </summary>
        public Flowable bindRule4Elem3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                cframe = cframe.addBinding (new Binding( Symbols.xxxx.z179207, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Same filter as filterRule4Elem3, applied to the m77694 binding; multi-valued test
        /// results go through label 18.
        /// </summary>
        public Flowable filterRule4Elem2(Flowable matchResult, Environment env, Globals globals)
        {
                if (matchResult == KStream.theEmptyStream)
                    return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule4Elem2(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 18, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Calls z177587 with the value bound to m77694 and the result of applying m77588 to the
        /// one-element list holding m79202.
        /// </summary>
        public Flowable testRule4Elem2(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77588).apply(((Sexp) Symbols.xxxxx.m79202)
                    .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the second argument of rule 4 under m77694.
        /// </summary>
        public Flowable bindRule4Elem2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                cframe = cframe.addBinding (new Binding( Symbols.xxxx.m77694, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Filter for rule 4's first argument; multi-valued test results go through label 17.
        /// </summary>
        public Flowable filterRule4Elem1(Flowable matchResult, Environment env, Globals globals)
        {
                if (matchResult == KStream.theEmptyStream)
                    return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule4Elem1(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 17, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Rule 4 compares its first argument with the result of m77604 called with no arguments.
        /// Rule 2, which otherwise matches the same shape, uses m77588 applied to m880 instead.
        /// </summary>
        public Flowable testRule4Elem1(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77604).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the first argument of rule 4 under z177679.
        /// </summary>
        public Flowable bindRule4Elem1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                cframe = cframe.addBinding (new Binding( Symbols.xxxx.z177679, (Flowable) exp ));
                return cframe;
        }

        /// <summary>
        /// Rule 3 uses the same functor z177419 as rule 1. It is tried only after rule 1 has
        /// produced no frame for the expression.
        /// </summary>
        public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.z177419)) != null)
                return matchRule3Elements(((Compound) exp).cdr, cframe , env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument is not filtered through z177587; it must itself match the m77416
        /// target shape. Label 16 then carries each resulting frame into matchRule3From2.
        /// </summary>
        public Flowable matchRule3Elements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                    // matchRule3Target returns either one frame or the empty stream, so the
                    // flatmap below runs at most once.
                    Flowable matchResult = matchRule3Target(exp.car, cframe, env, globals);
                    return matchResult.flatmap (new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second argument of rule 3: bound to z177679 and filtered, then label 15 continues in
        /// matchRule3From3.
        /// </summary>
        public Flowable matchRule3From2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                {
                Flowable matchResult = filterRule3Elem2(bindRule3Elem2(exp.car, cframe, env, globals), env, globals);
                return matchResult.flatmap (new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Third argument of rule 3: bound to m77694 and filtered, then label 14 continues in
        /// matchRule3Last.
        /// </summary>
        public Flowable matchRule3From3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                {
                Flowable matchResult = filterRule3Elem3(bindRule3Elem3(exp.car, cframe, env, globals), env, globals);
                return matchResult.flatmap (new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The exactly-one-remaining check fixes rule 3 at four arguments: the target plus three
        /// checked values.
        /// </summary>
        public Flowable matchRule3Last(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return filterRule3Elem4(bindRule3Elem4(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 3's fourth argument; multi-valued results go through label 13.
        /// </summary>
        public Flowable filterRule3Elem4(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule3Elem4(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 13, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Tests the z179207 binding against the result of calling m77604 with no arguments, the
        /// same check that rules 1, 2 and 4 apply to their final argument.
        /// </summary>
        public Flowable testRule3Elem4(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.z179207).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77604).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule3Elem4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.z179207, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Filter for rule 3's third argument; multi-valued results go through label 12.
        /// </summary>
        public Flowable filterRule3Elem3(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule3Elem3(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 12, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Tests the m77694 binding against m77588 applied to m79202.
        /// </summary>
        public Flowable testRule3Elem3(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77588).apply(((Sexp) Symbols.xxxxx.m79202)
                    .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule3Elem3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.m77694, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Filter for rule 3's second argument; multi-valued results go through label 11.
        /// </summary>
        public Flowable filterRule3Elem2(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule3Elem2(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 11, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// This check on the second argument, against m77604 called with no arguments, is the only
        /// test that separates rule 3 from rule 1.
        /// </summary>
        public Flowable testRule3Elem2(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77604).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule3Elem2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.z177679, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Accepts only a compound whose functor is m77416, then matches its argument list.
        /// </summary>
        public Flowable matchRule3Target(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.m77416)) != null)
                return matchRule3TargetArgs(((Compound) exp).cdr, cframe , env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments. For example, arguments (x, y) bind m77412 to x and
        /// z177413 to y, while (x) or (x, y, z) give the empty stream. These two bindings are not
        /// tested further.
        /// </summary>
        public Flowable matchRule3TargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding (new Binding( Symbols.xxxx.m77412, (Flowable) exp.car ));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding( Symbols.xxxx.z177413, (Flowable) exp.car ));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 2 shares functor z177423 with rule 4 and is tried before it.
        /// </summary>
        public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.z177423)) != null)
                return matchRule2Elements(((Compound) exp).cdr, cframe , env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 2 has no target element: its first argument is bound and filtered directly, then
        /// label 10 continues in matchRule2From2.
        /// </summary>
        public Flowable matchRule2Elements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                {
                    Flowable matchResult = filterRule2Elem1(bindRule2Elem1(exp.car, cframe, env, globals), env, globals);
                    return matchResult.flatmap (new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second argument of rule 2: bound to m77694 and filtered, then label 9 continues in
        /// matchRule2Last.
        /// </summary>
        public Flowable matchRule2From2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                    {
                    Flowable matchResult = filterRule2Elem2(bindRule2Elem2(exp.car, cframe, env, globals), env, globals);
                    return matchResult.flatmap (new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Fixes rule 2 at exactly three arguments by requiring a single argument to remain.
        /// </summary>
        public Flowable matchRule2Last(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return filterRule2Elem3(bindRule2Elem3(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 2's third argument; multi-valued results go through label 8.
        /// </summary>
        public Flowable filterRule2Elem3(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule2Elem3(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 8, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Tests the z179207 binding against m77604 called with no arguments.
        /// </summary>
        public Flowable testRule2Elem3(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.z179207).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77604).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule2Elem3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.z179207, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Filter for rule 2's second argument; multi-valued results go through label 7.
        /// </summary>
        public Flowable filterRule2Elem2(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule2Elem2(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 7, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Tests the m77694 binding against m77588 applied to m79202.
        /// </summary>
        public Flowable testRule2Elem2(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77588).apply(((Sexp) Symbols.xxxxx.m79202)
                    .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule2Elem2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.m77694, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Filter for rule 2's first argument; multi-valued results go through label 6.
        /// </summary>
        public Flowable filterRule2Elem1(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule2Elem1(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 6, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Tests the z177679 binding against m77588 applied to the one-element list holding m880.
        /// This is the same test rule 1 applies to the argument after its target.
        /// </summary>
        public Flowable testRule2Elem1(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77588).apply(((Sexp) Symbols.xxxxx.m880)
                    .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule2Elem1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.z177679, (Flowable) exp ));
                return cframe;
        }

        /// <summary>
        /// First rule tried: it requires functor z177419, and its argument list is then matched
        /// step by step.
        /// </summary>
        public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.z177419)) != null)
                return matchRule1Elements(((Compound) exp).cdr, cframe , env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the m77416 target first, then label 5 carries each frame into matchRule1From2
        /// with the three remaining arguments.
        /// </summary>
        public Flowable matchRule1Elements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                {
                    Flowable matchResult = matchRule1Target(exp.car, cframe, env, globals);
                    return matchResult.flatmap (new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
                }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second argument of rule 1: bound to z177679 and filtered, then label 4 continues in
        /// matchRule1From3.
        /// </summary>
        public Flowable matchRule1From2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                    {
                    Flowable matchResult = filterRule1Elem2(bindRule1Elem2(exp.car, cframe, env, globals), env, globals);
                    return matchResult.flatmap (new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Third argument of rule 1: bound to m77694 and filtered, then label 3 continues in
        /// matchRule1Last.
        /// </summary>
        public Flowable matchRule1From3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                {
                    Flowable matchResult = filterRule1Elem3(bindRule1Elem3(exp.car, cframe, env, globals), env, globals);
                    return matchResult.flatmap (new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
                }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// For arguments (t, a, b, c), the steps consume t, a and b, and this step sees (c) and
        /// succeeds. With only (t, a, b) it receives nil, and with a fifth argument the cdr is not
        /// nil, so both fail.
        /// </summary>
        public Flowable matchRule1Last(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return filterRule1Elem4(bindRule1Elem4(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filter for rule 1's fourth argument; multi-valued results go through label 2.
        /// </summary>
        public Flowable filterRule1Elem4(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule1Elem4(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 2, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Tests the z179207 binding against m77604 called with no arguments.
        /// </summary>
        public Flowable testRule1Elem4(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.z179207).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77604).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule1Elem4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.z179207, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Filter for rule 1's third argument; multi-valued results go through label 1.
        /// </summary>
        public Flowable filterRule1Elem3(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule1Elem3(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 1, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Tests the m77694 binding against m77588 applied to m79202.
        /// </summary>
        public Flowable testRule1Elem3(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77588).apply(((Sexp) Symbols.xxxxx.m79202)
                    .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule1Elem3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.m77694, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Filter for rule 1's second argument; multi-valued results go through label 0.
        /// </summary>
        public Flowable filterRule1Elem2(Flowable matchResult, Environment env, Globals globals)
        {
            if (matchResult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
                
                
                Flowable result = null;
                result = testRule1Elem2(env.adjoin((Frame) matchResult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchResult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 0, new object[]{ matchResult }));
            return result;
        }
        /// <summary>
        /// Tests the z177679 binding against m77588 applied to m880. An expression that fails only
        /// this check can still be matched by rule 3.
        /// </summary>
        public Flowable testRule1Elem2(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.xxxx.z177587).apply(env.lookupVariable (Symbols.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m77588).apply(((Sexp) Symbols.xxxxx.m880)
                    .cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable bindRule1Elem2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding( Symbols.xxxx.z177679, (Flowable) exp ));
                return cframe;
        }
        /// <summary>
        /// Same target check as matchRule3Target: the functor must be m77416.
        /// </summary>
        public Flowable matchRule1Target(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.m77416)) != null)
                return matchRule1TargetArgs(((Compound) exp).cdr, cframe , env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two target arguments under m77412 and z177413 into the frame that the rest of
        /// rule 1 extends. Any other argument count gives the empty stream.
        /// </summary>
        public Flowable matchRule1TargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding (new Binding( Symbols.xxxx.m77412, (Flowable) exp.car ));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding( Symbols.xxxx.z177413, (Flowable) exp.car ));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
