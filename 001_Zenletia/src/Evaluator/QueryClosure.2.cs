/*
 * Implements the three callable closures a RelationType installs, chosen by the id given at
 * construction. Id 2 takes one argument, derives left and right types and a contracted result,
 * then rewrites that result by pattern matching. Id 1 evaluates a GetExpType form through
 * MUtils.theexecuting with the left side. Id 0 either returns TypeSymbol or sets it through
 * CalcType. Matcher methods return a Frame of bindings, or KStream.theEmptyStream for no match,
 * and each successful frame is adjoined to the environment before the next step reads the names it
 * binds.
 */
using @global = Zenletia.Kablok.Runtime.evaluator.Globals;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using RelationType = Zenletia.Evaluator.RelationType;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using QueryClosure = Zenletia.Evaluator.QueryClosure;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;


namespace Zenletia.Evaluator
{
	using TranslatorSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols;
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs: 0, 1 or 2, as RelationType.execbody and InitializeRules
		/// assign them.
		/// </summary>
		private int closureid = 0;
        public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case sets v to a binding frame when the arguments match, or to
		/// KStream.theEmptyStream when they do not, and only a match runs the body and sets r. Ids
		/// 0 and 1 accept only an empty argument list, and id 2 accepts exactly one argument.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable r = null;
			Flowable v = null;
			switch (closureid)
			{
				case 2:
					 {
						v = BindSingleArgument(args, env, globals);
						if (v != KStream.theEmptyStream)
						{
							// The one-argument frame binds Tl, which ResolveGoal reads after
							// AssertFacts has run.
							r = AssertFacts(env.adjoin((Frame) v.getHead()), globals);
						}
					}

					break;

				case 1:
					if (args == Compound.nil)
					{
						// PairFrame.nil is adjoined as a frame with no bindings, so the body runs
						// in an extended environment that adds no names.
						v = PairFrame.nil;
						r = RunExecuting(env.adjoin((Frame) v.getHead()), globals);
					}
					else
					{
						v = KStream.theEmptyStream;
					}
					break;

				case 0:
					if (args == Compound.nil)
					{
						v = PairFrame.nil;
						r = EnumerateAll(env.adjoin((Frame) v.getHead()), globals);
					}
					else
					{
						v = KStream.theEmptyStream;
					}
					break;
			}

