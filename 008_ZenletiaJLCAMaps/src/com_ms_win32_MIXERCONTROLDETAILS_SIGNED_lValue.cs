/*
 * Rewrites an expression taken from the head of the value bound to m12756 when its functor is
 * z112777 and it has exactly two arguments, binding the first to z112773 and the second to m12774.
 * apply binds the incoming arguments, and evaluate matches, adjoins the resulting frame and calls
 * rewrite. The result depends on the first matched argument through z112773; without a match,
 * matchDefault decides and nil is returned.
 */
using System.Runtime.ExceptionServices;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MIXERCONTROLDETAILS_SIGNED_lValue : ClosureAtom
	{
		public com_ms_win32_MIXERCONTROLDETAILS_SIGNED_lValue(Environment env) : base(env)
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
			// Adjoining must come first, because rewrite reads z112773, which exists in this
			// environment only after the frame is added.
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
		public Flowable matchDefault(Sexp expr , Frame cframe , Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the given frame unchanged, so the default branch adds no bindings.
			return cframe;
		}
		public Flowable rewrite(Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies z112761 to a one-element list of m18128's value and forces every solution
			// now; the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m18128).cross((InternalFunction) Compound.consFunc , (Flowable) Compound.nil) , null , globals).forceAllSolutions();
			// For a subject (F a b), z112773 is a, so this returns z112763 applied to the pair
			// (z112779 applied to (a), z118139).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc , (Flowable) Compound.nil) , null , globals).cross((InternalFunction) Compound.consFunc , ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z118139).cross((InternalFunction) Compound.consFunc , (Flowable) Compound.nil)) , null , globals);
		}
		public Flowable matchPattern(Sexp exp , Frame cframe , Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from the functor check means the subject is not headed by z112777, so no
			// frame is produced.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp , (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)										return matchArguments(((Compound) exp).cdr , cframe , env , globals);else
			return KStream.theEmptyStream;
		}
		public Flowable matchArguments(Compound exp , Frame cframe , Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length must be exactly 2. Each binding consumes one element by advancing exp to
			// its cdr, so z112773 gets the first argument and m12774 the second.
			if(exp.Length() == 2)
			{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 , (Flowable) exp.car));exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774 , (Flowable) exp.car));exp = exp.cdr;
			return cframe;	}else
			return KStream.theEmptyStream;
		}
   }
}
