using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	/// <summary>
	/// Entry points of RuleClosure that the other pieces call under the names below; most are the
	/// pieces' own methods under their descriptive names.
	/// </summary>
	public partial class RuleClosure : ClosureAtom
	{
		// Condition reductions resumed by call labels 4, 5, 9, 10, 11 and 12.
		public Flowable m20234(Sexp arg, Environment env, Globals globals) => TestLetterCondition(arg, env, globals);
		public Flowable z120233(Sexp arg, Environment env, Globals globals) => CheckLetterCondition(arg, env, globals);
		public Flowable m20274(Sexp arg, Environment env, Globals globals) => CheckHashCondition(arg, env, globals);
		public Flowable m20276(Sexp arg, Environment env, Globals globals) => CheckNullCondition(arg, env, globals);
		public Flowable z120277(Sexp arg, Environment env, Globals globals) => TestCondition(arg, env, globals);
		public Flowable z120275(Sexp arg, Environment env, Globals globals) => TestCondition2(arg, env, globals);

		// Closure 7 (letter to char) and closure 8.
		public Flowable BindRuleArguments(Compound exp, Environment env, Globals globals) => BindArguments(exp, env, globals);
		public Flowable ApplyRuleArguments(Environment env, Globals globals) => ConvertSymbolToChar(env, globals);
		public Flowable ApplyToSoleElement(Environment env, Globals globals) => ConvertSymbolToChar2(env, globals);

		// Closure 16: Result is the translated parameter, then the array-reference wrapping.
		public Flowable m20516(Environment env, Globals globals) => EvaluateParamCast(env, globals);
		public Flowable z120525(Environment env, Globals globals) => EvaluateArrayRef(env, globals);

		// Rule body: the method-reference test and the dotted method-reference rename.
		public Flowable z120473(Environment env, Globals globals) => IsMatchingMethodRef(env, globals);
		public Flowable m20484(Environment env, Globals globals) => EvaluateMethodRef(env, globals);
		// Then-branch 2248 of the delegate-parent test.
		public Flowable EvaluateSegmentMapping(Environment env, Globals globals) => UseNewNameForId(env, globals);
		// Then-branch 2266 of the parameter test: the parameter cast.
		public Flowable EvaluateQuery(Environment env, Globals globals) => EvaluateParamCast(env, globals);

		// Closure 10 is created nowhere; it answers like its twin closure 9.
		public Flowable BindListArguments(Compound exp, Environment env, Globals globals) => BindSoleElement(exp, env, globals);
		public Flowable EvaluateListArguments(Environment env, Globals globals) => ApplyToList(env, globals);

		/// <summary>
		/// Closure 18, mapped over the pairs of OriginalTypes and TransParam: binds OriginalType and
		/// Param; any other argument count gives no frame.
		/// </summary>
		public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr != Compound.nil && exp.cdr.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.OriginalType, (Flowable)exp.car));
				cframe = cframe.addBinding(new Binding(SymbolNames.Param, (Flowable)exp.cdr.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 18. The test choosing between the cast (2266) and the parameter as it
		/// stands (2265) is not known; the parameter is passed through.
		/// </summary>
		public Flowable EvaluateAssertion2(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.Param);
		}

		/// <summary>
		/// TransParam: the translated parameters, the arrow of Params, as label 2255 gives a call
		/// its parameters; ContinueQuery puts them (through closure 18) in the rebuilt call.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Params).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Goal of ContinueQuery: the call form Result2, (%call Name (%param ...) Rest...), which
		/// ContinueQuery rebuilds from Name and Rest with the modified parameters.
		/// </summary>
		public Flowable EvaluateAnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentCall)) == null)
				return KStream.theEmptyStream;
			Compound args = ((Compound)exp).cdr;
			if (args == Compound.nil || args.cdr == Compound.nil || WfeHelper.wfeFunctorCheckExpression(args.cdr.car, SymbolNames.PercentParam) == null)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolNames.Name, (Flowable)args.car));
			return cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(args.cdr.cdr, Compound.nil)));
		}

		// Else-branch 2206 of the property rename: MethodRef as it stands.
		public Flowable EvaluateRename(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.MethodRef);
		}

		// Else-branch 2264 of the AWT test: nil, so the null test goes on to EvaluateAssertion.
		public Flowable EvaluateForcedAssertion(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		// Patterns of ExecuteQueryChain and EvaluateRuleDefinition whose forms are not known:
		// they fail so that the next clause is tried.
		public Flowable MatchEquations(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable MatchInitialization(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable MatchOutputForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable ApplyOutputForm(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		// Guards of labels 14 and 25: they keep the frame.
		public Flowable z120279(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		public Flowable z120335(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}

		// Condition reductions of labels 20 to 23, as ReduceConstant (label 15).
		public Flowable m20334(Sexp arg, Environment env, Globals globals) => ReduceConstant(arg, env, globals);
		public Flowable z120333(Sexp arg, Environment env, Globals globals) => ReduceConstant(arg, env, globals);
		public Flowable m20332(Sexp arg, Environment env, Globals globals) => ReduceConstant(arg, env, globals);
		public Flowable z120331(Sexp arg, Environment env, Globals globals) => ReduceConstant(arg, env, globals);

		// Continuations 60 and 62 (tail of a segment pattern) and 61 (next split): the tail must
		// be empty, and no further split is offered.
		public Flowable BindNegationRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
		}
		public Flowable BindAndRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
		}
		public Flowable EvaluateRuleSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}
}
