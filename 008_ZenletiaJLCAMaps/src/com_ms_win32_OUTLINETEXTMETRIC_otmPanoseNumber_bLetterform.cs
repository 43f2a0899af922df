/*
 * Defines a closure that checks whether its argument is a term with the m30 functor and exactly
 * two arguments, and evaluates a fixed body over the first one. apply binds the incoming args,
 * m710 tries the match through m712 and z1711, and z1713 runs with the resulting bindings. Any
 * other argument falls to the catch-all clause and yields Compound.nil.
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
	public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bLetterform:ClosureAtom
	{
		#region Init
		public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bLetterform(Environment env):base(env)
		{
		}
		#endregion

		#region Apply
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			// m710 receives the environment produced here by matching args against the m8 pattern,
			// and every later lookup of m8 reads it.
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return this.m710(_env,(Globals)globals);
		}

		#endregion

		#region Generated Methods
		public Flowable m710(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, and a clause succeeds when it returns anything but the
			// empty stream. Its first frame is adjoined so that the body can look up m26.
			if (( result = this.m712(exp, cframe,env,(Globals)globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return this.z1713(env, globals);	
			}
			
			else if (( result = this.z1715(exp, PairFrame.nil,env,(Globals)globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;	
			}
			
			
			else return Globals.FALSE;
		}

		public Flowable z1715(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			// The catch-all clause binds nothing and hands back the frame it was given, so on this
			// path the closure returns Compound.nil.
			return cframe;
		}

		public Flowable z1713(Environment env, Globals globals)
		{
			{env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();{return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m714)).cross(Compound.consFunc, Compound.nil)),null,globals);}}
		}

		public Flowable m712(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check rejects the term. Otherwise the arguments after the
			// functor go to z1711.
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null))
				return this.z1711((Compound)exp.cdr, cframe, env,(Globals)globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z1711(Compound exp, Frame cframe,Environment env, Globals globals)
		{
			// For example, (m30 a b) binds m26 to a and z127 to b. One or three arguments return
			// the empty stream, so m710 moves on to the catch-all.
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
