/*
 * Matches an argument against a two-argument pattern and either evaluates a fixed call chain or
 * returns an empty list. apply binds the arguments to m8. m1860 first tries m1862, which checks
 * for functor m30 and lets z11861 bind its two arguments to m26 and z127. A match leads to z11863
 * in the extended environment. Otherwise the fallback z11865 chooses between Compound.nil and
 * Globals.FALSE, the latter only when both attempts return theEmptyStream.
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
	public  class com_ms_win32_PANOSE_bStrokeVariation : ClosureAtom
	{
		
		public com_ms_win32_PANOSE_bStrokeVariation(Environment env):base(env)
		{
		}
		
		
		/// <summary>
		/// MUtils.mmpat binds args to m8 in a new environment built on this.env; m1860 reads its
		/// input only through that binding, and exp is not used.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			env=MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,
			                 args,this.env);
			return this.m1860(env,globals);
		}
		public Flowable m1860(Environment env,Globals globals)
		{
			Sexp head = env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable b = null;
			Frame cframe= (Frame)PairFrame.nil;
			// The m30 match takes priority, and z11865 is consulted only when m1862 returns
			// theEmptyStream.
			if ((b=this.m1862(head,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(b.getHead()));
				return this.z11863(env, globals);
			}
			else
				if ((b = this.z11865(head,cframe,env,globals))!=KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(b.getHead()));
					return Compound.nil;
				}
				else
				return Globals.FALSE;
		}
		/// <summary>
		/// Passes back the frame it was given, so this branch binds nothing and succeeds unless
		/// that frame is theEmptyStream.
		/// </summary>
		public Flowable z11865(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z11863(Environment env, Globals globals)
		{
			// The stream from applying z113 to (z11783) is fully forced for its effects and then
			// discarded; it must complete before the returned call.
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11783).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// With m26 bound to X, the result is m16 applied to the list (m32 applied to (X),
			// m1864).
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1864.cross(Compound.consFunc, Compound.nil)),null,globals); 
		}
		
		public Flowable m1862(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The functor check gives null when the head is not an m30 form; on success, cdr
			// passes only the arguments to z11861.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
			{
				return this.z11861(((Compound)(exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z11861(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a two-element argument list matches, so (m30 A B) binds m26 to A and z127 to B,
			// and any other length returns theEmptyStream.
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
