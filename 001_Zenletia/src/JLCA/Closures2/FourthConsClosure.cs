/*
 * Four fixed applications are grouped under one closure, and the id chosen at construction decides
 * which one apply performs. Every step method applies whatever EmptyRecord.m1970 names in the
 * given environment to a list built with Compound.consFunc from Placeholder.z12249 and one other
 * Placeholder value. A call with no arguments extends the captured env by the head of
 * PairFrame.nil before running the step. A call with arguments goes to a fallback keyed on exp.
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
	
	public class FourthConsClosure:ClosureAtom
	{
		/// <summary>
		/// The four steps are the same apart from the second element: z12785 for step 3, z12779 for
		/// 2, z12775 for 1 and z12771 for 0. Each passes null as exp.
		/// </summary>
		public Flowable FourthExpandStep3(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12785).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable FourthExpandStep2(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12779).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable FourthExpandStep1(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12775).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable FourthExpandStep0(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc, ((Sexp)Placeholder.z12771).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Matched against 3, 2, 1 and 0 in apply; an unmatched id returns null without calling any
		/// step.
		/// </summary>
		private int closureid;
		public FourthConsClosure(int cid, Environment env, Globals globals):base(env)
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
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						// The step's lookup of m1970 runs in env extended by the PairFrame.nil
						// head, not in env itself.
						value_Renamed = this.FourthExpandStep3(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.FourthExpandStep2(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.FourthExpandStep1(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						bindScopes = PairFrame.nil;
						value_Renamed = this.FourthExpandStep0(env.adjoin((Frame) bindScopes.getHead()), globals);
					}
					else
						bindScopes = KStream.theEmptyStream;
					break;
				
			}
			// Only true when args was non-empty. EmptyRecord.m5848 maps to the empty stream and a
			// SymbolAtom passes through. Anything else, null included, raises
			// UnknownErrorException carrying exp's text or "Out of the language".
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
