/*
 * Matches an argument against a two-argument pattern and either evaluates a fixed call chain or
 * returns an empty list. apply binds the arguments to m8, and m1850 tries m1852, which requires
 * the functor m30 and lets z11851 bind the two arguments to m26 and z127. On success, z11853 runs
 * in the environment extended with that frame. Otherwise the fallback z11855 decides between
 * Compound.nil and Globals.FALSE.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public  class com_ms_win32_PANOSE_bSerifStyle : ClosureAtom
	{
		
		public com_ms_win32_PANOSE_bSerifStyle(Environment env):base(env)
		{
		}
		
		
		/// <summary>
		/// The argument list is bound to m8 against this.env, the closure's captured environment,
		/// so lookups in m1850 see both the captured bindings and m8; exp is not used.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			env=MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,
			                 args,this.env);
			return this.m1850(env,globals);
		}
		public Flowable m1850(Environment env,Globals globals)
		{
			Sexp head = env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable b = null;
			Frame cframe = (Frame)PairFrame.nil;
			// Order matters here: the fallback is reached only when the m30 match produces
			// theEmptyStream.
			if ((b = this.m1852(head,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(b.getHead()));
				return this.z11853(env,globals);
			}
			else
				if ((b = this.z11855(head,cframe,env,globals))!=KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(b.getHead()));
					return Compound.nil;
				}
				else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns its input frame as is, so the fallback adds no bindings and succeeds unless that
		/// frame is theEmptyStream.
		/// </summary>
		public Flowable z11855(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z11853(Environment env, Globals globals)
		{
			// forceAllSolutions drives the whole stream from applying z113 to (z11783) for its
			// effects only, before the result-building call runs.
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11783).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Given m26 bound to X, m32 is applied to (X), and m16 is then applied to (that value,
			// m1854), with m1854 being this class's own constant.
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1854.cross(Compound.consFunc, Compound.nil)),null,globals);
		}
		
		public Flowable m1852(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result means the head does not carry functor m30; otherwise cdr strips the
			// functor before binding.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
			{
				return this.z11851(((Compound)(exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z11851(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly two arguments are needed: (m30 A B) binds m26 to A and z127 to B, and three
			// arguments or none yield theEmptyStream.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)(exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)(exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
	}
}
