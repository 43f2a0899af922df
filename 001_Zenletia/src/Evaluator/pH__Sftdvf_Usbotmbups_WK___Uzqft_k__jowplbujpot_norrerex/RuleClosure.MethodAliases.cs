using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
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

		// Closure 10, created by ApplyOutputForm, answers like its twin closure 9 (z120335's).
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

		// Then-branch 2206 of the get clause's ActiveX test (ApplyOutputForm), where the set clause
		// has RunRules (2188); no file shows its form: MethodRef as it stands.
		public Flowable EvaluateRename(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.MethodRef);
		}

		// Else-branch 2264 of the AWT test: nil, so the null test goes on to EvaluateAssertion.
		public Flowable EvaluateForcedAssertion(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		// The patterns of EvaluateRuleDefinition and ExecuteQueryChain are the pieces' matchers that
		// nothing else calls, in the order of their continuation and if labels. MatchEquations:
		// EvaluateCompound2 (labels 0-3, if 2171/2172, ahead of ProcessAssertions' 2173), which
		// alone binds the-method-name that ProcessAssertions and ExecuteQueryChain read.
		public Flowable MatchEquations(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchCheckedExpression(exp, cframe, env, globals);
		// Chain clause 1, "set" and a capital (Match: labels 4-8, if 2177/2178); its label-14 test
		// is the property-table test Evaluate (labels 9-12, if 2179-2186, closure 7), ahead of its
		// body InitializeRules (if 2187-2194, closure 8).
		public Flowable MatchInitialization(Sexp exp, Frame cframe, Environment env, Globals globals) => Match(exp, cframe, env, globals);
		public Flowable z120279(Environment env, Globals globals) => Evaluate(env, globals);
		// Chain clause 2, "get" and a capital (MatchLetterSegment: labels 15-19, if 2195/2196).
		public Flowable MatchOutputForm(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchLetterSegment(exp, cframe, env, globals);

		/// <summary>
		/// Label 25's test of the "get" clause, in no file: written as Evaluate, the "set" clause's
		/// test, and ExecuteQuery, the "is" clause's, with the pieces only it can own: closure 9
		/// (created nowhere else), labels 20-23 and if 2197-2204, the ifmethod's copies of
		/// 2179-2186. True when the method is ActiveX or *property-table* holds the property.
		/// </summary>
		public Flowable z120335(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.TempName, env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(9, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.FirstLetter).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RestLetters).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.PropLeftSide, env.lookupVariable(SymbolNames.GetLeftSide).apply(MUtils.theexecuting(new Compound(SymbolNames.GetCompleteName, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.CurrentClassRef).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2198, 2197, this, env, globals)).flatmap(new ifinternalfunction(2200, 2199, this, env, globals)).flatmap(new ifinternalfunction(2202, 2201, this, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.HashResult, env.lookupVariable(SymbolNames.GetHash).apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.PropLeftSide).cross(Compound.consFunc, SexpConstants.DotSeparator.cross(Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PropertyTable).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolNames.StIsActivex).apply(MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 23, new object[] { env, globals }));
		}

		// Condition reductions of labels 20 to 23, z120335's, as 9 to 12 are Evaluate's: 20 and 22
		// keep the constant (TestCondition), 21 is CheckNullCondition, 23 CheckHashCondition.
		public Flowable m20334(Sexp arg, Environment env, Globals globals) => ReduceConstant(arg, env, globals);
		public Flowable m20332(Sexp arg, Environment env, Globals globals) => ReduceConstant(arg, env, globals);
		public Flowable z120333(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.HashResult).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { env, globals }));
			return arg;
		}
		public Flowable z120331(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.HashResult).cross(Compound.consFunc, SymbolNames.NoProp.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { env, globals })).flatmap(new ifinternalfunction(2204, 2203, this, env, globals)).flatmap(new GenericInternalFunction(this, 22, new object[] { env, globals }));
			return arg;
		}

		/// <summary>
		/// Body of the "get" clause, in no file: written as InitializeRules, the "set" clause's body,
		/// less its assignment: TempPropName from closure 10 (created nowhere else), then if
		/// 2206/2205 on st+is-activex, as InitializeRules' 2188/2187; 2205 renames MethodRef to
		/// TempPropName, as 2187 does.
		/// </summary>
		public Flowable ApplyOutputForm(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.TempPropName, env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(10, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.FirstLetter).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RestLetters).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolNames.StIsActivex).apply(MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2206, 2205, this, env, globals));
		}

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
