/*
 * Matches rule queries written as nested s-expressions and then runs the rule body. Each matcher
 * takes an expression and a frame of bindings. It checks one level of shape, such as a functor
 * head or an exact argument count, adds bindings, and passes the rest to the next matcher. Failure
 * at any level returns KStream.theEmptyStream, while a successful match returns the extended Frame
 * itself. EvaluateQueryRule binds the matched expression and tests it through
 * SolveRuleEnvironment; RunRuleDefinitions reads the bound names, defines derived variables in a
 * fixed order and hands them to ExecuteRuleQuery, which tries alternative patterns and keeps the
 * first that matches.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.ExpressionRules
{
    public partial class CompiledClosureBody : ClosureAtom
    {
        /// <summary>
        /// Starts from an empty frame, and a nil query yields no solutions. Otherwise the head
        /// element is bound under TypeSymbol and kept only if ContinueWithMatchResult accepts it.
        /// Each surviving frame is then passed, with the remaining elements exp.cdr, to the
        /// GenericInternalFunction numbered 46 through flatmap.
        /// </summary>
        public Flowable EvaluateQueryRule(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil)) return ContinueWithMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, exp.cdr, env, globals));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the head of exp against a DollarModifiers form, then continues on the tail with
        /// the internal function numbered 45; a nil list fails with the empty stream rather than
        /// succeeding.
        /// </summary>
        public Flowable EvaluateQueryRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil)) return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, exp.cdr, env, globals));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a one-element list: (x) goes on to MatchFunctorClause with x, while ()
        /// or (x y) give the empty stream.
        /// </summary>
        public Flowable EvaluateSingleClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil) return MatchFunctorClause(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp lacks the DollarFieldDecl head;
        /// otherwise its result is treated as a Compound and its cdr, the argument list, is matched
        /// next.
        /// </summary>
        public Flowable MatchFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarFieldDecl)) != null) return BindTwoArgumentsClause(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly three arguments: the first is bound to NameSymbol, the second to Dim,
        /// and the third must be the only element left, which goes to MatchAssertClause. With two
        /// arguments the final check fails; with four, exp.cdr is not nil and the match fails.
        /// </summary>
        public Flowable BindTwoArgumentsClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The result of addBinding is assigned back, so each later step and the returned
                // frame see every binding made so far.
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Dim, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil) return MatchAssertClause(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same functor test as MatchFunctorClause, here for the NewSymbol head; its argument list
        /// must then hold exactly one element.
        /// </summary>
        public Flowable MatchAssertClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.NewSymbol)) != null) return EvaluateUnaryClause(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable EvaluateUnaryClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil) return MatchUnaryFunctor(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a CallSymbol form and passes its arguments on, which must number exactly four.
        /// </summary>
        public Flowable MatchUnaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null) return BindFourArgumentsClause(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Length() is checked first, so the four car/cdr steps below never run past the end of the
        /// list. For (m a b c) the frame gains MethodRef=m, P1=a, P2=b, P3=c and is returned as the
        /// successful match; any other length yields the empty stream.
        /// </summary>
        public Flowable BindFourArgumentsClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MethodRef, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P2, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P3, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// DollarModifiers head; the arguments go to EvaluateSegmentClause.
        /// </summary>
        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarModifiers)) != null) return EvaluateSegmentClause(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable EvaluateSegmentClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentClause(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Modifiers to a SegmentAtom spanning the whole argument list up to nil, so any
        /// number of arguments, including none, matches; the frame itself is the result.
        /// </summary>
        public Flowable BindSegmentClause(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Modifiers, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// matchresult must be either the empty stream or a Frame, because it is cast to Frame and
        /// adjoined to env so SolveRuleEnvironment can read the TypeSymbol binding.
        /// </summary>
        public Flowable ContinueWithMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable xc = null;
                xc = SolveRuleEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                // Three outcomes: no solutions fails; a single solution keeps the original frame
                // unless that solution is Globals.FALSE, which fails; several solutions are each
                // passed with matchresult to the internal function numbered 44.
                if (xc == KStream.theEmptyStream) xc = KStream.theEmptyStream;
                else if (xc.isSingletonStream()) if (xc != Globals.FALSE) xc = matchresult;
                    else xc = KStream.theEmptyStream;
                else xc = xc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, matchresult));
                return xc;
            }
        }
        /// <summary>
        /// Applies the StInheritsP procedure to a two-element argument list. The first element is
        /// the result of calling GetHandle with no arguments on the value bound to TypeSymbol; the
        /// second is the value of JavaAwtFileDialogHandle. Each cross with Compound.consFunc conses
        /// a value onto the list built to its right, ending in Compound.nil.
        /// </summary>
        public Flowable SolveRuleEnvironment(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.StInheritsP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.TypeSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtFileDialogHandle).cross(Compound.consFunc, Compound.nil))
, null, globals);
        }
        /// <summary>
        /// Binds TypeSymbol to the whole expression; SolveRuleEnvironment reads this binding once
        /// the frame is adjoined.
        /// </summary>
        public Flowable BindMatchedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Runs a fixed sequence of definitions, each forced with forceAllSolutions so its effect
        /// on env happens before the next line reads it. It reads MethodRef, NameSymbol, Modifiers,
        /// P1, P2 and P3, which are the names bound by BindTwoArgumentsClause,
        /// BindFourArgumentsClause and BindSegmentClause, so env must already hold them.
        /// </summary>
        public Flowable RunRuleDefinitions(Environment env, Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.MethodName, env.lookupVariable(SymbolAtoms.StGetCompleteName).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.MethodRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)
, null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.NameRef, env.lookupVariable(SymbolAtoms.RenameIfNeeded).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ExpressionName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.CurrentClassName).cross(Compound.consFunc, LiteralAtoms.Dot.cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil))
)
, null, globals).cross(Compound.consFunc, LiteralAtoms.Zero.cross(Compound.consFunc, Compound.nil))
))
, null, globals))).forceAllSolutions();
            // The InsideFunction value goes through the internal conditional numbered 584 and 583;
            // forcing it here runs that branch before OuterLocalVars and NameRef are changed.
            env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(584, 583, this, env, globals)).forceAllSolutions();
            env.setVariable(SymbolAtoms.OuterLocalVars, Globals.FALSE).forceAllSolutions();
            // NameRef is rebound to Arrow applied to its previous value, so the defineVariable of
            // NameRef above must run first.
            env.setVariable(SymbolAtoms.NameRef, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.Modif, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.Modifiers).cross(Compound.consFunc, SymbolAtoms.Field.cross(Compound.consFunc, Compound.nil)
), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.P1Modif, env.lookupVariable(SymbolAtoms.GetTypeSymbol).apply(env.lookupVariable(SymbolAtoms.P1).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.Res, ExecuteRuleQuery(env, globals))).forceAllSolutions();
            // Returns the value just stored under Res by looking it up again.
            return env.lookupVariable(SymbolAtoms.Res);
        }
        /// <summary>
        /// Applies Epair to MethodName, P1Modif, P2 and P3 and keeps only the first solution
        /// through getHead.
        /// </summary>
        public Flowable ExecuteRuleQuery(Environment env, Globals globals)
        {
            Sexp value = env.lookupVariable(SymbolAtoms.Epair).apply(env.lookupVariable(SymbolAtoms.MethodName).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.P1Modif).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.P2).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.P3).cross(Compound.consFunc, Compound.nil)
)
)
)
, null, globals).getHead();
            Flowable resultstream = null;
            Frame cframe = PairFrame.nil;
            // The alternatives are tried in order, and the first that does not return the empty
            // stream wins. Only the head frame of its result is adjoined to env, so further
            // solutions from that matcher are dropped. Each winning branch then runs two
            // InsideFunction conditionals in sequence.
            if ((resultstream = EvaluateAssertedRule(value, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultstream.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(586, 585, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(588, 587, this, env, globals));
            }
            if ((resultstream = CheckFunctorTail(value, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultstream.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(590, 589, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(592, 591, this, env, globals));
            }
            if ((resultstream = CheckFunctorMatch(value, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultstream.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(594, 593, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(596, 595, this, env, globals));
            }
            if ((resultstream = MatchCompoundFunctor(value, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultstream.getHead());
                return env.lookupVariable(SymbolAtoms.InsideFunction).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(598, 597, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(600, 599, this, env, globals));
            }
            // IdentityFrame accepts any value by returning the frame it is given, so this case
            // yields Compound.nil unless that frame is the empty stream; only then is
            // Globals.FALSE reached.
            if ((resultstream = IdentityFrame(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultstream.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Matches anything without adding bindings.
        /// </summary>
        public Flowable IdentityFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Epair head; its arguments go to EvaluateCompoundClause.
        /// </summary>
        public Flowable MatchCompoundFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null) return EvaluateCompoundClause(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable EvaluateCompoundClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument must be equalp to the FileDialogClassName literal. The second
            // goes to InterleaveDelayedMatch and the rest, exp.cdr, to the internal function
            // numbered 43. Fewer than two arguments fail.
            if (!(exp == Compound.nil) && exp.car.equalp(LiteralAtoms.FileDialogClassName)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (!(exp == Compound.nil)) return InterleaveDelayedMatch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, exp.cdr, env, globals));
            else return KStream.theEmptyStream;
        }
    }
}
