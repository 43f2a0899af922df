/*
 * Holds four closure bodies that take no parameters, and the integer id given to the constructor
 * selects one of them. When apply gets an empty argument list, it adjoins a frame from
 * PairFrame.nil to the captured environment. It then invokes the matching InvokeChain method,
 * which applies the function bound to EmptyRecord.m1970 to a two-element list. Non-empty arguments
 * bypass the bodies and fall to a fallback based on exp.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures2 {
	
	using System;
	public class PairChainClosureThree:ClosureAtom {
		/// <summary>
		/// Conses Placeholder.z12249 and Placeholder.z12947 into a list ending in Compound.nil and
		/// applies the function bound to EmptyRecord.m1970 to it, with exp as null. The next three
		/// methods vary only the second element.
		/// </summary>
		public Flowable InvokeChainNinth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12947).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainTenth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12941).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainEleventh(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12937).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable InvokeChainTwelfth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Closures2.EmptyRecord.m1970).apply(((Sexp) Closures2.Placeholder.z12249).cross((InternalFunction) Compound.consFunc, ((Sexp) Closures2.Placeholder.z12933).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Chooses the case in apply. Only 0 through 3 are handled, and any other id leaves the
		/// result null.
		/// </summary>
		private int closureid = 0;
		
		public PairChainClosureThree(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = default(Flowable);
			Flowable aux1 = default(Flowable);
			switch (closureid)
			{
				
				// Ids run in reverse: 3 calls InvokeChainNinth and 0 calls InvokeChainTwelfth.
				// Each case requires args to be Compound.nil.
				case 3:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						// Casting through object lets this compile whatever getHead returns. A
						// head that is not a Frame throws InvalidCastException at run time.
						result = InvokeChainNinth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						// Marks that arguments were given, handing the result to the fallback
						// after the switch.
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 2:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainTenth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 1:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainEleventh(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;

				
				case 0:  if (args == Compound.nil)
					{
						aux1 = PairFrame.nil;
						result = InvokeChainTwelfth(env.adjoin((Frame) (object) aux1.getHead()), globals);
					}
					else
					{
						aux1 = KStream.theEmptyStream;
					}
					break;
				
			}
			// An exp equal to EmptyRecord.m5848 gives the empty stream, and a SymbolAtom is passed
			// back as is. Every other exp throws, and a null exp is reported as "Out of the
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
