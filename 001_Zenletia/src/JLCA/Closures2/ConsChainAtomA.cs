/*
 * Runs one of four zero-argument closure bodies, chosen by the id fixed at construction. Each body
 * looks up the value bound to EmptyRecord.m1970 and applies it to a two-element list of
 * placeholders. apply runs a body only for an empty argument list, after extending the captured
 * environment. Any other argument list falls back to a check on exp that returns the empty stream,
 * returns a symbol unchanged, or throws.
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
	public class ConsChainAtomA : ClosureAtom
	{
		private int closureid = 0;
		public ConsChainAtomA(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The lookup uses the env parameter, which shadows the captured field, so it runs in the
		/// frame that apply adjoined. The list is cons-chained onto Compound.nil, and null is
		/// passed as exp.
		/// </summary>
		public Flowable ExpandOperandA4 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2358).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandA3 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2352).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandA2 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2348).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable ExpandOperandA1 (Environment env, Globals globals) => env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(Compound.consFunc,((Sexp)Placeholder.m2344).cross(Compound.consFunc, Compound.nil)), null, globals);
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable reduceMode = null;
			Flowable bodyMode = null;
			// Ids map one step up: 3 runs ExpandOperandA4 and 0 runs ExpandOperandA1. Any other id
			// matches no case, so bodyMode stays null and apply returns null.
			switch (closureid) {
				case 3:
					// A nonempty list sets bodyMode to the empty stream, which sends control to
					// the fallback below.
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandA4(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 2:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandA3(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 1:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandA2(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args == Compound.nil){
						bodyMode = PairFrame.nil;
						reduceMode = ExpandOperandA1(env.adjoin(bodyMode.getHead()),globals);
					}
					else {
						bodyMode = KStream.theEmptyStream;
					}
					break;
			}
			if(bodyMode == KStream.theEmptyStream) {
				// A null exp that reaches the throw reports the fixed message instead of its text.
				if(exp == EmptyRecord.m5848)                reduceMode = KStream.theEmptyStream;
				else if(exp is SymbolAtom)reduceMode = exp;
				else throw new UnknownErrorException(exp==null? "Out of the language":exp.ToString());
			}
			return reduceMode;
		}
	}
}
