/*
 * Handles one call of this closure. It combines the arguments with the closure's environment
 * through MUtils.mmpat under m12756, then matches the head of that value against two rules in
 * order. A head that passes WfeHelper.wfeFunctorCheckExpression for z112777 with exactly two
 * arguments gets those arguments bound and is rewritten by applySetRule. Any other head reaches
 * matchAny and yields Compound.nil. Each matcher returns a Frame as a Flowable, and the caller
 * casts its head back to Frame.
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
	
	public class com_ms_win32_MCI_ANIM_OPEN_PARMS_wDeviceID:ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_OPEN_PARMS_wDeviceID(Environment env):base(env)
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
			Sexp x8_wDeviceID_Hower_wDeviceID = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable matchResult = null;
			Frame frame = PairFrame.nil;
			
			// Example: a tail (a b) binds z112773 to a and m12774 to b, while a tail of one or
			// three items gets the empty stream and falls through to matchAny.
			if ((matchResult = matchSetPattern(x8_wDeviceID_Hower_wDeviceID, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				return applySetRule(env, globals);
			}
			else if ((matchResult = matchAny(x8_wDeviceID_Hower_wDeviceID, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Adds no bindings and returns the frame it is given, so this rule accepts any head as the
		/// fallback.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		public Flowable applySetRule(Environment env, Globals globals)
		{
			// Runs z112761 on the value of m14770 consed onto nil and forces all of its solutions
			// so that it completes first; its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14770).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			
			// Returns z112763 applied to z112779's result on the bound z112773, followed by the
			// constant m14850.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14850).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable matchSetPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return bindSetArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// exp is the tail after the functor, so its length is the argument count.
		/// </summary>
		public Flowable bindSetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
