/*
 * Chooses among four argument-free bodies using the id fixed at construction, and calls the chosen
 * one from apply. Every body looks up EmptyRecord.m1970 and applies it to a two-element list of
 * Placeholder.z12249 and one placeholder specific to that body. A call with no arguments extends
 * the captured environment by one frame and returns the body's result. A call with arguments is
 * handled by exp: the empty stream, the same symbol, or an exception.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Closures2
{
	public class ConsChainAtomD : ClosureAtom
	{
		private int closureid = 0;
		public ConsChainAtomD(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The env parameter hides the captured field, so the lookup happens in the newly adjoined
		/// environment. The list ends in Compound.nil, and null is passed as exp.
		/// </summary>
		public Flowable ExpandOperandD4 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2412).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandD3 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2406).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandD2 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2402).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandD1 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2398).cross(Compound.consFunc, Compound.nil)), null, globals);
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable reduceMode = null;
			Flowable bodyMode = null;
			// Ids 3, 2, 1 and 0 call D4, D3, D2 and D1 respectively. Any other id falls through
			// the switch, and the method returns null.
			switch (closureid) {
				case 3:
					// Only the empty list proceeds to a body. Otherwise bodyMode becomes the empty
					// stream, and that value is what the fallback tests for.
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandD4(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 2:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandD3(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 1:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandD2(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandD1(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
			}
			if(bodyMode == KStream.theEmptyStream) {
				// The exception message is exp's text, or the fixed message when exp is null.
				if(exp == EmptyRecord.m5848)                reduceMode = KStream.theEmptyStream;
				else if(exp is SymbolAtom)reduceMode = exp;
				else throw new UnknownErrorException(exp==null? "Out of the language":exp.ToString());
			}
			return reduceMode;
		}
	}
}
