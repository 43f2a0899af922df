/*
 * Maps an argument expression to a fixed replacement. apply binds the arguments via MUtils.mmpat,
 * and z114609 tests the head of the m13096 value against two matchers in order. Both matchers
 * return the frame they receive without inspecting the expression. The first branch, which applies
 * m13100 to a one-element list holding z114611, is therefore taken whenever that frame differs by
 * reference from KStream.theEmptyStream.
 */
namespace Zenletia.JLCA.Maps {
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class com_ms_com_IAccessible : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_com_IAccessible(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Binds args to the m13096 pattern inside the environment stored by the constructor;
			// the result replaces the null local.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, this.env);
			return z114609(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114609(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable block = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// m14610 returns PairFrame.nil unchanged, so this branch depends only on that object
			// not being theEmptyStream.
			if ((object)((block = m14610(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)block.getHead());
				// The result is m13100 applied to the one-element list (z114611), built by cross
				// with consFunc onto Compound.nil; no matched bindings are read.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114611)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((object)((block = m14612(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// This branch is reached only if the first test returned theEmptyStream, and it
				// yields Compound.nil.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)block.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Returned only when both tests give theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14612(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14610(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
	}
}
