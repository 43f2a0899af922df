namespace Zenletia.JLCA.Evaluation
{

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	/// <summary>
	/// Type constructor for VbExpression that installs the type-token list and its closures in its
	/// own environment.
	/// </summary>
	public class DefineTypeConstructor : TypeConstructor
	{

		/// <summary> Declares the type and defines the functor as its constructor.</summary>
		/// <param name="functor">the symbol bound to the constructor
		/// </param>
		/// <param name="env">the current evaluation environment
		/// </param>
		/// <param name="globals">current global execution environment
		/// </param>
		public static Flowable DeclareTypeFunction(SymbolAtom functor, Environment env, Globals globals)
		{
			// The same environment object is used, so the type declaration is visible to the
			// caller.
			Environment tmp = env;
			tmp.declareType(Symbols.VbExpression);
			return tmp.defineVariable(functor, new DefineTypeConstructor(tmp, globals));
		}

		public virtual Flowable InitializeDefinitions(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.TypeToken, Compound.nil)).forceAllSolutions();
			return env.defineVariable(Symbols.GetExpType, new ProcedureClosure(0, env, globals));
		}

		/// <summary> Executes the constructor body</summary>
		/// <param name="env"> current environment
		/// </param>
		public override void execbody(Environment env, Globals globals)
		{
			// Runs before CalcType and Trans are defined; the GetExpType closure only reaches
			// CalcType when it is called later.
			InitializeDefinitions(env, globals).forceAllSolutions();

			env.defineVariable(Symbols.CalcType, new ProcedureClosure(1, env, globals));
			env.defineVariable(Symbols.Trans, new ProcedureClosure(2, env, globals));

		}

		/// <summary> Matches a single-element query expression</summary>
		/// <param name="exp">The query expression
		/// </param>
		/// <param name="env">current environment
		/// </param>
		/// <param name="globals">current global environment
		/// </param>
		/// <returns> a frame binding the expression, or the empty stream
		/// </returns>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame framegen = PairFrame.nil;

			// Accepts only a one-element query and binds that element to Expression.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				framegen = framegen.addBinding(new Binding(Symbols.Expression, (Flowable) exp.car));
				return framegen;
			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Defining the type name to this instance in the constructor makes it visible as soon as
		/// the object exists.
		/// </summary>
		public DefineTypeConstructor(Environment e, Globals g):base(Symbols.JokerToken)
		{
			env = e;
			globals = g;
			type = Symbols.VbExpression;
			e.defineVariable(type, this);
		}
	}
}
