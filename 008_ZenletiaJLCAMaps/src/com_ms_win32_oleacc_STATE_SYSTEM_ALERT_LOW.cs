/*
 * Runs as a closure over its arguments. It matches them to the xxxx.z118155 pattern and tests
 * whether the head bound there has functor xxxx.m18176 with exactly two arguments. On a match, the
 * two arguments are bound to m18172 and z118173, two environment functions run for their effects,
 * and m18162 is called with a list ending in xxxxx.z123909. Otherwise Compound.nil or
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
	public class com_ms_win32_oleacc_STATE_SYSTEM_ALERT_LOW:
		ClosureAtom
	{
		#region Constructors
		
		public com_ms_win32_oleacc_STATE_SYSTEM_ALERT_LOW(Environment env):base(env)
		{
		}
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// MUtils.mmpat binds args to the z118155 pattern over this closure's captured env, and
		/// z123905 continues from the environment it returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env= MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z123905(env, globals);
		} //.. end of method apply
		
		/// <summary>
		/// The functor match runs first, and m23910 only when that match gives the empty stream.
		/// The matched frame is adjoined to env before m23908, because m23908 reads m18172 from it.
		/// </summary>
		public Flowable z123905(Environment env, Globals globals)
		{
			Sexp expr=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();

			Flowable einitInputs;
			Frame cframe = PairFrame.nil;

			if((einitInputs=z123907(expr, cframe, env, globals))
				!=KStream.theEmptyStream)
			{
				env=env.adjoin(
					(Frame) einitInputs.getHead());
				return m23908(env, globals);
			}
			else if((einitInputs=m23910(expr, PairFrame.nil, env, globals))
				!=KStream.theEmptyStream)
			{
				// m23910 hands back the PairFrame.nil it was given, so this branch depends only on
				// whether that value differs from KStream.theEmptyStream.
				env=env.adjoin(
					(Frame) einitInputs.getHead());
				return Compound.nil;
			}
			else
			return Globals.FALSE;
		} //.. end of method z123905
		
		public Flowable m23910(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} //.. end of method m23910
		
		public Flowable m23908(Environment env,Globals globals)
		{
			// Each of these two calls passes a one-element list made by cross with consFunc and
			// nil, forces all solutions and discards the result. They run for their effects before
			// the final call.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((InternalFunction)Compound.consFunc,Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// m18162 gets a two-element list: z118163 applied to the result of calling m18164 with
			// no arguments, followed by xxxxx.z123909.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(
						env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123909.cross((InternalFunction)Compound.consFunc,Compound.nil)), (Flowable) null, globals);
		} // end of method m23908

		public Flowable z123907(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
return m23906(((Compound) exp).cdr ,cframe,env, globals);
else
			return KStream.theEmptyStream;
		} // end of method z123907
		
		#endregion
		
		public Flowable m23906(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			// Only two arguments are accepted. For (a b), m18172 is bound to a and z118173 to b;
			// any other count returns the empty stream, so z123905 takes its fallback.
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
			
		} // end of method m23906
	} //.. end of class com_ms_win32_oleacc_STATE_SYSTEM_ALERT_LOW
} // end of namespace
