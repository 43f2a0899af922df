using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;

	/// <summary>
	/// Methods of RuleClosure that the other pieces call under the names below.
	/// </summary>
	public partial class RuleClosure : ClosureAtom
	{
		// Closure 2 (paint method translation): params, name and modifiers, then the OnPaint
		// method.
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals) => BindArguments(exp, env, globals);
		public Flowable EvaluateMatch(Environment env, Globals globals) => BuildOnPaintMethod(env, globals);

		// The modifier segment of EvaluateSegmentAtom: a leading segment and a static form.
		public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) => MatchModifiers(exp, cframe, env, globals);
		// The segment of MatchSegmentValue (EvaluateBooleanTest, an overriding method's shadows
		// test): the search for a private or static form that RuleClosure.KeywordModifierBindings starts with, which
		// nothing else starts (labels 9, 8 and 7).
		public Flowable z112341(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => InterleaveSegment(exp, iseg, cframe, env, globals);

		// Modifier tests: the static/private/final/abstract test (not virtual) and the native
		// test.
		public Flowable EvaluateVirtualCheck(Environment env, Globals globals) => ApplyVariableBinding(env, globals);
		public Flowable EvaluateFinalCheck(Environment env, Globals globals) => ApplySegmentBinding(env, globals);

		// Tests whose patterns are not known: they answer FALSE, like their else-branches.
		public Flowable EvaluatePropertyCheck(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		public Flowable EvaluateAccessorCheck(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		public Flowable EvaluateMethodKind(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		// The COM parameter part: an empty segment.
		public Flowable BuildComParameterSegment(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals);
		}
	}
}
