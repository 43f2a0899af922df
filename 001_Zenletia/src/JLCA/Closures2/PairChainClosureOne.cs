/*
 * Four closure bodies that take no parameters are held in one class, and the closure id chosen at
 * construction decides which one runs. Calling apply with no arguments adjoins a frame from
 * PairFrame.nil to the captured environment. It then calls an InvokeChain method, which applies
 * whatever EmptyRecord.m1970 names in that environment to a two-element list. Calls with arguments
 * instead resolve through a fallback on exp.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures2 {
	
	using System;
	public class PairChainClosureOne:ClosureAtom {
		/// <summary>
		/// Builds the list (Placeholder.z12249 Placeholder.z12983) with consFunc, ending in
		/// Compound.nil. It then applies the function looked up under EmptyRecord.m1970, passing
		/// null as exp. Its three siblings change only the second element.
		/// </summary>
		public Flowable InvokeChainFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12983).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12977).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12973).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12969).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Set once by the constructor. Values outside 0 to 3 match no case and make apply return
		/// null.
		/// </summary>
		private int closureid = 0;
		
		public PairChainClosureOne(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = default(Flowable);
			Flowable aux1 = default(Flowable);
			switch (closureid)
			{
				
				// Id 3 runs InvokeChainFirst and id 0 runs InvokeChainFourth. A body runs only
				// when args is exactly Compound.nil.
				case 3:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						// The cast through object compiles for any head type. If the head is not a
						// Frame, the cast throws InvalidCastException when it runs.
						result = InvokeChainFirst(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						// The empty stream flags the supplied arguments so the check after the
						// switch takes over.
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 2:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainSecond(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 1:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainThird(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 0:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainFourth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;
				
			}
			// Fallback: an exp equal to EmptyRecord.m5848 yields the empty stream, and a symbol
			// yields itself. Any other value throws UnknownErrorException, with "Out of the
			// language" when exp is null.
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
