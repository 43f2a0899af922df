/*
 * Handles one call of this closure. It combines the arguments with the closure's environment
 * through MUtils.mmpat under m12756, and the head of that value goes through two rules in order. A
 * head that passes WfeHelper.wfeFunctorCheckExpression for z112777 with exactly two arguments has
 * them bound to z112773 and m12774 and is rewritten by applySetRule. Other heads fall to matchAny,
 * which yields Compound.nil. Each matcher returns its Frame as a Flowable, and the caller casts
 * its head back to Frame before adjoining it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MCI_ANIM_PLAY_PARMS_dwCallback:ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_PLAY_PARMS_dwCallback(Environment env):base(env)
		{
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return matchRules(env, globals);
		}
		public Flowable matchRules(Environment env, Globals globals)
		{
			Sexp x8_dwCallback_Hower_dwCallback = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable matchResult = null;
			Frame frame = PairFrame.nil;
			
			if ((matchResult = matchSetPattern(x8_dwCallback_Hower_dwCallback, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame before applySetRule is what makes z112773 visible to its
				// lookups.
				env = env.adjoin((Frame) matchResult.getHead());
				return applySetRule(env, globals);
			}
			else if ((matchResult = matchAny(x8_dwCallback_Hower_dwCallback, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the incoming frame with no bindings added, so this rule takes any head.
			return (cframe);
		}
		public Flowable applySetRule(Environment env, Globals globals)
		{
			// Runs z112761 on the value of z114859 consed onto nil and forces all of its solutions
			// so its effects happen before the returned call; the value itself is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114859).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			
			// Builds the result from z112763 applied to z112779's result on z112773, followed by
			// the constant z114781.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable matchSetPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return bindSetArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable bindSetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: a tail (x y) binds z112773 to x and m12774 to y, while a tail of any other
			// length returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
