/*
 * Four closure bodies that take no parameters live in one class, and the id fixed at construction
 * picks which body apply runs. With an empty argument list, apply adjoins a frame from
 * PairFrame.nil to the captured environment. It then calls the matching InvokeChain method, which
 * applies the function bound to EmptyRecord.m1970 to a two-element list. With arguments present,
 * the result comes from a fallback on exp.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures2 {
	
	using System;
	public class PairChainClosureTwo:ClosureAtom {
		/// <summary>
		/// Builds (Placeholder.z12249 Placeholder.z12965) by consing onto Compound.nil and applies
		/// the function looked up under EmptyRecord.m1970, with null for exp. The other three
		/// methods differ only in that second element.
		/// </summary>
		public Flowable InvokeChainFifth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12965).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainSixth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12959).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainSeventh(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12955).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainEighth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12951).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Decides the case in apply. Ids other than 0 to 3 match nothing, and apply returns null
		/// for them.
		/// </summary>
		private int closureid = 0;
		
		public PairChainClosureTwo(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = default(Flowable);
			Flowable aux1 = default(Flowable);
			switch (closureid)
			{
				
				// Id 3 runs InvokeChainFifth, down to id 0, which runs InvokeChainEighth. Only an
				// args of Compound.nil enters a body.
				case 3:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						// The intermediate object cast makes the conversion compile. If the head
						// is not a Frame, it throws InvalidCastException at run time.
						result = InvokeChainFifth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						// Signals that arguments were passed, so the check below computes the
						// result.
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 2:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainSixth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 1:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainSeventh(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 0:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainEighth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;
				
			}
			// Fallback: EmptyRecord.m5848 as exp gives the empty stream, and a symbol comes back
			// unchanged. Anything else throws UnknownErrorException, with "Out of the language"
			// for a null exp.
			if (aux1 == KStream.theEmptyStream)
			{
				if (exp == Closures2.EmptyRecord.m5848)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
					}
				}
			}
			return result;
		}

	}
}
