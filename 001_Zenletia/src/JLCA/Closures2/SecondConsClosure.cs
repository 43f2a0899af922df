/*
 * One of four preset calls runs each time this closure is applied, selected by the id stored when
 * it was built. A step resolves EmptyRecord.m1970 in an environment and applies the result to
 * Placeholder.z12249 paired with a step-specific Placeholder value, ending in Compound.nil. Apply
 * accepts only an empty argument list for running a step, and first adjoins the head of
 * PairFrame.nil to env. Non-empty arguments are settled by inspecting exp instead.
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
	
	public class SecondConsClosure:ClosureAtom
	{
		/// <summary>
		/// Each step uses z12249 as the first element; the second is z12821, z12815, z12811 or
		/// z12807 for steps 3 to 0, and exp is always null.
		/// </summary>
		public Flowable SecondExpandStep3(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12821).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable SecondExpandStep2(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12815).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable SecondExpandStep1(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12811).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable SecondExpandStep0(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12807).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Ids outside 0 to 3 hit no case, leaving value_Renamed null as the result of apply.
		/// </summary>
		private int closureid;
		/// <summary>
		/// Only cid is kept here; globals is unused and env goes to ClosureAtom.
		/// </summary>
		public SecondConsClosure(int cid, Environment env, Globals globals):base(env)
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
					// Compound.nil means no arguments were supplied; otherwise the empty-stream
					// marker routes the call to the fallback after the switch.
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.SecondExpandStep3(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.SecondExpandStep2(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.SecondExpandStep1(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.SecondExpandStep0(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
			}
			// For a call with arguments, exp decides the outcome: EmptyRecord.m5848 gives the
			// empty stream, and a SymbolAtom is returned as is. Any other value throws, with "Out
			// of the language" as the message for a null exp.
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
