/*
 * A closure atom that binds its arguments, tries two match tests and, when the first succeeds,
 * runs a fixed chain of calls on functions bound in the environment. apply builds the environment
 * with MUtils.mmpat under key m12756, and m15414 tests the head of that binding. z115415 and
 * z115419 both return the frame they are given, so the branch taken depends only on how
 * PairFrame.nil compares with KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Summary description for com_ms_win32_MCI_OVLY_OPEN_PARMS.
	/// </summary>
	public class com_ms_win32_MCI_OVLY_OPEN_PARMS:ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_OPEN_PARMS (Environment env):base(env)
		{
		}

		public override	Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;

			env = MUtils.mmpat(  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,  args ,  this.env);

			return m15414( env     , globals);
		}

		public Flowable m15414( Environment env , Globals globals)
		{
			Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable kval =null;

			Frame cfst=PairFrame.nil;
			
			// The first test that does not yield the empty stream wins; its head is cast to Frame
			// and adjoined to env before that branch runs.
			if ( (kval= z115415(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env= env.adjoin((Frame)kval.getHead());
				return m15416(env, globals);
			}
			else if ((kval=z115419(expr, PairFrame.nil, env, globals)) !=KStream.theEmptyStream)
			{
				env= env.adjoin((Frame)kval.getHead());
				return Compound.nil;
			}

			return Globals.FALSE;
		}

		public Flowable z115419(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			return (cframe);
		}


		public Flowable m15416( Environment env , Globals globals)
		{
			// Run only for its effect: the function bound to z112761 gets a one-element list
			// holding z115417, and forceAllSolutions drains the resulting stream before the result
			// is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115417).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

			// Returns z112763 applied to two arguments: m12764 applied to z112765's result on an
			// empty list, then the constant xxxxx.m15418.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15418).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z115415(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			return (cframe);
		}
	}
}
