using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.CodeBehindMigration
{
	/// <summary>
	/// The code-behind manager type. Applied to no arguments it builds a manager whose methods
	/// are the closures of this module: init resets the per-file state, add-code adds a method
	/// form (QueryClosure 2) or else any statement as a field declaration (QueryClosure 1),
	/// add-method builds a handler method from a name and a body, add-error-code adds the page
	/// error handler and get-result fills the target template.
	/// </summary>
	public class m55176 : TypeConstructor
	{
		/// <summary>
		/// Defines the type under functor; codebehindmanager's initialize then applies it once to
		/// make the shared manager.
		/// </summary>
		public static Flowable z155177(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(CodeBehindSymbols.CodeBehindManagerName);
			return env.defineVariable(functor, new m55176(env, globals));
		}
		/// <summary>
		/// A name defined twice keeps both clauses, newest first, so add-code tries the method
		/// form before the plain statement.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(CodeBehindSymbols.Init, new QueryClosure(0, env, globals));
			env.defineVariable(CodeBehindSymbols.AddCode, new QueryClosure(1, env, globals));
			env.defineVariable(CodeBehindSymbols.AddCode, new QueryClosure(2, env, globals));
			env.defineVariable(CodeBehindSymbols.AddMethod, new QueryClosure(3, env, globals));
			env.defineVariable(CodeBehindSymbols.AddErrorCode, new RelationClosure(0, env, globals));
			env.defineVariable(CodeBehindSymbols.GetResult, new RelationClosure(1, env, globals));
		}
		/// <summary>
		/// The manager takes no arguments.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if (exp == Compound.nil) return PairFrame.nil;
			return KStream.theEmptyStream;
		}
		public m55176(Environment e, Globals g) : base(CodeBehindSymbols.CodeBehindManagerName)
		{
			this.env = e;
			this.globals = g;
		}
	}
}
