using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
	{
		// The translated body pattern: a %seq of Decls1, a parameterless void method and Decls2.
		public Flowable m8788(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchDeclarationSeq(exp, cframe, env, globals);
		// End of the AfterExps scan: the scan matches only when it consumed the whole list.
		public Flowable z18805(Compound exp, Frame cframe, Environment env, Globals globals) => MatchEndOfElements(exp, cframe, env, globals);
		// One AfterExps element: a comment or blank-line marker.
		public Flowable z18825(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchCommentAlternatives(exp, cframe, env, globals);
		// The serializable test of the class header.
		public Flowable ComposeOutput(Environment env, Globals globals) => EvaluateImplementsCheck(env, globals);
		// The class modifiers placed before the name.
		public Flowable BuildAppendChain(Environment env, Globals globals) => EvaluateClassModifiers(env, globals);
		// Then-branch 512 of the local-class test.
		public Flowable ComposeClassSegment(Environment env, Globals globals) => WarnLocalClassDeclaration(env, globals);

		/// <summary>
		/// Pattern of the current method in EvaluateRuleHead; its form is not known, so it fails
		/// with the empty stream and the pass-through clause answers.
		/// </summary>
		public Flowable m8328(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Primary pattern of MatchPattern over the temp body; its form is not known, so it fails
		/// with the empty stream and the KeepFrame clause answers.
		/// </summary>
		public Flowable MatchPrimaryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of the primary pattern: answers like UpdateSolutions, with the empty segment.
		/// </summary>
		public Flowable HandlePrimaryMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		}
	}
}
