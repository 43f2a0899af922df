using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	/// <summary>
	/// Rule set of the label statement ($label-statement labels statement): binds the labels and
	/// the labelled statement; its Trans is the ScopedBindingClosure, which reads both.
	/// </summary>
	public class LabelRules : TypeConstructor
	{
		public LabelRules(Environment e, Globals g) : base(StatementSymbols.LabelStatementSymbol)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjStatementSymbol;
			e.defineVariable(StatementSymbols.VjStatementSymbol, this);
		}

		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(StatementSymbols.VjStatementSymbol);
			return env.defineVariable(functor, new LabelRules(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			InstallRules(env, globals).forceAllSolutions();
			env.defineVariable(StatementSymbols.TransSymbol, new ScopedBindingClosure(2, env, globals));
		}

		public Flowable InstallRules(Environment env, Globals globals)
		{
			// As its siblings give theirs (PatternTypeConstructor.DispatchPattern: a label
			// statement takes one empty inner segment): ($embedded-comments []).
			((Sexp)env.defineVariable(StatementSymbols.EmbeddedCommentsSymbol, env.lookupVariable(StatementSymbols.EmbeddedCommentsDeclSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.SetEmbeddedCommentsSymbol, new ScopedBindingClosure(0, env, globals))).forceAllSolutions();
			return env.defineVariable(StatementSymbols.GetEmbeddedCommentsSymbol, new ScopedBindingClosure(1, env, globals));
		}

		/// <summary>
		/// Matches (labels... statement), as the PatternTypeRule property does: every element but
		/// the last is bound as the Labels segment, the last as the Statement.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			Compound last = exp;
			while (last.cdr != Compound.nil)
				last = last.cdr;
			cframe = cframe.addBinding(new Binding(StatementSymbols.LabelsSymbol, new SegmentAtom(exp, last)));
			cframe = cframe.addBinding(new Binding(StatementSymbols.StatementSymbol, last.car));
			return cframe;
		}
	}
}
