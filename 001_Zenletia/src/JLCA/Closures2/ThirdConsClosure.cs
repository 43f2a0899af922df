/*
 * Apply dispatches on the id fixed at construction to one of four step methods, all of the same
 * shape. Each step fetches EmptyRecord.m1970 from the environment it receives and applies it to a
 * list of Placeholder.z12249 and a second Placeholder value specific to that step. With no
 * arguments, apply builds that environment by adjoining the head of PairFrame.nil to the captured
 * env. With any arguments, it skips the steps and answers from exp.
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
	
	public class ThirdConsClosure:ClosureAtom
	{
		/// <summary>
		/// The second list element is z12803, z12797, z12793 or z12789 for steps 3, 2, 1 and 0; the
		/// callee always receives null for exp.
		/// </summary>
		public Flowable ThirdExpandStep3(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12803).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable ThirdExpandStep2(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12797).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable ThirdExpandStep1(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12793).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable ThirdExpandStep0(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12789).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Cases exist only for 0 to 3; for other ids, apply returns null.
		/// </summary>
		private int closureid;
		public ThirdConsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value_Renamed = null;
			Flowable bindScopes = null;
			switch ((int) closureid)
			{		
				// Each case runs its step only for an empty argument list; with arguments it sets
				// the empty-stream marker and runs no step.
				case 3: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.ThirdExpandStep3(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.ThirdExpandStep2(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.ThirdExpandStep1(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.ThirdExpandStep0(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
			}
			// The marker is set only when arguments were passed. In that case EmptyRecord.m5848
			// returns the empty stream, and a SymbolAtom exp is echoed back. Anything else throws
			// UnknownErrorException with exp's text, or "Out of the language" if exp is null.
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
