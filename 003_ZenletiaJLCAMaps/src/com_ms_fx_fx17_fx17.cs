/*
 * Dispatches one call of a rule-based closure: apply binds the argument list to pattern variable
 * m79940, and evaluate tries three rules and a default, in that order, against the head of that
 * binding. Each rule requires the functor z179973, then binds the remaining arguments into a fresh
 * Frame; the second and third rules also evaluate a guard through z179953 in an environment
 * extended by that frame. The first non-empty match has its first frame adjoined to the
 * environment, where z180181 is applied with no arguments. Guards that yield several values are
 * filtered through flatmap, which calls back into call with label 0 or 1.
 */
namespace Zenletia.JLCA.Maps
{
    using System.Runtime;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
    using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx;
    
    
    public class com_ms_fx_fx17_fx17 : ClosureAtom
    {
        public com_ms_fx_fx17_fx17(Environment env)
                : 
                base(env)
        {
        }
        
        /// <summary>
        /// Entry point from the evaluator: the result of the whole dispatch is whatever evaluate
        /// returns, so callers get the value of z180181, Compound.nil from the default branch, or
        /// Globals.FALSE.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment expr = null;
            // mmpat builds the environment for this call by binding m79940 against args; evaluate
            // reads that binding back, so the same symbol must be used in both places.
            expr = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m79940, 
                    args, 
                    env);
            return evaluate(expr, globals);
        }
        
        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the head of the m79940 value is matched; any further elements of that stream
            // are not looked at.
            Sexp expr = env.lookupVariable(Symbols.m79940).getHead();
            Frame cframe = PairFrame.nil;
            Flowable firstMatch;
            // Order matters: all three rules test the same functor, so a form with three arguments
            // after it is taken by the first rule, while a two-argument form goes to the second
            // rule if its guard passes, else to the third, and any other shape falls through to
            // the default. Example: arguments (a b) give an empty stream from the first rule
            // because their length is 2, not 3, and then the second rule binds m79970 to a and
            // m80008 to b before its guard runs.
            firstMatch = matchFirstRule(expr, cframe, env, globals);
            if (firstMatch != KStream.theEmptyStream)
            {
                // When a guard produced several matching values only the first frame of the stream
                // is used, and the cast relies on the head being a Frame, which is what every rule
                // here produces.
                env = env.adjoin(((Frame)(firstMatch.getHead())));
                return env.lookupVariable(Symbols.z180181).apply(Compound.nil, null, globals);
            }
            else
            {
                Flowable secondMatch;
                secondMatch = matchSecondRule(expr, cframe, env, globals);
                if (secondMatch != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(secondMatch.getHead())));
                    return env.lookupVariable(Symbols.z180181).apply(Compound.nil, null, globals);
                }
                else
                {
                    Flowable thirdMatch;
                    thirdMatch = matchThirdRule(expr, cframe, env, globals);
                    if (thirdMatch != KStream.theEmptyStream)
                    {
                        env = env.adjoin(((Frame)(thirdMatch.getHead())));
                        return env.lookupVariable(Symbols.z180181).apply(Compound.nil, null, globals);
                    }
                    else
                    {
                        Flowable defaultMatch;
                        // The default receives PairFrame.nil directly; matchDefaultRule returns it
                        // unchanged, so Globals.FALSE is returned only if that frame compares
                        // equal to the empty stream.
                        defaultMatch = matchDefaultRule(expr, PairFrame.nil, env, globals);
                        if (defaultMatch != KStream.theEmptyStream)
                        {
                            env = env.adjoin(((Frame)(defaultMatch.getHead())));
                            return Compound.nil;
                        }
                        else
                        {
                            return Globals.FALSE;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches any expression without inspecting it, so the default rule acts as a catch-all
        /// that adds no bindings.
        /// </summary>
        public Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable matchThirdRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the expression does not have z179973 as its functor; otherwise
            // it is a Compound whose cdr holds the arguments.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z179973);
            if (!(exp == null))
            {
                return matchThirdRuleArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly two arguments: the first is bound to m79970 here, the second to m80008
        /// by bindThirdRuleArg, and the guard is then checked. An empty list, one argument, or
        /// three or more all yield the empty stream.
        /// </summary>
        public Flowable matchThirdRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.m79970, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                if (exp.cdr == Compound.nil)
                {
                    return checkThirdRuleGuard(bindThirdRuleArg(exp.car, cframe, env, globals), env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Turns a candidate frame into a match stream: an empty input stays empty, otherwise the
        /// guard runs in env extended by the frame. A single non-FALSE guard value keeps the frame,
        /// a single FALSE rejects it, and a multi-valued guard result is flatmapped so each value
        /// is tested by call label 1, giving one copy of the frame per non-FALSE value.
        /// </summary>
        public Flowable checkThirdRuleGuard(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable guardResult;
                guardResult = evaluateThirdRuleGuard(env.adjoin(((Frame)(matchresult))), globals);
                if (guardResult == KStream.theEmptyStream)
                {
                    guardResult = KStream.theEmptyStream;
                }
                else
                {
                    if (guardResult.isSingletonStream())
                    {
                        if (!(guardResult == Globals.FALSE))
                        {
                            guardResult = matchresult;
                        }
                        else
                        {
                            guardResult = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 1 routes each guard value to the second case of call, with the
                        // candidate frame passed along as its saved state.
                        guardResult = guardResult.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
                    }
                }
                return guardResult;
            }
        }
        
        public Flowable evaluateThirdRuleGuard(Environment env, Globals globals)
        {
            // Guard of the third rule: applies z179953 to a two-element list made of the value
            // bound to m80008 and the result of applying z180015 to a one-element list holding
            // Literals.m80344.
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m80008).cross(Compound.consFunc, env.lookupVariable(Symbols.z180015).apply(((Sexp)(Literals.m80344)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable bindThirdRuleArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.m80008, exp));
            return cframe;
        }
        
        public Flowable matchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z179973);
            if (!(exp == null))
            {
                return matchSecondRuleArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable matchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.m79970, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                if (exp.cdr == Compound.nil)
                {
                    return checkSecondRuleGuard(bindSecondRuleArg(exp.car, cframe, env, globals), env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable checkSecondRuleGuard(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable guardResult;
                // Same guard protocol as checkThirdRuleGuard, except that multi-valued results are
                // filtered through label 0 in call.
                guardResult = evaluateSecondRuleGuard(env.adjoin(((Frame)(matchresult))), globals);
                if (guardResult == KStream.theEmptyStream)
                {
                    guardResult = KStream.theEmptyStream;
                }
                else
                {
                    if (guardResult.isSingletonStream())
                    {
                        if (!(guardResult == Globals.FALSE))
                        {
                            guardResult = matchresult;
                        }
                        else
                        {
                            guardResult = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        guardResult = guardResult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
                    }
                }
                return guardResult;
            }
        }
        
        public Flowable evaluateSecondRuleGuard(Environment env, Globals globals)
        {
            // Differs from the third rule's guard only in its second element, which here is the
            // result of calling m79992 with no arguments.
            return env.lookupVariable(Symbols.z179953).apply(env.lookupVariable(Symbols.m80008).cross(Compound.consFunc, env.lookupVariable(Symbols.m79992).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable bindSecondRuleArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.m80008, exp));
            return cframe;
        }
        
        public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z179973);
            if (!(exp == null))
            {
                return matchFirstRuleArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first rule has no guard: exactly three arguments are bound, in order, to m79970,
        /// m79952 and m79960, and the frame itself is returned as the match. Any other count gives
        /// the empty stream, which is what sends two-argument forms on to the later rules.
        /// </summary>
        public Flowable matchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 3))
            {
                cframe = cframe.addBinding(new Binding(Symbols.m79970, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m79952, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m79960, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Callback used by flatmap in the guard checks; label 0 comes from the second rule and
        /// label 1 from the third, and both return the saved frame in state[0] when arg is not
        /// FALSE and the empty stream otherwise. Any other label leaves result null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 0:
                    if (arg != Globals.FALSE)
                    {
                        result = ((Flowable)(state[0]));
                        break;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }

                case 1:
                    if (arg != Globals.FALSE)
                    {
                        result = ((Flowable)(state[0]));
                        break;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
            }

            return result;
        }
    }
}