            //-----------End of match---------------------------------------------------------
            if (v == KStream.theEmptyStream)
			{
				// On a failed match the call falls back. The CallXOperator expression yields an
				// empty stream, and a symbol is returned as it is. Anything else raises
				// UnknownErrorException, and a null exp is reported as "Out of the language".
				if (exp == TranslatorSymbols.CallXOperator)
				{
					r = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					r = exp;
				}
				else
				{
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString() + "");
				}
			}

			return r;
		}

		/// <summary>
		/// Holds the branch bodies for the ifinternalfunction built in EnumerateAll, selected by
		/// its labels. Label 2133 reads TypeSymbol. Label 2134 applies CalcType to no arguments,
		/// stores the result with setVariable and returns what setVariable returns. Any other label
		/// yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 2133:
					result = env.lookupVariable(TranslatorSymbols.TypeSymbol);
					break;

				case 2134:
					result = env.setVariable(TranslatorSymbols.TypeSymbol, env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil, null, globals));
					break;
			}

			return result;
		}

		/// <summary>
		/// Succeeds only for exactly one argument, which it binds to Tl. An empty list, or two or
		/// more arguments, gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgument( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(TranslatorSymbols.Tl, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Defines LeftType and RightType by applying GetTypeSymbol to the one-element lists
		/// (LeftSide) and (RightSide). It then defines ResultSymbol as TryToContractOp applied to
		/// (SelfSymbol, AssignOperator(LeftSide, PlusOperator(LeftSide, RightSide))). Each
		/// forceAllSolutions runs its definition at once, so all three names exist before
		/// ResolveGoal reads them. Argument lists are built by chaining cross with
		/// Compound.consFunc down to Compound.nil.
		/// </summary>
		public Flowable AssertFacts(Environment env, Globals globals)
		{
			env.defineVariable(TranslatorSymbols.LeftType, env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.RightType, env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.ResultSymbol, env.lookupVariable(TranslatorSymbols.TryToContractOp).apply(env.lookupVariable(TranslatorSymbols.SelfSymbol).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.AssignOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.PlusOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            return ResolveGoal(env, globals);
		}

		/// <summary>
		/// Applies Components to (ResultSymbol, Tl) and takes the head of the result, then tries
		/// two patterns in order. The first wants a Components call whose arguments are a
		/// two-argument PercentAddAssign call followed by the CSharpLanguage marker. The second
		/// accepts anything.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(TranslatorSymbols.Components).apply(env.lookupVariable(TranslatorSymbols.ResultSymbol).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Tl).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;
			if ((frame = MatchFunctorCall(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				// For a matched (Components (PercentAddAssign x y) CSharpLanguage), x becomes
				// LeftSideR and y becomes RightSideR. The result is PercentAddAssign(x,
				// GeneratedCastCs(ArrowOperator(LeftType), ArrowOperator(RightType), y)).
				return env.lookupVariable(TranslatorSymbols.PercentAddAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideR).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.GeneratedCastCs).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.RightType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.RightSideR).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((frame = PassThroughFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// PassThroughFrame returns the frame it is given, so this branch adds no bindings.
				// ResultSymbol is returned as AssertFacts defined it.
				env = env.adjoin((Frame) frame.getHead());
				return env.lookupVariable(TranslatorSymbols.ResultSymbol);
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression is given the Components functor. A non-null result is used as
		/// a Compound whose cdr holds the call's arguments, and those arguments must then match as
		/// a conjunction.
		/// </summary>
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Components)) != null)
			{
				return ConjoinGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first argument with MatchAssertion, then flatmaps each resulting frame
		/// through a GenericInternalFunction with label 0. That re-enters call, which checks the
		/// remaining arguments with MatchNamedTail in that frame. The state array order (rest, env,
		/// globals) must match the order call unpacks. An empty argument list gives no match.
		/// </summary>
		public Flowable ConjoinGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            if (exp != Compound.nil)
            {
                return MatchAssertion(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

		/// <summary>
		/// Accepts exactly one remaining element equal to CSharpLanguage, either directly or as the
		/// expression inside a typed expression. On success the frame passes through unchanged.
		/// </summary>
		public Flowable MatchNamedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if (!exp.car.equalp(TranslatorSymbols.CSharpLanguage))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(TranslatorSymbols.CSharpLanguage))
					{
						return KStream.theEmptyStream;
					}
				}

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a PercentAddAssign call, and hands its arguments to BindTwoArguments together
		/// with the frame built so far.
		/// </summary>
		public Flowable MatchAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.PercentAddAssign)) != null)
			{
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two arguments are bound, to LeftSideR and then RightSideR, on top of cframe. Any
		/// other count is no match.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSideR, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSideR, (Flowable) exp.car));
				exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the one-element form (GetExpType) and passes it, with the current LeftSide value,
        /// to MUtils.theexecuting. It then applies the returned closure to no arguments. This is
        /// the body of CalcType.
        /// </summary>
        public Flowable RunExecuting(Environment env, Globals globals)
		{
			return MUtils.theexecuting(new Compound(TranslatorSymbols.GetExpType, Compound.nil), env.lookupVariable(TranslatorSymbols.LeftSide)).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Applies NullPredicate to (TypeSymbol) and flatmaps each result into an
		/// ifinternalfunction carrying labels 2134 and 2133. That function dispatches back to
		/// ifmethod in this environment.
		/// </summary>
		public Flowable EnumerateAll(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2134, 2133, this, env, globals));
		}


        /// <summary>
        /// Resumes label 0 from ConjoinGoals. The state array holds the remaining arguments, the
        /// environment and the globals, and arg is a frame produced by MatchAssertion. Any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			if (label == 0)
			{
				result = MatchNamedTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			return result;
		}
	}
}
