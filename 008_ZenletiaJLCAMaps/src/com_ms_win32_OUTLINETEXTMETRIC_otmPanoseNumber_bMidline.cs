/*
 * Implements a closure that accepts a two-argument term headed by the m30 functor and computes a
 * result from its first argument. apply matches the args into an environment, m720 picks a clause,
 * m722 and z1721 bind the two arguments, and z1723 evaluates the body. Anything else falls to the
 * catch-all clause, which yields Compound.nil.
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
	public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bMidline:ClosureAtom
	{
		#region Init
		public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bMidline(Environment env):base(env)
		{
		}
		#endregion

		#region Apply
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			// All of m720's lookups go through the environment built here by matching args against
			// the m8 pattern.
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return this.m720(_env,(Globals)globals);
		}

		#endregion

		#region Generated Methods
		public Flowable m720(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// The first clause whose result differs from the empty stream wins. The head of that
			// result is the frame adjoined to env before the body runs.
			if (( result = this.m722(exp, cframe,env,(Globals)globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return this.z1723(env, globals);	
			}
			
			else if (( result = this.z1725(exp, PairFrame.nil,env,(Globals)globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;	
			}
			
			
			else return Globals.FALSE;
		}

		public Flowable z1725(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			// This clause always matches: it returns the frame it received unchanged, and m720
			// then answers Compound.nil.
			return cframe;
		}

		public Flowable z1723(Environment env, Globals globals)
		{
			{env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();{return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m724)).cross(Compound.consFunc, Compound.nil)),null,globals);}}
		}

		public Flowable m722(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null unless the head is m30. In that case the term's
			// argument list is passed on to z1721.
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null))
				return this.z1721((Compound)exp.cdr, cframe, env,(Globals)globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z1721(Compound exp, Frame cframe,Environment env, Globals globals)
		{
			// The length test guards both car reads. With (m30 x y), m26 is bound to x and z127 to
			// y, and any other count returns the empty stream.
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
