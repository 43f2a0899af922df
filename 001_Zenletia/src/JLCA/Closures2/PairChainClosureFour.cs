/*
 * Four closure bodies that take no parameters share one class, and the id given to the constructor
 * picks which one runs. A call with an empty argument list extends the captured environment with a
 * frame taken from PairFrame.nil. It then runs the matching InvokeChain method, which applies the
 * function bound to EmptyRecord.m1970 to a two-element list. A call with any arguments skips the
 * body, and a fallback decides the result from exp.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures2 {
	
	using System;
	public class PairChainClosureFour:ClosureAtom {
		/// <summary>
		/// Conses Placeholder.z12249 onto Placeholder.z12929 onto Compound.nil and applies the
		/// function found under EmptyRecord.m1970 to that list, with null as exp. The other three
		/// methods differ only in the second element.
		/// </summary>
		public Flowable InvokeChainThirteenth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12929).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainFourteenth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12923).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainFifteenth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12919).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainSixteenth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12915).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Selects the body in apply. Only 0 to 3 have cases, so any other id returns null.
		/// </summary>
		private int closureid = 0;
		
		public PairChainClosureFour(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = default(Flowable);
			Flowable aux1 = default(Flowable);
			switch (closureid)
			{
				
				// Ids map in reverse order: 3 runs InvokeChainThirteenth and 0 runs
				// InvokeChainSixteenth. Only the empty list Compound.nil is accepted as arguments.
				case 3:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						// The cast goes through object so the compiler accepts it. At run time it
						// throws InvalidCastException if the head is not a Frame.
						result = InvokeChainThirteenth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						// Records that arguments were supplied, so the fallback below sets the
						// result instead.
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 2:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainFourteenth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 1:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainFifteenth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 0:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainSixteenth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;
				
			}
			// If exp is EmptyRecord.m5848, the result is the empty stream; a SymbolAtom is
			// returned unchanged. Anything else throws, and a null exp reports "Out of the
			// language".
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
