/*
 * Holds four zero-argument closure bodies and runs the one named by the id given to the
 * constructor. Each body applies the value bound to EmptyRecord.m1970 to a list of
 * Placeholder.z12249 and one id-specific placeholder. An empty argument list adjoins a frame to
 * the captured environment and returns that body's result. A nonempty list switches to a fallback
 * keyed on exp: the empty stream, the same symbol, or an exception.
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
	public class ConsChainAtomB : ClosureAtom
	{
		private int closureid = 0;
		public ConsChainAtomB(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The lookup reads env from the parameter, not the captured field, so the adjoined frame
		/// is visible. The second list element is the only difference between the four bodies, and
		/// exp is passed as null.
		/// </summary>
		public Flowable ExpandOperandB4 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2376).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandB3 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2370).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandB2 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2366).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandB1 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2362).cross(Compound.consFunc, Compound.nil)), null, globals);
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable reduceMode = null;
			Flowable bodyMode = null;
			// The case number is one less than the body suffix, for example id 2 calls
			// ExpandOperandB3. An id outside 0 to 3 skips every case, and apply returns null.
			switch (closureid) {
				case 3:
					// A nonempty argument list sets bodyMode to the empty stream, which acts as a
					// marker for the fallback after the switch.
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandB4(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 2:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandB3(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 1:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandB2(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandB1(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
			}
			if(bodyMode == KStream.theEmptyStream) {
				// If exp is null, the exception text is the fixed message because exp has no
				// ToString to call.
				if(exp == EmptyRecord.m5848)                reduceMode = KStream.theEmptyStream;
				else if(exp is SymbolAtom)reduceMode = exp;
				else throw new UnknownErrorException(exp==null? "Out of the language":exp.ToString());
			}
			return reduceMode;
		}
	}
}
