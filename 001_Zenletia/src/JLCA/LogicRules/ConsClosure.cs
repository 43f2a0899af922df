using System;
namespace Zenletia.JLCA.LogicRules
{
	
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	/// <summary>
	/// Closure whose body is chosen by closureid; nil-argument calls run a chain of steps that
	/// read, test and fill the Type, Handle and CompleteName variables.
	/// </summary>
	public class ConsClosure:ClosureAtom
	{
		/// <summary>
		/// Continuation target for the ifinternalfunction objects built below; each label pair
		/// (1676/1675, 1678/1677, 1680/1679) is passed from one Expand method, and
		/// ifinternalfunction picks which label runs. Unknown labels return null.
		/// </summary>
		public  override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 1679: result = env.lookupVariable(SymbolCatalog.Temp);
					break;
				
				// Calls GetHandle with no arguments, wraps its result as a one-element argument
				// list via cross(consFunc, nil), passes that to StGetCompleteName and stores the
				// outcome in CompleteName.
				case 1680: result = env.setVariable(SymbolCatalog.CompleteName, (env.lookupVariable(SymbolCatalog.StGetCompleteName)).apply((env.lookupVariable(SymbolCatalog.GetHandle)).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				
				case 1677: result = env.lookupVariable(SymbolCatalog.Temp);
					break;
				
				// Stores the result of calling CalcHandle with no arguments into Handle.
				case 1678: result = env.setVariable(SymbolCatalog.Handle, (env.lookupVariable(SymbolCatalog.CalcHandle)).apply((Compound) Compound.nil, null, globals));
					break;
				
				case 1675: result = env.lookupVariable(SymbolCatalog.Type);
					break;
				
				// Stores the result of calling CalcType with no arguments into Type.
				case 1676: result = env.setVariable(SymbolCatalog.Type, (env.lookupVariable(SymbolCatalog.CalcType)).apply((Compound) Compound.nil, null, globals));
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Runs the body of closure id 4, which is ExpandFourthBinding.
		/// </summary>
		public Flowable RunStepFour(Environment env, Globals globals)
		{
			return (new ConsClosure(4, env, globals)).apply((Compound) Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Binds Temp to CompleteName and forces all its solutions before the test, so the
		/// NullPredicate call sees a fully evaluated value.
		/// </summary>
		public Flowable ExpandFourthBinding(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.CompleteName))).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals)).flatmap(new ifinternalfunction(1680, 1679, this, env, globals));
		}
		
		/// <summary>
		/// Runs the body of closure id 2, which is ExpandSecondBinding.
		/// </summary>
		public Flowable RunStepTwo(Environment env, Globals globals)
		{
			return (new ConsClosure(2, env, globals)).apply((Compound) Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Same pattern as ExpandFourthBinding, but over Handle, resuming at labels 1678 and 1677.
		/// </summary>
		public Flowable ExpandSecondBinding(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.Handle))).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals)).flatmap(new ifinternalfunction(1678, 1677, this, env, globals));
		}
		
		/// <summary>
		/// Tests Type directly, without a Temp binding, and resumes at labels 1676 and 1675.
		/// </summary>
		public Flowable ExpandUnboundItems(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Type).cross(Compound.consFunc, Compound.nil), null, globals)).flatmap(new ifinternalfunction(1676, 1675, this, env, globals));
		}
		
		/// <summary>
		/// Selects the body run by apply; only ids 0 to 4 have one.
		/// </summary>
		private int closureid = 0;
		public ConsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Example: id 1 with nil args runs RunStepTwo, which builds closure id 2, whose apply runs
		/// ExpandSecondBinding. Ids 3 and 4 chain to ExpandFourthBinding the same way.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable pargs1 = null;
			switch (closureid)
			{
				
				// Each case runs its body only for nil args, in env extended with the frame taken
				// from PairFrame.nil; any other args mark pargs1 as the empty stream.
				case 4:  if (args == Compound.nil)
					{
						pargs1 = PairFrame.nil;
						result = ExpandFourthBinding(env.adjoin((Frame)(object) pargs1.getHead()), globals);
					}
					else
						pargs1 = KStream.theEmptyStream;
					break;
				
				case 2:  if (args == Compound.nil)
					{
						pargs1 = PairFrame.nil;
						result = ExpandSecondBinding(env.adjoin((Frame)(object) pargs1.getHead()), globals);
					}
					else
						pargs1 = KStream.theEmptyStream;
					break;
				
				case 3:  if (args == Compound.nil)
					{
						pargs1 = PairFrame.nil;
						result = RunStepFour(env.adjoin((Frame)(object) pargs1.getHead()), globals);
					}
					else
						pargs1 = KStream.theEmptyStream;
					break;
				
				case 1:  if (args == Compound.nil)
					{
						pargs1 = PairFrame.nil;
						result = RunStepTwo(env.adjoin((Frame)(object) pargs1.getHead()), globals);
					}
					else
						pargs1 = KStream.theEmptyStream;
					break;
				
				case 0:  if (args == Compound.nil)
					{
						pargs1 = PairFrame.nil;
						result = ExpandUnboundItems(env.adjoin((Frame)(object) pargs1.getHead()), globals);
					}
					else
						pargs1 = KStream.theEmptyStream;
					break;
				}
			// Reached only when args were not nil, or when closureid matched no case; in that
			// second case result is returned as null.
			if (pargs1 == KStream.theEmptyStream)
			{
				// CallXOperator yields the empty stream and a symbol is returned unchanged.
				// Anything else throws, with the message "Out of the language" when exp is null.
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":(exp).ToString());
			}
			return result;
		}
	}
}
