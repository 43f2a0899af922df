/*
 * Rewrites an expression taken from the head of the value bound to m12756 when its functor is
 * z112789 and it has exactly one argument. apply binds the incoming arguments. evaluate reads that
 * value back, and matchPattern with matchArguments test it and bind its single argument to m12774.
 * On success the frame is adjoined to the environment and rewrite builds the result from functions
 * looked up there; without a match, matchDefault decides and nil is returned.
 */
using System.Runtime.ExceptionServices;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MIXERCONTROLDETAILS_SIGNED_MIXERCONTROLDETAILS_SIGNED : ClosureAtom
	{
		public com_ms_win32_MIXERCONTROLDETAILS_SIGNED_MIXERCONTROLDETAILS_SIGNED(Environment env) : base(env)
		{ }

		public override Flowable apply(Compound args , Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 , args , env);
			return evaluate(matchEnv , globals);
		}
		public Flowable evaluate(Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;Frame frame = PairFrame.nil;
			if((result = matchPattern(subject , frame , env , globals)) != KStream.theEmptyStream)
			{
			// The match frame must be adjoined before rewrite, because rewrite looks up its names
			// in this extended environment.
			env = env.adjoin((Frame) result.getHead());
			return rewrite(env , globals);
			}
			else if((result = matchDefault(subject , PairFrame.nil , env , globals)) != KStream.theEmptyStream)
			{
			env = env.adjoin((Frame) result.getHead());
			return Compound.nil;
			}

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame unchanged. evaluate passes PairFrame.nil, so this default branch
		/// adds no bindings.
		/// </summary>
		public Flowable matchDefault(Sexp expr , Frame cframe , Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Flowable rewrite(Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies z112761 to a one-element list holding m18128's value and forces all of its
			// solutions now. The result itself is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m18128).cross((InternalFunction) Compound.consFunc , (Flowable) Compound.nil) , null , globals).forceAllSolutions();
			// Built inside out: z112765 is called with no arguments, and m12764 gets that result
			// in a one-element list. z112763 gets m12764's result paired with z118129. m12792 gets
			// that result paired with z112793's no-argument result, and z112791 gets m12792's
			// result as its only argument.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil , null , globals).cross((InternalFunction) Compound.consFunc , (Flowable) Compound.nil) , null , globals).cross((InternalFunction) Compound.consFunc , ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z118129).cross((InternalFunction) Compound.consFunc , (Flowable) Compound.nil)) , null , globals).cross((InternalFunction) Compound.consFunc , env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound) Compound.nil , null , globals).cross((InternalFunction) Compound.consFunc , (Flowable) Compound.nil)) , null , globals).cross((InternalFunction) Compound.consFunc , (Flowable) Compound.nil) , null , globals);
		}
		public Flowable matchPattern(Sexp exp , Frame cframe , Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from the functor check means the subject is not headed by z112789; otherwise
			// its cdr, the argument list, is matched.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp , (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)										return matchArguments(((Compound) exp).cdr , cframe , env , globals);else
			return KStream.theEmptyStream;
		}
		public Flowable matchArguments(Compound exp , Frame cframe , Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument is accepted: a non-nil list whose cdr is nil, compared by
			// reference. For (F x) the frame gains m12774 = x, while (F) or (F x y) yields
			// theEmptyStream.
			if((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774 , (Flowable) exp.car));
			return cframe;	}else
			return KStream.theEmptyStream;
		}
   }
}
