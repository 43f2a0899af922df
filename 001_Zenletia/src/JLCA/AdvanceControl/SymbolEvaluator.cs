namespace Zenletia.JLCA.AdvanceControl
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Bewbodf_Dpouspm_norrerex;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Constructor of the progress-control object, installed under ">>advance-control". The
	/// object's methods are the module's closures: init-file and init-class take the element
	/// count of the next level, advance-file and advance-class move a counter on by one, and
	/// finish-file and finish-class set a counter to its end. The counters they read and set are
	/// the object's own variables and start at zero.
	/// </summary>
	public class SymbolEvaluator : TypeConstructor
	{
		public static Flowable EvaluateSymbol(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(GrammarSymbols.UtilsAdvanceControlSymbol);
			return env.defineVariable(functor, new SymbolEvaluator(functor, env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(GrammarSymbols.BlockTotalSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.BlockElementsSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.BlockAdvanceSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.FileTotalSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.FileElementsSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.FileAdvanceSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.ClassTotalSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.ClassElementsSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.ClassAdvanceSymbol, IntegerConstants.Zero);
			env.defineVariable(GrammarSymbols.InitFileSymbol, new LogicClosure(0, env, globals));
			env.defineVariable(GrammarSymbols.InitClassSymbol, new LogicClosure(1, env, globals));
			env.defineVariable(GrammarSymbols.AdvanceFileSymbol, new LogicClosure(2, env, globals));
			env.defineVariable(GrammarSymbols.AdvanceClassSymbol, new LogicClosure(3, env, globals));
			env.defineVariable(GrammarSymbols.FinishFileSymbol, new ScopedClosure(0, env, globals));
			env.defineVariable(GrammarSymbols.FinishClassSymbol, new ScopedClosure(1, env, globals));
		}
		
		/// <summary>
		/// The object is made with no arguments.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
				return frame;
			else
				return KStream.theEmptyStream;
		}
		
		public SymbolEvaluator(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			env = e;
			globals = g;
			type = GrammarSymbols.UtilsAdvanceControlSymbol;
		}
	}
	
} //end of namespace Zenletia.JLCA.AdvanceControl
