/*
 * Implements four CrsMigrationLog members as one closure class whose id selects the call. Id 0 is
 * the five-field Log, ids 1 and 3 take one value for SetCurrentObjectName and
 * SetCurrentObjectType, and id 2 takes none for GetCurrentObjectName. apply binds the arguments in
 * a fresh frame, adjoins it to the closure's environment, and forwards to the corresponding
 * CrsMigrationLog function with PThis first. Arity mismatches fall through to the shared fallback.
 */
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures
{
	
	public class StructureAtom:ClosureAtom
	{
		/// <summary>
		/// Chooses the case in apply and is fixed at construction.
		/// </summary>
		private int closureid = 0;
		public Flowable EvaluateNoOperandCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsMigrationLogGetCurrentObjectName).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil), null, globals);
		}
		public Flowable EvaluateOperandCall(Environment env, Globals globals)
		{
			// Passes the list PThis, SzType to CrsMigrationLogSetCurrentObjectType. SzType is
			// bound by BindSingleOperand, while PThis must resolve from the closure's environment.
			return env.lookupVariable(SymbolNames.CrsMigrationLogSetCurrentObjectType).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.SzType).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument: (x) binds SzType to x, while () and (x y) return
		/// theEmptyStream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame finalframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.SzType,(Flowable)exp.car));
					return finalframe;
				}
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-argument rule as BindSingleOperand, but binds SzName for EvaluateValueCall.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame finalframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.SzName,(Flowable)exp.car));
					return finalframe;
				}
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateValueCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsMigrationLogSetCurrentObjectName).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.SzName).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Builds a six-element argument list for CrsMigrationLogLog: PThis followed by the five
		/// fields in the order BindFiveFields bound them, chained through cross and ending in
		/// Compound.nil.
		/// </summary>
		public Flowable EvaluateFiveFieldCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsMigrationLogLog).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.NErr).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.SzError).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.SzModule).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.SzFunction).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SymbolNames.SzClass).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Needs exactly five arguments, bound by position. For (7 a b c d) the frame holds NErr=7,
		/// SzError=a, SzModule=b, SzFunction=c and SzClass=d. Any other length, including four or
		/// six, returns theEmptyStream.
		/// </summary>
		public Flowable BindFiveFields(Compound exp, Environment env, Globals globals)
		{
			Frame finalframe = PairFrame.nil;
			if (exp.Length() == 5)
			{
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.NErr,(Flowable)exp.car));
				}
				exp = exp.cdr;
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.SzError,(Flowable)exp.car));
				}
				exp = exp.cdr;
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.SzModule,(Flowable)exp.car));
				}
				exp = exp.cdr;
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.SzFunction,(Flowable)exp.car));
				}
				exp = exp.cdr;
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.SzClass,(Flowable)exp.car));
				}
				exp = exp.cdr;
				return finalframe;
			}
			return KStream.theEmptyStream;
		}
		public StructureAtom(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null, processresult=null;
			switch (closureid)
			{
				
				case 3: 
					processresult=BindSingleOperand(args, env, globals);
					if (processresult!=KStream.theEmptyStream)
						result=EvaluateOperandCall(env.adjoin((Frame)(processresult.getHead())), globals);
					break;
				
				// The zero-argument case sets processresult to the empty frame itself, both to
				// adjoin an empty scope and to keep the fallback below from firing.
				case 2: 
					if (args==(Compound.nil))
					{
						processresult=PairFrame.nil;
                        result=EvaluateNoOperandCall(env.adjoin((Frame)(processresult.getHead())), globals);
					}
					else
						processresult=KStream.theEmptyStream;
					break;
				
				case 1: 
					processresult=BindSingleValue(args, env, globals);
					if (processresult!=KStream.theEmptyStream)
						result=EvaluateValueCall(env.adjoin((Frame)(processresult.getHead())), globals);
					break;
				
				case 0: 
					processresult=BindFiveFields(args, env, globals);
					if (processresult!=KStream.theEmptyStream)
						result=EvaluateFiveFieldCall(env.adjoin((Frame)(processresult.getHead())), globals);
					break;
				
			}
			// Runs when binding fails, for example when Log is called with four arguments. The
			// result is theEmptyStream when exp is CallXOperator and exp itself when it is another
			// SymbolAtom. Otherwise it throws an UnknownErrorException whose message is exp's
			// text, or "Out of the language" when exp is null.
			if (processresult==KStream.theEmptyStream)
				if (exp==SymbolNames.CallXOperator)
					result=KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result=exp;
				else throw new UnknownErrorException((exp == null) ? "Out of the language":exp.ToString());
			return result;
		}
	}
}
