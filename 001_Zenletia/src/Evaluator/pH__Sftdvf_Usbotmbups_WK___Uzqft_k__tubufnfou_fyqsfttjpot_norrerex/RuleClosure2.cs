namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Executable closures of this rule
    /// </summary>
    public class RuleClosure2 : ClosureAtom {
        /// <summary>
        /// Identifier for the functor, args and exp closures of this clause
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// Creates new closures based on identifier
        /// </summary>
        /// <param name="cid">Closure identifier</param>
        /// <param name="env">The environment</param>
        public RuleClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            // closureid selects the branch in apply: 0 expands (GetExpType), 1 runs ExecuteRule
            // (CalcType) and 2 translates (Trans). These numbers must match the ones used in
            // execbody and InitializeRules.
            this.closureid = cid;
        }

        /// <summary>
        /// Applies a closure to the current arguments and solution stream
        /// </summary>
        /// <param name="args">Closure arguments</param>
        /// <param name="exp">Flowable expression</param>
        /// <returns>Partial solution stream with binding plus solution stream (the rest)</returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returnValue = null;
            Flowable first = null;
            // Each case sets first either to a binding frame or to the empty stream. The body runs
            // only when binding succeeds, and cases 1 and 0 accept only an empty argument list.
            switch (this.closureid) {
                case 2: {
						first = this.BindSingleArgument(args, env, globals);
						if (first != KStream.theEmptyStream) {
							returnValue = this.InitializeRelations(env.adjoin(first.getHead()), globals);
						}

						break;
					}

                case 1: {
						if (args == Compound.nil) {
							first = PairFrame.nil;
							returnValue = this.ExecuteRule(env.adjoin(first.getHead()), globals);
						}
						 else {
							first = KStream.theEmptyStream;
						}


						break;
					}

                case 0: {
						if (args == Compound.nil) {
							first = PairFrame.nil;
							returnValue = this.ExpandRules(env.adjoin(first.getHead()), globals);
						}
						 else {
							first = KStream.theEmptyStream;
						}


						break;
					}
            }
            // A failed binding returns the empty stream to a CallXOperator continuation and hands
            // a symbol continuation back unchanged. Any other continuation, null included, throws.
            if (first == KStream.theEmptyStream) {
				if (exp == TranslatorSymbols.CallXOperator) {
					returnValue = KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						returnValue = exp;
					}
					else {
						throw 
						    (new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString()));
					}
				}

			}

            return returnValue;
        }

        /// <summary>
        /// 2137 and 2138 are the labels ExpandRules passes to ifinternalfunction, so renumber both
        /// places together.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable returnValue = null;
            switch (label) {
                case 2137: {
					returnValue = env.lookupVariable(TranslatorSymbols.TypeSymbol);
					break;
				}

                // This stores CalcType's result in TypeSymbol, replacing the nil that
                // InitializeRules put there.
                case 2138: {
					returnValue = 
						env.setVariable(TranslatorSymbols.TypeSymbol, 
						env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil, null, globals));
					break;
				}
            }

            return returnValue;
        }
        /// <summary>
        /// Binds the single argument of the closure
        /// </summary>
        /// <param name="exp">Current argument values</param>
        /// <param name="env">The environment</param>
        /// <returns>Partial solution stream with binding plus solution stream (the rest)</returns>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Exactly one argument is accepted and bound as Tl. Zero, or two or more, give the
            // empty stream, which apply treats as no match.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = 
					cframe.addBinding(new Binding(TranslatorSymbols.Tl, exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Computes the operand types and the contracted expression
        /// </summary>
        public Flowable InitializeRelations(Environment env, Globals globals) {
            // Both operand types are defined and forced before ResultSymbol, because EvaluateQuery
            // reads LeftType and RightType.
            env.defineVariable(TranslatorSymbols.LeftType, 
				env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(TranslatorSymbols.RightType, 
				env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc,Compound.nil), null, globals)).forceAllSolutions();
            // Builds Assign(LeftSide, Multiply(LeftSide, RightSide)), so operands a and b give a =
            // a * b. That form is passed with SelfSymbol to TryToContractOp.
            env.defineVariable(TranslatorSymbols.ResultSymbol, 
				env.lookupVariable(TranslatorSymbols.TryToContractOp).apply(env.lookupVariable(TranslatorSymbols.SelfSymbol).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.AssignOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.MultiplyOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals)).forceAllSolutions();
            return EvaluateQuery(env, globals);
        }
        /// <summary>
        /// Evaluates the contracted expression
        /// </summary>
        /// <param name="env">The environment</param>
        /// <returns>Partial solution stream with binding plus solution stream (the rest)</returns>
        public Flowable EvaluateQuery(Environment env, Globals globals) {
            // Only the head of ResultSymbol's stream is examined.
            Sexp expr = env.lookupVariable(TranslatorSymbols.ResultSymbol).getHead();
            Flowable cwrap = null;
            Frame cframe = PairFrame.nil;
            // A contracted result headed by PercentMultiplyAssign with two operands has them
            // rebound as LeftSideR and RightSideR.
            if ((cwrap = MatchFunctorExpression(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(cwrap.getHead());
                // The right operand is wrapped in GeneratedCastCs together with the arrow forms of
                // both operand types, while the left operand is kept as is.
                return 
				env.lookupVariable(TranslatorSymbols.PercentMultiplyAssign)
					.apply(
					env.lookupVariable(TranslatorSymbols.LeftSideR)
					.cross(Compound.consFunc, 
					env.lookupVariable(TranslatorSymbols.GeneratedCastCs)
					.apply(env.lookupVariable(TranslatorSymbols.ArrowOperator)
					.apply(env.lookupVariable(TranslatorSymbols.LeftType)
					.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,
					env.lookupVariable(TranslatorSymbols.ArrowOperator)
					.apply(env.lookupVariable(TranslatorSymbols.RightType)
					.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,
					env.lookupVariable(TranslatorSymbols.RightSideR)
					.cross(Compound.consFunc,Compound.nil)))
						, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
            }
             else {
                // Any other shape falls back to returning ResultSymbol unchanged, since
                // IdentityFrame adds no bindings.
                if ((cwrap = IdentityFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin(cwrap.getHead());
                    return env.lookupVariable(TranslatorSymbols.ResultSymbol);
                }
            }

            return Globals.FALSE;
        }
        /// <summary>
        /// Fallback clause that matches any expression
        /// </summary>
        /// <param name="expr">Current expression</param>
        /// <param name="cframe">Current frame</param>
        /// <returns>The unchanged frame</returns>
        public Flowable IdentityFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return (cframe);
        }
        /// <summary>
        /// Matches an expression headed by the contracted operator
        /// </summary>
        /// <param name="exp">Current expression</param>
        /// <param name="cframe">Current frame</param>
        /// <returns>Partial solution stream with binding plus solution stream (the rest)</returns>
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression gives null when exp is not headed by
            // PercentMultiplyAssign. The cdr then drops the functor so only operands remain.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.PercentMultiplyAssign)) != null) {
                return BindPairArguments(
						((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds both arguments of the matched expression
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The length is checked before car is taken, so only two-operand forms bind.
            if (exp.Length() == 2) {
                cframe = 
						cframe.addBinding(new Binding(TranslatorSymbols.LeftSideR, exp.car));
                exp = exp.cdr;
                cframe = 
						cframe.addBinding(new Binding(TranslatorSymbols.RightSideR, exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Executes the rule on the left side
        /// </summary>
        public Flowable ExecuteRule(Environment env, Globals globals) {
            // GetExpType, the closure-0 instance defined in InitializeRules, is applied with no
            // arguments through theexecuting against LeftSide.
            return MUtils.theexecuting(
				new Compound(TranslatorSymbols.GetExpType, Compound.nil), 
				env.lookupVariable(TranslatorSymbols.LeftSide))
				.apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Expands the pending solutions of the rule
        /// </summary>
        public Flowable ExpandRules(Environment env, Globals globals) {
            // TypeSymbol is tested by NullPredicate, and the outcome is routed back into ifmethod
            // through labels 2138 and 2137.
            return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Compound.consFunc,Compound.nil), null, globals).flatmap(new ifinternalfunction(2138, 2137,this,env, globals));
        }
    }
}
