/*
 * Dispatches an argument-free call to one of four closure bodies by the stored id. Each body
 * applies whatever EmptyRecord.m1970 is bound to, passing a two-item list that starts with
 * Placeholder.z12249. apply runs a body only for an empty argument list, in the captured
 * environment extended with one frame. Otherwise it checks exp instead: it returns the empty
 * stream, passes a SymbolAtom back, or throws UnknownErrorException.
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
	public class ConsChainAtomC : ClosureAtom
	{
		private int closureid = 0;
		public ConsChainAtomC(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The body resolves m1970 through the env argument, which shadows the inherited field, so
		/// it sees the frame built by apply. The list is cons-chained onto Compound.nil, and no exp
		/// is passed.
		/// </summary>
		public Flowable ExpandOperandC4 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2394).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandC3 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2388).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandC2 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2384).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandC1 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2380).cross(Compound.consFunc, Compound.nil)), null, globals);
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable reduceMode = null;
			Flowable bodyMode = null;
			// Example: id 1 selects ExpandOperandC2. Unlisted ids leave both locals null, so the
			// call returns null without throwing.
			switch (closureid) {
				case 3:
					// Any argument marks the call as not applicable. The empty-stream marker set
					// in the else branch triggers the exp check after the switch.
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandC4(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 2:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandC3(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 1:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandC2(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandC1(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
			}
			if(bodyMode == KStream.theEmptyStream) {
				// The exception message uses exp's text, or the fixed message when exp is null.
				if(exp == EmptyRecord.m5848)                reduceMode = KStream.theEmptyStream;
				else if(exp is SymbolAtom)reduceMode = exp;
				else throw new UnknownErrorException(exp==null? "Out of the language":exp.ToString());
			}
			return reduceMode;
		}
	}
}
