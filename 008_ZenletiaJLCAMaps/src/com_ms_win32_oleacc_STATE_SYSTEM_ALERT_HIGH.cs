/*
 * Runs as a closure over its arguments. It matches them to the xxxx.z118155 pattern and checks
 * whether the head bound there has functor xxxx.m18176 with exactly two arguments. On a match,
 * those arguments are bound to m18172 and z118173, two environment functions run for their
 * effects, and m18162 is called with a list ending in xxxxx.z123899. Otherwise Compound.nil or
 * Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Debug = System.Diagnostics.Debug;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_STATE_SYSTEM_ALERT_HIGH:
		ClosureAtom
	{
		#region Constructors
		
		public com_ms_win32_oleacc_STATE_SYSTEM_ALERT_HIGH(Environment env):base(env)
		{
		}
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// MUtils.mmpat binds args to the z118155 pattern on top of this closure's captured env,
		/// and z123895 works from the environment it returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env= MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z123895(env, globals);
		} //.. end of method apply
		
		/// <summary>
		/// The functor match is tried first, and m23900 only when that match yields the empty
		/// stream. A successful frame is adjoined to env before m23898 runs, because m23898 reads
		/// m18172.
		/// </summary>
		public Flowable z123895(Environment env, Globals globals)
		{
			Sexp expr=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();

			Flowable einitInputs;
			Frame cframe = PairFrame.nil;

			if((einitInputs=z123897(expr, cframe, env, globals))
				!=KStream.theEmptyStream)
			{
				env=env.adjoin(
					(Frame) einitInputs.getHead());
				return m23898(env, globals);
			}
			else if((einitInputs=m23900(expr, PairFrame.nil, env, globals))
				!=KStream.theEmptyStream)
			{
				// m23900 returns the PairFrame.nil passed in, so whether this branch is taken
				// depends only on whether that value differs from KStream.theEmptyStream.
				env=env.adjoin(
					(Frame) einitInputs.getHead());
				return Compound.nil;
			}
			else
			return Globals.FALSE;
		} //.. end of method z123895
		
		public Flowable m23900(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} //.. end of method m23900
		
		public Flowable m23898(Environment env,Globals globals)
		{
			// Each of these two calls passes a one-element list built by cross with consFunc and
			// nil, forces all solutions and drops the result. Both therefore run for their effects
			// before the final call.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((InternalFunction)Compound.consFunc,Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// m18162 receives two elements: first z118163 applied to the result of calling m18164
			// with no arguments, then xxxxx.z123899.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(
						env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123899.cross((InternalFunction)Compound.consFunc,Compound.nil)), (Flowable) null, globals);
		} // end of method m23898

		public Flowable z123897(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
return m23896(((Compound) exp).cdr ,cframe,env, globals);
else
			return KStream.theEmptyStream;
		} // end of method z123897
		
		#endregion
		
		public Flowable m23896(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			// Exactly two arguments pass. For (a b), m18172 is bound to a and z118173 to b; any
			// other count gives the empty stream and sends z123895 to its fallback.
			if(exp.Length()==2)
			{
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, 
				exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, 
				exp.car));
			exp=exp.cdr;
			return cframe;
			}
			else
			return KStream.theEmptyStream;
			
		} // end of method m23896
	} //.. end of class com_ms_win32_oleacc_STATE_SYSTEM_ALERT_HIGH
} // end of namespace  
