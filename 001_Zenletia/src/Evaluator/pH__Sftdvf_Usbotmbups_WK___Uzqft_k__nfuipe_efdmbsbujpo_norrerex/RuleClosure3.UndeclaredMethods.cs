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
	/// Methods of RuleClosure3 that the other pieces call and no piece declares; written in the
	/// plainest form of their siblings.
	/// </summary>
	public partial class RuleClosure3 : ClosureAtom
	{
		// Closure 1 (Trans): its one argument, the target language, bound to Tl as the class
		// declaration's trans binds it (the generic trans rule applies it to the target language).
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return PairFrame.nil.addBinding(new Binding(TranslationSymbols.Tl, (Flowable)exp.car));
			return KStream.theEmptyStream;
		}
		// Branches 1148/1147 of cut-override's InsideInterface test. Outside an interface the mapped
		// modifiers (NewMapMods) are kept (label 1129) or lose the override marker (label 1130, the
		// module's pair of labels that no piece creates) as should-cut-override answers, the test the
		// method pre-process makes of its own modifiers (RuleClosure.EvaluateConditionalAndRuleBody's ForceEmptyRules).
		public Flowable EvaluateThenBranch(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		public Flowable EvaluateElseBranch(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.ShouldCutOverride).apply(Compound.nil, null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1130, 1129, this, env, globals));
		}
		// First clause of EvaluateClauses: fails so the next clause is tried.
		public Flowable CheckPrimaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable ApplyPrimaryRule(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		// Continuations 0 to 3 of call, which no piece creates.
		public Flowable ExpandAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable ExpandAlternativeTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
		public Flowable BindSegmentElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
		}
		public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}
}
