/*
 * Builds a closure that matches its argument against an m30 term with exactly two arguments and,
 * when it matches, evaluates a body over the first argument. apply binds the args, m730 tries
 * clauses in order, m732 and z1731 produce the binding frame, and z1733 computes the result. A
 * non-matching argument falls through to the catch-all clause and gives Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bProportion:ClosureAtom
	{
		#region Init
		public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bProportion(Environment env):base(env)
		{
		}
		#endregion

		#region Apply
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			// The environment returned by matching args against the m8 pattern is the one m730 and
			// its clauses read.
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return this.m730(_env,(Globals)globals);
		}

		#endregion

		#region Generated Methods
		public Flowable m730(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// A clause has matched when its result is not the empty stream. Its first frame is
			// adjoined, which supplies m26 to z1733.
			if (( result = this.m732(exp, cframe,env,(Globals)globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return this.z1733(env, globals);	
			}
			
			else if (( result = this.z1735(exp, PairFrame.nil,env,(Globals)globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;	
			}
			
			
			else return Globals.FALSE;
		}

		public Flowable z1735(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			// As the fallback clause, this returns its input frame unchanged, so m730 ends with
			// Compound.nil when the m30 match fails.
			return cframe;
		}

		public Flowable z1733(Environment env, Globals globals)
		{
			{env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();{return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m734)).cross(Compound.consFunc, Compound.nil)),null,globals);}}
		}

		public Flowable m732(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The term is rejected when the functor check gives null. Otherwise only its
			// arguments, without the functor, reach z1731.
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null))
				return this.z1731((Compound)exp.cdr, cframe, env,(Globals)globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z1731(Compound exp, Frame cframe,Environment env, Globals globals)
		{
			// Exactly two arguments are required. For (m30 p q), m26 is bound to p and z127 to q,
			// and other lengths yield the empty stream so that m730 tries the next clause.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		#endregion
	}
}
