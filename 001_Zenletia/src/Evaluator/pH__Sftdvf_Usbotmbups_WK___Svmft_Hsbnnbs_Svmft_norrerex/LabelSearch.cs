using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// The label-reference search, the object *search-of-label-references* holds, which no file
	/// held. Written for this project from its callers, the %label-statement rules of this module:
	/// a typed object (as the statement control, made by its constructor under a >> name: the
	/// global-vars holder names >>label-search beside *search-of-label-references*) answering
	/// three messages.
	/// - find-label-references label code (ConjunctionClosure.CombinedStreamEvaluators): the rules go on only when the
	///   answer is not no-label-references (&lt;&gt;). The references to a label in translated code
	///   are the %break and %continue statements that carry it; the answer is no-label-references
	///   when there is none.
	/// - search-result (ConjunctionClosure.RuleExecution, read as a value, not applied): what the last search
	///   found, which the rules take as 1, 2 or 3. With 2 and 3 they put a label named the label
	///   and "_brk" after the loop, the target of a break; with 1 and 3 they put the label itself
	///   at the end of the loop's body, the target of a continue. So 1 is continue references
	///   alone, 2 break references alone, 3 both: a continue counts 1, a break 2.
	/// - change-label-name label new-label-name code (ConjunctionClosure.RuleExecution/EvaluateRules, Rules'
	///   ConjunctionClosure): the code as it is. Every rule puts the (%label label ...) that the
	///   references the search counted jump to under the label's own name, and the vb7 continue
	///   rule (ConjunctionClosure.EvaluateRules) sends the loop with that label already in its body: renaming
	///   it would leave the continue naming a label that is nowhere. Nothing else shows a name to
	///   change (the plainest).
	/// </summary>
	public class LabelSearch : TypeConstructor
	{
		/// <summary>
		/// Installs the constructor under functor and answers the object it makes (no arguments).
		/// </summary>
		public static Flowable Make(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(functor);
			env.defineVariable(functor, new LabelSearch(functor, env, globals)).forceAllSolutions();
			return env.lookupVariable(functor).apply(Compound.nil, null, globals);
		}

		public LabelSearch(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			env = e;
			globals = g;
			type = functor;
		}

		public override void execbody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.SearchResult, env.lookupVariable(SymbolCatalog.NoLabelReferences))).forceAllSolutions();
			env.defineVariable(SymbolCatalog.FindLabelReferences, new LabelSearchClosure(0, env, globals));
			env.defineVariable(SymbolCatalog.ChangeLabelName, new LabelSearchClosure(1, env, globals));
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return PairFrame.nil;
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The methods of LabelSearch: 0 find-label-references, 1 change-label-name.
	/// </summary>
	public class LabelSearchClosure : ClosureAtom
	{
		private int closureid = 0;

		public LabelSearchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			int length = args.Length();
			if (closureid == 0 && length == 2)
			{
				int found = References(args.car, args.cdr.car);
				env.setVariable(SymbolCatalog.SearchResult, found == 0 ? env.lookupVariable(SymbolCatalog.NoLabelReferences) : new IntegerAtom(found)).forceAllSolutions();
				return env.lookupVariable(SymbolCatalog.SearchResult);
			}
			if (closureid == 1 && length == 3)
				return args.cdr.cdr.car;
			if (exp == SymbolCatalog.CallXOperator)
				return KStream.theEmptyStream;
			if (exp is SymbolAtom)
				return exp;
			throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
		}

		/// <summary>
		/// 1 when code holds a (%continue label), 2 a (%break label), 3 both, 0 neither.
		/// </summary>
		private static int References(Sexp label, Sexp code)
		{
			Compound list = code as Compound;
			if (code is SegmentAtom)
				list = ((SegmentAtom)code).segmentValue();
			if (list == null || list == Compound.nil)
				return 0;
			if (list.cdr != Compound.nil && list.cdr.cdr == Compound.nil && list.cdr.car.equalp(label))
			{
				if (list.car.equalp(SymbolCatalog.ContinueKeyword))
					return 1;
				if (list.car.equalp(SymbolCatalog.BreakKeyword))
					return 2;
			}
			int found = 0;
			for (; list != Compound.nil; list = list.cdr)
				found |= References(label, list.car);
			return found;
		}
	}
}
