/*
 * The integer given to the constructor picks one of four step methods. Each step looks up
 * EmptyRecord.m1970 in an environment and applies it to a list of Placeholder.z12249 followed by a
 * step-specific Placeholder value. Apply runs the chosen step only for an empty argument list,
 * after adjoining the head of PairFrame.nil to the captured env. Any other argument list falls
 * through to a check on exp.
 */
namespace Zenletia.JLCA.Closures2
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class FirstConsClosure:ClosureAtom
	{
		/// <summary>
		/// Steps 3 to 0 differ only in the second list element (z12839, z12833, z12829, z12825),
		/// and each passes null to the callee as its exp.
		/// </summary>
		public Flowable FirstExpandStep3(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12839).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable FirstExpandStep2(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12833).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable FirstExpandStep1(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12829).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable FirstExpandStep0(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12825).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Only ids 0 to 3 match a case; any other id leaves both locals null, so apply returns
		/// null.
		/// </summary>
		private int closureid;
		/// <summary>
		/// Globals is not stored; the environment is handed to the base constructor, and apply uses
		/// the inherited env.
		/// </summary>
		public FirstConsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value_Renamed = null;
			Flowable bindScopes = null;
			switch ((int) closureid)
			{		
				case 3: 
					// A non-empty argument list sets bindScopes to the empty stream, so the check
					// after the switch handles the call instead of a step.
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.FirstExpandStep3(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.FirstExpandStep2(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.FirstExpandStep1(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.FirstExpandStep0(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
			}
			
			// Reached only when arguments were given: exp equal to EmptyRecord.m5848 yields the
			// empty stream, and a SymbolAtom is returned unchanged. Any other exp throws, with
			// "Out of the language" as the message when exp is null.
			if (bindScopes == KStream.theEmptyStream)
				if (exp == EmptyRecord.m5848)
					value_Renamed = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					value_Renamed = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return value_Renamed;
		}
	}
}
