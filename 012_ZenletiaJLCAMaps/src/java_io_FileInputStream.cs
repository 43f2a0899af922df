/*
 * Binds the call's arguments to m20458 with MUtils.mmpat over the captured environment, then
 * evaluate tries matchFirst and, failing that, matchAny. On the first match it returns the result
 * of calling the closure bound to m20462 with m22978 as its only argument. On the second it
 * returns Compound.nil, and when neither matches it returns Globals.FALSE. Both matchers hand back
 * PairFrame.nil unchanged, so no bindings from matching reach that call.
 */
namespace Zenletia.JLCA.Maps {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	public class java_io_FileInputStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		public java_io_FileInputStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env) {
		}
		
		/// <summary>
		/// exp is ignored. Only args is bound, through MUtils.mmpat against this.env, and the
		/// resulting environment is passed to evaluate.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, this.env);
			return this.evaluate(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The matchers see only the head of whatever m20458 is bound to.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fframe;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success means any result other than KStream.theEmptyStream. Since matchFirst returns
			// the PairFrame.nil it receives, this test rests entirely on that frame.
			if ((fframe = this.matchFirst(obj, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(fframe.getHead())));
				// m20462 is looked up after the adjoin, so a binding in the match frame would take
				// precedence. The argument list is m22978 chained onto Compound.nil with
				// Compound.consFunc, and null goes in the exp slot.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m22978.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else {
				// Reached only when matchFirst returns KStream.theEmptyStream. Compound.nil is
				// returned without reading the adjoined environment.
				if ((fframe = this.matchAny(obj, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(fframe.getHead())));
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		
		/// <summary>
		/// Pass-through matcher: expr is not examined and the incoming frame is returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Identical to matchAny. It is tried first, so when it succeeds the m20462 call wins over
		/// the Compound.nil fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
	}
}
