/*
 * Holds three rule bodies in one closure class, and the id given at construction picks which one
 * runs. Id 0 returns a stored expression type, id 1 runs GetExpType against the LeftSide value,
 * and id 2 rewrites a LeftSide/RightSide pair into an assignment expression. When id 2's result
 * has the PercentShiftRightAssign shape, its right side is wrapped in a typed cast. Each body runs
 * in the closure's environment extended by the frame its argument match produced, and it reads and
 * defines variables there by TranslatorSymbols names. When the arguments do not fit, apply falls
 * back on the exp value it was given.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator
{
	using TranslatorSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols;
	public class RuleClosure6 : ClosureAtom
	{
		/// <summary>
		/// Hides the base field of the same name; the type constructors pass 0, 1 and 2 for
		/// GetExpType, CalcType and Trans.
		/// </summary>
		new private int closureid = 0;
		public RuleClosure6(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable stream = null;
			// An id other than 0, 1 or 2 leaves both result and stream null, so apply returns null
			// without reaching the fallback.
			switch (this.closureid)
			{
				case 2:
				{
					// Trans takes exactly one argument; MatchSingle binds it to Tl, and that frame
					// is adjoined before the expansion runs.
					stream = MatchSingle(args, env, globals);
					if (stream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ExpandCartesian(env.adjoin(stream.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					// CalcType takes no arguments. Nil args get an empty frame adjoined, and any
					// other args set stream to the empty stream so the fallback below runs.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ExecuteCall(env.adjoin(stream.getHead()), globals);
					}
					else
						stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				case 0:
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = FlatMapSolutions(env.adjoin(stream.getHead()), globals);
					}
					else
						stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			}
			// Reached only when the arguments did not match. CallXOperator gets the empty stream,
			// any other symbol is returned as it is, and anything else raises
			// UnknownErrorException, with fixed text when exp is null.
			if (stream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == TranslatorSymbols.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}
		/// <summary>
		/// Matches a one-element list, so (t) binds Tl to t; nil, or two or more elements, give the
		/// empty stream.
		/// </summary>
		public Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Tl, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds TryToContractOp((SelfSymbol, AssignOperator((LeftSide,
		/// ShiftRightOperator((LeftSide, RightSide)))))) and stores it as ResultSymbol. For
		/// LeftSide a and RightSide b, the innermost call receives (a b). The define is forced so
		/// that Query can look the value up.
		/// </summary>
		public Flowable ExpandCartesian(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(TranslatorSymbols.ResultSymbol, env.lookupVariable(TranslatorSymbols.TryToContractOp).apply(env.lookupVariable(TranslatorSymbols.SelfSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslatorSymbols.AssignOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslatorSymbols.ShiftRightOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslatorSymbols.RightSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			return Query(env, globals);
		}
		public Flowable Query(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp key = env.lookupVariable(TranslatorSymbols.ResultSymbol).getHead();
			Flowable each = null;
			Frame startFrame = PairFrame.nil;
			// A PercentShiftRightAssign form with two arguments is rebuilt by BuildRule; anything
			// else is returned as it is through the XSymbol binding that AddFrame makes.
			if ((each = MatchFunctor(key, startFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return BuildRule(env.adjoin(each.getHead()), globals);
			}
			else if ((each = AddFrame(key, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(each.getHead());
				return env.lookupVariable(TranslatorSymbols.XSymbol);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Binds XSymbol to the whole expression without testing it, so Query uses this as its
		/// catch-all branch.
		/// </summary>
		public Flowable AddFrame(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Computes LeftType and RightType by applying GetTypeSymbol to LeftSide and RightSide. It
		/// then returns PercentShiftRightAssign(LeftSideR, GeneratedCastCs(ArrowOperator(LeftType),
		/// ArrowOperator(RightType), RightSideR)). LeftSideR and RightSideR come from
		/// MatchTwoArguments, while LeftSide and RightSide must already be visible in env.
		/// </summary>
		public Flowable BuildRule(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(TranslatorSymbols.LeftType, env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.RightType, env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.RightSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// The two type defines above are forced first because this expression looks them up
			// while it is being built.
			return env.lookupVariable(TranslatorSymbols.PercentShiftRightAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideR).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslatorSymbols.GeneratedCastCs).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.RightType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslatorSymbols.RightSideR).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from WfeHelper means the functor check failed, which gives the empty stream.
			// Otherwise the compound's cdr, its argument list, goes on to the two-argument match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.PercentShiftRightAssign)) != null)
				return MatchTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments bind LeftSideR and RightSideR, so (x y) gives x and y; any
			// other length fails with the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSideR, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSideR, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable ExecuteCall(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Wraps the lone symbol GetExpType in a call list and hands it, with the LeftSide
			// value, to MUtils.theexecuting, then applies the result to no arguments.
			return MUtils.theexecuting((new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslatorSymbols.GetExpType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), env.lookupVariable(TranslatorSymbols.LeftSide)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public Flowable FlatMapSolutions(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies NullPredicate to TypeSymbol and flatmaps the outcome through an
			// ifinternalfunction holding labels 2146 and 2145, which call back into ifmethod. The
			// type therefore comes either from CalcType or from TypeSymbol, depending on the
			// predicate.
			return env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new ifinternalfunction(2146, 2145, this, env, globals));
		}
		public override Flowable ifmethod(int label, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 2145:
				{
					// Label 2145 returns the stored TypeSymbol unchanged.
					result = env.lookupVariable(TranslatorSymbols.TypeSymbol);
					break;
				}
				case 2146:
				{
					// Label 2146 runs CalcType with no arguments and writes its result into
					// TypeSymbol, so the 2145 branch can read it back later; the value returned is
					// whatever setVariable gives.
					result = env.setVariable(TranslatorSymbols.TypeSymbol, env.lookupVariable(TranslatorSymbols.CalcType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
					break;
				}
			}
			return result;
		}
	}
}
