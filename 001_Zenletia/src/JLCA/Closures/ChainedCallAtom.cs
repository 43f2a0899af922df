/*
 * Dispatches a call to one of four one-argument operations, chosen by the id fixed at
 * construction, each forwarding to a procedure looked up in the captured environment. apply runs
 * the matching Bind method, which turns an argument list of exactly one element into a frame, then
 * adjoins that frame to the environment and runs the paired Apply method there. The new frame
 * holds only the operand, so PThis and the target procedure are found through the captured
 * environment. When binding fails, the result depends on exp instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures
{
	public class ChainedCallAtom:ClosureAtom
	{
		/// <summary>
		/// Selects the operation apply performs: 3 pairs BindPrimaryOperand with ApplyPrimaryPair,
		/// 2 the Secondary pair, 1 the Tertiary pair and 0 the Quaternary pair.
		/// </summary>
		private System.Int32 closureid = 0;
		
		public ChainedCallAtom(System.Int32 cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// temp holds the Bind result, and KStream.theEmptyStream there marks arguments that
			// did not fit, leaving res unset until the fallback below.
			Flowable res = null;
			Flowable temp = null;
			switch(closureid)
			{
				case 3: 
					// getHead extracts the frame only after the empty-stream check, so a failed
					// match never reaches the cast.
					temp = BindPrimaryOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyPrimaryPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
				case 2: 
					temp = BindSecondaryOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplySecondaryPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
				case 1: 
					temp = BindTertiaryOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyTertiaryPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
				case 0: 
					temp = BindQuaternaryOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyQuaternaryPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
			}
			// Reached only on a failed bind. The nested ifs attach both else branches to the exp
			// test, so CallXOperator yields the empty stream, any other SymbolAtom is returned as
			// the result, and anything else, null included, throws UnknownErrorException.
			if (temp == KStream.theEmptyStream)if (exp == SymbolNames.CallXOperator) res = KStream.theEmptyStream;
			else if (exp is SymbolAtom) res = exp;
			else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return res;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element: for args (h) it returns a frame binding
		/// ClassHandle to h, while nil or (h k) give KStream.theEmptyStream.
		/// </summary>
		public Flowable BindPrimaryOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.ClassHandle, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls the procedure bound to CSymbolTableManagerGetParent with the list (PThis value,
		/// ClassHandle value), built by cross with Compound.consFunc, and passes null as exp.
		/// </summary>
		public Flowable ApplyPrimaryPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CSymbolTableManagerGetParent).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ClassHandle).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Same one-element rule as BindPrimaryOperand, but the element is bound to Name, which the
		/// Secondary, Tertiary and Quaternary Apply methods all read.
		/// </summary>
		public Flowable BindSecondaryOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.Name, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes (PThis, Name) to CSymbolTableManagerGetPackageHandle.
		/// </summary>
		public Flowable ApplySecondaryPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CSymbolTableManagerGetPackageHandle).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		public Flowable BindTertiaryOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.Name, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes (PThis, Name) to CSymbolTableManagerGetTypeHandleComplete.
		/// </summary>
		public Flowable ApplyTertiaryPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CSymbolTableManagerGetTypeHandleComplete).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		public Flowable BindQuaternaryOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.Name, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes (PThis, Name) to CSymbolTableManagerGetTypeHandle.
		/// </summary>
		public Flowable ApplyQuaternaryPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CSymbolTableManagerGetTypeHandle).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
	}
}
