/*
 * Registers a type constructor under a given functor; when its body runs, it fills the environment
 * with default slot values and closure-valued accessors. Install declares the VjReference type and
 * binds the functor to a new instance, and the constructor also binds VjReference to that
 * instance. execbody runs CreateMainStream, which runs CreateCoreStream, which runs
 * CreateBaseStream, so definitions happen base first and the rest of the closures follow. match
 * accepts exactly one argument and binds it to Name.
 */
namespace Zenletia.JLCA.LogicRules
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class TypeDeclarer : TypeConstructor
	{
		/// <summary>
		/// The type is declared before the instance is created, and the constructor's own
		/// defineVariable of VjReference comes after that declaration.
		/// </summary>
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(LogicRules.SymbolCatalog.VjReference);
			return env.defineVariable(functor, new TypeDeclarer(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Forcing every solution makes each earlier definition take effect before the next one
			// is made.
			CreateMainStream(env, globals).forceAllSolutions();
			env.defineVariable(LogicRules.SymbolCatalog.SetHandle, new LogicRules.ConditionalClosure(3, env, globals));
			env.defineVariable(LogicRules.SymbolCatalog.AppendNames, new LogicRules.ListClosure(0, env, globals));
			env.defineVariable(LogicRules.SymbolCatalog.Clone, new LogicRules.ListClosure(1, env, globals));
			// The same symbol was already bound to ConditionalClosure(0) in CreateCoreStream and
			// is bound again here to ListClosure(2).
			env.defineVariable(LogicRules.SymbolCatalog.SetContextClassification, new LogicRules.ListClosure(2, env, globals));
			env.defineVariable(LogicRules.SymbolCatalog.IdNameCorrection, new LogicRules.ListClosure(3, env, globals));
			env.defineVariable(LogicRules.SymbolCatalog.CalcHandle, new LogicRules.MatchClosure3(0, env, globals));
			env.defineVariable(LogicRules.SymbolCatalog.CalcType, new LogicRules.MatchClosure3(1, env, globals));
			// Starts at MinusOne, like VisualComponentPredicate; the other slots start as the
			// empty list.
			env.defineVariable(LogicRules.SymbolCatalog.EnclosingInstanceList, LogicRules.InteropConstants.MinusOne);
			env.defineVariable(LogicRules.SymbolCatalog.CalcEnclosingInstanceList, new LogicRules.MatchClosure3(2, env, globals));
			env.defineVariable(LogicRules.SymbolCatalog.GetEnclosingInstanceList, new LogicRules.MatchClosure3(4, env, globals));
			env.defineVariable(LogicRules.SymbolCatalog.Trans, new LogicRules.RelationClosure(0, env, globals));
		}
		public Flowable CreateMainStream(Environment env, Globals globals)
		{
			// The core definitions must exist before the visual-component slot and its predicate
			// closure are added.
			CreateCoreStream(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.VisualComponentPredicate, LogicRules.InteropConstants.MinusOne)).forceAllSolutions();
			return env.defineVariable(LogicRules.SymbolCatalog.IsVisualComponent, new LogicRules.ConditionalClosure(2, env, globals));
		}
		public Flowable CreateCoreStream(Environment env, Globals globals)
		{
			// Base definitions come first, so Type and GetExpType are available to everything
			// defined after them.
			CreateBaseStream(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.Handle, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.CompleteName, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.Parent, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.Path, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.FromUserPredicate, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.ContextClassification, env.lookupVariable(LogicRules.SymbolCatalog.ExpressionName))).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.ParametersList, env.lookupVariable(LogicRules.SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.GetHandle, new LogicRules.SingleStreamClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.GetCompleteName, new LogicRules.SingleStreamClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.GetParent, new LogicRules.PairedStreamClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.GetPath, new LogicRules.PairedStreamClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.IsFromUser, new LogicRules.PairedStreamClosure(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.SetContextClassification, new LogicRules.ConditionalClosure(0, env, globals))).forceAllSolutions();
			// The last definition is returned unforced, and the caller forces it.
			return env.defineVariable(LogicRules.SymbolCatalog.SetParametersList, new LogicRules.ConditionalClosure(1, env, globals));
		}
		public Flowable CreateBaseStream(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.Type, Compound.nil)).forceAllSolutions();
			return env.defineVariable(LogicRules.SymbolCatalog.GetExpType, new LogicRules.SingleStreamClosure(0, env, globals));
		}
		/// <summary>
		/// Exactly one argument matches: for example, (x) binds Name to x, while () or (x y) give
		/// the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = PairFrame.nil;
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(LogicRules.SymbolCatalog.Name, exp.car));
				return result;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The base receives DollarId, and type is set to VjReference. Registering the instance
		/// under VjReference also makes it reachable by that symbol in e.
		/// </summary>
		public TypeDeclarer(Environment e, Globals g) : base(LogicRules.SymbolCatalog.DollarId)
		{
			this.env = e;
			this.globals = g;
			this.type = LogicRules.SymbolCatalog.VjReference;
			e.defineVariable(LogicRules.SymbolCatalog.VjReference, this);
		}
	}
}
