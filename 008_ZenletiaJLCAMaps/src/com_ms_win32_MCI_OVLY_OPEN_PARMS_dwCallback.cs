/*
 * A closure atom that binds its arguments, matches the head of binding m12756 against functor
 * z112777 with exactly two arguments and, on a match, runs a fixed chain of calls on
 * environment-bound functions. apply builds the environment with MUtils.mmpat and passes it to
 * m15424, which tries m15426 first and the fallback m15428 second. A successful match returns a
 * frame binding z112773 and m12774, and that frame is adjoined to env before z115427 runs.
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
	/// Summary description for com_ms_win32_MCI_OVLY_OPEN_PARMS_dwCallback.
	/// </summary>
	public class com_ms_win32_MCI_OVLY_OPEN_PARMS_dwCallback:ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_OPEN_PARMS_dwCallback (Environment env):base(env)
		{
		}

		public override	Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;

			env = MUtils.mmpat(  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,  args ,  this.env);

			return m15424( env     , globals);
		}

		public Flowable m15424( Environment env , Globals globals)
		{
			Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable kval =null;

			Frame cfst=PairFrame.nil;
			
			// A match leaves a frame, which is adjoined to env so z115427 can look up z112773; on
			// the empty stream the fallback is tried.
			if ( (kval= m15426(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env= env.adjoin((Frame)kval.getHead());
				return z115427(env, globals);
			}
			else if ((kval=m15428(expr, PairFrame.nil, env, globals)) !=KStream.theEmptyStream)
			{
				env= env.adjoin((Frame)kval.getHead());
				return Compound.nil;
			}

			// Reached only when both tests return the empty stream.
			return Globals.FALSE;
		}

		public Flowable m15428(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			return (cframe);
		}


		public Flowable z115427( Environment env , Globals globals)
		{
			// Run only for its effect: z112761 is applied to a one-element list holding z115417,
			// and forceAllSolutions drains the resulting stream.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115417).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

			// Returns z112763 applied to two arguments: z112779 applied to the value matched into
			// z112773, then the constant xxxxx.z114781.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m15426(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means the functor matched; its cdr, the argument list, goes on to
			// z115425.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
			return z115425(((Compound)exp).cdr, cframe, env, globals);

			return (KStream.theEmptyStream);
		}

		public Flowable z115425(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Arity check: with arguments (a b), z112773 is bound to a and m12774 to b, while one
			// or three arguments give the empty stream and no bindings.
			if (exp.Length()==2)
			{
			    
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
			exp= exp.cdr;
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
			exp= exp.cdr;
			return (cframe);

			}
			return (KStream.theEmptyStream);
		}

	}
}
