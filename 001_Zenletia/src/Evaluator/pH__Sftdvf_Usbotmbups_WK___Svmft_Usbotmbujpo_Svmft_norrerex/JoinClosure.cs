/*
 * Implements four pattern-matching rewrite rules in one closure, and the id passed to the
 * constructor picks which rule runs. apply matches its argument list with a chain of Bind methods
 * that build a Frame of variable bindings, or return theEmptyStream on the first mismatch. On a
 * match the frame is adjoined to the closure's env and the rule's body runs. It runs at once, or
 * later through flatmap and a GenericInternalFunction that calls back into call with the same
 * label when exp is CallXOperator. Rules 3 and 2 rewrite a DotOperator or CallOperator term whose
 * first argument is a DotnetNewExpression by way of SolveNewAsStat and a Bag term, rule 1 unwraps
 * an IdOperator term, and rule 0 builds a string from a two-argument DotOperator term. When
 * nothing matches, apply returns the empty stream, returns a symbol exp as is, or throws.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
    
    
    /// <summary>
    /// The rule in force is fixed per instance by closureid. The Bind methods of every rule share
    /// one protocol: each returns either the frame built so far, as a Flowable, or
    /// KStream.theEmptyStream, which callers compare by reference to detect failure.
    /// </summary>
    public class JoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for rule 3, starting from the empty frame PairFrame.nil. The argument list
        /// must hold exactly one expression, which goes on to the functor check. For example, a
        /// list holding the single term (d e a) proceeds with that term, while nil or a two-element
        /// list fails at once with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.BindWithFunctorCheck(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWithFunctorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp does not have DotOperator as its
            // functor, and null means no match. Its non-null return replaces exp, so the cast and
            // cdr below act on what the helper handed back.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotOperator)) 
                        != null))
            {
                // The cdr drops the first element of the checked term and passes on only the
                // elements after it.
                return this.BindTypedArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument. The first must satisfy AMHelper.isType for
        /// DotnetNewExpression, tested against env and globals, and is bound to Exp. Everything
        /// after it, possibly nothing, becomes the Rest segment. An empty list, or a first element
        /// of another type, fails with theEmptyStream, so Rest is bound only when Exp is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.DotnetNewExpression, exp.car, env, globals))
                {
                    // The frame returned by addBinding is assigned back to cframe, and it is that
                    // returned frame that carries the binding on to BindRestSegment.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // exp now points past the Exp element, at the first element of the Rest segment.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same list is passed as both exp and iseg.
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom running from exp to the list end (nil) and returns the
        /// finished frame as the match result. For arguments (e a b), Exp is e and Rest covers (a
        /// b). For (e) alone, Rest covers an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Body of rule 3. env already holds Exp and Rest from the match, and this method only
        /// forwards to EvaluateWithSeed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateWithSeed(env, globals);
        }
        
        /// <summary>
        /// Rewrites the matched new expression in two stages. It asks SolveNewAsStat for a seed,
        /// matches that seed as a Bag term with exactly two arguments, and then rebuilds a Bag term
        /// around the solved parts and the original Rest. A seed of any other shape ends the rule
        /// with Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithSeed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // x.cross(consFunc, nil) forms the one-element list (x), so SolveNewAsStat is applied
            // with Exp as its only argument. getHead keeps the first element of the resulting
            // stream as the seed.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp seed = env.lookupVariable(SymbolCatalog.SolveNewAsStat).apply(env.lookupVariable(SymbolCatalog.Exp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The seed is matched into a fresh empty frame, separate from the frame that bound Exp
            // and Rest, which is already part of env.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((result = this.BindPairedVariables(seed, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Layering the seed frame onto env makes Decl and NewExp visible alongside Exp and
                // Rest when the result term is built below.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                // Built from the inside out. Rest is appended onto nil to spread its elements into
                // a list, NewExp is consed in front, and DotOperator is applied to that list. The
                // result is wrapped in a one-element list, Decl is consed in front, and Bag is
                // applied. With Decl=d, NewExp=n and Rest covering (a b), Bag receives (d r),
                // where r is DotOperator applied to (n a b).
                return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.Decl).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.NewExp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(SymbolCatalog.Rest).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
            }
            else
            {
                // The caller gets Globals.FALSE as the rule's value rather than theEmptyStream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Accepts the seed only when wfeFunctorCheckExpression finds Bag as its functor. The
        /// elements after the head then go to BindTwoVariables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedVariables(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Bag)) 
                        != null))
            {
                return this.BindTwoVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly two arguments. Zero, one, or three or more all fail with
            // theEmptyStream.
            if ((exp.Length() == 2))
            {
                // The first argument is bound to Decl and the second, after stepping with cdr, to
                // NewExp. A seed term (b d n) with b the Bag head yields Decl=d and NewExp=n.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Decl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                // The frame itself is the match result, and EvaluateWithSeed reads it back through
                // getHead.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry matcher for rule 2. It is shaped like BindSingleArgument, but the chain below
        /// expects CallOperator instead of DotOperator as the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.BindTermWithFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermWithFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same test as BindWithFunctorCheck, with CallOperator as the required functor. A null
            // return means no match.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallOperator)) 
                        != null))
            {
                return this.BindTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same rule as BindTypedArguments. The first argument must be a DotnetNewExpression and is
        /// bound to Exp, the remainder goes to BindTermSegment, and an empty list or a wrongly
        /// typed first argument fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.DotnetNewExpression, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindTermSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom from exp to the list end and returns the frame, as
        /// BindRestSegment does for rule 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Body of rule 2. It forwards to EvaluateTermWithSeed with env already holding Exp and
        /// Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermSeed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateTermWithSeed(env, globals);
        }
        
        /// <summary>
        /// Same two-stage rewrite as EvaluateWithSeed: SolveNewAsStat is applied to (Exp), the head
        /// of its stream is matched as a two-argument Bag term, and the result is rebuilt. The
        /// difference is that the inner term is applied through CallOperator, so a call term comes
        /// back as a call term. Any other seed shape yields Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermWithSeed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp seed = env.lookupVariable(SymbolCatalog.SolveNewAsStat).apply(env.lookupVariable(SymbolCatalog.Exp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The seed is matched into a fresh empty frame, and only a two-argument Bag term gets
            // past this test.
            if (((result = this.BindTermPairs(seed, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                // Same nesting as in EvaluateWithSeed. With Decl=d, NewExp=n and Rest covering
                // (a), Bag receives (d r), where r is CallOperator applied to (n a).
                return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.Decl).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(SymbolCatalog.CallOperator).apply(env.lookupVariable(SymbolCatalog.NewExp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(SymbolCatalog.Rest).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Bag functor check on rule 2's seed, matching BindPairedVariables step for step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermPairs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Bag)) 
                        != null))
            {
                return this.BindTermVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Decl and NewExp from exactly two arguments, like BindTwoVariables. Any other
            // length fails with theEmptyStream.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Decl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry matcher for rule 1. The argument list must hold exactly one expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.BindHeadWithFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadWithFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts only an expression whose functor is IdOperator, judged by
            // wfeFunctorCheckExpression. A null return means no match.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdOperator)) 
                        != null))
            {
                return this.BindHeadVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The IdOperator term must carry exactly one argument. With none, or with two or more,
            // the match fails.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // For (i n) with i the IdOperator head, the frame gets NameKeyword=n.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 1. It returns the value bound to NameKeyword, so the IdOperator wrapper is
        /// dropped and its single argument comes back as it was matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupHeadVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.NameKeyword);
        }
        
        /// <summary>
        /// Entry matcher for rule 0. The argument list must hold exactly one expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.BindSingleListFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rule 0 checks for the same DotOperator functor as rule 3 but applies different
            // argument tests. Which of the two runs is fixed by closureid, not by trying both.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotOperator)) 
                        != null))
            {
                return this.BindListPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two arguments are required here, and no type check is made on either one.
            if ((exp.Length() == 2))
            {
                // The first argument is bound to X and the second to NameKeyword. For (d q n) with
                // d the DotOperator head, this gives X=q and NameKeyword=n.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 0. It produces the combined result through StringAppend.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyListRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // DotnetAddNames is applied to the one-element list (X). StringAppend is then applied
            // to the three-element list formed by that result, the VisualBasicAtoms.DotString atom
            // and the value of NameKeyword, in that order.
            return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.DotnetAddNames).apply(env.lookupVariable(SymbolCatalog.X).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VisualBasicAtoms.DotString)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(SymbolCatalog.NameKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
        }
        
        /// <summary>
        /// Callback for the GenericInternalFunction that apply creates in its deferred branch.
        /// label is the rule id passed there, state[0] holds the Globals saved at that moment, and
        /// arg is a stream element whose head is a match frame. Each case adjoins that frame to the
        /// closure's env and runs the same body that apply runs directly.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Labels mirror the closureid cases in apply: 0 is the string rule, 1 the
                // NameKeyword lookup, 2 the CallOperator rewrite and 3 the DotOperator rewrite.
                case 0:
                    // The adjoined environment passes through the static field
                    // InternalFunction.addjoinresult before it is read. Being static, that field
                    // is shared process-wide and keeps the last environment written to it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ApplyListRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.LookupHeadVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.EvaluateTermSeed(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.EvaluateSeed(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            // A label outside 0 to 3 matches no case and returns null.
            return result;
        }
        
        /// <summary>
        /// Selects which rule apply runs. It is set once by the constructor.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// env goes to the base ClosureAtom, and it is the environment that every match frame is
        /// adjoined to in apply and call. The Globals used at run time are the ones passed to apply
        /// on each call.
        /// </summary>
        public JoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. exp serves both as a mode flag and as the
        /// fallback value. When exp is CallXOperator, the match result is flatmapped through a
        /// GenericInternalFunction so the body runs later, once per element, via call. Otherwise
        /// the body runs now on the head of the match result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
            object[] state;
            // An id outside 0 to 3 matches no case and leaves match_result null. The fallback
            // below is then skipped and apply returns null.
            switch (this.closureid)
            {
                case 3:
                    match_result = this.BindSingleArgument(args, env, globals);
                    if ((match_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Reference comparison: only the CallXOperator object itself selects the
                        // deferred path.
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            result = this.EvaluateSeed(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match_result.getHead()))), globals);
                        }
                        else
                        {
                            // Globals travel in state because call takes no globals parameter and
                            // reads them back from state[0].
                            state = new object[1];
                            state[0] = globals;
                            // The label 3 passed here must equal the case in call that runs
                            // EvaluateSeed, and each rule below passes its own id the same way.
                            // Changing one number without the other would run the wrong body.
                            result = match_result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 3, state))));
                        }
                    }
                    break;
                // Rule 2: CallOperator term rewrite, built like rule 3.
                case 2:
                    match_result = this.BindSingleTerm(args, env, globals);
                    if ((match_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            result = this.EvaluateTermSeed(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match_result.getHead()))), globals);
                        }
                        else
                        {
                            state = new object[1];
                            state[0] = globals;
                            result = match_result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 2, state))));
                        }
                    }
                    break;
                // Rule 1: IdOperator unwrap.
                case 1:
                    match_result = this.BindHeadOnly(args, env, globals);
                    if ((match_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            result = this.LookupHeadVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match_result.getHead()))), globals);
                        }
                        else
                        {
                            state = new object[1];
                            state[0] = globals;
                            result = match_result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 1, state))));
                        }
                    }
                    break;
                // Rule 0: a two-argument DotOperator term turned into a StringAppend result.
                case 0:
                    match_result = this.BindSingleList(args, env, globals);
                    if ((match_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            result = this.ApplyListRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match_result.getHead()))), globals);
                        }
                        else
                        {
                            state = new object[1];
                            state[0] = globals;
                            result = match_result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 0, state))));
                        }
                    }
                    break;
            }
            // Reached only when the selected rule's pattern failed.
            if ((match_result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // In deferred mode a failed match gives an empty result stream.
                if ((exp == SymbolCatalog.CallXOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    result = exp;
                }
                else
                {
                    // Any other exp raises UnknownErrorException. Its text becomes the message, or
                    // "Out of the language" when exp is null.
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((exp == null) ? "Out of the language" : exp.ToString()));
                }
            }
            // On a match this is the body's value or the deferred stream. On a failed match it is
            // the fallback set above.
            return result;
        }
    }
}
